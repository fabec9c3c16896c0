/*
 * Rock tagged InstaDeathZone while enabled, which moves left at 3 units per second and spins at
 * 150 degrees per second while visible. The crash retags it Untagged, which halts it, and
 * disabling restores its starting local position.
 */
using UnityEngine;

public class Rock : DestructibleObject
{
	Vector3 startingPoint;
	float speed = 3f;

	void Awake()
	{
		idleSpriteName = "Rock";
	}

	protected override void OnEnable()
	{
		base.OnEnable();
		startingPoint = transform.localPosition;
		gameObject.tag = "InstaDeathZone";
	}
	void OnDisable()
	{
		transform.localPosition = startingPoint;		
	}

	void Update()
	{
		if (gameObject.tag == "InstaDeathZone" && renderer.IsVisibleFrom(Camera.main) == true)
		{
			transform.position += new Vector3(-speed * Time.deltaTime, 0, 0);

			transform.Rotate(new Vector3(0, 0, 1), 150 * Time.deltaTime);
		}
	}

	public override void CrashSound()
	{
		gameObject.tag = "Untagged";
		AudioManager.instance.ReproduceSound(GameplayElementsSounds.CrashWoddenBarrel);
	}
}
