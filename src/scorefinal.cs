/*
 * Computes the final score from Car.score and the timer's remaining time, shows it, and saves it
 * as the high score when it is larger.
 */
using UnityEngine;

public class scorefinal : MonoBehaviour {
	public GUIText tach;
	public float score;
	public float time1;
	static public int highscore;
	void  Start (){
		if(!PlayerPrefs.HasKey("highscore")){
			PlayerPrefs.SetInt("highscore",0);
			highscore=PlayerPrefs.GetInt("highscore");
		}
		else{
			highscore=PlayerPrefs.GetInt("highscore");
		}
	}
	 void FixedUpdate (){
		score=Car.score*1000;
		score=score+(score*2);
		time1=timer.finaltime;
		// For example, a Car.score of 2 becomes 2000, then 6000, and with 30 seconds left the
		// score is 200.
		score=score/time1;
		if(score>highscore){
		PlayerPrefs.SetInt("highscore",(int)score);
		}
		tach.text=score.ToString("f0");
		print(PlayerPrefs.GetInt("highscore"));
}
}
