// A stand-in for the Unity engine, not Unity: vectors, rotations about z, colours and random numbers,
// with only the members that the game's scripts and its host call.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2 (0, 0);
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z = 0) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3 (0, 0);
		public static Vector3 up => new Vector3 (0, 1);
		public static Vector3 down => new Vector3 (0, -1);
		public static Vector3 left => new Vector3 (-1, 0);
		public static Vector3 right => new Vector3 (1, 0);
		public static Vector3 forward => new Vector3 (0, 0, 1);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator - (Vector3 a) => new Vector3 (-a.x, -a.y, -a.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator * (float d, Vector3 a) => a * d;
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y);
	}

	/// <summary>
	/// Holds Euler angles; only the turn about z acts on vectors, as in 2D.
	/// </summary>
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion identity => new Quaternion ();

		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3 (x, y, z) };
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			double a = q.eulerAngles.z * Math.PI / 180;
			return new Vector3 ((float) (v.x * Math.Cos (a) - v.y * Math.Sin (a)), (float) (v.x * Math.Sin (a) + v.y * Math.Cos (a)), v.z);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Bounds {
		public Vector3 size;
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) {
			return Math.Clamp (value, min, max);
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		/// <summary>
		/// The upper bound is left out.
		/// </summary>
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}

		/// <summary>
		/// Both bounds can come up.
		/// </summary>
		public static float Range (float min, float max) {
			return min + (max - min) * random.Next ((1 << 20) + 1) / (1 << 20);
		}
	}
}
