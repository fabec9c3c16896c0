/*
 * Turns a pickup into a random collectible each time it starts or is re-enabled. The loaded level
 * name picks a weighted table, and the rolled number sets both the animation clip and the tag.
 * Collected only switches the animator to the collected clip.
 */
using UnityEngine;

public class CollectiblePowerup : MonoBehaviour {

	tk2dSpriteAnimator animator;
	void Awake () {
		animator = GetComponent<tk2dSpriteAnimator>();
	}

	/// <summary>
	/// Start and OnEnable both roll, so a first activation can roll twice, and the second result is
	/// the one that stays.
	/// </summary>
	void Start () {
		SetSprite();
	}

	void OnEnable () {
		SetSprite();
	}

	private void SetSprite(){
		if(Application.loadedLevelName == "Pinguinos"){
			// Integer Random.Range excludes its upper bound, so the roll runs from 1 to 101. That
			// means 82 of 101 values give a dash fragment, and only 101 gives the skateboard.
			int seed = Random.Range(1, 102);
			if(seed <= 82){
				gameObject.tag = "DashFragment";
				animator.Play("Pinguino");
			}else if(seed <= 85){
				gameObject.tag = "Health";
				animator.Play("Health");
			}else if(seed <= 90){
				gameObject.tag = "Gansipoint";
				animator.Play("Gansito");
			}else if(seed <= 95){
				animator.Play("Chocolate");
				gameObject.tag = "LevelCompletionFragment";
			}else if(seed <= 100){
				animator.Play("Crema");
				gameObject.tag = "LevelCompletionFragment";
			}else{
				animator.Play("Skateboard");
				gameObject.tag = "UnlockSkate";
			}
		}else if(Application.loadedLevelName == "Skate"){
			// This level has no roll, so every pickup becomes a Gansipoint.
			gameObject.tag = "Gansipoint";
			animator.Play("Gansito");
		}else if(Application.loadedLevelName == "Chocorrol"){
			int seed = Random.Range(1, 102);
			if(seed <= 67){
				gameObject.tag = "DashFragment";
				animator.Play("Chocorrol");
			}else if(seed <= 70){
				gameObject.tag = "Health";
				animator.Play("Health");
			}else if(seed <= 75){
				gameObject.tag = "Gansipoint";
				animator.Play("Gansito");
			}else if(seed <= 80){
				gameObject.tag = "LevelCompletionFragment";
				animator.Play("Chocolate");
			}else if(seed <= 95){
				gameObject.tag = "LevelCompletionFragment";
				animator.Play("Piña");
			}else if(seed <= 100){
				animator.Play("Crema");
				gameObject.tag = "LevelCompletionFragment";
			}else{
				animator.Play("Skateboard");
				gameObject.tag = "UnlockSkate";
			}
		}else{
			// Any other level name uses this table; values 1–41 and 42–82 split the dash fragments
			// evenly between two clips.
			int seed = Random.Range(1, 102);
			if(seed <= 41){
				animator.Play("BarritaFresa");
				gameObject.tag = "DashFragment";
			}else if(seed <= 82){
				animator.Play("BarritaPiña");
				gameObject.tag = "DashFragment";
			}else if(seed <= 85){
				gameObject.tag = "Health";
				animator.Play("Health");
			}else if(seed <= 90){
				gameObject.tag = "Gansipoint";
				animator.Play("Gansito");
			}else if(seed <= 95){
				animator.Play("Fresa");
				gameObject.tag = "LevelCompletionFragment";
			}else if(seed <= 100){
				animator.Play("Piña");
				gameObject.tag = "LevelCompletionFragment";
			}else{
				animator.Play("Skateboard");
				gameObject.tag = "UnlockSkate";
			}
		}
	}

	public void Collected(){
		animator.Play("Collected");
	}
}
