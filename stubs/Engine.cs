// Stand-in for the Unity engine's player loop: the host registers scenes by build index, loads one
// and steps frames, and reads the loaded objects. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)> ();
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static readonly List<Object> destroyQueue = new List<Object> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		static double physicsClock;
		static bool building;
		internal static int pending = -1;

		/// <summary>Set by Application.Quit.</summary>
		public static bool QuitRequested { get; internal set; }
		public static string SceneName => scenes [Application.loadedLevel].name;
		/// <summary>The loaded scene's objects, inactive ones too.</summary>
		public static IEnumerable<GameObject> Objects => objects;

		/// <summary>Adds a scene at the next build index; build creates its objects.</summary>
		public static void AddScene (string name, Action build) => scenes.Add ((name, build));

		/// <summary>Unloads the scene (OnDisable runs), builds the new one, then wakes its active objects.</summary>
		public static void Load (int index) {
			// Unloading the old scene sends OnDisable only: unlike Unity, neither this nor Destroy
			// ever sends OnDestroy.
			foreach (var root in Roots ().Where (g => g.activeSelf)) Deactivate (root);
			objects.Clear ();
			coroutines.Clear ();
			destroyQueue.Clear ();
			touching.Clear ();
			pending = -1;
			building = true;
			scenes [index].build ();
			building = false;
			Application.loadedLevel = index;
			foreach (var root in Roots ().Where (g => g.activeSelf)) Activate (root);
		}

		public static void Run (float seconds) {
			for (int frame = (int)Math.Round (seconds * 50); frame > 0; frame--) Frame ();
		}

		/// <summary>Start, physics steps, Update, coroutines, then the frame's Destroy calls and scene load.</summary>
		public static void Frame () {
			// Each frame is a fixed 0.02 s of real time. Unlike Unity, no FixedUpdate or
			// LateUpdate is ever sent.
			double delta = 0.02 * Time.timeScale;
			Time.deltaTime = (float)delta;
			Time.clock += delta;
			foreach (var script in Scripts ())
				if (!script.started && script.enabled && script.gameObject.activeInHierarchy) {
					script.started = true;
					script.Send ("Start");
				}
			for (physicsClock += delta; physicsClock >= 0.02 - 1e-9; physicsClock -= 0.02) Step ();
			foreach (var script in Scripts ())
				if (script.started && script.enabled && script.gameObject.activeInHierarchy) script.Send ("Update");
			foreach (var coroutine in coroutines.ToArray ())
				if (coroutines.Contains (coroutine) && Time.clock >= coroutine.wake - 1e-6) coroutine.Step ();
			foreach (var obj in destroyQueue.ToArray ()) Remove (obj);
			destroyQueue.Clear ();
			if (pending >= 0) Load (pending);
		}

		/// <summary>Moves free rigidbodies, then sends trigger messages to both objects of each overlapping pair.</summary>
		static void Step () {
			foreach (var go in Active ()) {
				var body = go.GetComponent<Rigidbody> ();
				// Velocity alone moves a body: unlike Unity, no gravity acts on a non-kinematic
				// body.
				if (body != null && !body.isKinematic) go.transform.position += body.velocity * 0.02f;
			}
			var colliders = Active ().SelectMany (g => g.components.OfType<Collider> ()).ToArray ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++) {
					Collider a = colliders [i], b = colliders [j];
					if (a.GetComponent<Rigidbody> () == null && b.GetComponent<Rigidbody> () == null) continue;
					if ((a.transform.position - b.transform.position).magnitude >= a.radius + b.radius) continue;
					if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) continue;
					now.Add ((a, b));
					if (!touching.Contains ((a, b))) Trigger (a, b, "OnTriggerEnter");
					Trigger (a, b, "OnTriggerStay");
				}
			// Pairs that stop overlapping just drop out: unlike Unity, this stub never sends
			// OnTriggerExit.
			touching = now;
		}

		static void Trigger (Collider a, Collider b, string message) {
			foreach (var script in a.gameObject.components.OfType<MonoBehaviour> ().ToArray ()) script.Send (message, b);
			foreach (var script in b.gameObject.components.OfType<MonoBehaviour> ().ToArray ()) script.Send (message, a);
		}

		static void Remove (Object obj) {
			if (obj.destroyed) return;
			obj.destroyed = true;
			if (obj is GameObject go) {
				if (go.activeInHierarchy) Deactivate (go);
				go.transform.parent = null;
				Forget (go);
			} else if (obj is Component component) {
				if (component is MonoBehaviour script && script.enabled && component.gameObject.activeInHierarchy) script.Send ("OnDisable");
				coroutines.RemoveAll (c => c.owner == component);
				component.gameObject.components.Remove (component);
			}
		}

		static void Forget (GameObject go) {
			go.destroyed = true;
			objects.Remove (go);
			foreach (var child in go.transform.children) Forget (child.gameObject);
		}

		static GameObject[] Roots () => objects.Where (g => g.transform.parent == null).ToArray ();
		static MonoBehaviour[] Scripts () => objects.SelectMany (g => g.components).OfType<MonoBehaviour> ().ToArray ();
		internal static GameObject[] Active () => objects.Where (g => g.activeInHierarchy).ToArray ();
		internal static bool Live (GameObject go) => !building && !go.destroyed && go.activeInHierarchy;

		internal static void Wake (MonoBehaviour script) {
			if (!script.awoken) {
				script.awoken = true;
				script.Send ("Awake");
			}
			if (script.enabled) script.Send ("OnEnable");
		}

		internal static void Activate (GameObject go) {
			foreach (var script in go.components.OfType<MonoBehaviour> ().ToArray ()) Wake (script);
			foreach (var child in go.transform.children.ToArray ())
				if (child.gameObject.activeSelf) Activate (child.gameObject);
		}

		/// <summary>OnDisable for the enabled scripts, and their coroutines stop.</summary>
		internal static void Deactivate (GameObject go) {
			foreach (var script in go.components.OfType<MonoBehaviour> ().ToArray ())
				if (script.enabled) script.Send ("OnDisable");
			coroutines.RemoveAll (c => c.owner.gameObject == go);
			foreach (var child in go.transform.children.ToArray ())
				if (child.gameObject.activeSelf) Deactivate (child.gameObject);
		}

		internal static MethodInfo Method (Type type, string name) {
			if (!methods.TryGetValue ((type, name), out var method))
				methods [(type, name)] = method = type.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method;
		}

		/// <summary>An exception from one callback goes to the error stream and the frame goes on.</summary>
		internal static void Guard (Action call) {
			try {
				call ();
			} catch (Exception e) {
				Console.Error.WriteLine (e is TargetInvocationException t ? t.InnerException : e);
			}
		}
	}
}
