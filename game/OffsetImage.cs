/*
 * Sizes a GUITexture each frame with the same 50x25 scaling as CornerImage and places it one image
 * width further right, so the two sit side by side along the bottom edge.
 */
using UnityEngine;

[System.Serializable]
public class OffsetImage : MonoBehaviour {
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
		((GUITexture) GetComponent("GUITexture")).pixelInset  = new Rect(10+scaledWidth,5, scaledWidth,scaledHeight);
	}
	
	public virtual void ScaleImage ()
	{
		originalWidth = 50;
		originalHeight = 25;
		screenRatio = Screen.width / Screen.height;
		imageRatio = originalWidth / originalHeight;
		if (imageRatio>screenRatio){
			// At 1920x1080 (integer ratios 1 and 2) this is 240 wide and 480 tall, putting the
			// inset at x 250.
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
