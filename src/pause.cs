/*
 * Shows the pause overlay when this object is tapped and raises the shared static paused flag.
 * Resume and restart clear the flag, and other scripts poll it each frame to mute audio and swap
 * textures.
 */
using UnityEngine;

public class pause : MonoBehaviour {
	public Texture2D[] guis;
	static public bool paused ;
	public int use1=1;
	public int count;
	
	void  Start (){
		// Only the GUITexture components are disabled, so the objects stay active and
		// GameObject.Find can still locate them later.
		GameObject.Find("menu").guiTexture.enabled=false;
		GameObject.Find("resume").guiTexture.enabled=false;
		GameObject.Find("restart").guiTexture.enabled=false;
		GameObject.Find("mainmenu").guiTexture.enabled=false;
	}
	
	void  OnMouseOver (){
		for(int touch=0; touch<Input.touchCount; ++touch)
			if(Input.GetTouch(touch).phase == TouchPhase.Began){
				 
				 GameObject.Find("menu").guiTexture.enabled=true;
				 GameObject.Find("resume").guiTexture.enabled=true;
				 GameObject.Find("restart").guiTexture.enabled=true;
				 GameObject.Find("mainmenu").guiTexture.enabled=true;
				 count=count+1;
				 // A tap pauses whenever the game is not paused, also after a resume.
				 if(paused==false){
			 			paused=true;
						use1=2;
		}
		else if(use1==2 && count>1){
			use1=1;
		}
			
	}} 
	void  Update (){
	}
}
