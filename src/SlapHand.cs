/*
 * Destructible hand, reset to -70 degrees on enable, that swings toward +70 once it is visible and
 * its x is less than 3 beyond the character's. Each frame closes 8 × deltaTime of the remaining
 * angle; at 60 fps that is about 13%.
 */
using UnityEngine;

public class SlapHand : DestructibleObject
{
	void Awake()
	{
		idleSpriteName = "SlapHandIdle";
	}

	float currentRotation = -70;
	float targetRotation = 70;

	protected override void OnEnable()
	{
		base.OnEnable();
		//Slap
		currentRotation = -targetRotation;
		transform.localRotation = Quaternion.Euler(0, 0, currentRotation);
	}

	void Update()
	{
		if (renderer.IsVisibleFrom(Camera.main) == true)
		{
			if (transform.position.x - GameManager.mainCharacter.transform.position.x < 3)
			{
				currentRotation = currentRotation + (targetRotation - currentRotation) * 8 * Time.deltaTime;

				transform.localRotation = Quaternion.Euler(0, 0, currentRotation);
			}
		}
	}
}
