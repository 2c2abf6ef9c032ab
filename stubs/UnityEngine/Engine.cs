// Stand-in for the Unity 4 engine (UnityEngine), part 2: the player loop that loads scenes and runs
// frames, and the engine's static services (Application, Time, Input, Screen, Debug, PlayerPrefs,
// Resources). Written from the game's scripts and the console host, not from Unity's code.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>
	/// The part of the Unity player that the host drives: it loads a scene, runs frames of 1/60 s and
	/// delivers touches and pause events.
	/// </summary>
	public static class Engine
	{
		/// <summary>Gives the code that builds the named scene's objects, or null for no such scene.</summary>
		public static Func<string, Action> scenes;
		public static string scene;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Pending> later = new List<Pending>();
		internal static string next;
		internal const float epsilon = 0.0001f;
		static bool loading;

		public static void LoadScene(string name)
		{
			Action build = scenes(name);
			if (build == null)
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null) Object.Destroy(g);
			objects.Clear();
			later.Clear();
			scene = name;
			loading = true;
			build();
			loading = false;
			Debug.Log("Loaded scene: " + name);
			foreach (GameObject g in objects.ToArray()) Sync(g);
		}

		/// <summary>Wakes or puts to sleep the scripts under root to match their objects' activity.</summary>
		internal static void Sync(GameObject root)
		{
			foreach (GameObject g in objects.FindAll(x => x.IsUnder(root)))
				foreach (Component c in g.components.ToArray())
				{
					MonoBehaviour m = c as MonoBehaviour;
					if (m == null) continue;
					bool live = !loading && !m.destroyed && !g.destroyed && g.activeInHierarchy && m.enabled;
					if (live && !m.live) m.Activate();
					else if (!live && m.live) m.Deactivate();
				}
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in objects)
				foreach (Component c in g.components)
					if (c is MonoBehaviour && ((MonoBehaviour)c).live) list.Add((MonoBehaviour)c);
			return list;
		}

		/// <summary>One frame: Start where due, Update, invokes and coroutines, OnGUI, then a requested load.</summary>
		public static void Frame()
		{
			Time.deltaTime = Time.timeScale / 60f;
			foreach (MonoBehaviour m in Live())
				if (m.live && !m.started) { m.started = true; m.Send("Start"); }
			foreach (MonoBehaviour m in Live())
				if (m.live && m.started) m.Send("Update");
			foreach (MonoBehaviour m in Live())
				if (m.live) m.Tick(Time.deltaTime);
			foreach (Pending p in later.ToArray())
				if ((p.due -= Time.deltaTime) <= epsilon) { later.Remove(p); Object.Destroy(p.doomed); }
			GUI.labels.Clear();
			foreach (MonoBehaviour m in Live())
				if (m.live) m.Send("OnGUI");
			if (next != null)
			{
				string name = next;
				next = null;
				LoadScene(name);
			}
		}

		/// <summary>A frame in which the finger goes down at (press) or comes up from position.</summary>
		public static void Touch(Vector3 position, bool press)
		{
			Input.mousePosition = position;
			Input.down = Input.held = press;
			Input.up = !press;
			Frame();
			Input.down = Input.up = false;
		}

		public static void Pause(bool paused)
		{
			foreach (MonoBehaviour m in Live()) m.Send("OnApplicationPause", paused);
		}
	}

	public static class Application
	{
		public static int targetFrameRate;

		// The scene changes at the end of the frame, as in Unity; scene names match without case.
		public static void LoadLevel(string name) { Engine.next = name; }

		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public enum KeyCode { Mouse0 = 323 }

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool down, held, up;
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetKeyUp(KeyCode key) { return key == KeyCode.Mouse0 && up; }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	/// <summary>
	/// Saved values, one typed value a key: reading a key as the other type gives the default.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }

		public static int GetInt(string key, int defaultValue = 0)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void DeleteAll() { values.Clear(); }
	}

	/// <summary>
	/// Loads the blank placeholders in the Resources folder beside the program by name:
	/// .png as a Texture2D, .wav as an AudioClip and .prefab as a GameObject outside the scene.
	/// </summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".png")) return new Texture2D { name = path };
			if (File.Exists(file + ".wav")) return new AudioClip { name = path };
			if (File.Exists(file + ".prefab")) return new GameObject(path, false);
			return null;
		}
	}
}
