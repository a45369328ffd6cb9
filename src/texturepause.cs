/*
 * Each frame shows guis[0] while paused and guis[1] otherwise, so the array needs both entries.
 */
using UnityEngine;

public class texturepause : MonoBehaviour {
		public Texture2D[] guis;
	void  Start (){
	
	}
	
	void  Update (){
		if(pause.paused)
		{
			guiTexture.texture=guis[0];
		}
		else{
			guiTexture.texture=guis[1];
		}
	}
}
