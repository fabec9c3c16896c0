/*
 * The collider is solid only while the bottom of the main character's controller is at or above
 * the platform's y, so the character can pass up through it from below.
 */
using UnityEngine;

public class OneSidedPlatform : MonoBehaviour {

	MeshCollider meshCollider;
	bool isActive = true;
	void Awake(){
		meshCollider = GetComponent<MeshCollider>();
	}

	void OnEnable () {
		meshCollider.enabled = false;
	}

	void Update () {
		if(isActive){
			if(GameManager.mainCharacter.GetComponent<CharacterController>().bounds.min.y < transform.position.y){
				meshCollider.enabled = false;
			}else{
				meshCollider.enabled = true;
			}
		}else{
			meshCollider.enabled = false;
		}
	}

	public void DisableCollisions(){
		isActive = false;
		// Collision resumes after 0.2 s.
		Invoke("EnableCollisions", 0.2f);
	}

	private void EnableCollisions(){
		isActive = true;
	}

}
