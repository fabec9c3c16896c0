/*
 * A projectile that flies left at 15 units per second on a parabola from a random upward speed,
 * but only while tagged Destructible and in view. It returns to its enable-time local position
 * when disabled.
 */
using UnityEngine;

public class BasketBall : DestructibleObject {

	Vector3 startingPoint;
	float speed = 15;
	float downSpeed = 12;
	float gravity = 50;
	
	void Awake () {
		idleSpriteName = "BasketBall";
	}

	protected override void OnEnable () {
		base.OnEnable();
		// Example: a start of 10 peaks after 10/50 = 0.2 s.
		downSpeed = Random.Range(5f,12f);
		startingPoint = transform.localPosition;
		gameObject.tag = "Destructible";
	}

	void OnDisable () {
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
