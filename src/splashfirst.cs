/*
 * Start runs as a coroutine that waits ten seconds of scaled time before loading scene 1.
 */
using UnityEngine;
using System.Collections;

public class splashfirst : MonoBehaviour {

	void OnMouseOver(){
	}
     IEnumerator  Start (){
		yield return new WaitForSeconds(10);
		 Application.LoadLevel(1);
}
}
