/*
 * Destructible obstacle that idles on the TuboChico clip and plays the pipe crash sound.
 */
using UnityEngine;

public class PipeChocorrolChico : DestructibleObject 
{
	void Awake()
	{
		idleSpriteName = "TuboChico";
	}
	public override void CrashSound()
	{
		AudioManager.instance.ReproduceSound(GameplayElementsSounds.CrashPipe);
	}
}
