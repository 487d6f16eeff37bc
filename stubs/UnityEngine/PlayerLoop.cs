// Stand-in for the Unity engine (a plain replacement, not the engine): the player loop that the
// host drives. It runs frames of a given length, takes the pointer, keys and contacts, and calls
// the scripts' messages by name as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<GameObject[]> contacts = new List<GameObject[]>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static bool pressed, released;
		static GameObject pressTarget, mouseDownObject;
		static int frame;

		/// <summary>Set once Application.Quit was called.</summary>
		public static bool quit { get; internal set; }

		/// <summary>The file that PlayerPrefs reads and writes.</summary>
		public static string PrefsFile { get { return PlayerPrefs.File; } set { PlayerPrefs.File = value; } }

		/// <summary>Drops every object of the previous scene and starts the named one empty.</summary>
		public static void LoadScene(string name)
		{
			// Only OnDestroy is called, and the objects go at once. In Unity a scene unload calls
			// OnDisable first, and SceneManager.LoadScene completes in the next frame.
			foreach (GameObject go in objects.ToArray()) Destroyed(go);
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear();
			destroyQueue.Clear();
			coroutines.Clear();
			contacts.Clear();
			Input.keys.Clear();
			Input.lastKeys.Clear();
			Input.down = Input.up = pressed = released = quit = false;
			pressTarget = mouseDownObject = null;
			Time.timeScale = 1;
			Application.loadedLevelName = name;
		}

		/// <summary>The pointer goes down at a world point; target is the object under it, if any.</summary>
		public static void Press(float x, float y, GameObject target)
		{
			Point(x, y);
			pressed = true;
			pressTarget = target;
		}

		public static void Move(float x, float y) { Point(x, y); }

		public static void Release(float x, float y)
		{
			Point(x, y);
			released = true;
		}

		static void Point(float x, float y)
		{
			Camera cam = Camera.main;
			Input.mousePosition = cam == null ? new Vector3(x, y, 0) : cam.WorldToScreenPoint(new Vector3(x, y, 0));
		}

		/// <summary>A key held down during the next frame.</summary>
		public static void Key(KeyCode key) { Input.keys.Add(key); }

		/// <summary>A contact between two objects, delivered in the next frame's physics step.</summary>
		public static void Contact(GameObject a, GameObject b) { contacts.Add(new[] { a, b }); }

		public static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.now += Time.deltaTime;
			Input.down = pressed;
			Input.up = released;
			pressed = released = false;
			if (Input.down && pressTarget != null && pressTarget.activeInHierarchy)
			{
				mouseDownObject = pressTarget;
				mouseDownObject.SendMessage("OnMouseDown");
			}
			if (Input.up && mouseDownObject != null)
			{
				if (mouseDownObject.activeInHierarchy) mouseDownObject.SendMessage("OnMouseUp");
				mouseDownObject = null;
			}
			pressTarget = null;
			Physics();
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour mb in live)
				if (!mb.started && Runs(mb))
				{
					mb.started = true;
					Call(mb, "Start", null);
				}
			foreach (MonoBehaviour mb in live)
				if (Runs(mb)) Call(mb, "Update", null);
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.done && !(c.wait is WaitForEndOfFrame) && frame > c.frame && Time.now >= c.until - 1e-6) Resume(c);
			foreach (MonoBehaviour mb in live)
				if (Runs(mb)) Call(mb, "LateUpdate", null);
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.done && c.wait is WaitForEndOfFrame) Resume(c);
			coroutines.RemoveAll(c => c.done);
			foreach (Object o in destroyQueue.ToArray()) DestroyNow(o);
			destroyQueue.Clear();
			Input.down = Input.up = false;
			Input.lastKeys.Clear();
			Input.lastKeys.UnionWith(Input.keys);
			Input.keys.Clear();
		}

		static void Physics()
		{
			foreach (GameObject go in objects.ToArray())
			{
				Rigidbody2D body = go.GetComponent<Rigidbody2D>();
				// Bodies move by their velocity alone, with no gravity, drag or collisions. A
				// Unity Rigidbody2D falls under gravity by default and is stopped by colliders.
				if (body != null && !body.sleeping && go.activeInHierarchy)
					go.transform.position += new Vector3(body.velocity.x, body.velocity.y, 0) * Time.deltaTime;
			}
			foreach (GameObject[] pair in contacts.ToArray())
			{
				Collider2D a = pair[0].GetComponent<Collider2D>(), b = pair[1].GetComponent<Collider2D>();
				if (a == null || b == null) continue;
				if (a.isTrigger || b.isTrigger)
				{
					// For each reported contact, Enter and Stay both arrive in the same frame, and
					// Exit is never sent. Unity sends Enter once, Stay in later frames, and Exit
					// when the contact ends.
					foreach (string message in new[] { "OnTriggerEnter2D", "OnTriggerStay2D" })
					{
						if (pair[0].activeInHierarchy) pair[0].SendMessage(message, b);
						if (pair[1].activeInHierarchy) pair[1].SendMessage(message, a);
					}
				}
				else
				{
					// Collision messages go to objects even when they are inactive, and there is
					// no Stay or Exit. Unity sends none of these to inactive objects and does send
					// OnCollisionStay2D and OnCollisionExit2D.
					pair[0].SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = pair[1] });
					pair[1].SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = pair[0] });
				}
			}
			contacts.Clear();
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

		internal static void Resume(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext())
				{
					c.done = true;
					return;
				}
			}
			catch (Exception e)
			{
				c.done = true;
				Console.Error.WriteLine(e);
				return;
			}
			c.wait = c.routine.Current;
			c.frame = frame;
			WaitForSeconds w = c.wait as WaitForSeconds;
			c.until = w == null ? 0 : Time.now + w.seconds;
		}

		/// <summary>Awake once, then OnEnable, as the engine does when a behaviour becomes active.</summary>
		internal static void Wake(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			if (!mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake", null);
			}
			if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable", null);
		}

		internal static void Activate(GameObject go, bool on)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null) continue;
				if (on) Wake(mb);
				else
				{
					if (mb.enabled && mb.awoken) Call(mb, "OnDisable", null);
					mb.StopAllCoroutines();
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.active) Activate(child.gameObject, on);
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if (go == null)
			{
				Component c = (Component)o;
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && c.gameObject.activeInHierarchy)
				{
					if (mb.enabled && mb.awoken) Call(mb, "OnDisable", null);
					mb.StopAllCoroutines();
				}
				if (mb != null && mb.awoken) Call(mb, "OnDestroy", null);
				c.gameObject.components.Remove(c);
				c.destroyed = true;
				return;
			}
			if (go.activeInHierarchy) Activate(go, false);
			if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
			foreach (GameObject g in new List<GameObject>(go.Subtree()))
			{
				Destroyed(g);
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
				objects.Remove(g);
			}
		}

		/// <summary>OnDestroy on each behaviour of the object that has woken, as the engine calls it.</summary>
		static void Destroyed(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Call(c, "OnDestroy", null);
		}

		internal static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length <= 1) { m = mi; break; }
			methods[key] = m;
			return m;
		}

		/// <summary>Calls a message by name; an exception is logged and the frame goes on.</summary>
		internal static void Call(Component target, string name, object arg)
		{
			MethodInfo m = Method(target.GetType(), name);
			if (m == null) return;
			try
			{
				m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame
	{
	}
}
