/*
 * Runs the main menu. Start restores the saved quality and control choices, and OnGUI draws one of
 * three views chosen by window. View 0 offers start, options and quit. View 1 sets volume, quality
 * and control type, and saves the last two under the quality and controlltype keys. View 2 shows a
 * loading label and loads scene 2. All controls sit in a 1024x860 reference space.
 */
using System;
using UnityEngine;

public class MainMenu : MonoBehaviour {
	public int window = 0;
	public GUISkin skin;
	public GUIStyle style;
	public GUIStyle stylerus;
	public GUIStyle style1;
	public GUIStyle style1rus;
	public GUIStyle style2rus;
	public GUIStyle style2;
	public GUIStyle style3;
	public GUIStyle style4;
	public GUIStyle style5;
	public GUIStyle style11;
	public GUIStyle style12;
	public GUIStyle credits;
	
	public GUIStyle good;
	public GUIStyle goodrus;
	public GUIStyle fantastikl;
	public GUIStyle fantastiklrus;
	public GUIStyle goodl;
	public GUIStyle goodlrus;
	public GUIStyle fantastik;
	public GUIStyle fantastikrus;
	public GUIStyle accel;
	public GUIStyle accelrus;
	public GUIStyle buttons;
	public GUIStyle buttonsrus;
	public int lableactive;
	public int grafickaktive;
	public GUIStyle accell;
	public GUIStyle accellrus;
	public GUIStyle buttonsl;
	public GUIStyle buttonslrus;
	public int graficssettings;
	
	public GUIStyle fon2;
	public GUIStyle fon2rus;
	public GUIStyle fon3;
	public GUIStyle back;
	public GUIStyle backrus;
	public GUIStyle black;
	public GUIStyle help;
	
	public GUIStyle linkgame;
	
public void Start () {	
		
        // Missing keys read as 0, which selects the Good quality level and the buttons control
        // type; any other stored quality value leaves the level unchanged.
        graficssettings = PlayerPrefs.GetInt("quality");
		lableactive = PlayerPrefs.GetInt("controlltype");
		
	
	if(graficssettings == 0){
		  QualitySettings.currentLevel = QualityLevel.Good;
       }
	else if(graficssettings == 1){
		  QualitySettings.currentLevel = QualityLevel.Beautiful;
	}
}

public void OnGUI()
{        
         // The background box is drawn under every view.
         GUI.skin = skin;
        GUI.Box (new Rect (0, 0, Screen.width, Screen.height),
			       String.Empty, style);
		
	
		  if(window == 0 )
				  {
              
                    AutoResize(1024, 860);
					if(GUI.Button (new Rect (800, 400, 180, 46),	
				"START", style2))
				 {
					 window = 2;
	              
                  }
				  if(GUI.Button (new Rect (800, 549, 180, 46),	
				"OPTIONS", style1))
              {
					 window = 1;
	              
                  }
				if(GUI.Button (new Rect (5, 800, 180, 46),	
				"Exit", style2))
              {
	              Application.Quit();
                  }
		
				
                }
			if(window == 1)
				  {
					  GUI.Box (new Rect (0, 0, Screen.width, Screen.height),
			             String.Empty, style);
						 	

                    if(window == 1)
				  {
			
						AutoResize(1024, 860);
		GUI.Box (new Rect (400, 50, 215, 46),	
				 "OPTIONS", accell);
		GUI.Box (new Rect (400, 520, 180, 46),	
				 "SOUND", accell);
		GUI.Box (new Rect (143, 220, 400, 46),	
				 "GRAPHICS", accell);
				 GUI.Box (new Rect (543, 220, 400, 46),	
				 "CONTROLLS", accell);
		
		// The slider writes AudioListener.volume directly in the 0 to 1 range and is not saved to
		// PlayerPrefs.
		AudioListener.volume = GUI.HorizontalSlider(new Rect(220, 620, 520, 45),
         AudioListener.volume, 0.0f, 1.0f);
		 // GUI.Toggle returns its state after any click. The toggle that matches the current level
		 // therefore returns true every frame, which resets grafickaktive and saves the quality
		 // key again. Clicking the other toggle switches the level.
		 if(GUI.Toggle (new Rect (143, 300, 180, 46),
				 QualitySettings.currentLevel == QualityLevel.Good, "LOW", style2))
					    {
					   	  QualitySettings.currentLevel = QualityLevel.Good;
                          grafickaktive = 0;
						  PlayerPrefs.SetInt("quality", grafickaktive);
                        }
		 if(GUI.Toggle (new Rect (143, 380, 180, 46),
				 QualitySettings.currentLevel == QualityLevel.Beautiful, "GOOD", style2))
					    {
					      QualitySettings.currentLevel = QualityLevel.Beautiful;
                         grafickaktive = 1;
						  PlayerPrefs.SetInt("quality", grafickaktive);
                        }
		 if(grafickaktive == 0)
		 GUI.Label (new Rect (143, 300, 180, 46),
				 "LOW", fantastikl);
		 else if(grafickaktive == 1)
		 GUI.Label (new Rect (143, 380, 180, 46),
				 "GOOD", fantastikl);
		
		// Saves the choice at once: 1 for the accelerometer, 0 for buttons, which is the value
		// Start restores into lableactive.
		if(GUI.Button (new Rect (546, 300, 400, 46),	
				"ACCELEROMETER", accel))
              {
					 lableactive = 1;
	              PlayerPrefs.SetInt("controlltype", lableactive);
                  }
				  if(GUI.Button (new Rect (546, 380, 400, 46),	
				"BUTTONS", accel))
              {
					  lableactive = 0;
	              PlayerPrefs.SetInt("controlltype", lableactive);
                  }
				  // Redrawing the chosen option in the buttons style marks it as active.
				  if(lableactive == 1)
				  GUI.Label (new Rect (546, 300, 400, 46),
				"ACCELEROMETER", buttons);
				else if(lableactive == 0)
				 GUI.Label (new Rect (546, 380, 400, 46),
				"BUTTONS", buttons);
	
             if(GUI.Button (new Rect (5, 800, 180, 46),	
				"BACK", style2))
              {
					 window = 0;
                  }
			
				
                }
				}
        
		 if(window == 2)
				  {
              
					GUI.Box (new Rect (0, 0, Screen.width, Screen.height),
			             String.Empty, style);
						 
                    AutoResize(1024, 860);
					GUI.Box (new Rect (785, 800, 250, 46),	
				"LOADING...", accell);
				
                    Application.LoadLevel(2);  
                  }
      
}

/// <summary>
/// Uses the same per-axis scaling as the other scenes. On a 2048x1720 screen the ratio is (2, 2),
/// so the BACK button at (5, 800) draws at (10, 1600).
/// </summary>
public static void AutoResize(int screenWidth, int screenHeight) {

    Vector2 resizeratio = new Vector2 (Screen.width / (float)screenWidth, 
                       Screen.height / (float)screenHeight);

    GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, 
       new Vector3 (resizeratio.x, resizeratio.y, 1)); 
}
}
