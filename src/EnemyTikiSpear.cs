/*
 * Moves left at 10 units per second whenever in view, and starts again from its enable-time local
 * position after each disable.
 */
using UnityEngine;

public class EnemyTikiSpear : DestructibleObject {

	Vector3 startingPoint;
	float speed = 10;
	
	void Awake () {
		idleSpriteName = "IdleSpear";
	}

	protected override void OnEnable () {
		base.OnEnable();
		startingPoint = transform.localPosition;
		gameObject.tag = "Destructible";
	}

	void OnDisable () {
		transform.localPosition = startingPoint;
	}
	
	// Update is called once per frame
	void Update () {
		// Movement checks only visibility, not the tag that CrashSound changes.
		if(renderer.IsVisibleFrom(Camera.main)){
			transform.position += new Vector3(-speed*Time.deltaTime, 0, 0);
		}
	}

	public override void CrashSound(){
		gameObject.tag = "Untagged";
		AudioManager.instance.ReproduceSound(GameplayElementsSounds.CrashWoddenBarrel);
	}
	
}
