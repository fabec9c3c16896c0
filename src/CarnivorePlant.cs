/*
 * Tagged InstaDeathZone on enable, it plays its attack clip once per enable as the main character
 * nears.
 */
using UnityEngine;

public class CarnivorePlant : DestructibleObject {

	bool attacked;
	void Awake(){
		idleSpriteName = "IdlePlant";
	}

	protected override void OnEnable(){
		base.OnEnable();
		attacked = false;
		gameObject.tag = "InstaDeathZone";
	}
	
	void Update(){
		if(!attacked){
			// Example: a plant at x = 20 attacks once the character reaches x = 17.
			if(GameManager.mainCharacter.transform.position.x+3 >= transform.position.x){
				attacked = true;
				tk2dSpriteAnimator anim = GetComponent<tk2dSpriteAnimator>();
				anim.Play("AttackPlant");
			}
		}
	}
}
