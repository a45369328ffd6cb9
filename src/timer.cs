/*
 * Counts down from 150 seconds in fixed steps and publishes the remaining time in the static
 * finaltime, which the final score reads.
 */
using UnityEngine;

public class timer : MonoBehaviour {
	public GUIText tach;
	public float time;
	static public float finaltime;
	 void  Start (){
		time=150;
		guiText.fontSize=Mathf.RoundToInt(25*Screen.width/800f);
}
	 void OnGUI (){
}

void FixedUpdate () {
		time-=Time.deltaTime;
		finaltime=time;
		tach.text=time.ToString("f0");
}
}
