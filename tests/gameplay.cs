/*
 * Steps the level scripts through the stub engine by hand: each test builds objects with the scene
 * helpers, sends Start, Update and the collision or trigger messages itself, and checks the
 * fields, objects and PlayerPrefs values left behind. Time moves only through update, which sets
 * Time.deltaTime and sends one Update without touching Time.time, or through scene.frame, which
 * sets Time.time and resumes the coroutines due by then.
 */
using UnityEngine;
using Xunit;

public class gameplay : scene {
	/// <summary>
	/// levelcheck also names the explosion object, so the first test looks for the clone "boom
	/// 1(Clone)"; Start is sent here, before any update, as the engine would.
	/// </summary>
	static triggerenter goal (int balls, int levelcheck, GameObject player) {
		triggerenter level = add<triggerenter> ("trigger check");
		level.totalball = balls;
		level.levelcheck = levelcheck;
		level.player = new [] { player };
		level.boom = make ("boom " + levelcheck);
		level.complete = make ("complete", false);
		level.gameover = make ("gameover", false);
		level.timetext = add<UnityEngine.UI.Text> ("timer");
		// Placed away from the origin so the first test can tell the explosion copy was put at the
		// goal, at (1, 2, 3).
		level.transform.position = new Vector3 (1, 2, 3);
		level.gameObject.SendMessage ("Start");
		return level;
	}

	/// <summary>
	/// With the default of 0 a frame passes no game time.
	/// </summary>
	static void update (Component script, float deltaTime = 0) {
		Time.deltaTime = deltaTime;
		script.gameObject.SendMessage ("Update");
	}

	/// <summary>
	/// Each call adds a new ball tagged Player, so two calls present two different balls.
	/// </summary>
	static void enter (triggerenter level) {
		level.gameObject.SendMessage ("OnTriggerEnter", add<Collider> ("ball", "Player"));
	}

	[Fact]
	public void the_timer_runs_and_every_ball_in_the_goal_completes_the_level () {
		GameObject player = make ("player");
		triggerenter level = goal (2, 1, player);
		// 60 - 1/60 = 59.9833, shown with two decimals as 59.98.
		update (level, 1 / 60f);
		Assert.Equal ("59.98", level.timetext.text);
		enter (level);
		Assert.Equal (new Vector3 (1, 2, 3), GameObject.Find ("boom 1(Clone)").transform.position);
		Assert.Equal (0, PlayerPrefs.GetInt ("totalclear"));
		update (level, 1 / 60f);
		Assert.False (level.complete.activeSelf);
		enter (level);
		// The second ball raises totalclear to the levelcheck of 1 at once, while complete is
		// expected only after the next update.
		Assert.Equal (1, PlayerPrefs.GetInt ("totalclear"));
		update (level, 1 / 60f);
		Assert.True (level.complete.activeSelf);
		Assert.False (player.activeSelf);
		Assert.Equal ("59.95", level.timetext.text);
		// Three frames of 1/60 gave 60 - 0.05 = 59.95; a whole second more leaves it there, so the
		// clock is expected to stop once the level is complete.
		update (level, 1);
		Assert.Equal (59.95f, level.time, 4);
	}

	[Fact]
	public void progress_past_the_level_is_kept () {
		// Saved progress of 3 is past level 1, and completing level 1 must not lower it.
		PlayerPrefs.SetInt ("totalclear", 3);
		enter (goal (1, 1, make ("player")));
		Assert.Equal (3, PlayerPrefs.GetInt ("totalclear"));
	}

	[Fact]
	public void when_time_runs_out_the_game_is_over_and_cannot_complete () {
		triggerenter level = goal (1, 1, make ("player"));
		level.time = 0.3f;
		update (level, 0.5f);
		Assert.True (level.gameover.activeSelf);
		enter (level);
		Assert.Equal (0, PlayerPrefs.GetInt ("totalclear"));
		update (level, 0.5f);
		Assert.False (level.complete.activeSelf);
		// 0.3 - 0.5 = -0.2 after the first update; a running clock would reach -0.7 after the
		// second, so the test expects it to stop at game over.
		Assert.Equal (-0.2f, level.time, 4);
	}

