// Stand-in for the Unity engine's scene objects, components and coroutines: only what the scripts
// call and what the host (example/, tests/) needs to play the engine's part, not the real engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// Copies only the name, tag and placement, while Unity's Instantiate also copies the
			// components and children.
			GameObject copy = new GameObject (((GameObject)original).name + "(Clone)");
			copy.tag = ((GameObject)original).tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy (Object obj) {
			// Only takes the object out of the live list, at once, and it still answers
			// SendMessage; Unity destroys it after the current frame.
			GameObject.live.Remove ((GameObject)obj);
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> live = new List<GameObject> ();
		public string name, tag;
		public Transform transform;
		bool active = true;
		List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			live.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public void SetActive (bool value) { active = value; }

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public static GameObject Find (string name) { return live.Find (g => g.name == name); }

		// Calls the named method, private ones too, on each component of an active object.
		public void SendMessage (string methodName, object value = null) {
			if (!active) return;
			foreach (Component component in components.ToArray ()) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) method.Invoke (component, method.GetParameters ().Length == 0 ? null : new [] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;

		public void Translate (Vector3 translation, Space relativeTo) {
			position = position + (relativeTo == Space.World ? translation : rotation * translation);
		}

		public void Translate (float x, float y, float z) { Translate (new Vector3 (x, y, z), Space.Self); }

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			// Angles add up unwrapped, so a turn of -5 reads back as -5 where Unity's eulerAngles
			// would give 355.
			rotation.eulerAngles = rotation.eulerAngles + new Vector3 (xAngle, yAngle, zAngle);
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Component {
		static List<(IEnumerator routine, float due)> waiting = new List<(IEnumerator, float)> ();

		static void run (IEnumerator routine) {
			if (!routine.MoveNext ()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			waiting.Add ((routine, Time.time + (wait == null ? 0 : wait.seconds)));
		}

		public void StartCoroutine (IEnumerator routine) { run (routine); }

		public void StartCoroutine (string methodName) {
			StartCoroutine ((IEnumerator)GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (this, null));
		}

		// The engine's part each frame: the routines whose wait is over go on to their next yield.
		public static void resumeroutines () {
			foreach (var due in waiting.Where (w => w.due <= Time.time).ToArray ()) {
				waiting.Remove (due);
				run (due.routine);
			}
		}
	}
}
