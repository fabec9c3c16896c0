/*
 * Destructible box that idles on the IdleBox clip and plays the wooden box crash sound.
 */
using UnityEngine;

public class Box : DestructibleObject
{
	void Awake()
	{
		idleSpriteName = "IdleBox";
	}
	public override void CrashSound()
	{
		AudioManager.instance.ReproduceSound(GameplayElementsSounds.CrashWoddenBox);
	}
}
