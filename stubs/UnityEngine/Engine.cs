// Stand-in for the Unity engine (a plain replacement, not the engine): bodies and colliders, input,
// camera, time, saved settings, resources and audio. No physics solver, renderer or sound device:
// the host reports contacts and feeds the input.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>No gravity and no collision detection: an awake body moves by its velocity each frame.</summary>
	public class Rigidbody2D : Component
	{
		Vector2 v;
		internal bool sleeping;

		/// <summary>A new velocity wakes the body.</summary>
		public Vector2 velocity { get { return v; } set { v = value; sleeping = false; } }

		public void Sleep() { v = Vector2.zero; sleeping = true; }

		public void WakeUp() { sleeping = false; }
	}

	public class Collider2D : Component
	{
		public bool isTrigger;
	}

	/// <summary>Thrown when a script reaches a destroyed object through its transform or SetActive.</summary>
	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	public class Collision2D
	{
		public GameObject gameObject { get; internal set; }
	}

	public static class Input
	{
		internal static bool down, up;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; internal set; }

		/// <summary>True only in the frame after the press.</summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }

		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }

		public static bool GetKey(KeyCode key) { return keys.Contains(key); }

		/// <summary>True only in the first frame that the key is held.</summary>
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !lastKeys.Contains(key); }
	}

	/// <summary>Orthographic: the screen centre is the camera's position, at PixelsPerUnit pixels a unit.</summary>
	public class Camera : Component
	{
		public const float ScreenWidth = 960, ScreenHeight = 640, PixelsPerUnit = 64;

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - ScreenWidth / 2) / PixelsPerUnit, c.y + (p.y - ScreenHeight / 2) / PixelsPerUnit, c.z + p.z);
		}

		internal Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			return new Vector3((w.x - c.x) * PixelsPerUnit + ScreenWidth / 2, (w.y - c.y) * PixelsPerUnit + ScreenHeight / 2, 0);
		}
	}

	public static class Time
	{
		internal static double now;

		/// <summary>The frame's length times timeScale.</summary>
		public static float deltaTime { get; internal set; }

		public static float timeScale = 1;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Ends the host's run; the saved settings are written.</summary>
		public static void Quit()
		{
			PlayerPrefs.Save();
			PlayerLoop.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>Kept in a plain file of key=value lines, read at first use and written on Save.</summary>
	public static class PlayerPrefs
	{
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		internal static string File
		{
			get { return file; }
			set { file = value; values = null; }
		}

		static Dictionary<string, int> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, int>();
				if (System.IO.File.Exists(file))
					foreach (string line in System.IO.File.ReadAllLines(file))
					{
						int eq = line.LastIndexOf('=');
						if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
					}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			int v;
			return Values.TryGetValue(key, out v) ? v : 0;
		}

		public static void SetInt(string key, int value) { Values[key] = value; }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Values) lines.Add(pair.Key + "=" + pair.Value);
			System.IO.File.WriteAllLines(file, lines);
		}
	}

	/// <summary>Loads the blank placeholder assets from the Resources folder shipped with the program.</summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists(dir)) return null;
			foreach (string f in Directory.GetFiles(dir, path + ".*"))
				if (Path.GetExtension(f) == ".wav") return new AudioClip(path);
			return null;
		}
	}

	/// <summary>A named sound; no samples.</summary>
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	/// <summary>No sound device: it keeps what it plays and at what volume.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop, playOnAwake = true;
		public bool isPlaying { get; private set; }
		public AudioClip lastPlayed { get; private set; }

		public void Play() { isPlaying = true; lastPlayed = clip; }

		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip clip) { lastPlayed = clip; }
	}

	public class SpriteRenderer : Component
	{
		public Color color = Color.white;
	}
}
