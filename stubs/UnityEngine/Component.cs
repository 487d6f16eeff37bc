// Stand-in for the Unity engine (a plain replacement, not the engine): components, behaviours with
// their coroutines, and the transform (positions add up the parents; rotation turns nothing).
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform
		{
			get
			{
				if (destroyed) throw new MissingReferenceException("The " + GetType().Name + " has been destroyed but is still used.");
				return gameObject.transform;
			}
		}
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		internal bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && mb.awoken && gameObject.activeInHierarchy) PlayerLoop.Call(this, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator routine;
		internal object wait;
		internal int frame;
		internal double until;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = PlayerLoop.Method(GetType(), methodName);
			if (m == null)
			{
				Debug.Log("Coroutine '" + methodName + "' couldn't be started");
				return null;
			}
			return Begin((IEnumerator)m.Invoke(this, null), methodName);
		}

		public Coroutine StartCoroutine(IEnumerator routine) { return Begin(routine, null); }

		Coroutine Begin(IEnumerator routine, string name)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.Log("Coroutine couldn't be started because the game object '" + this.name + "' is inactive");
				return null;
			}
			Coroutine c = new Coroutine { owner = this, name = name, routine = routine };
			PlayerLoop.coroutines.Add(c);
			PlayerLoop.Resume(c);
			return c;
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in PlayerLoop.coroutines)
				if (c.owner == this && c.name == methodName) c.done = true;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in PlayerLoop.coroutines)
				if (ReferenceEquals(c.owner, this)) c.done = true;
		}
	}

	public class Transform : Component
	{
		internal Vector3 local, euler, scale = new Vector3(1, 1, 1);
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }

		Vector3 LossyScale()
		{
			return parentTransform == null ? scale : Vector3.Scale(parentTransform.LossyScale(), scale);
		}

		public Vector3 position
		{
			// Unlike Unity, parent rotation is ignored: the world position is the parent's
			// position plus the local position scaled by the parent chain's scale, so eulerAngles
			// never moves children.
			get { return parentTransform == null ? local : parentTransform.position + Vector3.Scale(parentTransform.LossyScale(), local); }
			set
			{
				if (parentTransform == null) { local = value; return; }
				Vector3 s = parentTransform.LossyScale(), d = value - parentTransform.position;
				local = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
			}
		}

		/// <summary>Angles are kept between 0 and 360, as the engine reports them.</summary>
		public Vector3 eulerAngles
		{
			get { return euler; }
			set { euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		static float Wrap(float a) { a %= 360f; return a < 0 ? a + 360f : a; }

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				bool was = gameObject.activeInHierarchy;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
				if (was != gameObject.activeInHierarchy) PlayerLoop.Activate(gameObject, !was);
			}
		}

		public void Translate(Vector3 translation) { position = position + translation; }

		/// <summary>A direct child by name, inactive ones included.</summary>
		public Transform Find(string name)
		{
			// Unity's Transform.Find also takes a path such as a/b; this stub only compares the
			// whole string with each direct child's name.
			foreach (Transform child in children)
				if (child.gameObject.name == name) return child;
			return null;
		}
	}
}
