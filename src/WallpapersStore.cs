/*
 * On each enable, hides the buy buttons the player cannot afford (500 for the first, 250 for the
 * rest) and refreshes the Gansipoints display.
 */
using UnityEngine;

public class WallpapersStore : MonoBehaviour {

	public GameObject buyBtn1;
	public GameObject buyBtn2;
	public GameObject buyBtn3;
	public GameObject buyBtn4;
	public ScoreGansipointsBar gansipoints;

	void OnEnable () {
		if(ApplicationManager.Gansipoints < 500){
			buyBtn1.SetActive(false);
		}
		if(ApplicationManager.Gansipoints < 250){
			buyBtn2.SetActive(false);
			buyBtn3.SetActive(false);
			buyBtn4.SetActive(false);
		}
		gansipoints.SetGansipoints(ApplicationManager.Gansipoints);
	}

	void OnDisable(){
		gameObject.SetActive(false);
	}

}
