/*
 * Destructible pipe that idles on the IdlePipe3 clip and plays the pipe crash sound.
 */
using UnityEngine;

public class Pipe3 : DestructibleObject
{
	void Awake()
	{
		idleSpriteName = "IdlePipe3";
	}
	public override void CrashSound()
	{
		AudioManager.instance.ReproduceSound(GameplayElementsSounds.CrashPipe);
	}
}
