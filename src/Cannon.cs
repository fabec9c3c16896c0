/*
 * Idles on enable, plays the attack clip once when first in view of the main camera, and shows the
 * snowball on any animation event; disabling hides it.
 */
using UnityEngine;

public class Cannon : MonoBehaviour {

	bool attacked;
	public GameObject snowball;

	void Start(){
		// Plain assignment replaces any other handler on this animator.
		GetComponent<tk2dSpriteAnimator>().AnimationEventTriggered = ThrowSnowball;
	}

	private void ThrowSnowball(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frameNo){
		snowball.SetActive(true);
	}
	
	void OnEnable () {
		tk2dSpriteAnimator anim = GetComponent<tk2dSpriteAnimator>();
		attacked = false;
		anim.Play("CannonIdle");
	}
	
	// Update is called once per frame
	void Update () {
		if(!attacked && renderer.IsVisibleFrom(Camera.main)){
			attacked = true;
			tk2dSpriteAnimator anim = GetComponent<tk2dSpriteAnimator>();
			anim.Play("CannonAttack");
		}
	}

	void OnDisable(){
		snowball.SetActive(false);
	}
}
