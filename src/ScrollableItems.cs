/*
 * Endlessly tiles two or three background pieces. Twice a second it checks whether the left piece
 * has passed the camera; if so, it moves that piece one spacing past the rightmost piece and
 * shifts the references so the next piece becomes leftmost. The spacing is the x gap between the
 * left and middle pieces at start, and any third piece is lined up at that gap.
 */
using UnityEngine;

public class ScrollableItems : MonoBehaviour 
{
	public GameObject leftItem;
	public GameObject midItem;
	public GameObject rightItem;

	Vector3 offset;

	void Start()
	{
		InvokeRepeating("CheckIfItsOut", 0.25f, 0.5f);

		offset = new Vector3(midItem.transform.position.x - leftItem.transform.position.x, 0, 0);
		if (rightItem != null)
			rightItem.transform.position = new Vector3(midItem.transform.position.x + offset.x, rightItem.transform.position.y, rightItem.transform.position.z);
	}

	void CheckIfItsOut()
	{
		if (leftItem.renderer.PassedTheCamera(Camera.main) == true)
		{
			ScrollPiece(offset);
		}
	}

	void ScrollPiece(Vector3 offset)
	{
		//Caso 2
		if (rightItem == null)
		{
			leftItem.transform.position = new Vector3(midItem.transform.position.x + offset.x, leftItem.transform.position.y, leftItem.transform.position.z);
			
			//Intercambio de bandas
			GameObject aux = leftItem;
			// Rotating the references keeps leftItem pointing at the piece that will leave the
			// camera next.
			leftItem = midItem;
			midItem = aux;
		}
		//Caso 3
		else
		{
			leftItem.transform.position = new Vector3(rightItem.transform.position.x + offset.x, leftItem.transform.position.y, leftItem.transform.position.z);

			//Intercambio de bandas
			GameObject aux = leftItem;
			leftItem = midItem;
			midItem = rightItem;
			rightItem = aux;
		}
	}
}
