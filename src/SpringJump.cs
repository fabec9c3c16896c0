using UnityEngine;

/// <summary>
/// Spring on an object tagged SpringZone; jumpHeight is the launch speed RunningCharacter takes.
/// </summary>
public class SpringJump : MonoBehaviour
{
	public float jumpHeight = 20;

	public void CollidedWithCharacter()
	{
		GetComponent<tk2dSpriteAnimator>().Play();
	}
}
