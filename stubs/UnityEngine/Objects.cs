// Stand-in for the Unity engine's objects and components (UnityEngine), with only the members the game's
// scripts call. Engine is the host's part: it holds the scene and runs the scripts frame by frame.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static List<GameObject> scene = new List<GameObject>();

		public static void Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			var scripts = scene.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(s => s.enabled).ToList();
			foreach (var s in scripts.Where(s => !s.started)) { s.started = true; Send(s, "Start"); }
			foreach (var s in scripts) Send(s, "Update");
			foreach (var s in scripts) s.RunDueInvokes();
			foreach (var s in scripts) Send(s, "LateUpdate");
			// OnGUI runs once per frame here; Unity calls it once for each GUI event, often
			// several times a frame.
			foreach (var s in scripts) Send(s, "OnGUI");
		}

		internal static void Send(Component target, string methodName, params object[] args) =>
			target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
	}

	public class Object {
		public string name;

		public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal bool kept;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			Engine.Send(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// A method that no component has is skipped silently; Unity's SendMessage by default logs
		/// an error when there is no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value) => components.ToList().ForEach(c => Engine.Send(c, methodName, value));
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => GetComponent<Renderer>();
		public Animation animation => GetComponent<Animation>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		List<(string methodName, float due, float repeatRate)> invokes = new List<(string, float, float)>();

		public static void print(object message) => Debug.Log(message);

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

		public void InvokeRepeating(string methodName, float time, float repeatRate) => invokes.Add((methodName, Time.time + time, repeatRate));

		internal void RunDueInvokes() {
			foreach (var call in invokes.Where(c => c.due <= Time.time).ToList()) {
				invokes.Remove(call);
				if (call.repeatRate > 0) invokes.Add((call.methodName, call.due + call.repeatRate, call.repeatRate));
				Engine.Send(this, call.methodName);
			}
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;

		/// <summary>
		/// Angles are stored as given, so Rotate sums without wrapping and LookAt can give negative
		/// values; Unity reports eulerAngles between 0 and 360.
		/// </summary>
		public void Rotate(Vector3 eulers) => eulerAngles += eulers;

		public void LookAt(Transform target) => LookAt(target.position);

		// Turns the forward axis (+z, with y up) towards the point; roll stays 0.
		public void LookAt(Vector3 worldPosition) {
			float dx = worldPosition.x - position.x, dy = worldPosition.y - position.y, dz = worldPosition.z - position.z;
			eulerAngles = new Vector3(-Degrees(System.Math.Atan2(dy, System.Math.Sqrt(dx * dx + dz * dz))), Degrees(System.Math.Atan2(dx, dz)), 0);
		}

		static float Degrees(double radians) => (float)(radians * 180 / System.Math.PI);
	}

	public class Collider : Component { }

	public class Camera : Behaviour {
		public static Camera main => Engine.scene.Where(o => o.activeSelf && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material[] materials = { new Material() };
		/// <summary>
		/// This returns the shared first material itself; Unity's renderer.material gives the
		/// renderer its own copy.
		/// </summary>
		public Material material => materials[0];
	}

	public class Animation : Behaviour {
		public void Play(string animation) => Debug.Log("Animation: " + animation + " plays");
	}

	public class GUITexture : Behaviour {
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition) => pixelInset.Contains(screenPosition);
	}
}