	[Fact]
	public void pause_resume_and_retry_buttons () {
		Application.LoadLevel ("level 1");
		GameObject player = make ("player");
		triggerenter level = goal (2, 1, player);
		Gameplayui ui = add<Gameplayui> ();
		Animator anim = ui.gameObject.AddComponent<Animator> ();
		ui.gameObject.SendMessage ("Start");
		buttonmodel button = add<buttonmodel> ();
		button._triggerenter = level; button._gameplayui = ui; button.players = new [] { player };
		button.waitui = make ("wait", false);

		// Button 1 pauses: a whole second of update leaves time at 60, sets the pmhit trigger and
		// hides the player.
		button.numberbutton = 1;
		button.gameObject.SendMessage ("OnMouseDown");
		update (level, 1);
		Assert.Equal (60, level.time);
		Assert.True (anim.GetBool ("pmhit"));
		Assert.False (player.activeSelf);

		// Button 2 resumes: the same second now takes time from 60 to 59.
		button.numberbutton = 2;
		button.gameObject.SendMessage ("OnMouseDown");
		update (level, 1);
		Assert.Equal (59, level.time);
		Assert.True (anim.GetBool ("resume"));
		Assert.True (player.activeSelf);

		// Cleared so the later assertions see only a load made by the buttons.
		Application.loadedLevelName = null;
		button.numberbutton = 4;
		button.gameObject.SendMessage ("OnMouseDown");
		Assert.False (button.waitui.activeSelf);
		button.numberbutton = 3;
		button.gameObject.SendMessage ("OnMouseDown");
		Assert.True (button.waitui.activeSelf);
		// Time.time starts this test at 0, so the load waits until frame reaches 2.
		frame (1.9f);
		Assert.Null (Application.loadedLevelName);
		frame (2f);
		Assert.Equal ("level 1", Application.loadedLevelName);
	}

