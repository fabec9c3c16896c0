/*
 * Barrel obstacle that, while visible and still tagged Destructible, rolls left at 3 units per
 * second; being disabled puts it back at the local position it had when enabled.
 */
using UnityEngine;

public class Barrel : DestructibleObject
{
	Vector3 startingPoint;
	float speed = 3f;

	void Awake()
	{
		idleSpriteName = "Barrel";
	}

	protected override void OnEnable()
	{
		base.OnEnable();
		startingPoint = transform.localPosition;
		gameObject.tag = "Destructible";
	}
	void OnDisable()
	{
		transform.localPosition = startingPoint;		
	}

	void Update()
	{
		if (gameObject.tag == "Destructible" && renderer.IsVisibleFrom(Camera.main) == true)
		{
			transform.position += new Vector3(-speed * Time.deltaTime, 0, 0);
		}
	}

	public override void CrashSound()
	{
		// The Destructible check in Update fails from here on, so the barrel stops rolling once it
		// is hit.
		gameObject.tag = "Untagged";
		AudioManager.instance.ReproduceSound(GameplayElementsSounds.CrashWoddenBarrel);
	}
}
