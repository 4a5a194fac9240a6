/*
 * Draws the map choice screen and records the pick in the persistent BrainScript found in Awake.
 * The first map sets type to 1 and loads scene 3. The second opens an external page, then loads
 * scene 3 without setting type, so type keeps its previous value.
 */
using System;
using UnityEngine;

public class MapSelection : MonoBehaviour {
	
	private BrainScript theBrain;
	
	public GUIStyle BackgroundStyle;
	public GUIStyle MapOneStyle;
	public GUIStyle MapTwoStyle;
	public GUIStyle back;
	public GUIStyle coming;

	/// <summary>
	/// Not assigned in this class, so it keeps its inspector value, 0 by default; only window 0
	/// draws anything.
	/// </summary>
	public int window;
	
	public GUISkin skin;
	

	
	public void Awake () {
			
		theBrain = (BrainScript)FindObjectOfType(typeof(BrainScript));
		
	}
	
	public void OnGUI()
	{
		GUI.skin = skin;
		
		if(window == 0 )
		GUI.Box (new Rect (0, 0, Screen.width, Screen.height),
			             String.Empty, BackgroundStyle);
		
						
		if(window == 0 )
              {
              
                    // Lays out the buttons in the same 480x320 reference space as the car
                    // selection screen.
                    AutoResize(480, 320);
				
				  if(GUI.Button (new Rect (15, 289, 72, 18),	
				String.Empty, back))
              {
					 Application.LoadLevel(1);
                  }
					if(GUI.Button (new Rect (30, 68, 195, 210),	
				String.Empty, MapOneStyle))
				 {
					 theBrain.type = 1;
					Application.LoadLevel(3);
	              
                  }
				if(GUI.Button (new Rect (255, 68, 195, 210),	
				String.Empty, MapTwoStyle))
              {
					 Application.OpenURL("https://store.example/apps/details?id=com.example.racinggame&hl=en");
					 Application.LoadLevel(3);
	              
                  }
                }
	
	}	
	
	 public static void AutoResize(int screenWidth, int screenHeight) {

    Vector2 resizeratio = new Vector2 (Screen.width / (float)screenWidth, 
                       Screen.height / (float)screenHeight);

    GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, 
       new Vector3 (resizeratio.x, resizeratio.y, 1)); 
}
}
