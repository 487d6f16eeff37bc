// Stand-in for the iTween tweening package (a small replacement written from its callers): a
// tween is a component on the object that it moves, scales, turns or colours; it advances with
// Time.deltaTime in the frame loop and ends exactly on its target.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInQuad }

	string kind;
	Vector3[] path;
	Color fromColor, toColor;
	float time, elapsed;
	EaseType ease;
	bool done;

	/// <summary>Pairs of key and value; keys are matched in any case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i].ToString().ToLowerInvariant()] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		MoveTo(target, Hash("position", position, "time", time));
	}

	/// <summary>To "position" (or "x" / "y"), or through each point of "path"; "time", or "speed" in units a second.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3 start = target.transform.position;
		Vector3[] points;
		if (args.Contains("path"))
		{
			Vector3[] given = (Vector3[])args["path"];
			points = new Vector3[given.Length + 1];
			points[0] = start;
			given.CopyTo(points, 1);
		}
		else points = new[] { start, Target(start, args) };
		float length = 0;
		for (int i = 1; i < points.Length; i++) length += Vector3.Distance(points[i - 1], points[i]);
		float t = args.Contains("speed") ? length / Number(args["speed"]) : Seconds(args);
		Begin(target, "move", args, t).path = points;
	}

	/// <summary>Jumps to "position" (or "x" / "y") and tweens back to where the object was.</summary>
	public static void MoveFrom(GameObject target, Hashtable args)
	{
		Vector3 end = target.transform.position, start = Target(end, args);
		target.transform.position = start;
		Begin(target, "move", args, Seconds(args)).path = new[] { start, end };
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		ScaleTo(target, Hash("scale", scale, "time", time));
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Begin(target, "scale", args, Seconds(args)).path = new[] { target.transform.localScale, (Vector3)args["scale"] };
	}

	/// <summary>Turns the short way round to the given angles.</summary>
	public static void RotateTo(GameObject target, Vector3 angles, float time)
	{
		Vector3 from = target.transform.eulerAngles;
		Vector3 to = from + new Vector3(Turn(from.x, angles.x), Turn(from.y, angles.y), Turn(from.z, angles.z));
		Begin(target, "rotate", Hash(), time).path = new[] { from, to };
	}

	/// <summary>Tweens the colour of the object's SpriteRenderer.</summary>
	public static void ColorTo(GameObject target, Color color, float time)
	{
		iTween tween = Begin(target, "color", Hash(), time);
		tween.fromColor = target.GetComponent<SpriteRenderer>().color;
		tween.toColor = color;
	}

	static float Turn(float from, float to)
	{
		float d = (to - from) % 360f;
		if (d > 180) d -= 360;
		if (d < -180) d += 360;
		return d;
	}

	static Vector3 Target(Vector3 current, Hashtable args)
	{
		Vector3 v = args.Contains("position") ? (Vector3)args["position"] : current;
		if (args.Contains("x")) v.x = Number(args["x"]);
		if (args.Contains("y")) v.y = Number(args["y"]);
		return v;
	}

	static float Number(object value) { return Convert.ToSingle(value); }

	static float Seconds(Hashtable args) { return args.Contains("time") ? Number(args["time"]) : 1f; }

	/// <summary>A new tween of the same kind on the same object replaces the running one.</summary>
	static iTween Begin(GameObject target, string kind, Hashtable args, float time)
	{
		iTween tween = null;
		foreach (Component c in target.components)
			if (c is iTween && ((iTween)c).kind == kind && !((iTween)c).done) tween = (iTween)c;
		if (tween == null) tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.time = time;
		tween.elapsed = 0;
		tween.ease = args.Contains("easetype") ? (EaseType)Enum.Parse(typeof(EaseType), args["easetype"].ToString()) : EaseType.linear;
		return tween;
	}

	void Update()
	{
		if (done) return;
		elapsed += Time.deltaTime;
		float t = time <= 0 ? 1 : Math.Min(1, elapsed / time);
		float e = ease == EaseType.easeInQuad ? t * t : t;
		if (kind == "color") GetComponent<SpriteRenderer>().color = Color.Lerp(fromColor, toColor, e);
		else if (kind == "scale") transform.localScale = Vector3.Lerp(path[0], path[1], e);
		else if (kind == "rotate") transform.eulerAngles = Vector3.Lerp(path[0], path[1], e);
		else transform.position = Along(e);
		if (t < 1) return;
		done = true;
		Destroy(this);
	}

	Vector3 Along(float e)
	{
		float length = 0;
		for (int i = 1; i < path.Length; i++) length += Vector3.Distance(path[i - 1], path[i]);
		float left = e * length;
		for (int i = 1; i < path.Length; i++)
		{
			float d = Vector3.Distance(path[i - 1], path[i]);
			if (left <= d && d > 0) return Vector3.Lerp(path[i - 1], path[i], left / d);
			left -= d;
		}
		return path[path.Length - 1];
	}
}
