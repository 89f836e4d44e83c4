// Stand-in for the Unity engine's scene objects: GameObject, its components, and the frame loop
// that calls the scripts' Awake, Start and Update as the engine would. Only what the game's
// scripts call is here; no engine is rebuilt.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Component {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoken;
		internal bool started;

		public void Invoke(string methodName, float time) {
			EngineLoop.invokes.Add((this, methodName, Time.time + time));
		}

		// Calls a script's message (Awake, Update, OnTriggerEnter, ...) when the script has one,
		// private or not, as the engine does.
		internal void call(string methodName, object value = null) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
	}

	public class Transform : Component {
		private Transform parentTransform;
		private readonly List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Transform GetChild(int index) {
			return children[index];
		}
	}

	public class Collider : Component {
	}

	public class TextMesh : Component {
		public string text = string.Empty;
		public Color color = Color.white;
	}

	public class GameObject {
		internal static readonly List<GameObject> all = new List<GameObject>();
		private readonly List<Component> components = new List<Component>();
		public string name;
		public int layer;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		internal bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal IEnumerable<MonoBehaviour> behaviours {
			get { return components.OfType<MonoBehaviour>(); }
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		// Returns an active object with that name, or null.
		public static GameObject Find(string name) {
			return all.Find(gameObject => gameObject.name == name && gameObject.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, object value) {
			foreach (MonoBehaviour behaviour in behaviours.ToList()) {
				behaviour.call(methodName, value);
			}
		}
	}

	/// <summary>
	/// The engine's frame loop. The scripts never call it; whatever hosts them (the example, the
	/// tests) steps it frame by frame.
	/// </summary>
	public static class EngineLoop {
		internal static readonly List<(MonoBehaviour behaviour, string methodName, float due)> invokes = new List<(MonoBehaviour, string, float)>();

		private static List<MonoBehaviour> activeBehaviours() {
			return GameObject.all.Where(gameObject => gameObject.activeInHierarchy).SelectMany(gameObject => gameObject.behaviours).ToList();
		}

		/// <summary>
		/// One frame: Awake on the active scripts not yet awoken, Start on those not yet started,
		/// Update on all of them; then game time moves on by seconds times Time.timeScale and the
		/// Invoke calls that have come due run.
		/// </summary>
		public static void step(float seconds) {
			foreach (MonoBehaviour behaviour in activeBehaviours().Where(behaviour => !behaviour.awoken)) {
				behaviour.awoken = true;
				behaviour.call("Awake");
			}
			foreach (MonoBehaviour behaviour in activeBehaviours().Where(behaviour => behaviour.awoken && !behaviour.started)) {
				behaviour.started = true;
				behaviour.call("Start");
			}
			foreach (MonoBehaviour behaviour in activeBehaviours().Where(behaviour => behaviour.started)) {
				behaviour.call("Update");
			}
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var invoke in invokes.Where(invoke => invoke.due <= Time.time).OrderBy(invoke => invoke.due).ToList()) {
				invokes.Remove(invoke);
				invoke.behaviour.call(invoke.methodName);
			}
		}

		/// <summary>
		/// Unloads the scene: every object and pending Invoke is dropped.
		/// </summary>
		public static void clear() {
			GameObject.all.Clear();
			invokes.Clear();
		}
	}
}
