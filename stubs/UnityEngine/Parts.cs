// A stand-in for the Unity engine, not Unity: physics boxes, sprites, sound, input, time, saved
// settings and scene loading, with only the members that the game's scripts and its host call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	/// <summary>
	/// A box about the object's position; the host sets its size.
	/// </summary>
	public class Collider2D : Component {
		public Vector2 size = new Vector2 (1, 1);

		internal bool Overlaps (Vector3 center, Vector2 other) {
			Vector3 d = transform.position - center;
			return Math.Abs (d.x) * 2 < size.x + other.x && Math.Abs (d.y) * 2 < size.y + other.y;
		}
	}

	public struct RaycastHit2D {
		public Transform transform;
	}

	public static class Physics2D {
		/// <summary>
		/// With the zero direction the scripts use, the hit is the collider under the point.
		/// </summary>
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction) {
			return new RaycastHit2D { transform = Engine.Active<Collider2D> ().FirstOrDefault (c => c.Overlaps (origin, Vector2.zero))?.transform };
		}
	}

	/// <summary>
	/// The art is a blank 1 x 1 box, so the bounds are the scale.
	/// </summary>
	public class Renderer : Component {
		public Bounds bounds => new Bounds { size = transform.localScale };
	}

	public class SpriteRenderer : Renderer {
		public Color color = new Color (1, 1, 1, 1);
		public Sprite sprite;
	}

	public class Sprite : Object {
	}

	public class Animator : Component {
		public void SetBool (string name, bool value) {
		}
	}

	public class AudioClip : Object {
		public AudioClip (string name) {
			this.name = name;
		}
	}

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play () {
			Console.WriteLine ("sound: " + clip.name);
		}
	}

	public enum KeyCode { None, A, D, Escape }

	public enum Space { World, Self }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>
	/// The host sets the keys held, the key released this frame and the tilt.
	/// </summary>
	public static class Input {
		public static HashSet<KeyCode> held = new HashSet<KeyCode> ();
		public static KeyCode released;
		public static Vector3 acceleration;
		public static bool multiTouchEnabled;
		public static List<Touch> touches = new List<Touch> ();

		public static int touchCount => touches.Count;

		public static Touch GetTouch (int index) {
			return touches [index];
		}

		public static bool GetKey (KeyCode key) {
			return held.Contains (key);
		}

		public static bool GetKeyUp (KeyCode key) {
			return released == key;
		}
	}

	public enum ScreenOrientation { Portrait }

	public static class Screen {
		public static ScreenOrientation orientation;
	}

	public static class Time {
		public static float timeScale = 1, deltaTime;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.Error.WriteLine (message);
		}
	}

	public static class Application {
		public static void Quit () {
			Engine.quit = true;
		}
	}

	/// <summary>
	/// Kept in a small file in the working folder, one key=value a line.
	/// </summary>
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";

		public static int GetInt (string key) {
			return Read ().TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			Dictionary<string, int> prefs = Read ();
			prefs [key] = value;
			File.WriteAllLines (file, prefs.Select (p => p.Key + "=" + p.Value));
		}

		static Dictionary<string, int> Read () {
			return File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1])) : new Dictionary<string, int> ();
		}
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		/// <summary>
		/// At the end of the frame the scene is cleared and the host's builder runs again.
		/// </summary>
		public static void LoadScene (int sceneBuildIndex) {
			Engine.reload = true;
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}
}
