using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is shared, so the tests run one at a time, each from a fresh frame.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class scene {
	public scene () {
		Time.time = Time.deltaTime = 0;
		Input.buttondown = Input.buttonheld = false;
		Input.touches = new Touch[0];
		Application.loadedLevelName = null;
		PlayerPrefs.SetInt ("totalclear", 0);
		while (Camera.main != null) UnityEngine.Object.Destroy (Camera.main.gameObject);
	}

	protected static GameObject make (string name, bool active = true, string tag = null) {
		GameObject obj = new GameObject (name);
		obj.tag = tag;
		obj.SetActive (active);
		return obj;
	}

	protected static T add<T> (string name = "object", string tag = null) where T : Component, new() {
		return make (name, true, tag).AddComponent<T> ();
	}

	// The engine's part at a later frame: the clock moves on and the due routines go on.
	protected static void frame (float time) {
		Time.time = time;
		MonoBehaviour.resumeroutines ();
	}

	protected static string logged (Action action) {
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		try { action (); } finally { Console.SetOut (console); }
		return log.ToString ();
	}
}
