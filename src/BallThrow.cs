/*
 * Idles on enable, switches once to the throw clip when it first comes into the main camera's
 * view, and shows the ball when an animation event fires.
 */
using UnityEngine;

public class BallThrow : MonoBehaviour {

	bool attacked;
	public GameObject ball;

	void Start(){
		// Plain assignment replaces any other handler already set on this animator.
		GetComponent<tk2dSpriteAnimator>().AnimationEventTriggered = ThrowBall;
	}

	private void ThrowBall(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frameNo){
		ball.SetActive(true);
	}
	
	void OnEnable () {
		tk2dSpriteAnimator anim = GetComponent<tk2dSpriteAnimator>();
		attacked = false;
		anim.Play("BallThrowIdle");
	}
	
	// Update is called once per frame
	void Update () {
		if(!attacked && renderer.IsVisibleFrom(Camera.main)){
			attacked = true;
			tk2dSpriteAnimator anim = GetComponent<tk2dSpriteAnimator>();
			anim.Play("BallThrow");
		}
	}

	void OnDisable(){
		ball.SetActive(false);
	}
}
