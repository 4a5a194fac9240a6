/*
 * Sizes a GUITexture each frame from a 60x15 source ratio and places it 10 pixels from the right
 * edge, raised 2.7 image heights above the bottom.
 */
using UnityEngine;

[System.Serializable]
public class handb : MonoBehaviour {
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
		((GUITexture) GetComponent("GUITexture")).pixelInset  = new Rect(Screen.width - scaledWidth - 10,(scaledHeight *2.7f), scaledWidth,scaledHeight);
	}
	
	public virtual void ScaleImage ()
	{
		originalWidth = 60;
		originalHeight = 15;
		screenRatio = Screen.width / Screen.height;
		imageRatio = originalWidth / originalHeight;
		if (imageRatio>screenRatio){
			// With integer imageRatio 4, a 1920x1080 screen gives width 1920/4/1.5 = 320, height
			// 320/4*2.2 = 176, and inset y 475.2.
			scaledWidth = (int)(Screen.width / imageRatio/1.5f);
			scaledHeight = (int)(scaledWidth / imageRatio * 2.2f);
		}else{
			scaledHeight = Screen.height/2;
			scaledWidth = (int)(scaledHeight * imageRatio);
		}
		
	}
	
	public virtual void Main (){
		
	}
	
}
