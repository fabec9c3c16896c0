/*
 * Places the image at the chosen world's start position and starts its music, then glides it
 * toward endPosition. It loads the world's scene after 8 seconds or on a click, whichever comes
 * first.
 */
using UnityEngine;

public class WorldIntroImage : MonoBehaviour {
	
	public Vector3 endPosition;
	public Vector3 barritasPosition;
	public Vector3 pinguinosPosition;
	public Vector3 chocorrolPosition;
	public Vector3 gansitoPosition;

	bool isLoading;

	void Start () {
		switch(ApplicationManager.levelSelected) 
		{
		case "Barritas":
			transform.position = barritasPosition;
			AudioManager.instance.ChangeMusic(MusicTracks.BarritasAmbiente);
			break;
		case "Pinguinos":
			transform.position = pinguinosPosition;
			AudioManager.instance.ChangeMusic(MusicTracks.PinguinosAmbiente);
			break;
		case "Chocorrol":
			transform.position = chocorrolPosition;
			AudioManager.instance.ChangeMusic(MusicTracks.ChocorrolesAmbiente);
			break;
		case "Skate":
			transform.position = gansitoPosition;
			AudioManager.instance.ChangeMusic(MusicTracks.SkateAmbiente);
			break;
		}
		Invoke("LoadNextLevel", 8f);
	}

	void OnMouseUpAsButton(){
		CancelInvoke("LoadNextLevel");
		LoadNextLevel();
	}

	void Update () {
		// Moves a fifth of the remaining gap per second, so it slows as it nears; a 10-unit gap
		// starts at 2 units/s.
		transform.position += (endPosition - transform.position)/5 * Time.deltaTime;
	}

	private void LoadNextLevel(){
		// Prevents a second load if the timer and a click both arrive.
		if(!isLoading){
			isLoading = true;
			Application.LoadLevelAsync(ApplicationManager.levelSelected);
		}
	}
}
