using UnityEngine;

/// <summary>
/// Flying character: holding the button climbs, releasing it falls, and the vertical speed is
/// clamped to plus or minus maxSpeed.
/// </summary>
public class PropulsedCharacter : Character
{
	float hSpeed = 6.0f;
	float vSpeed = 5;

	float elevationRate = 30.0f;
	float fallRate = 20.0f;


	float maxSpeed = 10;

	void Update()
	{
		//If the game hasn't begin, return
		if (GameManager.currentGameState == GameManager.GameState.PreGameMenu)
			return;

		CharacterController controller = GetComponent<CharacterController>();


		//If button down, start dash
		if (Input.GetButtonDown("Jump") && isDashing == false && powerup == 100)
		{
			StartDash();
			AudioManager.instance.ReproduceSound(GameSounds.Dash);
		}

		if (currentSwipe == SwipeDirection.RIGHT && isDashing == false && powerup == 100)
		{
			StartDash();
			AudioManager.instance.ReproduceSound(GameSounds.Dash);
		}

		if (controller.isGrounded)
			vSpeed = 0;

		//If you actually want to fly high
		if (Input.GetMouseButton(0) || Input.GetKey(KeyCode.UpArrow))
		{
			// Climbing gains 30 units/s each second, so from 0 it reaches the cap of 10 in about a
			// third of a second; falling loses 20 units/s each second.
			if (vSpeed < maxSpeed)
				vSpeed += elevationRate * Time.deltaTime;
			else
				vSpeed = maxSpeed;
		}
		else
		{
			if (vSpeed > -maxSpeed)
				vSpeed -= fallRate * Time.deltaTime;
			else
				vSpeed = -maxSpeed;
		}

		//If you are still able to fly
		if (isDead == false)
		{
			//If you crashed with ground
			if (transform.position.y < -5)
				Crashed();
			
			//Ceiling limit
			if (transform.position.y > 3.1f)
			{
				// Pins the character at the ceiling and drops any upward speed, so releasing the
				// button starts the fall at once instead of first spending stored climb.
				transform.position = new Vector3(transform.position.x, 3.1f, transform.position.z);
				if (vSpeed > 0)
					vSpeed = 0;
			}
		}
		//If you are dead
		else
		{
			vSpeed = 0;
			// Zeroing hSpeed here is not undone anywhere in this class, so once dead the character
			// stays still for the rest of the scene.
			hSpeed = 0;
		}

		//Apply speed
		if (isDashing == true)
			controller.Move(new Vector3(hSpeed * 1.5f, vSpeed, 0) * Time.deltaTime);
		else
			controller.Move(new Vector3(hSpeed, vSpeed, 0) * Time.deltaTime);

		// A swipe counts for one frame only, so it is cleared after it has been read.
		currentSwipe = SwipeDirection.NONE;

		//Enforce a 0 on the z axis
		if (transform.position.z != 0)
			gameObject.transform.position = new Vector3(transform.position.x, transform.position.y, 0);

		UpdateAnimations();
	}

	void UpdateAnimations()
	{
		tk2dSpriteAnimator animator = GetComponent<tk2dSpriteAnimator>();

		if (isDead == true)
		{
			if (animator.IsPlaying("Crash") == false)
				animator.Play("Crash");
			return;
		}

		if (isDashing == true)
		{
			if (animator.IsPlaying("Dash") == false)
				animator.Play("Dash");
			return;
		}

		if (animator.IsPlaying("Fly") == false)
			animator.Play("Fly");
	}
}
