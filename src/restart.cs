/*
 * When touched, ends the pause, hides both overlay sets and reloads scene 2.
 */
using UnityEngine;

public class restart : MonoBehaviour {

	 void  OnMouseDown (){
		for(int touch=0; touch<Input.touchCount; ++touch)
			if(Input.GetTouch(touch).phase == TouchPhase.Began){
				// paused is static and survives the scene load, so it must be cleared here or the
				// new scene starts muted and with paused textures.
				pause.paused=false;	 
				 GameObject.Find("menu1").guiTexture.enabled=false;
				 GameObject.Find("restart1").guiTexture.enabled=false;
				 GameObject.Find("mainmenu1").guiTexture.enabled=false;
				GameObject.Find("menu").guiTexture.enabled=false;
				 GameObject.Find("resume").guiTexture.enabled=false;
				 GameObject.Find("restart").guiTexture.enabled=false;
				 GameObject.Find("mainmenu").guiTexture.enabled=false;
				 gearchanging.gearkanwal=true;
				Application.LoadLevel(2);
				
			}
			
	}
	
}
