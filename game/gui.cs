/*
 * Draws three decorative boxes and a rotated pause button that flips pausedg. On every GUI event,
 * pausedg sets time scale and audio, and OnDestroy sets both running again.
 */
using UnityEngine;

public class gui : MonoBehaviour {
	public GUIStyle ring1; 
	public GUIStyle ring2;
	public GUIStyle ring3;
	public GUIStyle pause;
	public GUIStyle pausedp;
	public int pausedg;
	private float rotAngle;
	private Vector2 pivotPoint;

	void OnGUI (){
		AutoResize(480, 320);
		GUI.Box(new Rect(0,0,50,45),"", ring1);
		GUI.Box(new Rect(0,0,600,300),"", ring2);
		GUI.Box(new Rect(0,0,600,300),"", ring3);
		// Rotates every following control by 50 degrees. pivotPoint keeps its default (0,0), so
		// the pivot is the top-left of the scaled GUI area.
		GUIUtility.RotateAroundPivot(50, pivotPoint);
		if(GUI.Button(new Rect(-23, -40, 55, 70) , "", pause))
		{
			if(pausedg == 0)
			pausedg = 1;
			else if(pausedg == 1)
			pausedg = 0;
		}
		
		// Reapplied on each GUI event, so pausedg alone controls pausing while this object exists.
		if(pausedg == 1){
			Time.timeScale = 0;
			AudioListener.pause = true;
		}
		else if(pausedg == 0){
			Time.timeScale = 1;
			AudioListener.pause = false;
		}
	}
	void OnDestroy (){
		// Leaving the scene while paused must not leave the next scene frozen and silent.
		Time.timeScale = 1;
		AudioListener.pause = false;
	}
	public static void AutoResize(int screenWidth, int screenHeight) {
		Vector2 ratio = new Vector2(Screen.width / (float)screenWidth,
		Screen.height/ (float)screenHeight);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero,
		Quaternion.identity,
		new Vector3(ratio.x, ratio.y, 1));
	}

}
