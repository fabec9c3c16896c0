/*
 * Destructible obstacle that idles on the BarrierIdle clip and uses the default crash sound.
 */
using UnityEngine;

public class Barrier : DestructibleObject
{
	void Awake()
	{
		idleSpriteName = "BarrierIdle";
	}
}
