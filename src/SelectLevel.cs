/*
 * Drives a world-select button through two animation stages. An unlock clip must finish before
 * clicks count, then a play clip's completion records the world and loads its intro scene. Locks
 * depend on Progress or TicketsToGansito, and a static flag shared by every instance allows only
 * one selection at a time.
 */
using UnityEngine;
using System;

public class SelectLevel : MonoBehaviour {

	public tk2dSpriteAnimator worldLock;
	private static bool levelAlreadySelected = false;

	private tk2dSpriteAnimator anim;
	protected bool locked = true;

	void OnEnable(){
		levelAlreadySelected = false;
		anim = GetComponent<tk2dSpriteAnimator>();
		anim.AnimationCompleted = AnimationEnded;

		locked = true;
		if(name == "Barritas"){
			anim.Play("BarritasUnlock");
		}else if(name == "Pinguinos") {
			anim.Play("PinguinosUnlock");
			anim.Pause();
			worldLock.gameObject.SetActive(true);
			worldLock.Play();
			worldLock.Pause();
			// Progress 0 keeps the lock shown and the clip paused, so locked stays true. A value
			// of 1 plays the unlock once after 0.75 s and raises Progress to 2. A value of 2 or
			// more goes straight to the unlock clip.
			if(ApplicationManager.Progress >= 1) {
				if(ApplicationManager.Progress >= 2){
					worldLock.gameObject.SetActive(false);
					anim.Play ();
					anim.Resume ();
				}else{
					if(ApplicationManager.Progress < 2){
						ApplicationManager.Progress = 2;
					}
					Invoke("Unlock", 0.75f);
				}
			}
		}else if(name == "Chocorrol") {
			anim.Play("ChocorrolesUnlock");
			anim.Pause();
			worldLock.gameObject.SetActive(true);
			worldLock.Play();
			worldLock.Pause();
			// Same scheme as the previous world, using thresholds 3 and 4.
			if(ApplicationManager.Progress >= 3) {
				if(ApplicationManager.Progress >= 4){
					worldLock.gameObject.SetActive(false);
					anim.Play ();
					anim.Resume ();
				}else{
					if(ApplicationManager.Progress < 4){
						ApplicationManager.Progress = 4;
					}
					Invoke("Unlock", 0.75f);
				}
			}
		} else if(name == "Skate") {
			anim.Play("GansitoUnlock");
			anim.Pause();
			worldLock.Play();
			worldLock.Resume();
			worldLock.Pause();
			// Needs 10 tickets; with fewer, this world stays locked.
			if(ApplicationManager.TicketsToGansito >= 10){
				Invoke("Unlock", 0.75f);
			}
		}
	}

	private void Unlock(){
		anim.Play();
		anim.Resume();
		worldLock.Play();
		worldLock.Resume();
	}

	void OnMouseUpAsButton(){
		if(locked || levelAlreadySelected){
			return;
		}

		if(name == "Barritas"){
			anim.Play("BarritasPlay");
		}else if(name == "Skate"){
			// Charges 10 tickets unless the play clip is already running; for example, 12 tickets
			// become 2.
			if(!anim.IsPlaying("GansitoPlay")){
				ApplicationManager.TicketsToGansito -= 10;
				ScoreGansipointsBar.instance.SetTicketsToGansito(ApplicationManager.TicketsToGansito);
			}
			anim.Play("GansitoPlay");
		}else if(name == "Pinguinos"){
			anim.Play("PinguinosPlay");
		}else if(name == "Chocorrol"){
			anim.Play("ChocorrolesPlay");
		}
		levelAlreadySelected = true;
	}

	void AnimationEnded(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip){
		// The first completion after enable is the unlock clip, which only clears locked.
		if(locked){
			locked = false;
		}else{
			levelAlreadySelected = false;
			GameManager.startWithStore = true;
			ApplicationManager.levelSelected = name;
			if(name == "Barritas"){
				Application.LoadLevel("BarritasIntro");
			}else if(name == "Skate"){
				Application.LoadLevel("SkateIntro");
			}else if(name == "Pinguinos"){
				Application.LoadLevel("PinguinosIntro");
			}else if(name == "Chocorrol"){
				Application.LoadLevel("ChocorrolIntro");
			}
		}
	}
}
