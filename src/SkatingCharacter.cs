/*
 * Skater built on the running character that adds two airborne tricks, triggered by left and up
 * swipes. A trick plays its clip and blocks normal animation updates until an animation event
 * fires. That event clears the trick and awards powerup, Gansipoints and score; landing with a
 * trick still active instead spawns crash particles and costs HP.
 */
using UnityEngine;

public class SkatingCharacter : RunningCharacter
{
	bool isDoingAirTrick;

	void Awake()
	{
		tk2dSpriteAnimator anim = GetComponent<tk2dSpriteAnimator>();
		// Replaces any earlier handler, so every animation event on this animator ends a trick,
		// whatever clip raised it.
		anim.AnimationEventTriggered = TrickCompleted;
	}

	void TrickCompleted(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frameNo)
	{
		isDoingAirTrick = false;

		if (clip.name == "AirTrick")
		{
			IncreasePowerup(2);
			IncreaseGansipoints(5);
			IncreaseScore(150);
		}
		if (clip.name == "AirTrick2")
		{
			IncreasePowerup(2);
			IncreaseGansipoints(2);
			IncreaseScore(50);
		}
		AudioManager.instance.ReproduceSound(GameSounds.LevelCompletionFragment);
	}

	protected override void Update()
	{
		//If the game hasn't begin, return
		if (GameManager.currentGameState == GameManager.GameState.PreGameMenu)
			return;

		// The swipe is checked before base.Update, because base.Update resets currentSwipe to
		// NONE.
		if (currentSwipe == SwipeDirection.LEFT && isGrounded == false && isDoingAirTrick == false)
			DoAirTrick1();

		if (currentSwipe == SwipeDirection.UP && isGrounded == false && isDoingAirTrick == false)
			DoAirTrick2();

		base.Update();
	}

	void DoAirTrick1()
	{
		isDoingAirTrick = true;
		tk2dSpriteAnimator anim = GetComponent<tk2dSpriteAnimator>();
		anim.Play("AirTrick");
	}
	void DoAirTrick2()
	{
		isDoingAirTrick = true;
		tk2dSpriteAnimator anim = GetComponent<tk2dSpriteAnimator>();
		anim.Play("AirTrick2");
	}

	protected override void UpdateAnimations()
	{
		tk2dSpriteAnimator animator = GetComponent<tk2dSpriteAnimator>();

		if (isDead == true)
		{
			if (animator.IsPlaying("Crash") == false)
				animator.Play("Crash");
			return;
		}

		if (isDoingAirTrick == true)
		{
			if (isGrounded == true)
			{
				isDoingAirTrick = false;
				CreateCrashParticle();
				ReduceHP();
			}
		}
		else
			base.UpdateAnimations();
	}
}
