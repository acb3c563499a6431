using UnityEngine;

public class Player_rotate2 : MonoBehaviour {
	public int speed;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Same as Player_rotate but with the sign flipped, so it turns the other way.
		transform.Rotate(0,0,Input.acceleration.x * speed);
	}
}
