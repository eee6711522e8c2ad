// A stand-in for the Unity engine, not Unity: the frame loop that the host runs one frame at a time,
// with deferred Start and Destroy, fixed steps, triggers, invokes, messages and scene reloads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public const float frameTime = 1f / 60, fixedTime = 0.02f;
		public static bool quit;
		internal static bool reload;
		internal static List<GameObject> scene = new List<GameObject> ();
		static List<Invoke> invokes = new List<Invoke> ();
		static Dictionary<GameObject, double> doomed = new Dictionary<GameObject, double> ();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static Action builder;
		static double time, stepped;

		class Invoke {
			public MonoBehaviour target;
			public string method;
			public double next;
			public float rate;
		}

		/// <summary>
		/// A GameObject kept out of the scene: its scripts never run, and Instantiate copies it in.
		/// </summary>
		public static GameObject Prefab (string name) {
			return new GameObject (name, false);
		}

		/// <summary>
		/// Clears the scene and builds it again with build, now and on every SceneManager.LoadScene.
		/// </summary>
		public static void Load (Action build) {
			builder = build;
			reload = true;
			EndFrame ();
		}

		public static List<T> Active<T> () {
			return scene.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<T> ()).ToList ();
		}

		public static void Frame () {
			foreach (MonoBehaviour m in Active<MonoBehaviour> ().Where (m => !m.started)) {
				m.started = true;
				Send (m, "Start");
			}
			time += frameTime * Time.timeScale;
			Time.deltaTime = fixedTime;
			while (stepped + fixedTime <= time + 1e-9) {
				stepped += fixedTime;
				Step ();
			}
			foreach (Invoke i in invokes.ToList ()) {
				for (; i.next <= time && !i.target.destroyed; i.next += i.rate)
					Send (i.target, i.method);
			}
			invokes.RemoveAll (i => i.target.destroyed);
			// Each frame adds exactly 1/60 s times timeScale, whatever the real clock does; in
			// Unity deltaTime follows the real frame time.
			Time.deltaTime = frameTime * Time.timeScale;
			foreach (MonoBehaviour m in Active<MonoBehaviour> ().Where (m => m.started))
				Send (m, "Update");
			EndFrame ();
		}

		static void Step () {
			foreach (MonoBehaviour m in Active<MonoBehaviour> ().Where (m => m.started))
				Send (m, "FixedUpdate");
			foreach (Rigidbody2D body in Active<Rigidbody2D> ())
				body.transform.position += (Vector3) body.velocity * fixedTime;
			List<Collider2D> colliders = Active<Collider2D> ();
			var now = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider2D a = colliders [i], b = colliders [j];
					// Any two active colliders that overlap get OnTriggerEnter2D, then
					// OnTriggerStay2D, whether or not either has a Rigidbody2D or is a trigger,
					// and nothing is sent when they part; Unity needs a body and a trigger
					// collider and sends OnTriggerExit2D.
					if (!a.Overlaps (b.transform.position, b.size))
						continue;
					string message = touching.Contains ((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
					now.Add ((a, b));
					SendAll (a.gameObject, message, b);
					SendAll (b.gameObject, message, a);
				}
			}
			touching = now;
		}

		static void EndFrame () {
			foreach (var d in doomed.Where (d => d.Value <= time).ToList ()) {
				doomed.Remove (d.Key);
				Kill (d.Key);
			}
			if (!reload)
				return;
			reload = false;
			scene.ToList ().ForEach (Kill);
			invokes.Clear ();
			doomed.Clear ();
			touching.Clear ();
			builder ();
		}

		static void Kill (GameObject g) {
			g.transform.children.ToList ().ForEach (c => Kill (c.gameObject));
			g.destroyed = true;
			g.components.ForEach (c => c.destroyed = true);
			g.transform.parent?.children.Remove (g.transform);
			scene.Remove (g);
		}

		internal static void Enter (GameObject g) {
			scene.Add (g);
			foreach (Component c in g.components.ToList ())
				Send (c, "Awake");
		}

		internal static void Destroy (GameObject g, float delay) {
			doomed [g] = time + delay;
		}

		internal static void Repeat (MonoBehaviour target, string method, float delay, float rate) {
			invokes.Add (new Invoke { target = target, method = method, next = time + delay, rate = rate });
		}

		internal static void SendAll (GameObject g, string name, object arg) {
			foreach (Component c in g.components.ToList ())
				Send (c, name, arg);
		}

		/// <summary>
		/// Calls the method of that name, private too; a component without one drops the message.
		/// </summary>
		internal static void Send (Component c, string name, object arg = null) {
			if (!methods.TryGetValue ((c.GetType (), name), out MethodInfo m))
				methods [(c.GetType (), name)] = m = c.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			ParameterInfo[] p = m.GetParameters ();
			object[] args = p.Length == 0 ? null : new[] { p [0].ParameterType == typeof (float) ? Convert.ToSingle (arg) : arg };
			m.Invoke (c, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
