/*
 * Resizes a GUITexture each frame from a fixed 60x15 source ratio and pins it toward the right
 * edge, 10 pixels above the bottom.
 */
using UnityEngine;

[System.Serializable]
public class Breake : MonoBehaviour {
	public float xpos;
	public int scaledWidth = 0;
	public int scaledHeight = 0;
	public float imageRatio = 0;
	public int originalWidth = 0;
	public int originalHeight = 0;
	public float screenRatio = 0;
	public virtual void Update ()
	{
		
		originalWidth = 60;
		originalHeight = 15;
		// Both divisions are between integers, so 1920x1080 gives screenRatio 1 and imageRatio 4;
		// the image is then 1920/4/2 = 240 wide and 180 tall, with inset x (1920-240)/1.23 ≈ 1366.
		screenRatio = Screen.width / Screen.height;
		imageRatio = originalWidth / originalHeight;
		if (imageRatio>screenRatio){
			scaledWidth = (int)(Screen.width / imageRatio / 2);
			scaledHeight = (int)(scaledWidth / imageRatio * 3);
		}else{
			scaledHeight = Screen.height;
			scaledWidth = (int)(scaledHeight * imageRatio);
		}
		xpos = Screen.width / 2 - scaledWidth / 2;
		transform.position = Vector3.zero;
		transform.localScale = Vector3.zero;
		((GUITexture) GetComponent("GUITexture")).pixelInset  = new Rect((Screen.width-scaledWidth) / 1.23f,10, scaledWidth,scaledHeight);
	}
	
	public virtual void ScaleImage (){
		
	}
	
	public virtual void Main (){
		
	}
	
}
