using UnityEngine;

// This script will resize the GUI
// Make sure desired screen resolution is set so that this script will work properly
[System.Serializable]
public class Freeride : MonoBehaviour {
	public GUIStyle menu;

	public virtual void OnGUI()
	{
		AutoResize(480,320);
		// In 480x320 units, the button's right edge sits flush at 480.
		if (GUI.Button (new Rect (380, 5, 100, 30), "Menu",menu)) {
			// This loads the scene at build index 4.
			Application.LoadLevel(4);
		}
	}

	/// <summary>
	/// The layout is stretched so that screenWidth by screenHeight fills the screen. Each axis
	/// scales separately, so 960x640 gives 2 on both axes, while other aspect ratios distort it.
	/// </summary>
	public static void AutoResize(int screenWidth, int screenHeight)
	{
		Vector2 resizeRatio = new Vector2(Screen.width / (float)screenWidth, Screen.height / (float)screenHeight);
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(resizeRatio.x, resizeRatio.y, 1));
	}

	public virtual void Main (){
		
	}
	
}
