// Stand-in for the Unity engine: what the scripts call and example/ needs to play its part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		static readonly Dictionary<string, GameObject> scene = new();
		readonly List<Component> components = new();
		public string tag;
		public bool activeSelf = true;
		public Transform transform = new();

		public GameObject(string name) => scene[name] = this;

		/// <summary>
		/// An unknown name throws here, where Unity returns null.
		/// </summary>
		public static GameObject Find(string name) => scene[name];

		public T AddComponent<T>() where T : Component, new()
		{
			components.Add(new T { gameObject = this });
			return (T)components[^1];
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		public void SetActive(bool value) => activeSelf = value;

		public void SendMessage(string methodName, params object[] value)
		{
			// A message with no receiver is silently ignored here, where Unity logs an error.
			foreach (var c in components)
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public string tag => gameObject.tag;
	}

	public class Collider : Component { }

	public class Transform { public Vector3 eulerAngles; }

	public struct Vector3 { public float y; }

	public class MonoBehaviour : Component
	{
		readonly List<IEnumerator> routines = new();

		public static void print(object message) => Console.WriteLine(message);

		public static void DontDestroyOnLoad(GameObject target) { }

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add(routine);
		}

		public void PlayFrame() => routines.RemoveAll(r => !r.MoveNext());
	}

	public static class Time { public static float deltaTime; }

	public static class Mathf
	{
		/// <summary>
		/// Headings exactly 180 degrees apart give -180 here, where Unity returns 180.
		/// </summary>
		public static float DeltaAngle(float current, float target) => ((target - current) % 360 + 540) % 360 - 180;
	}
}

namespace UnityEngine.UI
{
	public class Image : Component { public float fillAmount { get; set => field = Math.Clamp(value, 0, 1); } = 1; }

	public class Text : Component { public string text; }
}
