/*
 * Sizes a GUITexture each frame from a 30x15 source ratio and places it in the bottom-right corner
 * with 10-pixel margins.
 */
using UnityEngine;

[System.Serializable]
public class GazeImageOverlay : MonoBehaviour {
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
		((GUITexture) GetComponent("GUITexture")).pixelInset  = new Rect(Screen.width - scaledWidth - 10,10, scaledWidth,scaledHeight);
	}
	
	public virtual void ScaleImage ()
	{
		originalWidth = 30;
		originalHeight = 15;
		// Integer division makes imageRatio 2; at 1920x1080 the image is 1920/2/4 = 240 wide and
		// 240/2*3 = 360 tall, inset at x 1670.
		screenRatio = Screen.width / Screen.height;
		imageRatio = originalWidth / originalHeight;
		if (imageRatio>screenRatio){
			scaledWidth = (int)(Screen.width / imageRatio / 4);
			scaledHeight = (int)(scaledWidth / imageRatio * 3);
		}else{
			scaledHeight = Screen.height/2;
			scaledWidth = (int)(scaledHeight * imageRatio);
		}
		
	}
	
	public virtual void Main (){
		
	}
	
}
