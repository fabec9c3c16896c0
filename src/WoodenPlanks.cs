/*
 * Destructible planks that idle on the IdleWoodenPlank clip and play the wooden table crash sound.
 */
using UnityEngine;

public class WoodenPlanks : DestructibleObject
{
	void Awake()
	{
		idleSpriteName = "IdleWoodenPlank";
	}
	public override void CrashSound()
	{
		AudioManager.instance.ReproduceSound(GameplayElementsSounds.CrashWoddenTable);
	}
}
