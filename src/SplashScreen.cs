/*
 * Waits 3 seconds, then loads the scene after this one in build order.
 */
using UnityEngine;

public class SplashScreen : MonoBehaviour {

	bool downloadStarted = false;
	// Use this for initialization
	void Start () {
		Invoke("GoToMainMenu",3);
	}

	void GoToMainMenu(){
		Application.LoadLevel(Application.loadedLevel+1);
	}

}
