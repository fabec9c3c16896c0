using UnityEngine;

/// <summary>
/// Base of the playable characters: hit points, the dash meter, swipes, and what touching a tagged
/// object does. Subclasses declare Awake and Update, so this class uses other messages.
/// </summary>
public class Character : MonoBehaviour
{
	public enum SwipeDirection { NONE, LEFT, RIGHT, UP, DOWN }

	public bool isDead;
	public bool isDashing;
	/// <summary>
	/// The dash meter, 0 to 100; a dash needs it full.
	/// </summary>
	public int powerup;
	/// <summary>
	/// Dashes bought in the store that are still to come.
	/// </summary>
	public int boughtDashes;
	public int score;
	public int levelCompletionFragments;
	public tk2dSpriteAnimator CrashSmoke;

	protected SwipeDirection currentSwipe;
	protected float boostSpeed;

	int hp = 5;
	Vector3 swipeStart;

	void OnEnable()
	{
		// Before any Start runs, so the scene's scripts find the character.
		GameManager.mainCharacter = this;
	}

	/// <summary>
	/// A press and release more than 50 pixels apart is a swipe, read by the next Update.
	/// </summary>
	void LateUpdate()
	{
		if (Input.GetMouseButtonDown(0))
			swipeStart = Input.mousePosition;
		if (Input.GetMouseButtonUp(0))
		{
			Vector3 move = Input.mousePosition - swipeStart;
			if (move.magnitude <= 50)
				return;
			if (Mathf.Abs(move.x) > Mathf.Abs(move.y))
				currentSwipe = move.x > 0 ? SwipeDirection.RIGHT : SwipeDirection.LEFT;
			else
				currentSwipe = move.y > 0 ? SwipeDirection.UP : SwipeDirection.DOWN;
		}
	}

	public void StartDash()
	{
		isDashing = true;
		powerup = 0;
		if (boughtDashes > 0)
			boughtDashes--;
		Invoke("EndDash", 3);
	}

	void EndDash()
	{
		isDashing = false;
		if (boughtDashes > 0)
			powerup = 100;
	}

	public void IncreasePowerup(int amount)
	{
		powerup = Mathf.Min(powerup + amount, 100);
	}

	public void IncreaseGansipoints(int amount)
	{
		ApplicationManager.Gansipoints += amount;
		GameManager.scoreGansipointsBar.SetGansipoints(ApplicationManager.Gansipoints);
	}

	public void IncreaseScore(int amount)
	{
		score += amount;
		GameManager.scoreGansipointsBar.SetScore(score);
	}

	public void CreateCrashParticle()
	{
		CrashSmoke.transform.position = transform.position;
		CrashSmoke.Play();
	}

	public void ReduceHP()
	{
		hp--;
		GameManager.healthBar.SetHP(hp);
		if (hp <= 0)
			Crashed();
	}

	public void Crashed()
	{
		if (isDead)
			return;
		isDead = true;
		GameManager.instance.EndGame();
	}

	protected virtual void OnTriggerEnter(Collider other)
	{
		switch (other.gameObject.tag)
		{
		case "Destructible":
			other.GetComponent<DestructibleObject>().CollidedWithCharacter();
			if (!isDashing)
			{
				CreateCrashParticle();
				ReduceHP();
			}
			break;
		case "InstaDeathZone":
			if (isDashing)
				other.GetComponent<DestructibleObject>().CollidedWithCharacter();
			else
				Crashed();
			break;
		case "DashFragment":
			Collect(other);
			IncreasePowerup(10);
			break;
		case "Health":
			Collect(other);
			if (hp < 5)
				hp++;
			GameManager.healthBar.SetHP(hp);
			break;
		case "Gansipoint":
			Collect(other);
			IncreaseGansipoints(1);
			break;
		case "LevelCompletionFragment":
			Collect(other);
			levelCompletionFragments++;
			AudioManager.instance.ReproduceSound(GameSounds.LevelCompletionFragment);
			break;
		case "UnlockSkate":
			Collect(other);
			ApplicationManager.TicketsToGansito++;
			GameManager.scoreGansipointsBar.SetTicketsToGansito(ApplicationManager.TicketsToGansito);
			break;
		}
		BoostZone boost = other.GetComponent<BoostZone>();
		if (boost != null)
			boostSpeed = boost.speed;
	}

	void OnTriggerExit(Collider other)
	{
		if (other.GetComponent<BoostZone>() != null)
			boostSpeed = 0;
	}

	void Collect(Collider pickup)
	{
		pickup.GetComponent<CollectiblePowerup>().Collected();
		IncreaseScore(10);
	}
}
