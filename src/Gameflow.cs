/*
 * Scene-switch handlers that each load their scene only when passed true; retrybutton reloads
 * whichever scene is currently open.
 */
using UnityEngine;

public class Gameflow : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	// Update is called once per frame
	void Update () {
	}
	
	public void playbutton (bool play) {
		if (play == true) {
			Application.LoadLevel ("swipeclocktowertest");
		}
	}
	public void backtotitle (bool title) {
		if (title == true) {
			Application.LoadLevel ("title");
		}
	}
	public void retrybutton(bool retry) {
		// Application.loadedLevel is the index of the open scene, so loading it restarts the
		// current level.
		if (retry == true) {
			Application.LoadLevel(Application.loadedLevel);
		}
	}
	public void area1enter(bool area1) {
		if (area1 == true) {
			Application.LoadLevel("clock_area1_levelselect");
		}
		
	}
	public void area2enter(bool area2) {
		if (area2 == true) {
			Application.LoadLevel("clock_area5_levelselect");
		}
		
	}

}
