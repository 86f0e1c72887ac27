// A plain stand-in for Unity: the members the scripts call, and GameObject.Frame as its loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute { }

	public class Object
	{
		public string name;
		public static implicit operator bool(Object o) => o != null;
		/// <summary>
		/// Removes the component at once, whereas Unity destroys it at the end of the frame.
		/// </summary>
		public static void Destroy(Component component) => component.gameObject.components.Remove(component);
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new();
		internal static List<(float time, MonoBehaviour script, string method)> invokes = new();
		internal List<Component> components = new();
		bool started;
		public string tag;
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); scene.Add(this); }
		public void SetActive(bool value) => activeSelf = value;
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Also returns inactive objects, whereas Unity's Find returns only active ones.
		/// </summary>
		public static GameObject Find(string name) => scene.FirstOrDefault(g => g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(g => g.tag == tag);

		public void SendMessage(string method, params object[] args) => components.ForEach(c => Call(c, method, args));

		internal static void Call(object target, string method, object[] args = null) =>
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);

		// Start on new objects, Update on all, then due Invokes.
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			var active = scene.Where(g => g.activeSelf).ToList();
			foreach (var g in active.Where(g => !g.started)) { g.started = true; g.SendMessage("Start"); }
			active.ForEach(g => g.SendMessage("Update"));
			foreach (var due in invokes.Where(i => i.time <= Time.time).ToList())
				if (invokes.Remove(due)) Call(due.script, due.method);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		/// <summary>
		/// Searches only this object, whereas Unity also walks up through the parents.
		/// </summary>
		public T GetComponentInParent<T>() => GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		/// <summary>
		/// Returns the direction unchanged and ignores rotation, unlike Unity.
		/// </summary>
		public Vector3 TransformDirection(Vector3 direction) => direction;
	}

	public class MonoBehaviour : Component
	{
		public void Invoke(string method, float seconds) => GameObject.invokes.Add((Time.time + seconds, this, method));
		public static void print(object message) => Console.WriteLine(message);
	}

	public class Collider : Component { }

	public class ConfigurableJoint : Component { public float breakForce, breakTorque; }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		// A wheel of unit mass and radius.
		public void AddRelativeTorque(float x, float y, float z) => velocity.z += x * Time.deltaTime;
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 forward => new() { z = 1 };
		public float sqrMagnitude => x * x + y * y + z * z;
		public static Vector3 operator *(Vector3 a, float d) => new() { x = a.x * d, y = a.y * d, z = a.z * d };
	}

	public struct Color { public static Color green; }

	public static class Debug { public static void DrawRay(Vector3 start, Vector3 direction, Color color) { } }

	public static class Mathf { public static float Lerp(float a, float b, float t) => a + (b - a) * t; }

	public static class Time { public static float deltaTime, time, timeScale = 1; }

	public struct RaycastHit { public Collider collider; }

	public static class Physics
	{
		// The nearest active collider ahead, within half a unit of the ray.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			foreach (var g in GameObject.scene.Where(g => g.activeSelf && g.GetComponent<Collider>()))
			{
				var p = g.transform.position;
				var (x, y, z) = (p.x - origin.x, p.y - origin.y, p.z - origin.z);
				var along = (x * direction.x + y * direction.y + z * direction.z) / MathF.Sqrt(direction.sqrMagnitude);
				if (along > 0 && along <= maxDistance && x * x + y * y + z * z - along * along <= 0.25f)
					(maxDistance, hit.collider) = (along, g.GetComponent<Collider>());
			}
			return hit.collider;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> saved = new();
		public static int GetInt(string key) => saved.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => saved[key] = value;
	}

	public static class Application
	{
		public static string loadedLevelName;
		/// <summary>
		/// Clears the scene at once, whereas Unity loads the new level only after the current frame
		/// ends.
		/// </summary>
		public static void LoadLevel(string name) { loadedLevelName = name; GameObject.scene.Clear(); GameObject.invokes.Clear(); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }

	public class Image : Component { public bool enabled; }
}
