/*
 * While hovered, swaps to the guis[1] texture and loads scene 2 on any newly begun touch.
 */
using UnityEngine;

public class start : MonoBehaviour {
	public Texture2D[] guis;
	void OnMouseOver(){
		guiTexture.texture=guis[1];
		for(int touch=0; touch<Input.touchCount; ++touch)
			if(Input.GetTouch(touch).phase == TouchPhase.Began)
				Application.LoadLevel(2);
	}
}
