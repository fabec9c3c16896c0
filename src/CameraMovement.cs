/*
 * Tracks the player's x and moves right only while the main character lives; after death it eases
 * toward a point 25 units past the player.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour {

	public GameObject player;
	public GameObject leftBoundary;
	Vector3 offset = new Vector3(3, 1.5f, 0);

	void Start(){
		offset.x = transform.position.x - leftBoundary.transform.position.x - 2;
	}
	
	// Update is called once per frame
	void LateUpdate () {
		if(!GameManager.mainCharacter.isDead){
			if(player.transform.position.x+offset.x >= transform.position.x){
				transform.position = new Vector3(player.transform.position.x+offset.x, transform.position.y, transform.position.z);
			}
		}else{
			// Closes a third of the gap per second, so a 30-unit gap gives 10 units/s.
			transform.position += new Vector3((player.transform.position.x+25 - transform.position.x)/3 * Time.deltaTime, 0, 0);
		}
	}
}
