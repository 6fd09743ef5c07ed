// Small working replacement of the iTween library, not the library: MoveTo, FadeTo and ScaleTo with
// the Hash arguments that Menu passes ("x", "y", "alpha", "time", "delay", "easeType") and the five
// ease curves that Menu names. Each tween is a component of its object, run by the engine stand-in's
// frames; it changes only the axes it names and ends exactly on its target. "oncomplete" is ignored.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutExpo, easeInOutExpo, easeInBounce, spring, linear }

	string kind;
	Hashtable args;
	float created;
	float[] starts;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);
	public static void FadeTo(GameObject target, Hashtable args) => Launch(target, "fade", args);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);

	// A new tween of a kind replaces the one of that kind running on the object.
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (iTween running in target.components.OfType<iTween>().Where(t => t.kind == kind).ToList())
			Destroy(running);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.created = Time.time;
	}

	float Number(string key, float fallback) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

	void Update()
	{
		float elapsed = Time.time - created - Number("delay", 0f);
		if (elapsed < 0f)
			return;
		string[] axes = kind == "fade" ? new[] { "alpha" } : new[] { "x", "y" };
		if (starts == null)
			starts = axes.Select(Get).ToArray();
		float t = Math.Min(1f, elapsed / Number("time", 1f));
		float eased = Ease(args.ContainsKey("easeType") ? (EaseType)args["easeType"] : EaseType.easeOutExpo, t);
		for (int i = 0; i < axes.Length; i++)
		{
			if (!args.ContainsKey(axes[i])) continue;
			float goal = Number(axes[i], 0f);
			Set(axes[i], t < 1f ? starts[i] + (goal - starts[i]) * eased : goal);
		}
		if (t >= 1f)
			Destroy(this);
	}

	float Get(string axis)
	{
		if (kind == "fade")
			return gameObject.guiTexture.color.a;
		Vector3 v = kind == "move" ? transform.position : transform.localScale;
		return axis == "x" ? v.x : v.y;
	}

	void Set(string axis, float value)
	{
		if (kind == "fade")
		{
			gameObject.guiTexture.color.a = value;
			return;
		}
		Vector3 v = kind == "move" ? transform.position : transform.localScale;
		if (axis == "x") v.x = value; else v.y = value;
		if (kind == "move") transform.position = v; else transform.localScale = v;
	}

	static float Ease(EaseType type, float t)
	{
		switch (type)
		{
			case EaseType.linear: return t;
			case EaseType.easeOutExpo: return 1f - (float)Math.Pow(2, -10 * t);
			case EaseType.easeInOutExpo: return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2f : 1f - (float)Math.Pow(2, 10 - 20 * t) / 2f;
			case EaseType.easeInBounce: return 1f - BounceOut(1f - t);
			default: return 1f - (1f - t) * (1f - t) * (float)Math.Cos(3 * Math.PI * t); // spring: overshoots, then settles
		}
	}

	static float BounceOut(float t)
	{
		const float k = 7.5625f, w = 2.75f;
		if (t < 1f / w) return k * t * t;
		if (t < 2f / w) { t -= 1.5f / w; return k * t * t + 0.75f; }
		if (t < 2.5f / w) { t -= 2.25f / w; return k * t * t + 0.9375f; }
		t -= 2.625f / w;
		return k * t * t + 0.984375f;
	}
}
