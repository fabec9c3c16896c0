/*
 * Registers itself as GameManager.healthBar on start and plays the Health0 to Health5 clip that
 * matches the value passed to SetHP. Any other value leaves the animation unchanged.
 */
using UnityEngine;

public class HealthBar : MonoBehaviour
{
	tk2dSpriteAnimator anim;

	void Start()
	{
		GameManager.healthBar = this;
		anim = GetComponent<tk2dSpriteAnimator>();
	}

	public void SetHP(int hp)
	{
		switch(hp)
		{
			case 5:
				anim.Play("Health5");
				break;
			case 4:
				anim.Play("Health4");
				break;
			case 3:
				anim.Play("Health3");
			break;
			case 2:
				anim.Play("Health2");
				break;
			case 1:
				anim.Play("Health1");
				break;
			case 0:
				anim.Play("Health0");
				break;
		}
	}
}
