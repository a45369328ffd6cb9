/*
 * On a new touch over this object, clears the shared paused flag and hides the four overlay
 * objects that pause showed.
 */
using UnityEngine;

public class resume : MonoBehaviour {

	 void  OnMouseDown (){
		for(int touch=0; touch<Input.touchCount; ++touch)
			if(Input.GetTouch(touch).phase == TouchPhase.Began){
				pause.paused=false;
					GameObject.Find("menu").guiTexture.enabled=false;
				 GameObject.Find("resume").guiTexture.enabled=false;
				 GameObject.Find("restart").guiTexture.enabled=false;
				 GameObject.Find("mainmenu").guiTexture.enabled=false;
				 
	}
}
}
