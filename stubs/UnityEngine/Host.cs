// Stand-in for the Unity engine's input, time, scenes, saved data, log, camera, animator, physics
// contacts and UI: plain state that the host (example/, tests/) sets and reads, not the real engine.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		public static Vector3 mousePosition, acceleration;
		public static bool buttondown, buttonheld;
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		/// <summary>
		/// Only button 0 is answered, from flags the host sets, while Unity reports buttons 0, 1
		/// and 2 from the real mouse.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return button == 0 && buttondown; }
		public static bool GetMouseButton (int button) { return button == 0 && buttonheld; }
	}

	public static class Time {
		public static float time, deltaTime, timeScale = 1;
	}

	// Scenes are not written: a load records the level asked for, by index and by name, and logs it.
	public static class Application {
		static List<string> levels = new List<string> ();
		public static int loadedLevel;
		public static string loadedLevelName;

		public static void LoadLevel (string name) {
			if (!levels.Contains (name)) levels.Add (name);
			LoadLevel (levels.IndexOf (name));
		}

		public static void LoadLevel (int index) {
			loadedLevel = index;
			loadedLevelName = index < levels.Count ? levels[index] : null;
			Debug.Log ("load level " + index + " " + loadedLevelName);
		}

		/// <summary>
		/// Loads at once and returns nothing, unlike Unity, whose asynchronous load finishes in the
		/// background and returns an AsyncOperation.
		/// </summary>
		public static void LoadLevelAsync (string name) { LoadLevel (name); }
		public static void LoadLevelAsync (int index) { LoadLevel (index); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Kept only in memory for the run, unlike Unity, which stores PlayerPrefs between runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { return ints.TryGetValue (key, out int value) ? value : 0; }
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public class Camera : Component {
		public int pixelWidth = 1, pixelHeight = 1;

		public static Camera main {
			get {
				GameObject holder = GameObject.live.Find (g => g.tag == "MainCamera" && g.activeSelf);
				return holder == null ? null : holder.GetComponent<Camera> ();
			}
		}

		public Vector3 ScreenToViewportPoint (Vector3 position) {
			return new Vector3 (position.x / pixelWidth, position.y / pixelHeight, position.z);
		}
	}

	public class Animator : Component {
		HashSet<string> triggers = new HashSet<string> ();
		Dictionary<string, int> ints = new Dictionary<string, int> ();
		public void SetTrigger (string name) { triggers.Add (name); }
		public void SetInteger (string name, int value) { ints[name] = value; }
		public bool GetBool (string name) { return triggers.Contains (name); }
		public int GetInteger (string name) { return ints.TryGetValue (name, out int value) ? value : 0; }
	}

	public class Collider : Component {
	}

	public struct ContactPoint {
	}

	public class Collision {
		public GameObject gameObject;
		public ContactPoint[] contacts = new ContactPoint[0];
	}

	// A blank placeholder for an image.
	public class Texture : Object {
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class RawImage : Component {
		public Texture texture;
	}
}
