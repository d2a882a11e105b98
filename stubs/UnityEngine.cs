// Plain stand-in for the Unity engine: only what the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Removal from the scene list is immediate here; Unity delays destruction until the current
	/// update loop ends.
	/// </summary>
	public class Object { public string name; public static void Destroy(GameObject o) => Engine.objects.Remove(o); public static void DontDestroyOnLoad(GameObject o) => o.kept = true; }
	public class GameObject : Object
	{
		public bool activeSelf = true, kept; public Transform transform; public List<Component> parts = new();
		public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); Engine.objects.Add(this); }
		public void SetActive(bool value) => activeSelf = value;
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; parts.Add(c); Engine.Call(c, "Awake"); return c; }
	}
	public class Component : Object { public GameObject gameObject; public Transform transform => gameObject.transform; public T GetComponent<T>() => gameObject.parts.OfType<T>().FirstOrDefault(); }
	public class MonoBehaviour : Component { }
	public class Transform : Component { public Vector3 position, forward = new(0, 0, 1); public Quaternion rotation; }
	public class Renderer : Component { public bool enabled = true; public Material sharedMaterial; }
	public class Collider : Component { public bool isTrigger; }
	/// <summary>
	/// The ray starts at the camera's position and ignores its rotation and field of view, both of
	/// which Unity's ScreenPointToRay uses.
	/// </summary>
	public class Camera : Component { public Ray ScreenPointToRay(Vector3 p) { var d = new Vector3(p.x / Screen.width - .5f, p.y / Screen.height - .5f, 1); return new Ray(transform.position, d * (1 / MathF.Sqrt(d.x * d.x + d.y * d.y + 1))); } }
	public class AudioSource : Component { public AudioClip clip; public float volume = 1, pitch = 1; public bool loop; public void Play() => Console.WriteLine($"{clip.name} {volume} {pitch}"); }
	public class Material : Object { } public class AudioClip : Object { } public class GUISkin : Object { }
	public class Texture2D : Object { public static Texture2D whiteTexture = new(); }
	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 one = new(1, 1, 1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
		public override string ToString() => $"({x}, {y}, {z})";
	}
	/// <summary>
	/// Multiplying returns the vector unrotated, where Unity applies the rotation.
	/// </summary>
	public struct Quaternion { public static Quaternion identity; public static Vector3 operator *(Quaternion q, Vector3 v) => v; }
	public record struct Color(float r, float g, float b, float a) { public static Color white = new(1, 1, 1, 1); public static Color operator *(Color c, float f) => new(c.r * f, c.g * f, c.b * f, c.a * f); }
	public record struct Rect(float x, float y, float width, float height);
	public record struct Ray(Vector3 origin, Vector3 direction);
	public record struct RaycastHit(Collider collider, Vector3 point);
	public enum QueryTriggerInteraction { Ignore }
	public static class Physics
	{
		public const int AllLayers = -1;
		/// <summary>
		/// Colliders act as unit cubes at their object's position and the layer mask is ignored,
		/// unlike Unity, which uses real shapes and the mask.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask, QueryTriggerInteraction query)
		{
			hit = default;
			foreach (var c in Engine.Live<Collider>().Where(c => !c.isTrigger))
			{
				var o = ray.origin + c.transform.position * -1; var d = ray.direction; float enter = float.MinValue, exit = float.MaxValue;
				foreach (var (a, b) in new[] { (o.x, d.x), (o.y, d.y), (o.z, d.z) }) { float t1 = (-.5f - a) / b, t2 = (.5f - a) / b; enter = Math.Max(enter, Math.Min(t1, t2)); exit = Math.Min(exit, Math.Max(t1, t2)); }
				if (enter >= 0 && enter <= exit && enter <= maxDistance) { maxDistance = enter; hit = new(c, ray.origin + d * enter); }
			}
			return hit.collider != null;
		}
	}
	public static class GUI { public static GUISkin skin; public static Color color; public static void Label(Rect r, string text) => Console.WriteLine(text); public static void DrawTexture(Rect r, Texture2D t) => Console.WriteLine("fade " + color.a); }
	public static class Debug { public static void DrawLine(Vector3 start, Vector3 end, Color color) => Console.WriteLine($"line {start} {end}"); }
	public static class Screen { public static int width = 640, height = 480; }
	public static class Time { public static float deltaTime; }
	public static class Input { public static Vector3 mousePosition; public static bool click; public static bool GetMouseButtonDown(int button) => click; }
	public static class Engine
	{
		public static List<GameObject> objects = new(); static HashSet<object> started = new();
		public static List<T> Live<T>() => objects.Where(o => o.activeSelf).SelectMany(o => o.parts.OfType<T>()).ToList();
		public static void Call(Component c, string message) => c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null);
		static void Send(string message) { foreach (var s in Live<MonoBehaviour>()) if (s.gameObject.activeSelf && objects.Contains(s.gameObject) && (message != "Start" || started.Add(s))) Call(s, message); }
		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime; Send("Start"); Send("Update"); Send("OnGUI");
			foreach (var r in Live<Renderer>()) Console.WriteLine($"{r.gameObject.name} {r.sharedMaterial.name} {r.transform.position}");
			Input.click = false;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public int buildIndex; }
	public static class SceneManager
	{
		public static Action[] scenes; static Scene active;
		public static Scene GetActiveScene() => active;
		/// <summary>
		/// The scene is cleared and rebuilt at once, where Unity completes LoadScene in the next
		/// frame.
		/// </summary>
		public static void LoadScene(int buildIndex) { Engine.objects.RemoveAll(o => !o.kept); active.buildIndex = buildIndex; scenes[buildIndex](); }
	}
}

namespace UnityEngine.Assertions { }
