/*
 * Sizes a GUITexture each frame from a 50x25 source ratio and centers it horizontally, a little
 * below the vertical middle of the screen.
 */
using UnityEngine;

[System.Serializable]
public class camera : MonoBehaviour {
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
		((GUITexture) GetComponent("GUITexture")).pixelInset  = new Rect(Screen.width/2 - scaledWidth / 2,Screen.height/2 - scaledHeight / 1.3f, scaledWidth,scaledHeight);
	}
	
	public virtual void ScaleImage ()
	{
		originalWidth = 50;
		originalHeight = 25;
		screenRatio = Screen.width / Screen.height;
		imageRatio = originalWidth / originalHeight;
		if (imageRatio>screenRatio){
			scaledWidth = (int)(Screen.width / imageRatio);
			// scaledWidth/4 divides integers before the float math: at 1920x1080 the width is 960,
			// the height 240/2*4 = 480, and the inset y 540 - 480/1.3 ≈ 171.
			scaledHeight = (int)(scaledWidth/4 / imageRatio * 4);
		}else{
			scaledHeight = Screen.height/2;
			scaledWidth = (int)(scaledHeight * imageRatio);
		}

	}
	
	public virtual void Main (){
		
	}
	
}
