/*
 * Reveals the end-of-game stars one at a time, half a second apart, up to
 * GameManager.starsObtained. It then saves and shows the win panel after three stars, or the lose
 * panel otherwise; zero stars shows the lose panel at once.
 */
using UnityEngine;

public class EndGamePopup : MonoBehaviour
{
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;

	public GameObject win;
	public GameObject lose;

	void OnEnable()
	{		
		if (GameManager.starsObtained > 0)
			Invoke("TurnOnStar1", 0.5f);
		else
			ShowLose();
	}

	void TurnOnStar1()
	{
		star1.SetActive(true);
		if (GameManager.starsObtained > 1)
			Invoke("TurnOnStar2", 0.5f);
		else
			Invoke("ShowLose", 0.5f);
	}
	void TurnOnStar2()
	{
		star2.SetActive(true);
		if (GameManager.starsObtained > 2)
			Invoke("TurnOnStar3", 0.5f);
		else
			Invoke("ShowLose", 0.5f);
	}
	void TurnOnStar3()
	{
		star3.SetActive(true);
		ShowWin();
	}

	void ShowWin()
	{
		GameManager.instance.Save();
		win.SetActive(true);
	}
	void ShowLose()
	{
		GameManager.instance.Save();
		lose.SetActive(true);
	}

}
