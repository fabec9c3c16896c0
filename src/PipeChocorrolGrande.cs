/*
 * Destructible obstacle that idles on the TuboGrande clip and plays the pipe crash sound.
 */
using UnityEngine;

public class PipeChocorrolGrande : DestructibleObject 
{
	void Awake()
	{
		idleSpriteName = "TuboGrande";
	}
	public override void CrashSound()
	{
		AudioManager.instance.ReproduceSound(GameplayElementsSounds.CrashPipe);
	}
}
