/*
 * Falling obstacle that, while visible and tagged Destructible, speeds up downward at 20 units per
 * second squared. Once its local y reaches its start plus downLimit it is pinned there. The crash
 * retags it Untagged to stop it, and disabling puts it back.
 */
using UnityEngine;

public class HieloCae : DestructibleObject
{
	void Awake()
	{
		idleSpriteName = "HieloCae";
	}

	Vector3 startingPoint;
	float downSpeed;
	public float downLimit;
	float gravity = 20;

	protected override void OnEnable()
	{
		base.OnEnable();
		downSpeed = 0;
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
			if (transform.localPosition.y <= startingPoint.y + downLimit)
			{
				transform.localPosition = startingPoint + new Vector3(0, downLimit, 0);
			}
			else
			{
				// downSpeed becomes more negative each frame, so the fall keeps accelerating.
				downSpeed -= gravity * Time.deltaTime;
				transform.position += new Vector3(0, downSpeed * Time.deltaTime, 0);
			}
		}
	}

	public override void CrashSound()
	{
		gameObject.tag = "Untagged";
		AudioManager.instance.ReproduceSound(GameplayElementsSounds.CrashWoddenBarrel);
	}

	void OnDrawGizmosSelected()
	{
		Gizmos.color = Color.white;
		Gizmos.DrawSphere(transform.localPosition + new Vector3(0, downLimit, 0), 0.25f);
	}
}
