/*
 * Shows Car.score rounded to a whole number, with the font size scaled to screen width.
 */
using UnityEngine;

public class score : MonoBehaviour {
	public GUIText tach;
	public float ay;
	 void FixedUpdate (){
		ay=Car.score;
		tach.text=ay.ToString("f0");
}
void Start(){
guiText.fontSize=Mathf.RoundToInt(40*Screen.width/800f);
}
}
