// Stand-in for the Unity engine (UnityEngine): the types and members the game's scripts call, with
// the engine behaviour they rely on. Not Unity's code; Engine.cs holds the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	/// <summary>Base of every engine object; Destroy takes effect at the end of the frame.</summary>
	public class Object {
		public string name;
		internal bool destroyed;

		public static void Destroy (Object obj) {
			if (obj != null) Engine.destroyQueue.Add (obj);
		}

		/// <summary>The first component of that type on an active object, or null.</summary>
		public static Object FindObjectOfType (Type type) {
			return Engine.Active ().SelectMany (g => g.components).FirstOrDefault (type.IsInstanceOfType);
		}
	}

	/// <summary>Thrown on use of an object after its Destroy took effect.</summary>
	public class MissingReferenceException : Exception {
		public MissingReferenceException (string message) : base (message) { }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component {
		bool on = true;

		/// <summary>On a live, active object, enabling sends OnEnable and disabling OnDisable.</summary>
		public bool enabled {
			get => on;
			set {
				if (on == value) return;
				on = value;
				if (this is MonoBehaviour script && Engine.Live (gameObject)) script.Send (value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public static void print (object message) => Console.WriteLine (message);

		public Coroutine StartCoroutine (string methodName) {
			return StartCoroutine ((IEnumerator)Engine.Method (GetType (), methodName).Invoke (this, null));
		}

		/// <summary>Runs the routine to its first yield at once; the frame loop resumes it.</summary>
		public Coroutine StartCoroutine (IEnumerator routine) {
			var coroutine = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add (coroutine);
			coroutine.Step ();
			return coroutine;
		}

		internal void Send (string message, params object[] args) {
			var method = Engine.Method (GetType (), message);
			if (method != null) Engine.Guard (() => method.Invoke (this, args));
		}
	}

	public sealed class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double wake;

		internal void Step () {
			bool more = false;
			Engine.Guard (() => more = routine.MoveNext ());
			if (!more) Engine.coroutines.Remove (this);
			else wake = Time.clock + (routine.Current is WaitForSeconds wait ? wait.seconds : 0);
		}
	}

	public sealed class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		bool self = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		/// <summary>A new object belongs to the loaded scene.</summary>
		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public bool activeSelf => self;
		public bool activeInHierarchy => self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>Activation passes to the children: Awake and OnEnable on the way in, OnDisable on the way out.</summary>
		public void SetActive (bool value) {
			if (destroyed) throw new MissingReferenceException (name + " has been destroyed");
			if (self == value) return;
			if (!value && Engine.Live (this)) Engine.Deactivate (this);
			self = value;
			if (value && Engine.Live (this)) Engine.Activate (this);
		}

		public bool CompareTag (string tag) => this.tag == tag;

		/// <summary>Finds disabled components too; the transform is the first.</summary>
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		/// <summary>At run time a new script gets Awake and OnEnable at once.</summary>
		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			if (component is MonoBehaviour script && Engine.Live (this)) Engine.Wake (script);
			return component;
		}

		public static GameObject Find (string name) => Engine.Active ().FirstOrDefault (g => g.name == name);
		public static GameObject FindWithTag (string tag) => Engine.Active ().FirstOrDefault (g => g.tag == tag);
		public static GameObject FindGameObjectWithTag (string tag) => FindWithTag (tag);
	}

	/// <summary>Position is kept in world space; moving a transform moves its children by as much.</summary>
	public sealed class Transform : Component, IEnumerable {
		internal readonly List<Transform> children = new List<Transform> ();
		Transform up;
		Vector3 place;
		public Quaternion rotation;

		public Vector3 position {
			get => place;
			set {
				var shift = value - place;
				place = value;
				foreach (var child in children) child.position += shift;
			}
		}

		public Vector3 localPosition {
			get => up == null ? place : place - up.place;
			set => position = up == null ? value : up.place + value;
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent {
			get => up;
			set {
				up?.children.Remove (this);
				up = value;
				value?.children.Add (this);
			}
		}

		/// <summary>A direct child by name, inactive ones too.</summary>
		public Transform Find (string name) => children.FirstOrDefault (c => c.gameObject.name == name);
		public Transform FindChild (string name) => Find (name);

		public void LookAt (Transform target) => LookAt (target.position);

		public void LookAt (Vector3 worldPosition) {
			var forward = worldPosition - place;
			if (forward.magnitude > 0) rotation = Quaternion.LookRotation (forward);
		}

		public IEnumerator GetEnumerator () => children.GetEnumerator ();
	}

	/// <summary>A trigger sphere of this radius around the object's position.</summary>
	public class Collider : Component {
		public float radius = 1;
	}

	public sealed class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;
		public RigidbodyConstraints constraints;
	}

	[Flags]
	public enum RigidbodyConstraints {
		None = 0,
		FreezePositionX = 1,
		FreezePositionY = 2,
		FreezePositionZ = 4,
		FreezeRotation = 8,
		FreezeAll = 15
	}

	/// <summary>Keeps the parameters set, so that they can be read back; plays nothing.</summary>
	public sealed class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) => bools [name] = value;
		public bool GetBool (string name) => bools.TryGetValue (name, out var value) && value;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3 ();
		public float magnitude => (float)Math.Sqrt (x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : zero;

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		/// <summary>A turn about the vertical axis, then a tilt, that points the forward axis (z) along forward.</summary>
		public static Quaternion LookRotation (Vector3 forward) {
			double yaw = Math.Atan2 (forward.x, forward.z) / 2, pitch = -Math.Asin (forward.y / forward.magnitude) / 2;
			float cy = (float)Math.Cos (yaw), sy = (float)Math.Sin (yaw), cp = (float)Math.Cos (pitch), sp = (float)Math.Sin (pitch);
			return new Quaternion (cy * sp, sy * cp, -sy * sp, cy * cp);
		}
	}

	/// <summary>Frames of 1/50 s of real time; deltaTime is that times timeScale.</summary>
	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		internal static double clock;
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (int index) => Engine.pending = index;
		public static void LoadLevel (string name) => Engine.pending = Engine.scenes.FindIndex (s => s.name == name);
		public static void OpenURL (string url) => Console.WriteLine ("open " + url);
		public static void Quit () => Engine.QuitRequested = true;
	}

	/// <summary>Ints kept for the run.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) => ints.TryGetValue (key, out var value) ? value : 0;
		public static void SetInt (string key, int value) => ints [key] = value;
		public static void DeleteAll () => ints.Clear ();
	}

	public static class AudioListener {
		public static bool pause;
	}
}
