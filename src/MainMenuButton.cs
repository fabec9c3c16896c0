/*
 * One click handler serves several menu buttons and chooses its action by the GameObject's name;
 * obj1 and obj2 are whatever panels each button is wired to. Most buttons toggle or swap those
 * panels, and the erase button needs two clicks. The buy buttons spend Gansipoints, save, and open
 * a web page.
 */
using UnityEngine;

public class MainMenuButton : MonoBehaviour {

	public GameObject obj1;
	public GameObject obj2;
	void OnMouseUpAsButton(){

		if(name == "Settings_btn"){
			if(obj1.activeInHierarchy){
				obj1.SetActive(false);
			}
			else{
				obj1.SetActive(true);
				obj2.SetActive(false);
			}
		}else if(name == "About_btn"){
			obj1.SetActive(true);
			obj2.SetActive(false);
		}else if( name == "Home_btn"){
			obj1.SetActive(false);
			obj2.SetActive(true);
		}
		else if(name == "WorldSelector_btn"){
			AudioManager.instance.ReproduceSound (GameSounds.RememberMe);
			obj1.SetActive(false);
			obj2.SetActive(true);
		}else if(name == "EraseData_btn"){
			// The first click shows the confirm panel for 5 s; a second click within that time
			// deletes the save and shows obj2 for 1.5 s.
			if(!obj1.activeInHierarchy){
				obj1.SetActive(true);
				obj2.SetActive(false);
				Invoke("TurnOffObj1", 5);
			}
			else{
				ApplicationManager.instance.DeleteSave();
				obj1.SetActive(false);
				obj2.SetActive(true);
				Invoke("TurnOffObj2", 1.5f);
			}
		}else if(name == "WallpapersStore_btn"){
			if(obj1.activeInHierarchy){
				obj1.SetActive(false);
			}
			else{
				obj1.SetActive(true);
			}
		}else if(name == "BuyWallpaper1"){
			// The first wallpaper costs 500 and each of the others costs 250.
			ApplicationManager.Gansipoints -= 500;
			ApplicationManager.instance.Save();
			// Turning obj1 off and on again reruns its OnEnable handlers, so they see the new
			// balance.
			obj1.SetActive(false);
			obj1.SetActive(true);
			Application.OpenURL("http://downloads.example/wpaper/450wallpaper1028x768.jpg?id=388");
		}else if(name == "BuyWallpaper2"){
			ApplicationManager.Gansipoints -= 250;
			ApplicationManager.instance.Save();
			obj1.SetActive(false);
			obj1.SetActive(true);
			Application.OpenURL("http://downloads.example/wpaper/985barritas1028x768.jpg?id=105");
		}else if(name == "BuyWallpaper3"){
			ApplicationManager.Gansipoints -= 250;
			ApplicationManager.instance.Save();
			obj1.SetActive(false);
			obj1.SetActive(true);
			Application.OpenURL("http://downloads.example/wpaper/056pinguinos1028x768.jpg?id=852");
		}else if(name == "BuyWallpaper4"){
			ApplicationManager.Gansipoints -= 250;
			ApplicationManager.instance.Save();
			obj1.SetActive(false);
			obj1.SetActive(true);
			Application.OpenURL("http://downloads.example/wpaper/513chocorroles1028x768.jpg?id=927");
		}
	}

	private void TurnOffObj1(){
		obj1.SetActive(false);
	}
	private void TurnOffObj2(){
		obj2.SetActive(false);
	}
}
