// The start: plays the engine's part for one level, built from the game's own scripts, and prints
// what happens frame by frame.
using System;
using UnityEngine;

class Program {
	static GameObject make (string name, string tag = null) {
		GameObject obj = new GameObject (name);
		obj.tag = tag;
		return obj;
	}

	static void Main () {
		// Loaded before anything else so that Application.loadedLevelName reads "level 1" while
		// the scripts run; it becomes entry 0 of the stub's level list.
		Application.LoadLevel ("level 1");

		GameObject player = make ("player");
		player.AddComponent<Player_rotate> ().speed = 5;

		GameObject reload = make ("reload", "reload");
		GameObject ball1 = make ("ball 1", "Player");
		ball1.AddComponent<Collider> ();
		ball1.AddComponent<ball_reload> ().spawnpoint = new Vector3 (-2, 10, 0);
		GameObject ball2 = make ("ball 2", "Player");
		ball2.AddComponent<Collider> ();
		ball2.AddComponent<ball_reload2> ().spawnpoint = new Vector3 (2, 10, 0);

		GameObject goal = make ("trigger check");
		goal.AddComponent<Collider> ();
		triggerenter level = goal.AddComponent<triggerenter> ();
		level.totalball = 2;
		level.levelcheck = 1;
		level.player = new [] { player };
		level.boom = make ("explosion");
		level.complete = make ("complete");
		level.complete.SetActive (false);
		level.gameover = make ("gameover");
		level.gameover.SetActive (false);
		level.timetext = make ("timer").AddComponent<UnityEngine.UI.Text> ();

		// This order is the order in which Start and each frame's Update reach the scripts.
		GameObject[] objects = { player, reload, ball1, ball2, goal };
		foreach (GameObject obj in objects) obj.SendMessage ("Start");

		for (int frame = 1; frame <= 8; frame++) {
			// Each frame is half a second, so Time.time runs 0.5, 1.0, up to 4.0 over the eight
			// frames.
			Time.deltaTime = 0.5f;
			Time.time += Time.deltaTime;
			Input.acceleration = new Vector3 (0.2f, 0, 0);
			foreach (GameObject obj in objects) obj.SendMessage ("Update");
			// Resumed after the Updates, so a coroutine that yielded this frame with nothing to
			// wait for falls due at the current time and goes on within the same frame.
			MonoBehaviour.resumeroutines ();

			if (frame == 2) {
				// The ball is moved away first so the printed y shows where the reload collision
				// put it.
				ball1.transform.position = new Vector3 (0, -3, 0);
				ball1.SendMessage ("OnCollisionEnter", new Collision { gameObject = reload });
				Console.WriteLine ("ball 1 touched reload, back at y " + ball1.transform.position.y);
			}
			if (frame == 4 || frame == 6) {
				GameObject ball = frame == 4 ? ball1 : ball2;
				// Both sides of a trigger are told, as the engine would: the goal and the ball
				// each get OnTriggerEnter with the other's Collider, ball 1 at frame 4 and ball 2
				// at frame 6.
				goal.SendMessage ("OnTriggerEnter", ball.GetComponent<Collider> ());
				ball.SendMessage ("OnTriggerEnter", goal.GetComponent<Collider> ());
				Console.WriteLine (ball.name + " entered the goal");
			}
			Console.WriteLine ("frame " + frame + ": timer " + level.timetext.text
				+ ", player turned " + player.transform.rotation.eulerAngles.z + " degrees"
				+ ", complete " + level.complete.activeSelf
				+ ", totalclear " + PlayerPrefs.GetInt ("totalclear"));
		}
	}
}
