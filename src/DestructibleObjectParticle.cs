/*
 * Debris piece that, when spawned, is thrown forward and up with a random velocity and spin and
 * pulled down each frame. Below y = -4 it deactivates, which snaps it back to its starting local
 * position.
 */
using UnityEngine;

public class DestructibleObjectParticle : MonoBehaviour
{
	Vector3 startingPoint;
	
	Vector3 direction;

	float rotationSpeed;

	void Start()
	{
		startingPoint = transform.localPosition;
	}
	
	void Update()
	{
		direction += new Vector3(0, -10 * Time.deltaTime, 0);

		transform.Translate(direction * Time.deltaTime);

		transform.Rotate(new Vector3(0, 0, 1), rotationSpeed * Time.deltaTime);

		if (transform.position.y < -4)
			gameObject.SetActive(false);
	}

	public void Spawn()
	{
		gameObject.SetActive(true);
		rotationSpeed = Random.Range(40.0f, 80.0f);
		// Integer Random.Range excludes 3, so the factor is 1 or 2 and the spin lands between -40
		// and -160 degrees per second.
		rotationSpeed *= -1 * Random.Range(1, 3);

		float constantY = Random.Range(3.0f, 5.0f);
		float constantX = Random.Range(4.0f, 8.0f);

		if (GameManager.mainCharacter.isDashing == true)
			constantX *= 1.5f;

		direction = new Vector3(constantX, constantY, 0);
	}

	void OnDisable()
	{
		transform.localPosition = startingPoint;
	}
}
