/*
 * Draws an in-game HUD with a token counter and a pause button and, while paused, a full-screen
 * overlay with buttons to load scene 1, resume, and flip three on/off flags. Awake finds the
 * BrainScript whose token field OnGUI reads on every GUI event. Start reads the language choice,
 * resets the "camera" preference to 0 and hides the object tagged "camb". The window field picks
 * which panel is drawn, and pausedg decides whether time and audio run. The three flags are
 * written to PlayerPrefs on every GUI event.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {
		/// <summary>
		/// Set in Awake and read on every OnGUI call, so a BrainScript must exist in the scene when
		/// Awake runs.
		/// </summary>
		private BrainScript theBrain;
	public GUIStyle ring1;
	public GUIStyle ring2;
	public GUIStyle ring3;
	public GUIStyle ring3rus;
	public GUIStyle pause;
	public GUIStyle pausedp;
	public GUIStyle pausedprus;
	public GUIStyle resume;
	public GUIStyle menu;
	public GUIStyle absg;
	public GUIStyle tcsg;
	public GUIStyle espg;
	public GUIStyle absgfalse;
	public GUIStyle tcsgfalse;
	public GUIStyle espgfalse;
	public GameObject cambut;
	public GUIStyle cameras;
	public int cameraint;
	/// <summary>
	/// 1 means paused and 0 running; any other value leaves time scale and audio as they were.
	/// </summary>
	public int pausedg;
	/// <summary>
	/// 0 draws the HUD and 1 the pause overlay; the buttons always change it together with pausedg.
	/// </summary>
	public int window;
	public int TcsSetting;
	public int EspSetting;
	public int abs;
	public int monetki;
	/// <summary>
	/// These three flags are 0 or 1. A value of 0 shows the normal style and 1 the "false" style.
	/// </summary>
	public int tcsactive;
	public int espactive;
	public int absactive;
	/// <summary>
	/// 0 selects the default styles and 1 the "rus" variants; any other value draws neither.
	/// </summary>
	public int lang;
	// Use this for initialization
	void Start () {

		// A missing key reads as 0, so the default styles are used.
		lang = PlayerPrefs.GetInt ("lang");
		cameraint = PlayerPrefs.GetInt ("camera");
		cambut = GameObject.FindWithTag ("camb");
		cameraint = 0;
		PlayerPrefs.SetInt ("camera", cameraint);
		// Needs an active object tagged "camb" in the scene, because FindWithTag returns null
		// otherwise.
		cambut.SetActive (false);
	}
	void Awake () {
		theBrain = FindObjectOfType(typeof(BrainScript)) as BrainScript;
	}
	void OnDestroy () {
		// Leaving the scene while paused, by any button, must not leave the next scene frozen and silent.
		Time.timeScale = 1;
		AudioListener.pause = false;
	}
	void  OnGUI (){
		
		
		monetki = theBrain.token;
		if (window == 0){
			// For example, on a 960x640 screen the ratio is (2, 2), so Rect(10,40,120,40) is drawn
			// at (20,80,240,80).
			AutoResize(480, 320);
			if(lang == 0)
			GUI.Box(new Rect(10,40,120,40),"", ring3);
			else if(lang == 1)
			GUI.Box(new Rect(10,40,120,40),"", ring3rus);
			GUI.Box(new Rect(55,50,50,25),"" + monetki, ring2);
			if(GUI.Button(new Rect(10, 5, 20, 30) , "", pause))
			{
				if(pausedg == 0)
				{
					window = 1;
					pausedg = 1;
				}
				else if(pausedg == 1)
				{
					window = 0;
					pausedg = 0;
				}
			}
		}
		if(window == 1){
			// Sized from Screen.width and Screen.height to fill the real screen, while the
			// controls below are placed in 480x320 design units.
			if(lang == 0)
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),"", pausedp);
			else if(lang == 1)
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),"", pausedprus);
			AutoResize(480, 320);
			if(GUI.Button(new Rect(150, 80, 150, 30) , "" , menu))
			{
				// OnDestroy restores time and audio, so the next scene does not start paused.
				Application.LoadLevel(1);
			}
			// While this panel shows, pausedg is 1, so a click returns to the HUD and unpauses.
			if(GUI.Button(new Rect(150, 40, 150, 30) , "" , menu))
			{
				if(pausedg == 0)
				{
					window = 1;
					pausedg = 1;
				}
				else if(pausedg == 1)
				{
					window = 0;
					pausedg = 0;
				}
			}
			
			
			if(GUI.Button(new Rect(100,200,50,50) , "", menu))
			{
				if(absactive == 0)
				absactive = 1;
				else if(absactive == 1)
				absactive = 0;
			}
			if(GUI.Button(new Rect(200,200,50,50) , "", menu))
			{
				if(espactive == 0)
				espactive = 1;
				else if(espactive == 1)
				espactive = 0;
			}
			if(GUI.Button(new Rect(300,200,50,50) , "", menu))
			{
				if(tcsactive == 0)
				tcsactive = 1;
				else if(tcsactive == 1)
				tcsactive = 0;
				
			}
			// Drawn after the button on the same rect, so the state image appears on top of it.
			if(absactive == 0)
			GUI.Label(new Rect(100,200,50,50) , "", absg);
			else if(absactive == 1)
			GUI.Label(new Rect(100,200,50,50) , "", absgfalse);
			
			if(espactive == 0)
			GUI.Label(new Rect(200,200,50,50) , "", espg);
			else if(espactive == 1)
			GUI.Label(new Rect(200,200,50,50) , "", espgfalse);
			
			if(tcsactive == 0)
			GUI.Label(new Rect(300,200,50,50) , "", tcsg);
			else if(tcsactive == 1)
			GUI.Label(new Rect(300,200,50,50) , "", tcsgfalse);
		}
		
		// Applied on every GUI event, so while the scene lasts pausedg alone decides whether time and
		// audio run; OnDestroy sets them running again when it goes.
		if(pausedg == 1){
			Time.timeScale = 0;
			AudioListener.pause = true;
		}
		else if(pausedg == 0){
			Time.timeScale = 1;
			AudioListener.pause = false;
		}
		// Saved on every GUI event, so the stored values always match the current flags.
		PlayerPrefs.SetInt ("tcspresed", tcsactive);
		PlayerPrefs.SetInt ("esppresed", espactive);
		PlayerPrefs.SetInt ("abspresed", absactive);
	}
	/// <summary>
	/// Scales all following GUI drawing so a layout made for the given size stretches to the real
	/// screen on each axis separately.
	/// </summary>
	public static void AutoResize(int screenWidth, int screenHeight) {
		Vector2 ratio = new Vector2(Screen.width / (float)screenWidth,
		Screen.height/ (float)screenHeight);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero,
		Quaternion.identity,
		new Vector3(ratio.x, ratio.y, 1));
	}
}
