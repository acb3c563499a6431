using UnityEngine;

public class Player_rotate : MonoBehaviour {
	public int speed;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rotates by tilt × speed degrees each frame, so larger tilts turn faster.
		transform.Rotate(0,0,-Input.acceleration.x * speed);
		
		

	}
}
