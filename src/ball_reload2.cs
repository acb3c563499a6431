/*
 * Does the same as ball_reload: a reload-tagged contact, whether a collision or a trigger, moves
 * this object to spawnpoint, and touching an object named trigger check deactivates and destroys
 * it.
 */
using UnityEngine;

public class ball_reload2 : MonoBehaviour {
	public Vector3 spawnpoint;
	

	private void spawn() {
		transform.position = spawnpoint;
	}

	void OnCollisionEnter (Collision collision) {
		if(collision.gameObject.tag == "reload") {
			spawn();
		}
		
		if (collision.gameObject.name == "trigger check"){
			unactive();
		}
	}
	
	void OnTriggerEnter (Collider collision) {
		if(collision.gameObject.tag == "reload") {
			spawn();
		}
		if (collision.gameObject.name == "trigger check"){
			unactive();
		}
	}
	
	public void unactive() {
		gameObject.SetActive(false);
		Destroy (gameObject);
	}
	
}
