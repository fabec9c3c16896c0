/*
 * Click handler shared by every in-game button, which picks its action from the GameObject's name.
 * Pause and unpause toggle the pause popup and the time scale. Restart, restart-with-store and
 * main-menu set the time scale to 1 before loading a scene. The start button and the three store
 * buttons hide the powerup store and start the game; the store buttons first deduct 50, 100 or 200
 * Gansipoints, save, refresh the bar and record the chosen item as 1, 2 or 3.
 */
using UnityEngine;

public class GameBtns : MonoBehaviour
{
	void OnMouseDown()
	{
		if (name == "PauseBtn")
		{
			GameManager.instance.PopupPause.SetActive(true);
			// A time scale of zero makes Time.deltaTime zero, so movement in the Update methods
			// halts while the popup is open.
			Time.timeScale = 0;
			GameManager.instance.Save();

			GameManager.instance.Pause.SetActive(false);
		}
		else if (name == "UnpauseBtn")
		{
			GameManager.instance.PopupPause.SetActive(false);
			Time.timeScale = 1;

			GameManager.instance.Pause.SetActive(true);
		}
		else if (name == "RestartBtn")
		{
			Time.timeScale = 1;
			GameManager.instance.SetAmbientMusic();
			Application.LoadLevel(Application.loadedLevel);
		}
		else if (name == "RestartWithStoreBtn")
		{
			// Being a static field, this value survives the scene reload that follows.
			GameManager.startWithStore = true;
			Time.timeScale = 1;
			GameManager.instance.SetAmbientMusic();
			Application.LoadLevel(Application.loadedLevel);
		}
		else if (name == "MainMenuBtn")
		{
			Time.timeScale = 1;
			Application.LoadLevel("MainMenu");
		}

		//Start Game (from store)

		else if (name == "StartGameBtn")
		{
			GameManager.instance.Pause.SetActive(true);
			GameManager.instance.PopupPowerupStore.SetActive(false);
			GameManager.instance.StartGame();
		}
		else if (name == "StoreButton1")
		{
			ApplicationManager.Gansipoints -= 50;
			ApplicationManager.instance.Save();
			GameManager.scoreGansipointsBar.SetGansipoints(ApplicationManager.Gansipoints);
			GameManager.itemSelected = 1;

			GameManager.instance.Pause.SetActive(true);
			GameManager.instance.PopupPowerupStore.SetActive(false);
			GameManager.instance.StartGame();
		}
		else if (name == "StoreButton2")
		{
			ApplicationManager.Gansipoints -= 100;
			ApplicationManager.instance.Save();
			GameManager.scoreGansipointsBar.SetGansipoints(ApplicationManager.Gansipoints);
			GameManager.itemSelected = 2;

			GameManager.instance.Pause.SetActive(true);
			GameManager.instance.PopupPowerupStore.SetActive(false);
			GameManager.instance.StartGame();
		}
		else if (name == "StoreButton3")
		{
			ApplicationManager.Gansipoints -= 200;
			ApplicationManager.instance.Save();
			GameManager.scoreGansipointsBar.SetGansipoints(ApplicationManager.Gansipoints);
			GameManager.itemSelected = 3;

			GameManager.instance.Pause.SetActive(true);
			GameManager.instance.PopupPowerupStore.SetActive(false);
			GameManager.instance.StartGame();
		}

	}
}
