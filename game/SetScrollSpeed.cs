/*
 * Accumulates a timer at speed units per second, reversed when flipDirection is set, and feeds it
 * to the material's _EnvTimer each frame.
 */
using UnityEngine;

[System.Serializable]
public class SetScrollSpeed : MonoBehaviour {
	public bool flipDirection = false;
	public float speed;
	private float timer= 0.0f;
	public virtual void Update ()
	{
		timer += (!flipDirection)?
			(Time.deltaTime * speed)
			:(Time.deltaTime * -speed);
		renderer.material.SetFloat("_EnvTimer", timer);
	}
	
	public virtual void Main (){
		
	}
	
}
