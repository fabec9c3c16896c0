/*
 * A deadly hand, tagged InstaDeathZone on enable, that plays the smoke animator's default clip on
 * any animation event and is untagged when its crash sound plays.
 */
using UnityEngine;

public class PunchingHand : DestructibleObject {

	public GameObject smoke;
	void Awake(){
		idleSpriteName = "HandPunch";
	}

	protected override void OnEnable(){
		base.OnEnable();
		gameObject.tag = "InstaDeathZone";
	}

	void Start(){
		GetComponent<tk2dSpriteAnimator>().AnimationEventTriggered = HandCrashed;
	}

	private void HandCrashed(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frameNo){
		smoke.GetComponent<tk2dSpriteAnimator>().Play();
	}

	public override void CrashSound(){
		gameObject.tag = "Untagged";
		AudioManager.instance.ReproduceSound(GameplayElementsSounds.CrashWoddenBarrel);
	}
}
