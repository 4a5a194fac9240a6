/*
 * Like the single-coin pickup, but entering adds two to money and one to tokens.
 */
using UnityEngine;

public class trigger2 : MonoBehaviour {
	public AudioClip impact;
	private BrainScript theBrain;
	void Start ()
	{
	}
	void Awake () {
		theBrain = FindObjectOfType(typeof(BrainScript)) as BrainScript;
	}
	void OnTriggerEnter(Collider other)
	{
		theBrain.MoneyCount = theBrain.MoneyCount + 2;
		theBrain.token = theBrain.token + 1;
		PlayerPrefs.SetInt ("money", theBrain.MoneyCount);
		audio.PlayOneShot (impact);
		// Disabling the collider first prevents repeat payouts while the sound finishes playing.
		collider.enabled = false;
		renderer.enabled = false;
		Destroy (this.gameObject , impact.length);
	}
}