	[Fact]
	public void balls_go_back_on_reload_and_leave_in_the_goal () {
		GameObject reload = make ("reload", true, "reload"), goalobject = make ("trigger check");
		Collider reloadcollider = reload.AddComponent<Collider> (), goalcollider = goalobject.AddComponent<Collider> ();
		ball_reload first = add<ball_reload> ("first ball");
		ball_reload2 second = add<ball_reload2> ("second ball");
		first.spawnpoint = second.spawnpoint = new Vector3 (0, 10, 0);
		// Both ball scripts must answer the reload object, by collision and by trigger alike, by
		// putting the ball back at its spawn point.
		foreach (Component ball in new Component[] { first, second }) {
			ball.transform.position = new Vector3 (5, 0, 0);
			ball.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = reload });
			Assert.Equal (new Vector3 (0, 10, 0), ball.transform.position);
			ball.transform.position = new Vector3 (5, 0, 0);
			ball.gameObject.SendMessage ("OnTriggerEnter", reloadcollider);
			Assert.Equal (new Vector3 (0, 10, 0), ball.transform.position);
		}
		first.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = goalobject });
		second.gameObject.SendMessage ("OnTriggerEnter", goalcollider);
		// Reaching the goal, by collision or by trigger, hides the ball and takes it out of the
		// Find list.
		Assert.False (first.gameObject.activeSelf || second.gameObject.activeSelf);
		Assert.Null (GameObject.Find ("first ball"));
		Assert.Null (GameObject.Find ("second ball"));
	}

	[Fact]
	public void an_obstacle_puts_the_ball_back () {
		hitreload obstacle = add<hitreload> ();
		obstacle.ball = make ("ball");
		obstacle.ballpos = new Vector3 (0, 10, 0);
		obstacle.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = obstacle.ball, contacts = new ContactPoint[2] });
		Assert.Equal (new Vector3 (0, 10, 0), obstacle.ball.transform.position);
	}

	[Fact]
	public void the_tilt_turns_the_players_opposite_ways () {
		Player_rotate against = add<Player_rotate> ();
		Player_rotate2 with = add<Player_rotate2> ();
		against.speed = with.speed = 5;
		Input.acceleration = new Vector3 (0.5f, 0, 0);
		// With tilt 0.5 and speed 5 each update is expected to turn by 2.5 degrees: Player_rotate
		// twice against the tilt to -5, Player_rotate2 once with it to 2.5.
		update (against); update (against); update (with);
		Assert.Equal (-5, against.transform.rotation.eulerAngles.z);
		Assert.Equal (2.5f, with.transform.rotation.eulerAngles.z);
	}

	// A touch from start to end over the given time: the object's height after it, and what it logged.
	static (float, string) swipe (Vector2 start, Vector2 end, float seconds, bool cancel = false) {
		touchlearning swiper = add<touchlearning> ();
		Input.touches = new [] { new Touch { phase = TouchPhase.Began, position = start } };
		update (swiper);
		if (cancel) {
			Input.touches[0].phase = TouchPhase.Canceled;
			update (swiper);
		}
		// Only the gap matters: Time.time keeps rising over several swipes in one test, since
		// scene resets it once per test.
		Time.time += seconds;
		Input.touches = new [] { new Touch { phase = TouchPhase.Ended, position = end } };
		string log = logged (() => update (swiper));
		return (swiper.transform.position.y, log.Trim ());
	}

	[Fact]
	public void an_upward_swipe_jumps () {
		Assert.Equal ((10f, "swipe_up"), swipe (new Vector2 (0, 0), new Vector2 (0, 30), 0.2f));
	}

	[Fact]
	public void a_swipe_must_be_quick_long_and_whole_and_its_larger_axis_sets_its_direction () {
		// Too slow (0.5 s), too short (20 px) and cancelled swipes do nothing, while 30 px in 0.2
		// s passes; with 40 against 30 the larger axis wins, and at a tie of 30 and 30 the swipe
		// counts as vertical and jumps.
		Assert.Equal ((0f, ""), swipe (new Vector2 (0, 0), new Vector2 (0, 30), 0.5f));
		Assert.Equal ((0f, ""), swipe (new Vector2 (0, 0), new Vector2 (0, 20), 0.2f));
		Assert.Equal ((0f, ""), swipe (new Vector2 (0, 0), new Vector2 (0, 30), 0.2f, true));
		Assert.Equal ((0f, "swipe_right"), swipe (new Vector2 (0, 0), new Vector2 (40, 30), 0.2f));
		Assert.Equal ((0f, "swipe_left"), swipe (new Vector2 (0, 0), new Vector2 (-40, 30), 0.2f));
		Assert.Equal ((0f, "swipe_down"), swipe (new Vector2 (0, 0), new Vector2 (30, -40), 0.2f));
		Assert.Equal ((10f, "swipe_up"), swipe (new Vector2 (0, 0), new Vector2 (-30, 30), 0.2f));
	}

	static Camera maincamera (float y) {
		Camera cam = add<Camera> ("camera", "MainCamera");
		// With pixelHeight 100, a mouse y of 25 is a quarter of the screen in viewport terms.
		cam.pixelHeight = 100;
		cam.transform.position = new Vector3 (0, y, -145);
		return cam;
	}

	// A press at the screen's foot, then the mouse held at the given height for the given frames.
	static void drag (Component script, float mousey, int frames) {
		// The press comes at y 0, with buttondown true for that one update only, so the drag
		// starts there and the later frames only hold.
		Input.mousePosition = new Vector3 (0, 0, 0);
		Input.buttondown = Input.buttonheld = true;
		update (script);
		Input.buttondown = false;
		Input.mousePosition = new Vector3 (0, mousey, 0);
		for (int i = 0; i < frames; i++) update (script);
	}

	[Fact]
	public void dragging_moves_the_camera_within_its_limits () {
		Camera cam = maincamera (99);
		CameraDrag dragger = cam.gameObject.AddComponent<CameraDrag> ();
		dragger.cam = cam.gameObject;
		// From 99, a quarter screen dragged twice is expected to stop at the upper limit of 100.
		drag (dragger, 25, 2);
		Assert.Equal (100, cam.transform.position.y);
		cam.transform.position = new Vector3 (0, 101, 0);
		drag (dragger, 25, 1);
		Assert.Equal (new Vector3 (0, 100, -145), cam.transform.position);
		cam.transform.position = new Vector3 (0, -106, 0);
		drag (dragger, 0, 1);
		Assert.Equal (new Vector3 (0, -105, -145), cam.transform.position);
		Input.buttonheld = false;
		Input.mousePosition = new Vector3 (0, 50, 0);
		update (dragger);
		Assert.Equal (-105, cam.transform.position.y);
	}

	[Fact]
	public void the_level_select_camera_keeps_its_limits_and_lights_its_band () {
		Camera cam = maincamera (-95);
		camera_control control = cam.gameObject.AddComponent<camera_control> ();
		control.cam = cam.gameObject;
		GameObject[] lights = { control.lv1light = make ("lv1"), control.lv2light = make ("lv2"), control.lv3light = make ("lv3"), control.lv4light = make ("lv4"), control.lv5light = make ("lv5") };
		// Camera heights and the light each should leave on: -95 lights lv1, -90 lv2, -75 lv3, -40
		// lv4, -10 and 0 lv5, with every other light off.
		foreach (var (y, lit) in new [] { (-95f, 0), (-90f, 1), (-75f, 2), (-40f, 3), (-10f, 4), (0f, 4) }) {
			cam.transform.position = new Vector3 (0, y, -152);
			drag (control, 0, 1);
			for (int i = 0; i < lights.Length; i++) Assert.Equal (i == lit, lights[i].activeSelf);
		}
		// The level select limits are 5 above and -105 below, with z set back to -152.
		cam.transform.position = new Vector3 (0, 5.2f, 0);
		drag (control, 50, 1);
		Assert.Equal (new Vector3 (0, 5, -152), cam.transform.position);
		cam.transform.position = new Vector3 (0, -105.2f, 0);
		drag (control, 0, 1);
		Assert.Equal (new Vector3 (0, -105, -152), cam.transform.position);
		Assert.True (lights[0].activeSelf);
	}

	[Fact]
	public void gears_take_their_speed () {
		gear_SpeedRotate_control gear = add<gear_SpeedRotate_control> ();
		Animator anim = gear.gameObject.AddComponent<Animator> ();
		gear.speed = 3;
		gear.gameObject.SendMessage ("Start");
		update (gear);
		Assert.Equal (3, anim.GetInteger ("speed"));
	}
}
