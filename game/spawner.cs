/*
 * Start hides all seven car objects. Once 0.5 seconds have passed, Update shows the one numbered
 * by BrainScript.selectedPlayerCar, from 1 to 7.
 */
using UnityEngine;

public class spawner : MonoBehaviour {
	private BrainScript theBrain;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car6;
	public GameObject car7;
	public int SelectedCar;
	public float timer;
	void Start ()
	{
		theBrain = FindObjectOfType(typeof(BrainScript)) as BrainScript;
		car1.SetActive (false);
		car2.SetActive (false);
		car3.SetActive (false);
		car4.SetActive (false);
		car5.SetActive (false);
		car6.SetActive (false);
		car7.SetActive (false);
	}
	void Update () {
		timer += Time.deltaTime;
		if (timer == 2)
		timer =3;
		// Read every frame, so a changed selection activates another car without hiding the one
		// already shown.
		SelectedCar = theBrain.selectedPlayerCar;
		// Any number outside 1 to 7 activates no car.
		if(timer >= 0.5f)
		{
			if(SelectedCar == 1)
			car1.SetActive (true);
			if(SelectedCar == 2)
			car2.SetActive (true);
			if(SelectedCar == 3)
			car3.SetActive (true);
			if(SelectedCar == 4)
			car4.SetActive (true);
			if(SelectedCar == 5)
			car5.SetActive (true);
			if(SelectedCar == 6)
			car6.SetActive (true);
			if(SelectedCar == 7)
			car7.SetActive (true);
			
		}
	}
}
