/*
 * A button that toggles sound mute and shows the _02 sprite while muted and _01 otherwise,
 * refreshing on enable and after each click.
 */
using UnityEngine;

public class ToggleSounds : MonoBehaviour {

	tk2dSprite sprite;
	void Awake(){
		sprite = GetComponent<tk2dSprite>();
	}

	void OnEnable(){
		SetSprite();
	}
	
	private void SetSprite(){
		if(AudioManager.instance.IsSoundMuted()){
			sprite.SetSprite("miraria_boton_sound_02");
		}else{
			sprite.SetSprite("miraria_boton_sound_01");
		}
	}

	void OnMouseUpAsButton(){
		AudioManager.instance.ToggleSound();
		SetSprite();
	}
}
