/*
 * Keeps one of two water objects rendered: the near one after a collider enters this object's
 * trigger, the far one after one exits, starting from the near flag at Awake.
 */
using UnityEngine;

[System.Serializable]
public class ShowOnlyOneWaterObject : MonoBehaviour {
	public GameObject nearWaterObject;
	public GameObject farWaterObject;
	public bool near = false;
	public virtual void Awake ()
	{
		UpdateVisibility();
	}
	
	public virtual void OnTriggerEnter ()
	{
		near = true;
		UpdateVisibility();
	}
	
	public virtual void OnTriggerExit ()
	{
		near = false;
		UpdateVisibility();
	}
	
	public virtual void UpdateVisibility ()
	{
		nearWaterObject.renderer.enabled = near;
		farWaterObject.renderer.enabled = !near;
	}
	
	public virtual void Main (){
		
	}
	
}
