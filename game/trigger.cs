/*
 * Any collider that enters this pickup adds one to both the money and token counts and saves the
 * money. The pickup is then hidden and destroyed.
 */
using UnityEngine;

public class trigger : MonoBehaviour {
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
		theBrain.MoneyCount = theBrain.MoneyCount + 1;
		theBrain.token = theBrain.token + 1;
		PlayerPrefs.SetInt ("money", theBrain.MoneyCount);
		audio.PlayOneShot (impact);
		renderer.enabled = false;
		// Turning the collider off stops a second entry from counting again before the object is
		// destroyed.
		collider.enabled = false;
		// The delay equals the clip length, so the sound finishes first.
		Destroy (this.gameObject , impact.length);
	}
}
