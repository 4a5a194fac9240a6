/*
 * Each left click swaps which of the rain and snow objects is active, starting with rain.
 */
using UnityEngine;

public class PreviewScript : MonoBehaviour {
	public GameObject rainPrefab;
	public GameObject snowPrefab;

	public bool rainActive = true;
	public bool snowActive = false;

	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			// rainActive alone decides the direction, so snowActive only mirrors it.
			if (rainActive) {
				rainActive = false;
				rainPrefab.SetActive (false);
				snowActive = true;
				snowPrefab.SetActive (true);
			} else {
				snowActive = false;
				snowPrefab.SetActive (false);
				rainActive = true;
				rainPrefab.SetActive (true);
			}
		}
	}
}
