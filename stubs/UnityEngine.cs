// Stand-in for the Unity engine, with the members that the scripts and the example call; what only
// the engine can show is a console line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		internal static List<GameObject> all = new();
		List<MonoBehaviour> components = new();
		public string name, tag;
		public Transform transform = new();
		public bool activeSelf = true;
		public GameObject gameObject => this;

		public GameObject(string name) { this.name = name; all.Add(this); }
		public void SetActive(bool value) => activeSelf = value;
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Matches inactive objects too and takes the newest, while Unity's Find returns only
		/// active objects.
		/// </summary>
		public static GameObject Find(string name) => all.LastOrDefault(o => o.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => all.LastOrDefault(o => o.tag == tag);
		/// <summary>
		/// A method no component has is skipped silently here, while Unity by default logs an error
		/// when nothing receives the message.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (var c in components)
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
		}
	}

	public class MonoBehaviour
	{
		static List<(IEnumerator routine, float wake)> routines = new();
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		// Runs the routine to its first yield at once.
		public void StartCoroutine(IEnumerator routine) => Resume(routine);
		static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		// The engine's frame: the clock moves on, due coroutines resume, then every object gets LateUpdate.
		public static void Frame(float seconds)
		{
			// Time.timeScale is never read, so the clock moves at full rate even at zero, unlike
			// Unity.
			Time.time += seconds;
			var due = routines.FindAll(r => r.wake <= Time.time);
			routines.RemoveAll(r => r.wake <= Time.time);
			foreach (var r in due)
				Resume(r.routine);
			foreach (var o in GameObject.all)
				o.SendMessage("LateUpdate");
		}
	}

	public record WaitForSeconds(float seconds);

	public static class Time
	{
		public static float timeScale = 1, time;
	}

	public record struct Vector3(float x, float y, float z);

	public class Transform
	{
		public Vector3 position;
		public void LookAt(Vector3 p) => Debug.Log($"looks at ({p.x}, {p.y}, {p.z})");
	}

	public class Animation : MonoBehaviour
	{
		public void Play(string name) => Debug.Log(gameObject.name + " plays " + name);
	}

	public class Sprite { }

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static void OpenURL(string url) => Debug.Log("opens " + url);
		public static void Quit() => Debug.Log("quits");
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only for the process, unlike Unity, which saves them to disk.
		/// </summary>
		static Dictionary<string, object> saved = new();
		public static int GetInt(string key, int defaultValue = 0) => saved.GetValueOrDefault(key) is int v ? v : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0) => saved.GetValueOrDefault(key) is float v ? v : defaultValue;
		public static void SetInt(string key, int value) => saved[key] = value;
		public static void SetFloat(string key, float value) => saved[key] = value;
	}
}

namespace UnityEngine.UI
{
	public class Slider : MonoBehaviour { public float value; }
	public class Button : MonoBehaviour { public bool interactable; }
	public class Image : MonoBehaviour { public float fillAmount; public Sprite sprite; }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex) => Debug.Log("loads scene " + sceneBuildIndex);
	}
}
