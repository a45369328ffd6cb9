/*
 * Mutes the global AudioListener while the game is paused and restores full volume otherwise.
 */
using UnityEngine;

public class soundcontrol : MonoBehaviour {

	void  Start (){
	
	}
	
	void  Update (){
		if(pause.paused){
			AudioListener.volume=0;
		}
		else if(pause.paused==false){
			AudioListener.volume=1;
		}
	}
}
