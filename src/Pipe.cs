/*
 * Destructible pipe that idles on the IdlePipe clip and plays the pipe crash sound.
 */
using UnityEngine;

public class Pipe : DestructibleObject
{
	void Awake()
	{
		idleSpriteName = "IdlePipe";
	}
	public override void CrashSound()
	{
		AudioManager.instance.ReproduceSound(GameplayElementsSounds.CrashPipe);
	}
}
