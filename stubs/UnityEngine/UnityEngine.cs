// Stand-in for the Unity engine: only the members that the game's scripts use, and what runs them
// (Start, Update, coroutines, SendMessage, scene requests). No physics, rendering or sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>
		/// Removes a GameObject from the scene list at once, where Unity waits until the frame
		/// ends; a component passed here is not removed, unlike in Unity.
		/// </summary>
		public static void Destroy (Object obj)
		{
			GameObject.all.Remove (obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		// every object of the scene now loaded, shown or hidden
		public static List<GameObject> all = new List<GameObject> ();
		public List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public GameObject gameObject => this;

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public Component GetComponent (Type type) => components.Find (type.IsInstanceOfType);

		public T GetComponent<T> () where T : class => GetComponent (typeof (T)) as T;

		public Component AddComponent (Type type)
		{
			var c = (Component) Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T AddComponent<T> () where T : Component => (T) AddComponent (typeof (T));

		public static GameObject Find (string name) => all.Find (o => o.activeSelf && o.name == name);

		public static GameObject FindWithTag (string tag) => all.Find (o => o.activeSelf && o.tag == tag);

		public static GameObject FindGameObjectWithTag (string tag) => FindWithTag (tag);

		public static GameObject[] FindGameObjectsWithTag (string tag) => all.FindAll (o => o.activeSelf && o.tag == tag).ToArray ();

		// calls the named method, private too, on each script of the object
		public void SendMessage (string methodName, object value = null)
		{
			// A script without the method is skipped silently; Unity by default logs an error when
			// nothing receives the message.
			foreach (var c in components.ToArray ()) {
				var m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke (c, m.GetParameters ().Length == 0 ? null : new [] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public bool CompareTag (string tag) => gameObject.tag == tag;

		public T GetComponent<T> () where T : class => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		class Routine { public IEnumerator steps; public float wait; }
		List<Routine> routines = new List<Routine> ();
		bool started;

		public static void print (object message) => Debug.Log (message);

		public void StartCoroutine (IEnumerator routine)
		{
			var r = new Routine { steps = routine };
			routines.Add (r);
			Resume (r);
		}

		void Resume (Routine r)
		{
			if (r.steps.MoveNext ())
				r.wait = (r.steps.Current as WaitForSeconds)?.seconds ?? 0;
			else
				routines.Remove (r);
		}

		void Call (string method) => GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);

		// one frame of the given length: Start for the new scripts (and those that they show), Update, then the coroutines whose wait has passed
		public static void RunFrame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Func<List<MonoBehaviour>> live = () => GameObject.all.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToList ();
			for (List<MonoBehaviour> fresh; (fresh = live ().FindAll (b => !b.started)).Count > 0; )
				foreach (var b in fresh) {
					b.started = true;
					b.Call ("Start");
				}
			foreach (var b in live ().Where (b => b.started))
				b.Call ("Update");
			foreach (var b in live ())
				foreach (var r in b.routines.ToArray ())
					if ((r.wait -= Time.deltaTime) <= 0.001f)
						b.Resume (r);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// Adds the angles to the stored Euler angles, where Unity composes the rotation in local
		/// space.
		/// </summary>
		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			var e = rotation.eulerAngles;
			rotation.eulerAngles = new Vector3 (e.x + xAngle, e.y + yAngle, e.z + zAngle);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 one => new Vector3 (1, 1, 1);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () => "(" + x + ", " + y + ", " + z + ")";
	}

	// kept as Euler angles
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public override string ToString () => eulerAngles.ToString ();
	}

	public class Collider : Component { }

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Camera : Behaviour { }

	public class Animator : Behaviour { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		/// <summary>
		/// Sets isPlaying and never clears it; in Unity it turns false when the clip ends.
		/// </summary>
		public void Play ()
		{
			isPlaying = true;
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only, so nothing is saved between runs, unlike Unity.
		/// </summary>
		static Dictionary<string, int> saved = new Dictionary<string, int> ();

		public static int GetInt (string key) => saved.GetValueOrDefault (key);

		public static void SetInt (string key, int value)
		{
			saved[key] = value;
		}
	}

	public static class Application
	{
		// the scene that a script asked for, by index or name, until the start loads it
		public static string levelToLoad;
		public static bool quit;

		public static void LoadLevel (int index)
		{
			levelToLoad = index.ToString ();
		}

		public static void LoadLevel (string name)
		{
			levelToLoad = name;
		}

		public static void Quit ()
		{
			quit = true;
		}

		/// <summary>
		/// Only prints the address, where Unity opens it.
		/// </summary>
		public static void OpenURL (string url) => Debug.Log ("open " + url);
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}
}

namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		public float value;
	}

	public class Text : Behaviour
	{
		public string text;
	}

	public class Button : Behaviour
	{
		public bool interactable;
	}
}

namespace UnityEngine.SceneManagement
{
	public class SceneManager { }
}

namespace UnityEngine.Advertisements
{
	public class Advertisement { }
}
