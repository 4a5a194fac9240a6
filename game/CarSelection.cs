/*
 * Draws the car selection screen and passes the choice to the persistent BrainScript found in
 * Awake. The window field picks the view: 0 shows the car grid, 1 shows a full-screen notice, and
 * 2 shows a help image after a car is picked. Picking a car whose money threshold is met stores
 * its number, clears token and loads scene 3. lang, read in Start, chooses between the plain
 * styles and the rus-suffixed ones.
 */
using System;
using UnityEngine;
public class CarSelection : MonoBehaviour {
	
	/// <summary>
	/// Set in Awake, which runs before the first OnGUI, so the car buttons can read MoneyCount from
	/// it.
	/// </summary>
	private BrainScript theBrain;
	
	public int window = 0;
	public GUISkin style;
	public GUIStyle fon;
	public GUIStyle fonrus;
	public GUIStyle money;
	public GUIStyle car1;
	
	public GUIStyle noten;
	public GUIStyle notenrus;
	public GUIStyle help;
	public GUIStyle helprus;
	
	public GUISkin style15;
	public GUIStyle back;
	public GUIStyle backrus;
	public GUIStyle sloadscr;
	
	public int moneycar;
	public int nothavemoney;
	
	
	public int lang;
	public void Start () {	
		
		
		// A missing lang key reads as 0, so the plain styles are the default; any value other than
		// 0 or 1 draws neither background nor back button.
		lang = PlayerPrefs.GetInt("lang");
		
	}
	
	public void Awake () {
			
		theBrain = (BrainScript)FindObjectOfType(typeof(BrainScript));
		
	}
	
	public void OnGUI()
	{
		if (window == 0)
         {
		 if (lang == 0)
		 {
		 GUI.Box (new Rect (0, 0, Screen.width, Screen.height),
			             String.Empty, fon);
						
		 // Lays out the controls that follow in a 480x320 reference space.
		 AutoResize(480, 320);
		 if(GUI.Button (new Rect (15, 289, 74, 18),	
				String.Empty, back))
              {
					 Application.LoadLevel(1);
                  }
		 }
		 else if(lang == 1)
		 {
			GUI.Box (new Rect (0, 0, Screen.width, Screen.height),
			             String.Empty, fonrus);
				 
			AutoResize(480, 320);	 
		 if(GUI.Button (new Rect (23, 291, 49, 16),	
				String.Empty, backrus))
              {
					 Application.LoadLevel(1);
                  }
		 }
         
		 GUI.skin = style;
         AutoResize(480, 320);
					 
		 // BrainScript reloads MoneyCount from the money key every frame, so this shows the stored
		 // total.
		 GUI.Box (new Rect (210, 275, 500, 50),	
				 ""+theBrain.MoneyCount, money);
		if(GUI.Button (new Rect (15, 117, 90, 60),	
				String.Empty, car1))
                  {
					 theBrain.selectedPlayerCar = 1;
					 window = 2;
				theBrain.token = 0;
					 Application.LoadLevel(3);
                  }
		if(GUI.Button (new Rect (128, 117, 90, 60),	
				String.Empty, car1))
                  {
				// Money is only compared here, never subtracted. With 30 money, car 2 (threshold
				// 20) loads, but car 3 (threshold 40) switches to the notice window.
				if(theBrain.MoneyCount >= 20)
				{
					 theBrain.selectedPlayerCar = 2;
					 window = 2;
						 theBrain.token = 0;
					 Application.LoadLevel(3);
				}
				else if(theBrain.MoneyCount < 20)
				{
					window = 1;
				}
                  }
		if(GUI.Button (new Rect (243, 117, 90, 60),	
				String.Empty, car1))
                  {
						  if(theBrain.MoneyCount >= 40)
				{
					 theBrain.selectedPlayerCar = 3;
					 window = 2;
						 theBrain.token = 0;
					 Application.LoadLevel(3);
				}
				else if(theBrain.MoneyCount < 40)
				{
					window = 1;
				}
                  }
		if(GUI.Button (new Rect (15, 205, 90, 60),	
				String.Empty, car1))
                  {
				
				if(theBrain.MoneyCount >= 60)
				{
					 theBrain.selectedPlayerCar = 4;
					 window = 2;
						 theBrain.token = 0;
					 Application.LoadLevel(3);
				}
				else if(theBrain.MoneyCount < 60)
				{
					window = 1;
				}
                  }
		if(GUI.Button (new Rect (128, 205, 90, 60),	
				String.Empty, car1))
                  {
				if(theBrain.MoneyCount >= 80)
				{
					
					 theBrain.selectedPlayerCar = 5;
					 window = 2;
						 theBrain.token = 0;
					 Application.LoadLevel(3);
				}
				else if(theBrain.MoneyCount < 80)
				{
					window = 1;
				} 
                  }
		if(GUI.Button (new Rect (243, 205, 90, 60),	
				String.Empty, car1))
                  {
				if(theBrain.MoneyCount >= 100)
				{
					
					 theBrain.selectedPlayerCar = 6;
					 window = 2;
						 theBrain.token = 0;
					 Application.LoadLevel(3);
				}
				else if(theBrain.MoneyCount < 100)
				{
					window = 1;
				} 
                  }
		// The seventh car has a larger button and the highest threshold, 150.
		if(GUI.Button (new Rect (365, 119, 95, 62),	
				String.Empty, car1))
                  {
							  if(theBrain.MoneyCount >= 150)
				{
					 theBrain.selectedPlayerCar = 7;
					  window = 2;
						 theBrain.token = 0;
					 Application.LoadLevel(3);
				}
				else if(theBrain.MoneyCount < 150)
				{
					window = 1;
				} 
                  }
				  
				  if(window == 4)
		{
		AutoResize(480, 320);
		 GUI.Box (new Rect (115, 111, 250, 98),	
				 String.Empty, sloadscr);
		 if(GUI.Button (new Rect (190, 183, 100, 50),	
				String.Empty, back))
              {
					 window = 0;
                  }
		}
		  
		}
		
		if(window == 1)
		{
			
		if(lang == 0)
		{
				// The notice fills the screen, so a click anywhere returns to the grid.
				if(GUI.Button (new Rect (0, 0, Screen.width, Screen.height),	
				String.Empty, noten))
                  {
                  window = 0;
                  }
		}
		else if(lang == 1)
		{
			if(GUI.Button (new Rect (0, 0, Screen.width, Screen.height),	
				String.Empty, notenrus))
                  {
                  window = 0;
                  }
		}
		}
		
		// Window 2 is only set together with loading scene 3, so this help image is the last view
		// drawn here.
		if(window == 2)
		{
		
		if(lang == 0 )
		{
			
		GUI.Box (new Rect (0, 0, Screen.width, Screen.height),
			             String.Empty, help);
						
		}
		if(lang == 1 )
		{
			
		GUI.Box (new Rect (0, 0, Screen.width, Screen.height),
			             String.Empty, helprus);
						
		}
		}
		
	}
	
	/// <summary>
	/// Scales all later GUI drawing so a layout made for screenWidth by screenHeight fills the real
	/// screen. On a 960x640 screen with 480x320, the ratio is (2, 2), so a 74x18 button at (15,
	/// 289) draws as 148x36 at (30, 578). Each axis scales separately, so other aspect ratios
	/// stretch the layout.
	/// </summary>
	public static void AutoResize(int screenWidth, int screenHeight) {

    Vector2 resizeratio = new Vector2 (Screen.width / (float)screenWidth, 
                       Screen.height / (float)screenHeight);

    GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, 
       new Vector3 (resizeratio.x, resizeratio.y, 1)); 
}

}
