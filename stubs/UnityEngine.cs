// Stand-in for the Unity engine (Unity 4 API): not Unity, only the members that the game's scripts
// call, run frame by frame by Host so that the scripts behave as they would in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base of engine objects: false once destroyed.
	/// </summary>
	public class Object
	{
		public string name;

		internal bool destroyed;

		internal bool kept;

		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		public static void Destroy(Object o)
		{
			o.destroyed = true;
			GameObject.all.Remove(o as GameObject);
		}

		public static void DontDestroyOnLoad(Object o) => o.kept = true;
	}

	/// <summary>
	/// A named scene object with components; active only where its parents are.
	/// </summary>
	public class GameObject : Object
	{
		public static List<GameObject> all = new List<GameObject>();

		public List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public bool activeSelf = true;

		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public static GameObject Find(string name) => all.Find(g => g.name == name && g.activeInHierarchy);

		/// <summary>
		/// Deactivating stops the coroutines of its scripts.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			if (!value)
			{
				foreach (MonoBehaviour b in components.OfType<MonoBehaviour>())
				{
					b.routines.Clear();
				}
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

		public AudioSource audio => GetComponent<AudioSource>();

		public Camera camera => GetComponent<Camera>();

		public Animation animation => GetComponent<Animation>();

		public Collider collider => GetComponent<Collider>();

		public GUITexture guiTexture => GetComponent<GUITexture>();

		public GUIText guiText => GetComponent<GUIText>();

		/// <summary>
		/// Calls the method on every component that has it; a coroutine is started.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
			{
				received |= b.Call(methodName, value);
			}
			if (!received)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	/// <summary>
	/// A part of a GameObject.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public AudioSource audio => gameObject.audio;

		public Camera camera => gameObject.camera;

		public Light light => gameObject.GetComponent<Light>();

		public bool CompareTag(string tag) => gameObject.tag == tag;

		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
	}

	/// <summary>
	/// A script: Start, Update, OnGUI and coroutines, run by Host.
	/// </summary>
	public class MonoBehaviour : Component
	{
		internal bool started;

		internal Dictionary<IEnumerator, int> routines = new Dictionary<IEnumerator, int>();

		/// <summary>
		/// Runs the routine at once up to its first yield.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				routines[routine] = Time.frameCount;
			}
		}

		internal bool Call(string methodName, object value = null)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
			{
				return false;
			}
			object result = m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null);
			if (result is IEnumerator routine)
			{
				StartCoroutine(routine);
			}
			return true;
		}

		/// <summary>
		/// Resumes each routine that was not started this frame and has done its wait.
		/// </summary>
		internal void StepRoutines()
		{
			foreach (IEnumerator routine in routines.Keys.Where(r => routines[r] < Time.frameCount).ToList())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				if ((wait == null || Time.time + 0.0001f >= wait.until) && !routine.MoveNext())
				{
					routines.Remove(routine);
				}
			}
		}
	}

	/// <summary>
	/// Waits in a coroutine for game time.
	/// </summary>
	public class WaitForSeconds
	{
		internal float until;

		public WaitForSeconds(float seconds)
		{
			until = Time.time + seconds;
		}
	}

	/// <summary>
	/// Position, angles and parent.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;

		public Vector3 eulerAngles;

		public Transform parent;

		public void Rotate(Vector3 eulerAngles)
		{
			this.eulerAngles += eulerAngles;
		}
	}

	public class AudioSource : Component
	{
		public float volume = 1;

		public void Play()
		{
			Debug.Log("sound: " + name);
		}
	}

	public class Animation : Component
	{
		public string clip = "default";

		public void Play(string animation = null)
		{
			Debug.Log("animation: " + name + " " + (animation ?? clip));
		}
	}

	/// <summary>
	/// A component that can be turned off.
	/// </summary>
	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Light : Behaviour
	{
	}

	public class GUIText : Behaviour
	{
	}

	public class TextMesh : Component
	{
		public string text
		{
			get;
			set => Debug.Log("text: " + (field = value));
		}
	}

	/// <summary>
	/// A box collider, one unit across, around the object's position.
	/// </summary>
	public class Collider : Behaviour
	{
	}

	/// <summary>
	/// A screen image: its transform position is a viewport point, plus pixelInset.
	/// </summary>
	public class GUITexture : Behaviour
	{
		public Color color;

		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			Rect r = ScreenRect();
			return screenPosition.x >= r.x && screenPosition.x <= r.x + r.width && screenPosition.y >= r.y && screenPosition.y <= r.y + r.height;
		}

		internal Rect ScreenRect() => new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
	}

	/// <summary>
	/// An orthographic camera looking along +z, ten units of world across the screen's height.
	/// </summary>
	public class Camera : Behaviour
	{
		public static Camera main => GameObject.all.Where(g => g.activeInHierarchy && g.tag == "MainCamera").Select(g => g.camera).FirstOrDefault(c => c && c.enabled);

		internal static float unit => 10f / Screen.height;

		public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position + new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0) * unit, Vector3.forward);
	}

	public record struct Ray(Vector3 origin, Vector3 direction);

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		/// <summary>
		/// Hits the nearest enabled collider on an active object within the distance.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			foreach (GameObject g in GameObject.all)
			{
				Collider c = g.collider;
				Vector3 p = g.transform.position;
				float t = (p.z - ray.origin.z) / ray.direction.z;
				Vector3 at = ray.origin + ray.direction * t;
				if (c && c.enabled && g.activeInHierarchy && t >= 0 && t <= distance && Math.Abs(at.x - p.x) <= 0.5f && Math.Abs(at.y - p.y) <= 0.5f)
				{
					distance = t;
					hit.transform = g.transform;
				}
			}
			return hit.transform != null;
		}
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 up => new Vector3(0, 1, 0);

		public static Vector3 right => new Vector3(1, 0, 0);

		public static Vector3 forward => new Vector3(0, 0, 1);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public record struct Color(float r, float g, float b, float a);

	public record struct Rect(float x, float y, float width, float height);

	public enum TouchPhase
	{
		Began,
		Ended
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public struct Touch
	{
		public Vector3 position;

		public TouchPhase phase;
	}

	/// <summary>
	/// This frame's touches and key, set by Host.
	/// </summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];

		internal static KeyCode keyDown;

		public static int touchCount => touches.Length;

		public static Touch GetTouch(int index) => touches[index];

		public static bool GetKeyDown(KeyCode key) => key == keyDown;
	}

	public static class Time
	{
		public static float time;

		public static float deltaTime;

		public static int frameCount;
	}

	public static class Screen
	{
		public static int width = 800;

		public static int height = 480;
	}

	public static class Application
	{
		public static string loadedLevelName = "";

		/// <summary>
		/// Destroys every object that DontDestroyOnLoad does not keep; the new level is empty.
		/// </summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Debug.Log("level: " + name);
			foreach (GameObject g in GameObject.all.Where(g => !g.kept).ToList())
			{
				Object.Destroy(g);
			}
		}

		public static void Quit()
		{
			Host.quit = true;
			Debug.Log("quit");
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue) => (int)prefs.GetValueOrDefault(key, defaultValue);

		public static void SetInt(string key, int value) => prefs[key] = value;

		public static string GetString(string key, string defaultValue) => (string)prefs.GetValueOrDefault(key, defaultValue);

		public static void SetString(string key, string value) => prefs[key] = value;

		public static void DeleteAll() => prefs.Clear();
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();

		internal static List<string> shown = new List<string>();

		internal static List<string> lastShown = new List<string>();

		/// <summary>
		/// Logs a text that the last frame did not show.
		/// </summary>
		public static void Label(Rect position, string text)
		{
			if (!lastShown.Contains(text))
			{
				Debug.Log("label: " + text);
			}
			shown.Add(text);
		}
	}

	/// <summary>
	/// The sign-in service's screens: not rebuilt, it only reports what was asked for.
	/// </summary>
	public static class Social
	{
		public static void ShowAchievementsUI()
		{
			Debug.Log("achievements screen");
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
			Host.log.Add(message.ToString());
		}
	}

	/// <summary>
	/// Not a Unity type: the host side (the example and the tests) runs frames and gives input.
	/// </summary>
	public static class Host
	{
		public static List<string> log = new List<string>();

		public static bool quit;

		static double clock;

		/// <summary>
		/// A clean engine: no objects, prefs or log, time at 0.
		/// </summary>
		public static void Reset()
		{
			GameObject.all.Clear();
			PlayerPrefs.DeleteAll();
			log.Clear();
			clock = 0;
			Application.loadedLevelName = "";
			quit = false;
		}

		/// <summary>
		/// One frame: Start before a behaviour's first Update, then Update, coroutines and OnGUI.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.frameCount++;
			Time.deltaTime = seconds;
			Time.time = (float)(clock += seconds);
			Each(b =>
			{
				if (!b.started)
				{
					b.started = true;
					b.Call("Start");
				}
			});
			Each(b => b.Call("Update"));
			Each(b => b.StepRoutines());
			GUI.lastShown = GUI.shown;
			GUI.shown = new List<string>();
			Each(b => b.Call("OnGUI"));
			Input.touches = new Touch[0];
			Input.keyDown = KeyCode.None;
		}

		static void Each(Action<MonoBehaviour> call)
		{
			foreach (MonoBehaviour b in GameObject.all.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
			{
				if (b.gameObject.activeInHierarchy)
				{
					call(b);
				}
			}
		}

		/// <summary>
		/// Frames of 0.05 s for the given game time.
		/// </summary>
		public static void Run(float seconds)
		{
			for (int frames = (int)Math.Round(seconds / 0.05f); frames > 0; frames--)
			{
				Frame(0.05f);
			}
		}

		/// <summary>
		/// A touch that begins and ends on the named object's GUITexture, or on its collider as the
		/// main camera (else the first enabled one) sees it.
		/// </summary>
		public static void Tap(string name)
		{
			GameObject g = GameObject.Find(name);
			Vector3 point;
			if (g.guiTexture)
			{
				Rect r = g.guiTexture.ScreenRect();
				point = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
			}
			else
			{
				Camera cam = Camera.main ?? GameObject.all.Select(o => o.camera).First(c => c && c.enabled && c.gameObject.activeInHierarchy);
				Vector3 p = g.transform.position - cam.transform.position;
				point = new Vector3(p.x / Camera.unit + Screen.width / 2f, p.y / Camera.unit + Screen.height / 2f, 0);
			}
			foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended })
			{
				Input.touches = new[] { new Touch { position = point, phase = phase } };
				Frame(0.05f);
			}
		}

		public static void Key(KeyCode key)
		{
			Input.keyDown = key;
			Frame(0.05f);
		}
	}
}
