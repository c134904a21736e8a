// A stand-in for the Unity 4 engine, not the engine: only the members that the scripts in src/ call and
// the few that the example needs to play the engine's part. No physics, no drawing, no sound device.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal static readonly HashSet<Object> kept = new HashSet<Object> ();

		public virtual string name { get; set; }

		public static void DontDestroyOnLoad (Object target)
		{
			kept.Add (target);
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// The objects of the loaded level and those given to DontDestroyOnLoad, inactive ones too.
		/// </summary>
		public static readonly List<GameObject> all = new List<GameObject> ();

		private readonly List<Component> components = new List<Component> ();

		public string tag { get; set; }
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		/// <summary>
		/// Like the engine, Find and FindGameObjectWithTag skip inactive objects.
		/// </summary>
		public static GameObject Find (string name)
		{
			return all.Find (o => o.activeSelf && o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return all.Find (o => o.activeSelf && o.tag == tag);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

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

		/// <summary>
		/// Calls the method of that name, private ones too, on each MonoBehaviour of this object.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component component in components.ToArray ()) {
				MethodInfo method = component is MonoBehaviour ? component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
				if (method != null)
					method.Invoke (component, method.GetParameters ().Length == 0 ? null : new object[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public bool CompareTag (string tag)
		{
			return gameObject.tag == tag;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	/// <summary>
	/// Positions only: a child keeps its offset from its parent; rotation turns nothing else.
	/// </summary>
	public class Transform : Component
	{
		private Transform parentTransform;
		private Vector3 localPosition;

		public Vector3 eulerAngles { get; private set; }

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}

		public void Translate (Vector3 translation)
		{
			localPosition = localPosition + translation;
		}

		public void Translate (float x, float y, float z)
		{
			Translate (new Vector3 (x, y, z));
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			eulerAngles = eulerAngles + new Vector3 (xAngle, yAngle, zAngle);
		}
	}

	public class RectTransform : Transform
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return a + -b;
		}

		public static Vector3 operator - (Vector3 a)
		{
			return a * -1;
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString ()
		{
			return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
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

		public static Color red { get { return new Color (1, 0, 0, 1); } }
		public static Color black { get { return new Color (0, 0, 0, 1); } }

		public override string ToString ()
		{
			return string.Format ("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	/// <summary>
	/// The host sets deltaTime before each frame.
	/// </summary>
	public static class Time
	{
		public static float deltaTime;
	}

	public enum KeyCode
	{
		W, A, S, D, Escape
	}

	/// <summary>
	/// The host puts the keys it holds in held.
	/// </summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();

		public static bool GetKey (KeyCode key)
		{
			return held.Contains (key);
		}
	}

	public static class Application
	{
		/// <summary>
		/// The build settings: each level by name, and what builds it. The host fills it.
		/// </summary>
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action> ();

		public static bool isPlaying = true;
		public static string loadedLevelName { get; private set; }

		public static void LoadLevel (string name)
		{
			if (!levels.ContainsKey (name)) {
				Console.WriteLine ("no level named " + name);
				return;
			}
			GameObject.all.RemoveAll (o => !Object.kept.Contains (o));
			loadedLevelName = name;
			levels[name] ();
		}

		public static void Quit ()
		{
			isPlaying = false;
		}
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	/// <summary>
	/// Plays a clip by writing its name on standard output.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine ("sound: " + clip.name);
		}
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
		public Color color;
	}
}
