/*
 * Sizes a GUITexture each frame from a 50x25 source ratio and pins it 10 pixels from the left and
 * 5 from the bottom of the screen.
 */
using UnityEngine;

[System.Serializable]
public class CornerImage : MonoBehaviour {
	public float xpos;
	public int scaledWidth = 0;
	public int scaledHeight = 0;
	public float imageRatio = 0;
	public int originalWidth = 0;
	public int originalHeight = 0;
	public float screenRatio = 0;
	public virtual void Update ()
	{
		ScaleImage();
		xpos = Screen.width / 2 - scaledWidth / 2;
		transform.position = Vector3.zero;
		transform.localScale = Vector3.zero;
		((GUITexture) GetComponent("GUITexture")).pixelInset  = new Rect(10,5, scaledWidth,scaledHeight);
	}
	
	public virtual void ScaleImage ()
	{
		originalWidth = 50;
		originalHeight = 25;
		// Both ratios use integer division, so imageRatio is 2; 1920x1080 gives 240x480, while
		// 2560x1080 (ratio 2) takes the else branch at 2160x1080.
		screenRatio = Screen.width / Screen.height;
		imageRatio = originalWidth / originalHeight;
		if (imageRatio>screenRatio){
			scaledWidth = (int)(Screen.width / imageRatio / 4);
			scaledHeight = (int)(scaledWidth / imageRatio * 4);
		}else{
			scaledHeight = Screen.height;
			scaledWidth = (int)(scaledHeight * imageRatio);
		}

	}
	
	public virtual void Main (){
		
	}
	
}
