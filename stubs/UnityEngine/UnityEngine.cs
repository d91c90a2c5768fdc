// Stand-in for the Unity engine: a plain version of the UnityEngine API that the game's scripts call,
// so they build and run outside Unity. The host (host/Program.cs) plays the engine's part.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		// The loaded scene's objects; the host empties it when it loads a scene.
		internal static readonly List<GameObject> all = new List<GameObject> ();
		readonly List<Component> components = new List<Component> ();
		public string name;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name)
		{
			this.name = name;
			all.Add (this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)components.Find (c => c is T);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return all.Find (o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		// Invokes waiting for their time in scaled game time; the host runs them after each frame's Update.
		static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();

		public void Invoke (string methodName, float time)
		{
			invokes.Add ((this, methodName, Time.time + time));
		}

		internal static void RunDueInvokes ()
		{
			var due = invokes.FindAll (i => i.due <= Time.time);
			invokes.RemoveAll (i => i.due <= Time.time);
			foreach (var i in due) {
				i.target.SendMessage (i.method);
			}
		}

		internal static void CancelAllInvokes ()
		{
			invokes.Clear ();
		}

		// Calls the named method of this script, public or not, if it has one.
		public void SendMessage (string methodName, object value = null)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (this, method.GetParameters ().Length == 0 ? null : new [] { value });
		}
	}

	public class Transform : Component
	{
	}

	public class Collider : Component
	{
	}

	public struct Vector3
	{
		public float x, y, z;
	}

	public class Animator : Behaviour
	{
		internal readonly SortedDictionary<string, bool> values = new SortedDictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
			values [name] = value;
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public int priority = 128;

		// No sound device here.
		public void Play ()
		{
		}
	}

	// Values live for the program's run and survive scene loads.
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			return values.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static bool HasKey (string key)
		{
			return values.ContainsKey (key);
		}

		public static void Save ()
		{
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		// The frame's time times timeScale, and the scaled time since the start; the host sets both each frame.
		public static float deltaTime;
		public static float time;
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public static class Input
	{
		// The key that is down in this frame; the host sets it.
		internal static KeyCode down;

		public static bool GetKeyDown (KeyCode key)
		{
			return down == key;
		}
	}

	public static class Application
	{
		// The scene asked for, loaded by the host after the current frame.
		internal static string levelToLoad;

		public static void LoadLevel (string name)
		{
			levelToLoad = name;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("Application.Quit");
			Environment.Exit (0);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}
