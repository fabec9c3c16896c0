/*
 * Scrolls two stacked pieces down at 2 units per second. When the top piece drops below the bottom
 * piece's starting y, the bottom piece is placed one renderer height above it and the two swap
 * roles.
 */
using UnityEngine;

public class Waterfall : MonoBehaviour
{
	public GameObject topPart;
	public GameObject botPart;

	float botLimit;

	float speed = 2;

	void Start()
	{
		botLimit = botPart.transform.position.y;
	}

	void Update()
	{
		topPart.transform.Translate(new Vector3(0, -speed * Time.deltaTime, 0));
		botPart.transform.Translate(new Vector3(0, -speed * Time.deltaTime, 0));

		if (topPart.transform.position.y < botLimit)
			SwitchPieces();
	}

	void SwitchPieces()
	{
		botPart.transform.position = new Vector3(botPart.transform.position.x, topPart.transform.position.y + topPart.renderer.bounds.size.y, botPart.transform.position.z);
		GameObject aux = botPart;
		botPart = topPart;
		topPart = aux;
	}
}
