/*
 * Checks the title, menu and level select scripts: each test adds a script to a fresh object,
 * calls its button method or sends OnMouseDown or Start, then reads Application.loadedLevelName,
 * active flags, a texture or the log. Delayed loads are driven by scene.frame, and since scene
 * resets the loaded name to null, a null name means nothing was loaded.
 */
using UnityEngine;
using Xunit;

public class menus : scene {
	[Fact]
	public void title_and_menu_buttons_load_their_scene_only_when_true () {
		Gameflow flow = add<Gameflow> ();
		// Given false, none of the five buttons loads a scene.
		flow.playbutton (false); flow.backtotitle (false); flow.retrybutton (false); flow.area1enter (false); flow.area2enter (false);
		Assert.Null (Application.loadedLevelName);
		flow.playbutton (true);
		Assert.Equal ("swipeclocktowertest", Application.loadedLevelName);
		flow.backtotitle (true);
		Assert.Equal ("title", Application.loadedLevelName);
		// Cleared so the retry is seen to load "title" itself, since backtotitle just loaded the
		// same name.
		Application.loadedLevelName = null;
		flow.retrybutton (true);
		Assert.Equal ("title", Application.loadedLevelName);
		flow.area1enter (true);
		Assert.Equal ("clock_area1_levelselect", Application.loadedLevelName);
		flow.area2enter (true);
		Assert.Equal ("clock_area5_levelselect", Application.loadedLevelName);
	}

	[Fact]
	public void a_click_changes_to_the_named_scene () {
		CT_scenechange change = add<CT_scenechange> ();
		change.levelname = "title";
		change.gameObject.SendMessage ("OnMouseDown");
		Assert.Equal ("title", Application.loadedLevelName);
	}

	[Fact]
	public void a_3d_button_shows_the_wait_and_loads_two_seconds_later () {
		buttonmodel_changescene button = add<buttonmodel_changescene> ();
		button.waitui = make ("wait", false);
		button.scene = "levelselect";
		// The wait shows at once, and the load follows only when Time.time reaches 2.
		button.gameObject.SendMessage ("OnMouseDown");
		Assert.True (button.waitui.activeSelf);
		frame (1.9f);
		Assert.Null (Application.loadedLevelName);
		frame (2f);
		Assert.Equal ("levelselect", Application.loadedLevelName);
	}

	[Fact]
	public void retry_reloads_the_open_level_and_home_loads_levelselect () {
		// Registers "level 3" as the open level; clearing the name then shows that retry loads it
		// again, since a load here by index or by name gives back the same name.
		Application.LoadLevel ("level 3");
		retry_button button = add<retry_button> ();
		button.loading = make ("loading", false);
		Application.loadedLevelName = null;
		button.retry ();
		Assert.True (button.loading.activeSelf);
		Assert.Equal ("level 3", Application.loadedLevelName);
		button.gohome ();
		Assert.Equal ("levelselect", Application.loadedLevelName);
	}

	[Fact]
	public void level_buttons_open_from_saved_progress () {
		// With totalclear 2, levelcheck 2 is open and levelcheck 3 is locked.
		PlayerPrefs.SetInt ("totalclear", 2);
		levelbutton open = add<levelbutton> (), locked = add<levelbutton> ();
		open.levelcheck = 2; locked.levelcheck = 3;
		foreach (levelbutton button in new [] { open, locked }) {
			button.uitext = make ("text", false);
			button.uiimg = make ("image", false);
			button.scene = "level " + button.levelcheck;
			button.gameObject.SendMessage ("Start");
		}
		locked.buttonhit ();
		// Five seconds on, the locked button has still shown nothing and loaded nothing.
		frame (5f);
		Assert.False (locked.uitext.activeSelf || locked.uiimg.activeSelf);
		Assert.Null (Application.loadedLevelName);
		open.buttonhit ();
		Assert.True (open.uitext.activeSelf && open.uiimg.activeSelf);
		// open was hit at Time.time 5, so its two-second wait falls due at 7 and 6.9 is too early.
		frame (6.9f);
		Assert.Null (Application.loadedLevelName);
		frame (7f);
		Assert.Equal ("level 2", Application.loadedLevelName);
	}

	[Fact]
	public void the_lock_image_shows_until_the_level_is_reached () {
		PlayerPrefs.SetInt ("totalclear", 2);
		Texture own = new Texture (), lockimage = new Texture ();
		// Level 3 lies past totalclear 2 and shows the lock image, while level 2 keeps its own
		// texture.
		foreach (int level in new [] { 3, 2 }) {
			uilock ui = add<uilock> ();
			ui.ImageOnPanel = make ("panel");
			ui.ImageOnPanel.AddComponent<UnityEngine.UI.RawImage> ().texture = own;
			ui.NewTexture = lockimage;
			ui.levelunlock = level;
			ui.gameObject.SendMessage ("Start");
			Assert.Same (level == 3 ? lockimage : own, ui.ImageOnPanel.GetComponent<UnityEngine.UI.RawImage> ().texture);
		}
	}

	[Fact]
	public void the_how_to_page_turns_after_six_seconds () {
		howto_control howto = add<howto_control> ();
		howto.text1 = make ("text1"); howto.video = make ("video");
		howto.text2 = make ("text2", false); howto.image = make ("image", false); howto.playbutton = make ("play", false);
		howto.gameObject.SendMessage ("Start");
		// The first page holds until Time.time reaches 6, then swaps for the second.
		frame (5.9f);
		Assert.True (howto.text1.activeSelf && howto.video.activeSelf && !howto.text2.activeSelf);
		frame (6f);
		Assert.False (howto.text1.activeSelf || howto.video.activeSelf);
		Assert.True (howto.text2.activeSelf && howto.image.activeSelf && howto.playbutton.activeSelf);
	}

	[Fact]
	public void a_scene_starts_at_normal_time () {
		// Start is expected to bring a stopped clock back to normal speed.
		Time.timeScale = 0;
		add<scenecountdown> ().gameObject.SendMessage ("Start");
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void the_title_asks_for_one_interstitial_at_the_home_screen () {
		chartboost_run ad = add<chartboost_run> ();
		string log = logged (() => ad.gameObject.SendMessage ("Start"));
		Assert.Equal ("Chartboost stand-in: interstitial asked for at Home Screen\n", log);
	}
}
