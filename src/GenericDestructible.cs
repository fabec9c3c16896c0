using UnityEngine;

/// <summary>
/// Obstacle that uses the animator's default clip as its idle clip.
/// </summary>
public class GenericDestructible : DestructibleObject
{
	void Awake()
	{
		//Assign the default animation in its animator to be the idle animation
		idleSpriteName = GetComponent<tk2dSpriteAnimator>().DefaultClip.name;
	}
}
