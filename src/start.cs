using UnityEngine;

public class start : MonoBehaviour {
	public Texture2D[] guis;
	void OnMouseOver(){
		// guis needs at least two entries, or this indexing throws.
		guiTexture.texture=guis[1];
		Application.LoadLevel(2);
	}
}
