// Stand-in for the Unity engine's value types and static services (UnityEngine), with only the members the
// game's scripts call. Input.touches and the screen size are set by the host.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public static Vector2 zero = new Vector2(0, 0);

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public static class Mathf {
		public static float Round(float f) => (float)System.Math.Round(f);
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public struct Touch {
		public Vector2 position;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;

		public static Touch GetTouch(int index) => touches[index];
	}

	public static class Screen {
		public static int width = 1280, height = 720;
	}

	/// <summary>
	/// Values stay in memory only and are lost at exit, unlike Unity, which keeps PlayerPrefs
	/// between runs.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Application {
		public static int loadedLevel { get; private set; }

		// There are no scene files: every object not kept by DontDestroyOnLoad goes, and the host builds the next scene.
		public static void LoadLevel(int index) {
			loadedLevel = index;
			Engine.scene.RemoveAll(o => !o.kept);
		}
	}

	public static class Debug {
		public static void Log(object message) => System.Console.WriteLine(message);
	}

	public class Material {
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }

		public void SetTextureOffset(string propertyName, Vector2 offset) => offsets[propertyName] = offset;
		public Vector2 GetTextureOffset(string propertyName) => offsets.TryGetValue(propertyName, out var offset) ? offset : Vector2.zero;
	}

	public class GUIStyle { }

	public class GUISkin {
		public GUIStyle[] customStyles;
	}

	/// <summary>
	/// Label draws nothing here, and Button is true in each frame a touch lies in it, unlike Unity,
	/// which draws both and gives true once, on release.
	/// </summary>
	public static class GUI {
		public static void Label(Rect position, string text, GUIStyle style) { }

		// True in a frame in which a touch lies inside the button.
		public static bool Button(Rect position, string text, GUIStyle style) => Input.touches.Any(t => position.Contains(t.position));
	}
}
