/*
 * On start, shows the item group matching the loaded level and hides each purchase button the
 * current Gansipoints cannot cover; it never turns buttons back on.
 */
using UnityEngine;

public class PowerUpWindow : MonoBehaviour {

	public GameObject barritasItems;
	public GameObject chocorrolItems;
	public GameObject pinguinosItems;
	public GameObject gansitoItems;
	public GameObject boton1;
	public GameObject boton2;
	public GameObject boton3;
	
	void Start(){
		if(Application.loadedLevelName == "Barritas"){
			barritasItems.SetActive(true);
		}
		if(Application.loadedLevelName == "Skate"){
			gansitoItems.SetActive(true);
		}
		if(Application.loadedLevelName == "Pinguinos"){
			pinguinosItems.SetActive(true);
		}
		if(Application.loadedLevelName == "Chocorrol"){
			chocorrolItems.SetActive(true);
		}
		// Example: 120 points keeps the 50 and 100 buttons and hides the 200 one.
		if(ApplicationManager.Gansipoints < 50){
			boton1.SetActive(false);
		}
		if(ApplicationManager.Gansipoints < 100){
			boton2.SetActive(false);
		}
		if(ApplicationManager.Gansipoints < 200){
			boton3.SetActive(false);
		}
	}
}
