using UnityEngine;

/// <summary>
/// Side-scrolling runner that jumps, falls through one-sided platforms on a down input and is
/// launched by springs.
/// </summary>
public class RunningCharacter : Character
{
	public float runSpeed = 8;

	protected float airSpeed;
	protected bool isGrounded;

	public float jumpSpeed = 13;
	protected float gravity = 30;
	protected float maxFallSpeed = -20;

	protected float groundSpeed = 5;
	protected float springJumpForce;

	public tk2dSpriteAnimator JumpSmoke;
	public tk2dSpriteAnimator LandSmoke;
	public GameObject footPosition;


	protected GameObject standingPlatform;


	protected virtual void Update()
	{
		//If the game hasn't begin, return
		if (GameManager.currentGameState == GameManager.GameState.PreGameMenu)
			return;

		CharacterController controller = GetComponent<CharacterController>();

		//If you're grounded and you weren't grounded before, instanciate some landing particles
		if (isGrounded == false && controller.isGrounded == true)
			CreateLandParticle();
		// Keep the previous frame's value until the landing check above has used it; storing it
		// first would mean landing smoke never plays.
		isGrounded = controller.isGrounded;

		//If button down, start dash
		if (Input.GetKeyDown(KeyCode.Space) && isDashing == false && powerup == 100)
		{
			StartDash();
			AudioManager.instance.ReproduceSound(GameSounds.Dash);
		}

		if (currentSwipe == SwipeDirection.RIGHT && isDashing == false && powerup == 100)
		{
			StartDash();
			AudioManager.instance.ReproduceSound(GameSounds.Dash);
		}

		//If you're grounded you can jump
		if (isGrounded == true)
		{
			//reset y speed
			airSpeed = -3;
			//check if there's an input, then jump
			if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.UpArrow))
			{
				CreateJumpParticle();
				AudioManager.instance.ReproduceSound(GameSounds.Jump);
				// A grounded frame sets airSpeed to -3 so the controller keeps pressing into the
				// ground and isGrounded stays true; a jump replaces that value.
				airSpeed = jumpSpeed;
			}
		}
		//If you're not grounded, apply gravity
		else
		{
			//If you're going up
			if (airSpeed > 0)
			{
				//if you released the mouse button, apply extra gravity
				if ((Input.GetMouseButton(0) == false && Input.GetKey(KeyCode.UpArrow) == false))
					airSpeed -= gravity * 1.5f * Time.deltaTime;
				// A spring touched while still rising is dropped, so spring force only applies on
				// the way down.
				springJumpForce = 0;
			}
			else
			{
				if (springJumpForce != 0)
				{
					// The spring launch waits for the next airborne frame, and gravity still takes
					// its share in that same frame.
					airSpeed = springJumpForce;
					springJumpForce = 0;
				}
			}
			airSpeed -= gravity * Time.deltaTime;


			//If you are going too fast, slow down
			if (airSpeed < maxFallSpeed)
				airSpeed = maxFallSpeed;
		}

		//If you click to bounce, hit the ground
		if (Input.GetKeyDown(KeyCode.DownArrow) || currentSwipe == SwipeDirection.DOWN)
		{
			//Fall at full speed
			if (airSpeed > maxFallSpeed)
				airSpeed = maxFallSpeed;
			
			//Toggle collisions off
			if (standingPlatform != null)
				standingPlatform.GetComponent<OneSidedPlatform>().DisableCollisions();
		}

		//If you are still able to run
		if (isDead == false)
		{
			// groundSpeed is rebuilt every frame from runSpeed, so boost and dash never stack
			// across frames. For example 8 + boost 2, dashing, gives 12.5.
			groundSpeed = runSpeed;

			//Apply Boost
			groundSpeed += boostSpeed;

			if (isDashing == true)
				groundSpeed *= 1.25f;

			//If you crashed with ground
			if (transform.position.y < -5)
				Crashed();
		}
		else
		{
			airSpeed = 0;
			groundSpeed = 0;
		}

		// The swipe is cleared before moving so each swipe acts in one frame only.
		currentSwipe = SwipeDirection.NONE;
		controller.Move(new Vector3(groundSpeed, airSpeed, 0) * Time.deltaTime);

		//Enforce a 0 on the z axis
		if (transform.position.z != 0)
			gameObject.transform.position = new Vector3(transform.position.x, transform.position.y, 0);

		UpdateAnimations();
	}

	protected override void OnTriggerEnter(Collider other)
	{
		base.OnTriggerEnter(other);
		// A spring only catches a character that is airborne and falling; the force is stored and
		// used by Update.
		if (other.gameObject.tag == "SpringZone" && isGrounded == false && airSpeed < 0)
		{
			SpringJump spring = other.gameObject.GetComponent<SpringJump>();
			spring.CollidedWithCharacter();
			springJumpForce = spring.jumpHeight;
		}
	}

	protected virtual void UpdateAnimations()
	{
		tk2dSpriteAnimator animator = GetComponent<tk2dSpriteAnimator>();

		if (isDead == true)
		{
			if (animator.IsPlaying("Crash") == false)
				animator.Play("Crash");
			return;
		}

		if (isGrounded == true)
		{
			if (isDashing == true)
			{
				if (animator.IsPlaying("Dash") == false)
					animator.Play("Dash");
				return;
			}
			
			if (animator.IsPlaying("Run") == false)
				animator.Play("Run");
		}
		else
		{
			if (airSpeed > 0)
			{
				if (animator.IsPlaying("Jump") == false)
					animator.Play("Jump");
			}
			else
			{
				if (animator.IsPlaying("Fall") == false)
					animator.Play("Fall");
			}
		}
	}

	/// <summary>
	/// Remembers the last one-sided platform touched, which the down input uses to drop through it.
	/// </summary>
	void OnControllerColliderHit(ControllerColliderHit hit)
	{
		if (hit.gameObject.tag == "OneSidedPlatform")
			standingPlatform = hit.gameObject;
	}

	void CreateJumpParticle()
	{
		JumpSmoke.transform.position = footPosition.transform.position;
		JumpSmoke.Play();
	}
	void CreateLandParticle()
	{
		LandSmoke.transform.position = footPosition.transform.position;
		LandSmoke.Play();
	}
}
