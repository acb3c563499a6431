// Stand-in for the Unity engine's vectors and maths: only what the scripts call, not the real engine.
using System;

namespace UnityEngine {
	public enum Space { World, Self }

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2 (0, 0); } }
		public static Vector2 right { get { return new Vector2 (1, 0); } }
		public static Vector2 up { get { return new Vector2 (0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y); } }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
	}

	// Keeps the turn as Euler angles in degrees, applied about z, then x, then y.
	public struct Quaternion {
		/// <summary>
		/// A default Quaternion here means no turn, unlike Unity, whose default quaternion has all
		/// four components zero rather than the identity.
		/// </summary>
		public Vector3 eulerAngles;

		static void turn (ref float a, ref float b, float degrees) {
			float r = degrees * (float)Math.PI / 180, c = (float)Math.Cos (r), s = (float)Math.Sin (r);
			float turned = a * c - b * s;
			b = a * s + b * c;
			a = turned;
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			turn (ref v.x, ref v.y, q.eulerAngles.z);
			turn (ref v.y, ref v.z, q.eulerAngles.x);
			turn (ref v.z, ref v.x, q.eulerAngles.y);
			return v;
		}
	}

	public static class Mathf {
		public static float Round (float f) { return (float)Math.Round (f); }
		public static float Abs (float f) { return Math.Abs (f); }
		public static float Sign (float f) { return f >= 0 ? 1 : -1; }
	}
}
