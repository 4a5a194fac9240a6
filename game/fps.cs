using UnityEngine;

// You will also need to attach a GUIText component to the object
public class fps : MonoBehaviour {
	public float updateInterval = 0.5f;
	private float accum = 0.0f; // FPS accumulated over the interval
	private int frames = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval

	// Use this for initialization
	void Start()
	{
		if (!guiText)
		{
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}

	// Update is called once per frame
	void Update()
	{
		timeleft -= Time.deltaTime;
		// Adds each frame's instant rate. For 30 frames at 1/60 s with timeScale 1, accum is 1800,
		// and 1800 / 30 gives 60.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0f ) {
			// display two fractional digits (f2 format)
			float fps = accum/frames;
			guiText.text = "" + fps.ToString("f2");
			// Any overshoot past the interval is dropped rather than carried over. While paused
			// (timeScale 0), the display shows 0.
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		} 
	}
}
