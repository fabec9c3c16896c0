/*
 * Base behaviour for obstacles the character smashes. Enabling resets the tk2d animator to the
 * subclass's idle clip and turns the collider back on. CollidedWithCharacter plays the Explosion
 * clip, disables the collider, plays the crash sound and launches the child debris particles.
 */
using UnityEngine;

public class DestructibleObject : MonoBehaviour
{
	/// <summary>
	/// Each subclass sets this in Awake, which Unity runs before OnEnable, so it is ready when the
	/// idle clip is played.
	/// </summary>
	protected string idleSpriteName;

	protected virtual void OnEnable()
	{
		//Set the animator to idle
		tk2dSpriteAnimator anim = GetComponent<tk2dSpriteAnimator>();
		anim.Play(idleSpriteName);

		//Enable the collider
		if (GetComponent<MeshCollider>() != null)
			GetComponent<MeshCollider>().enabled = true;
		else if (GetComponent<BoxCollider>() != null)
			GetComponent<BoxCollider>().enabled = true;
	}

	public void CollidedWithCharacter()
	{
		tk2dSpriteAnimator anim = GetComponent<tk2dSpriteAnimator>();

		//Play a crashing animation
		anim.Play("Explosion");

		//Disable the collider
		if (GetComponent<MeshCollider>() != null)
			GetComponent<MeshCollider>().enabled = false;
		else if (GetComponent<BoxCollider>() != null)
			GetComponent<BoxCollider>().enabled = false;

		CrashSound();

		//Instaciate some particles
		SpawnParticles();
	}

	public virtual void CrashSound()
	{
		AudioManager.instance.ReproduceSound(GameplayElementsSounds.CrashWoddenBox);
	}

	public void SpawnParticles()
	{
		DestructibleObjectParticle[] particles = GetComponentsInChildren<DestructibleObjectParticle>(true);
		foreach (DestructibleObjectParticle particle in particles)
		{
			particle.Spawn();
		}
	}
}
