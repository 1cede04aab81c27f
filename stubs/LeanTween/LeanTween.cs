// Stand-in for the LeanTween plugin: each tween moves its value from where it is when it starts to the target over
// its duration on scaled time, eased by a plain formula per ease, advanced by the frame loop; cancel stops them.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only eight eases here; LeanTween's own LeanTweenType has many more (sine, cubic, elastic-in and
/// others), so code using those would not compile against this stub.
/// </summary>
public enum LeanTweenType { linear, easeInQuad, easeOutQuad, easeInOutQuad, easeInBack, easeOutBack, easeOutElastic, easeOutBounce }

public class LTDescr
{
	internal object owner;
	internal GameObject target;
	internal float duration, passed;
	internal LeanTweenType ease = LeanTweenType.linear;
	internal Func<Action<float>> begin;
	Action<float> apply;

	public LTDescr setEase(LeanTweenType easeType) { ease = easeType; return this; }

	// Advances by one frame; false once done or its object is gone.
	internal bool Advance()
	{
		if (target == null) return false;
		if (apply == null) apply = begin();
		passed += Time.deltaTime;
		float ratio = duration <= 0 ? 1 : Math.Min(passed / duration, 1);
		apply(Eased(ease, ratio));
		return ratio < 1;
	}

	static float Eased(LeanTweenType type, float t)
	{
		const float s = 1.70158f;
		switch (type)
		{
			case LeanTweenType.easeInQuad: return t * t;
			case LeanTweenType.easeOutQuad: return 1 - (1 - t) * (1 - t);
			case LeanTweenType.easeInOutQuad: return t < 0.5f ? 2 * t * t : 1 - (2 - 2 * t) * (2 - 2 * t) / 2;
			case LeanTweenType.easeInBack: return t * t * ((s + 1) * t - s);
			case LeanTweenType.easeOutBack: return 1 + (s + 1) * (t - 1) * (t - 1) * (t - 1) + s * (t - 1) * (t - 1);
			case LeanTweenType.easeOutElastic:
				return t <= 0 || t >= 1 ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
			case LeanTweenType.easeOutBounce:
				if (t < 1 / 2.75f) return 7.5625f * t * t;
				if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
				if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
				t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
			default: return t;
		}
	}
}

public static class LeanTween
{
	static readonly List<LTDescr> running = new List<LTDescr>();

	static LeanTween() { Engine.tickers.Add(Update); }

	static void Update()
	{
		foreach (var tween in running.ToArray())
			if (running.Contains(tween) && !tween.Advance()) running.Remove(tween);
	}

	internal static LTDescr Add(object owner, GameObject target, float time, Func<Action<float>> begin)
	{
		var tween = new LTDescr { owner = owner, target = target, duration = time, begin = begin };
		running.Add(tween);
		return tween;
	}
	internal static void Stop(object owner) { running.RemoveAll(t => ReferenceEquals(t.owner, owner)); }

	static LTDescr Vector(GameObject go, Func<Vector3> from, Action<Vector3> set, Vector3 to, float time)
	{
		return Add(go, go, time, () => { Vector3 start = from(); return t => set(Vector3.LerpUnclamped(start, to, t)); });
	}
	// Rotations turn each angle the short way round to the target.
	internal static Vector3 Closest(Vector3 from, Vector3 to)
	{
		return new Vector3(from.x + Mathf.DeltaAngle(from.x, to.x), from.y + Mathf.DeltaAngle(from.y, to.y), from.z + Mathf.DeltaAngle(from.z, to.z));
	}

	public static LTDescr move(GameObject go, Vector3 to, float time)
	{
		return Vector(go, () => go.transform.position, v => go.transform.position = v, to, time);
	}
	public static LTDescr moveLocal(GameObject go, Vector3 to, float time)
	{
		return Vector(go, () => go.transform.localPosition, v => go.transform.localPosition = v, to, time);
	}
	public static LTDescr scale(GameObject go, Vector3 to, float time)
	{
		return Vector(go, () => go.transform.localScale, v => go.transform.localScale = v, to, time);
	}
	public static LTDescr rotate(GameObject go, Vector3 to, float time)
	{
		return Add(go, go, time, () =>
		{
			Vector3 start = go.transform.eulerAngles, end = Closest(start, to);
			return t => go.transform.eulerAngles = Vector3.LerpUnclamped(start, end, t);
		});
	}
	public static LTDescr rotateLocal(GameObject go, Vector3 to, float time)
	{
		return Add(go, go, time, () =>
		{
			Vector3 start = go.transform.localEulerAngles, end = Closest(start, to);
			return t => go.transform.localEulerAngles = Vector3.LerpUnclamped(start, end, t);
		});
	}
	// One angle, from where it is to the value given, or to that value a whole turn either way when nearer (LeanTween's
	// closestRot).
	static float ClosestRot(float from, float to)
	{
		float minusWhole = to - 360, plusWhole = to + 360;
		float toDiff = Math.Abs(to - from), minusDiff = Math.Abs(minusWhole - from), plusDiff = Math.Abs(plusWhole - from);
		if (toDiff < minusDiff && toDiff < plusDiff) return to;
		return minusDiff < plusDiff ? minusWhole : plusWhole;
	}
	public static LTDescr rotateY(GameObject go, float to, float time)
	{
		return Add(go, go, time, () =>
		{
			Vector3 e = go.transform.eulerAngles;
			float end = ClosestRot(e.y, to);
			return t => go.transform.eulerAngles = new Vector3(e.x, e.y + (end - e.y) * t, e.z);
		});
	}
	public static LTDescr rotateZ(GameObject go, float to, float time)
	{
		return Add(go, go, time, () =>
		{
			Vector3 e = go.transform.eulerAngles;
			float end = ClosestRot(e.z, to);
			return t => go.transform.eulerAngles = new Vector3(e.x, e.y, e.z + (end - e.z) * t);
		});
	}
	// The alpha of the materials of the object's renderers and its children's.
	public static LTDescr alpha(GameObject go, float to, float time)
	{
		return Add(go, go, time, () =>
		{
			var materials = new List<Material>();
			foreach (var child in Engine.Hierarchy(go)) if (child.GetComponent<Renderer>() is Renderer r) materials.AddRange(r.materials);
			var starts = materials.ConvertAll(m => m.color.a);
			return t =>
			{
				for (int i = 0; i < materials.Count; i++) materials[i].color.a = starts[i] + (to - starts[i]) * t;
			};
		});
	}
	// A Catmull-Rom path through the points, the first and last being control points only.
	public static LTDescr moveSplineLocal(GameObject go, Vector3[] path, float time)
	{
		return Add(go, go, time, () => t =>
		{
			int segments = path.Length - 3;
			float u = t * segments;
			int i = Math.Min((int)u, segments - 1);
			u -= i;
			Vector3 a = path[i], b = path[i + 1], c = path[i + 2], d = path[i + 3];
			go.transform.localPosition = 0.5f * (2 * b + (c - a) * u + (2 * a - 5 * b + 4 * c - d) * (u * u) + (3 * b - a - 3 * c + d) * (u * u * u));
		});
	}
	public static void cancel(GameObject go) { Stop(go); }
}
