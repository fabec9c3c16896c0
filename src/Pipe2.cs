/*
 * Destructible pipe that idles on the IdlePipe2 clip and plays the pipe crash sound.
 */
using UnityEngine;

public class Pipe2 : DestructibleObject
{
	void Awake()
	{
		idleSpriteName = "IdlePipe2";
	}
	public override void CrashSound()
	{
		AudioManager.instance.ReproduceSound(GameplayElementsSounds.CrashPipe);
	}
}
