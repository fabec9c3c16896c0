/*
 * Destructible cone that idles on the ConeIdle clip and keeps the default crash sound.
 */
using UnityEngine;

public class Cone : DestructibleObject
{
	void Awake()
	{
		idleSpriteName = "ConeIdle";
	}
}
