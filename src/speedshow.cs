/*
 * Each frame shows Car.speedshow multiplied by 1.6, rounded to a whole number by the f0 format.
 */
using UnityEngine;

public class speedshow : MonoBehaviour {
	public GUIText tach;
	public float speed;
	public float a;
	void  Start ()
	{
		guiText.fontSize=Mathf.RoundToInt(25*Screen.width/800f);
		}
	
	void  Update (){
		a=Car.speedshow;
		speed=a*1.6f;
		tach.text=speed.ToString("f0");
	}
}
