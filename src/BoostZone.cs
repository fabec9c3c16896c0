/*
 * Holds a public speed value, default 5, and has no behaviour of its own.
 */
using UnityEngine;

public class BoostZone : MonoBehaviour {

	public float speed = 5;
	
}
