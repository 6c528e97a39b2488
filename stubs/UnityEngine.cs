// Stand-in for the Unity engine (4.x API): only the members that the game's scripts, the example
// host and the tests call. Nothing is rendered or played; sounds, scene loads and screenshots are
// written to the log (the console). StartCoroutine runs a coroutine to its end at once, so
// WaitForSeconds is not timed. Time is set by the host's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public Transform transform;
		public bool activeSelf = true;
		List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.FindAll (component => component is T).ConvertAll (component => (T)component).ToArray ();
		}

		public void SetActive (bool value)
		{
			bool enabling = value && !activeSelf;
			activeSelf = value;
			// Unlike Unity, this stub sends OnEnable only when the object is activated; it sends
			// no OnDisable on deactivation and no Awake on first activation.
			if (enabling)
				SendMessage ("OnEnable");
		}

		public void SendMessage (string methodName)
		{
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour> ()) {
				// Unlike Unity, which reports an error when no script receives the message, this
				// stub silently skips scripts without a matching parameterless method.
				MethodInfo method = script.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (method != null)
					method.Invoke (script, null);
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return parentTransform; }
			// In this stub a new parent does not remove the object from the old parent's child
			// list; Unity moves it.
			set {
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Transform FindChild (string childName)
		{
			return children.Find (child => child.name == childName);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print (object message)
		{
			Console.WriteLine (message);
		}

		public void StartCoroutine (IEnumerator routine)
		{
			while (routine.MoveNext ()) {
			}
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds (float seconds)
		{
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString ()
		{
			return string.Format ("RGBA({0}, {1}, {2}, {3})", r, g, b, a);
		}
	}

	public class Material
	{
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Sprite
	{
		public string name;
	}

	public class AudioClip
	{
		public string name;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material ();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Camera : Behaviour
	{
		public static Camera main;
	}

	public class AudioSource : Behaviour
	{
		public bool mute;

		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine ("PlayOneShot " + clip.name);
		}
	}

	public class Animator : Behaviour
	{
		public string lastTrigger;

		public void SetTrigger (string name)
		{
			lastTrigger = name;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		static Dictionary<string, float> floats = new Dictionary<string, float> ();
		static Dictionary<string, string> strings = new Dictionary<string, string> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			return ints.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static float GetFloat (string key, float defaultValue = 0)
		{
			return floats.TryGetValue (key, out float value) ? value : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			return strings.TryGetValue (key, out string value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			DeleteKey (key);
			ints [key] = value;
		}

		public static void SetFloat (string key, float value)
		{
			DeleteKey (key);
			floats [key] = value;
		}

		public static void SetString (string key, string value)
		{
			DeleteKey (key);
			strings [key] = value;
		}

		public static bool HasKey (string key)
		{
			return ints.ContainsKey (key) || floats.ContainsKey (key) || strings.ContainsKey (key);
		}

		public static void DeleteKey (string key)
		{
			ints.Remove (key);
			floats.Remove (key);
			strings.Remove (key);
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
			floats.Clear ();
			strings.Clear ();
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;
		// The scene last asked for; no scene is switched.
		public static string levelToLoad;

		public static void LoadLevel (string name)
		{
			levelToLoad = name;
			Console.WriteLine ("LoadLevel " + name);
		}

		/// <summary>
		/// Unlike Unity, which loads the scene with that build index, this stub records the index
		/// as text, so levelToLoad reads "1" and the log reads "LoadLevel 0".
		/// </summary>
		public static void LoadLevel (int index)
		{
			LoadLevel (index.ToString ());
		}

		public static void CaptureScreenshot (string filename, int superSize)
		{
			Console.WriteLine ("CaptureScreenshot " + filename + " x" + superSize);
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}

	public static class Debug
	{
		public static void LogWarning (object message)
		{
			Console.WriteLine (message);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		float fill = 1;

		public float fillAmount {
			get { return fill; }
			set { fill = Math.Clamp (value, 0, 1); }
		}
	}

	public class Scrollbar : Behaviour
	{
		float position;

		public float value {
			get { return position; }
			set { position = Math.Clamp (value, 0, 1); }
		}
	}
}
