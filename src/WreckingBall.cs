/*
 * Instant-death ball that swings while visible, its angular speed pushed toward 45 degrees at 120
 * degrees per second squared. Starting from 90 it oscillates between about 90 and 0. The -45
 * offset means it is drawn between 45 and -45 degrees.
 */
using UnityEngine;

public class WreckingBall : DestructibleObject
{
	void Awake()
	{
		idleSpriteName = "WreckingBallIdle";
	}

	float rotationSpeed;
	float currentRotation = 90;
	float offset = -45;
	float acceleration = 120;

	protected override void OnEnable()
	{
		base.OnEnable();
		transform.localRotation = Quaternion.Euler(0, 0, currentRotation + offset);
		gameObject.tag = "InstaDeathZone";
	}

	void Update()
	{
		if (renderer.IsVisibleFrom(Camera.main) == true)
		{
			if (currentRotation > 45)
				rotationSpeed -= acceleration * Time.deltaTime;
			else
				rotationSpeed += acceleration * Time.deltaTime;

			currentRotation += rotationSpeed * Time.deltaTime;
			transform.localRotation = Quaternion.Euler(0, 0, currentRotation + offset);
		}
	}
}
