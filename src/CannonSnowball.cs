/*
 * Flies left at 10 units per second on a parabola from a fixed upward speed of 12 while tagged
 * Destructible and in view. The crash sound untags it, which halts the motion.
 */
using UnityEngine;

public class CannonSnowball : DestructibleObject {

	Vector3 startingPoint;
	float speed = 10;
	float downSpeed = 12;
	float gravity = 50;
	
	void Awake () {
		idleSpriteName = "Snowball";
	}

	protected override void OnEnable () {
		base.OnEnable();
		downSpeed = 12f;
		startingPoint = transform.localPosition;
		gameObject.tag = "Destructible";
	}

	void OnDisable () {
		// Restores the enable-time position, so the next activation launches from the same spot.
		transform.localPosition = startingPoint;
	}
	
	// Update is called once per frame
	void Update () {
		if(gameObject.tag == "Destructible" && renderer.IsVisibleFrom(Camera.main)){
			downSpeed -= gravity * Time.deltaTime;
			transform.position += new Vector3(-speed*Time.deltaTime, downSpeed*Time.deltaTime, 0);
		}
	}

	public override void CrashSound(){
		gameObject.tag = "Untagged";
		AudioManager.instance.ReproduceSound(GameplayElementsSounds.CrashWoddenBarrel);
	}
}
