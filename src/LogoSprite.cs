/*
 * Shows the logo and starts the ambient music for the world chosen in level selection, reading
 * ApplicationManager.levelSelected once at start.
 */
using UnityEngine;

public class LogoSprite : MonoBehaviour {

	void Start(){

		// A name that matches no case leaves both the sprite and the music unchanged.
		switch(ApplicationManager.levelSelected) 
		{
		case "Barritas":
			GetComponent<tk2dSprite>().SetSprite("logobarritasmundo");
			AudioManager.instance.ChangeMusic(MusicTracks.BarritasAmbiente);
			break;
		case "Pinguinos":
			GetComponent<tk2dSprite>().SetSprite("logopinguinosmundo");
			AudioManager.instance.ChangeMusic(MusicTracks.PinguinosAmbiente);
			break;
		case "Chocorrol":
			GetComponent<tk2dSprite>().SetSprite("logochocorrolesmundo");
			AudioManager.instance.ChangeMusic(MusicTracks.ChocorrolesAmbiente);
			break;
		case "Skate":
			GetComponent<tk2dSprite>().SetSprite("logogansitomundo");
			AudioManager.instance.ChangeMusic(MusicTracks.SkateAmbiente);
			break;
		}
	}
	
	void Update () {
	
	}
}
