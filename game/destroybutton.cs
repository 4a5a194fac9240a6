using UnityEngine;

/// <summary>
/// Reads the stored control type every frame, so the object is removed as soon as it becomes 1.
/// </summary>
public class destroybutton : MonoBehaviour {
public int ControlType;
	// Update is called once per frame
	void Update () {
		ControlType = PlayerPrefs.GetInt ("controlltype");
		if(ControlType == 1)
		Destroy (this.gameObject);
	}
}
