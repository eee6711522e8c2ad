// A stand-in for the Unity engine, not Unity: the scene's objects and components, with only the
// members that the game's scripts and its host call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		public static bool operator == (Object a, Object b) {
			return Alive (a) ? ReferenceEquals (a, b) : !Alive (b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		static bool Alive (Object o) {
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		/// <summary>
		/// Copies a GameObject with its children and components into the scene; links between them
		/// point at the copies.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			var copies = new Dictionary<Object, Object> ();
			GameObject copy = Copy (original as GameObject, copies);
			foreach (Object o in copies.Values) {
				for (System.Type t = o.GetType (); t != typeof (Object); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (f.GetValue (o) is Object link && copies.ContainsKey (link))
							f.SetValue (o, copies [link]);
					}
				}
				if (o is Transform moved)
					moved.children = moved.children.Select (c => (Transform) copies [c]).ToList ();
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (GameObject g in copies.Values.OfType<GameObject> ().ToList ())
				Engine.Enter (g);
			return copy as T;
		}

		static GameObject Copy (GameObject original, Dictionary<Object, Object> copies) {
			var copy = (GameObject) original.MemberwiseClone ();
			copies [original] = copy;
			copy.components = original.components.Select (c => (Component) (copies [c] = (Component) c.MemberwiseClone ())).ToList ();
			foreach (Transform child in original.transform.children)
				Copy (child.gameObject, copies);
			return copy;
		}

		/// <summary>
		/// Only a GameObject can be destroyed here: a component argument fails the cast, while
		/// Unity removes just that component.
		/// </summary>
		public static void Destroy (Object obj, float t = 0) {
			Engine.Destroy ((GameObject) obj, t);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool activeSelf = true;

		public GameObject (string name) : this (name, true) {
		}

		internal GameObject (string name, bool inScene) {
			this.name = name;
			transform = AddComponent<Transform> ();
			if (inScene)
				Engine.Enter (this);
		}

		public GameObject gameObject => this;

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Only the flag changes; Unity also sends OnEnable or OnDisable to the object's scripts.
		/// </summary>
		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Awake runs at once when the object is in the scene.
		/// </summary>
		public T AddComponent<T> () where T : Component, new () {
			T c = new T { gameObject = this };
			components.Add (c);
			if (Engine.scene.Contains (this))
				Engine.Send (c, "Awake");
			return c;
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			// Any tag string is accepted here and a miss gives null; Unity throws when the tag is
			// not defined in the project.
			return Engine.scene.FirstOrDefault (g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public bool CompareTag (string tag) {
			return gameObject.tag == tag;
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public void SendMessageUpwards (string methodName, object value) {
			for (Transform t = transform; t != null; t = t.parent)
				Engine.SendAll (t.gameObject, methodName, value);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.Repeat (this, methodName, time, repeatRate);
		}
	}

	/// <summary>
	/// A child keeps its offset from the parent; rotation is the object's own.
	/// </summary>
	public class Transform : Component {
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal List<Transform> children = new List<Transform> ();
		Vector3 local;
		Transform up;

		public Vector3 position {
			get { return up == null ? local : up.position + local; }
			set { local = up == null ? value : value - up.position; }
		}

		public Transform parent {
			get { return up; }
			set {
				Vector3 p = position;
				up?.children.Remove (this);
				up = value;
				value?.children.Add (this);
				position = p;
			}
		}

		public void Translate (Vector3 translation, Space relativeTo = Space.Self) {
			position = position + (relativeTo == Space.Self ? rotation * translation : translation);
		}

		public void Rotate (Vector3 eulers) {
			rotation.eulerAngles = rotation.eulerAngles + eulers;
		}
	}
}
