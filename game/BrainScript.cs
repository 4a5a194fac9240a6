/*
 * Holds game-wide values that scene scripts find with FindObjectOfType. Each frame it reloads the
 * money total and ten star values from PlayerPrefs, where a missing key reads as 0, while other
 * scripts write the selection fields.
 */
using UnityEngine;
public class BrainScript : MonoBehaviour {
	
	
	public int selectedPlayerCar;
	public int MoneyCount = 0;
	public int MoneyCount2 = 0;
	public int selectedrace = 0;
	public int type = 0;
	
	public int token;
	public int starr1;
	public int starr2;
	public int starr3;
	public int starr4;
	public int starr5;
	public int starr6;
	public int starr7;
	public int starr8;
	public int starr9;
	public int starr10;
	
	public void Awake () {
			
		
	}
	public void Update()
	{
		
		
		MoneyCount = PlayerPrefs.GetInt("money");
		
		// Marking the object persistent keeps it alive across Application.LoadLevel, so later
		// scenes still find it.
		DontDestroyOnLoad(this);
		starr1 =  PlayerPrefs.GetInt("star1");
		starr2 =  PlayerPrefs.GetInt("star2");
		starr3 =  PlayerPrefs.GetInt("star3");
		starr4 =  PlayerPrefs.GetInt("star4");
		starr5 =  PlayerPrefs.GetInt("star5");
		starr6 =  PlayerPrefs.GetInt("star6");
		starr7 =  PlayerPrefs.GetInt("star7");
		starr8 =  PlayerPrefs.GetInt("star8");
		starr9 =  PlayerPrefs.GetInt("star9");
		starr10 =  PlayerPrefs.GetInt("star10");
	}
}
