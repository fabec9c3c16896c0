/*
 * Idles on enable, plays the attack clip once when first in view of the main camera, and shows the
 * spear on any animation event; disabling hides the spear again.
 */
using UnityEngine;

public class EnemyTiki : MonoBehaviour {

	bool attacked;
	public GameObject spear;

	void Start(){
		// Plain assignment replaces any other handler on this animator.
		GetComponent<tk2dSpriteAnimator>().AnimationEventTriggered = ThrowSpear;
	}

	private void ThrowSpear(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frameNo){
		spear.SetActive(true);
	}
	
	void OnEnable () {
		tk2dSpriteAnimator anim = GetComponent<tk2dSpriteAnimator>();
		anim.Play("IdleTiki");
		attacked = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(!attacked && renderer.IsVisibleFrom(Camera.main)){
			attacked = true;
			tk2dSpriteAnimator anim = GetComponent<tk2dSpriteAnimator>();
			anim.Play("AttackTiki");
		}
	}

	void OnDisable(){
		spear.SetActive(false);
	}
}
