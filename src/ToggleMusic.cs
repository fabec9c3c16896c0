/*
 * A button that toggles music mute and shows the _02 sprite while muted and _01 otherwise,
 * refreshing on enable and after each click.
 */
using UnityEngine;

public class ToggleMusic : MonoBehaviour {

	tk2dSprite sprite;
	void Awake(){
		sprite = GetComponent<tk2dSprite>();
	}

	void OnEnable(){
		SetSprite();
	}

	private void SetSprite(){
		if(AudioManager.instance.IsMusicMuted()){
			sprite.SetSprite("miraria_boton_music_02");
		}else{
			sprite.SetSprite("miraria_boton_music_01");
		}
	}

	void OnMouseUpAsButton(){
		AudioManager.instance.ToggleMusic();
		SetSprite();
	}
}
