/*
 * Ambient sprite that falls and spins every frame. Once below -3.5 it moves back to the top edge
 * at a random x ahead of the main character, with a new speed, spin and random sprite from
 * particleNames.
 */
using UnityEngine;

public class Particles : MonoBehaviour
{
	public string[] particleNames; 

	public float averageFallSpeed = 0;
	public float averageRotationSpeed = 0;

	protected float fallSpeed;
	/// <summary>
	/// Stays zero until the first respawn, because Start only sets fallSpeed.
	/// </summary>
	protected float rotationSpeed;

	protected float cameraBorderDimensions = 3.5f;

	tk2dSprite sprite;

	void Start()
	{
		fallSpeed = averageFallSpeed;
		sprite = GetComponent<tk2dSprite>();
	}
	
	void Update()
	{
		transform.Translate(new Vector3(0, -fallSpeed * Time.deltaTime, 0));
		transform.Rotate(new Vector3(0, 0, rotationSpeed * Time.deltaTime));

		if (transform.position.y < -cameraBorderDimensions)
			Respawn();
	}
	void Respawn()
	{
		// Before the game starts it respawns 1 to 14 units ahead of the character; during play, 10
		// to 35 units ahead.
		if (GameManager.currentGameState == GameManager.GameState.PreGameMenu)
			transform.position = new Vector3(Random.Range(GameManager.mainCharacter.transform.position.x + 1, GameManager.mainCharacter.transform.position.x + 14), cameraBorderDimensions, transform.position.z);
		else
			transform.position = new Vector3(Random.Range(GameManager.mainCharacter.transform.position.x + 10, GameManager.mainCharacter.transform.position.x + 35), cameraBorderDimensions, transform.position.z);
		// For example, an averageFallSpeed of 2 gives a fall speed between 1.5 and 2.5.
		fallSpeed = averageFallSpeed + Random.Range(-0.5f, 0.5f);
		rotationSpeed = averageRotationSpeed + Random.Range(-50.0f, 50.0f);
		sprite.SetSprite(particleNames[Random.Range(0, particleNames.Length)]);
	}
}
