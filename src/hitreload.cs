using UnityEngine;

public class hitreload : MonoBehaviour {
	public GameObject ball;
	public Vector3 ballpos;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter (Collision collision) {
		// ballreturn runs once per contact point, which gives the same result as running it once.
		foreach (ContactPoint contact in collision.contacts) {
						ballreturn();
				}
	}

	void ballreturn () {
		ball.transform.position = ballpos;
	}
}
