// Stand-in for LeanTween: the tweens the game starts run over game time on one driver object.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
	linear, easeInSine, easeInQuint, easeInExpo, easeInBack, easeInBounce, easeInElastic,
	easeOutQuad, easeOutCubic, easeOutQuart, easeOutSine, easeOutExpo, easeOutBack, easeOutBounce, easeOutElastic,
	easeInOutQuad, easeInOutQuart, easeInOutQuint, easeInOutSine, easeSpring, punch,
	once, clamp, pingPong
}

// The driver: one object kept across scenes, made when the first tween starts; it steps every tween each frame.
public class LeanTween : MonoBehaviour
{
	static LeanTween driver;
	readonly List<LTDescr> tweens = new List<LTDescr>();
	float lastReal;

	void Awake()
	{
		lastReal = Time.realtimeSinceStartup;
	}

	void Update()
	{
		float real = Time.realtimeSinceStartup - lastReal;
		lastReal += real;
		foreach (LTDescr d in tweens.ToArray())
		{
			if (!d.done && d.Step(d.realTime ? real : Time.deltaTime))
			{
				d.done = true;
				if (d.onComplete != null)
					d.onComplete();
			}
		}
		tweens.RemoveAll(d => d.done);
	}

	static LTDescr Add(GameObject go, int kind, int axis, Vector3 to, float time)
	{
		if (driver == null)
		{
			GameObject g = new GameObject("LeanTween");
			DontDestroyOnLoad(g);
			driver = g.AddComponent<LeanTween>();
		}
		LTDescr d = new LTDescr(go, kind, axis, to, time);
		driver.tweens.Add(d);
		return d;
	}

	static LTDescr Path(GameObject go, int kind, Vector3[] path, float time)
	{
		LTDescr d = Add(go, kind, -1, Vector3.zero, time);
		d.path = path;
		return d;
	}

	// kind: 0 position, 1 localPosition, 2 localScale, 3 localEulerAngles; axis: -1 all, else x/y/z only
	public static LTDescr move(GameObject gameObject, Vector3 to, float time) { return Add(gameObject, 0, -1, to, time); }
	public static LTDescr move(GameObject gameObject, Vector3[] to, float time) { return Path(gameObject, 0, to, time); }
	public static LTDescr moveX(GameObject gameObject, float to, float time) { return Add(gameObject, 0, 0, new Vector3(to, 0f, 0f), time); }
	public static LTDescr moveY(GameObject gameObject, float to, float time) { return Add(gameObject, 0, 1, new Vector3(0f, to, 0f), time); }
	public static LTDescr moveLocal(GameObject gameObject, Vector3 to, float time) { return Add(gameObject, 1, -1, to, time); }
	public static LTDescr moveLocal(GameObject gameObject, Vector3[] to, float time) { return Path(gameObject, 1, to, time); }
	public static LTDescr moveLocalX(GameObject gameObject, float to, float time) { return Add(gameObject, 1, 0, new Vector3(to, 0f, 0f), time); }
	public static LTDescr moveLocalY(GameObject gameObject, float to, float time) { return Add(gameObject, 1, 1, new Vector3(0f, to, 0f), time); }
	public static LTDescr scale(GameObject gameObject, Vector3 to, float time) { return Add(gameObject, 2, -1, to, time); }
	public static LTDescr scaleX(GameObject gameObject, float to, float time) { return Add(gameObject, 2, 0, new Vector3(to, 0f, 0f), time); }
	public static LTDescr scaleY(GameObject gameObject, float to, float time) { return Add(gameObject, 2, 1, new Vector3(0f, to, 0f), time); }
	public static LTDescr rotateY(GameObject gameObject, float to, float time) { return Add(gameObject, 3, 1, new Vector3(0f, to, 0f), time); }
	public static LTDescr rotateZ(GameObject gameObject, float to, float time) { return Add(gameObject, 3, 2, new Vector3(0f, 0f, to), time); }

	// Turns by `add` degrees about the axis (the game's axes are all along z), from where it stands when it starts.
	public static LTDescr rotateAround(GameObject gameObject, Vector3 axis, float add, float time)
	{
		float len = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
		LTDescr d = Add(gameObject, 3, -1, len > 0f ? axis * (add / len) : Vector3.zero, time);
		d.relative = true;
		return d;
	}

	// Removes the object's tweens; none of them completes.
	public static void cancel(GameObject gameObject)
	{
		if (driver == null)
			return;
		foreach (LTDescr d in driver.tweens)
			if (object.ReferenceEquals(d.go, gameObject))
				d.done = true;
	}

	public static bool isTweening(GameObject gameObject)
	{
		if (driver == null)
			return false;
		foreach (LTDescr d in driver.tweens)
			if (!d.done && object.ReferenceEquals(d.go, gameObject) && d.go != null)
				return true;
		return false;
	}
}

// One tween. A leg runs from->to (ping-pong legs alternate); setRepeat/setLoopCount count legs,
// a loop type with no count runs until cancelled.
public class LTDescr
{
	public Action onComplete;

	internal GameObject go;
	internal Vector3[] path;
	internal bool done, realTime, relative;
	readonly Transform tr;
	readonly int kind, axis;
	readonly float time;
	Vector3 from, to;
	float delay, elapsed;
	bool started, fromSet, backward;
	int count, legs, ease;
	LeanTweenType loop = LeanTweenType.once;

	internal LTDescr(GameObject go, int kind, int axis, Vector3 to, float time)
	{
		this.go = go;
		tr = go.transform;
		this.kind = kind;
		this.axis = axis;
		this.to = to;
		this.time = time;
	}

	public LTDescr setDelay(float delay) { this.delay = delay; return this; }
	public LTDescr setFrom(Vector3 from) { this.from = from; fromSet = true; return this; }
	public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
	public LTDescr setUseEstimatedTime(bool useEstimatedTime) { realTime = useEstimatedTime; return this; }
	public LTDescr setRepeat(int repeat) { count = repeat; return this; }
	public LTDescr setLoopCount(int loopCount) { count = loopCount; return this; }
	public LTDescr setLoopPingPong() { loop = LeanTweenType.pingPong; return this; }
	public LTDescr setLoopClamp() { loop = LeanTweenType.clamp; return this; }
	// The game only passes false: paths are not turned to face their way.
	public LTDescr setOrientToPath(bool doesOrient) { return this; }
	public LTDescr cancel() { done = true; return this; }

	// Only loop types change the loop; an ease passed here is ignored.
	public LTDescr setLoopType(LeanTweenType loopType)
	{
		if (loopType == LeanTweenType.once || loopType == LeanTweenType.clamp || loopType == LeanTweenType.pingPong)
			loop = loopType;
		return this;
	}

	// Eases reduce to four curves: in, out, in-out (quadratic) and punch (out and back); the rest are linear.
	public LTDescr setEase(LeanTweenType easeType)
	{
		string n = easeType.ToString();
		ease = easeType == LeanTweenType.punch ? 4 : n.StartsWith("easeInOut") ? 3 : n.StartsWith("easeIn") ? 1 : n.StartsWith("easeOut") ? 2 : 0;
		return this;
	}

	// Advances by dt; true when the last leg has ended (the caller completes it). A destroyed object ends it silently.
	internal bool Step(float dt)
	{
		if (go == null)
		{
			done = true;
			return false;
		}
		if (delay > 0f)
		{
			delay -= dt;
			if (delay > 0f)
				return false;
			dt = -delay;
			delay = 0f;
		}
		if (!started)
		{
			started = true;
			Vector3 now = Get();
			if (relative)
				to = now + to;
			else if (axis >= 0)
				to = With(now, to);
			if (!fromSet)
				from = now;
		}
		elapsed += dt;
		float p = time > 0f ? Math.Min(elapsed / time, 1f) : 1f;
		Apply(backward ? 1f - p : p);
		if (p < 1f)
			return false;
		legs++;
		int limit = count != 0 ? count : loop == LeanTweenType.once ? 1 : -1;
		if (limit > 0 && legs >= limit)
			return true;
		elapsed = time > 0f ? elapsed - time : 0f;
		if (loop == LeanTweenType.pingPong)
			backward = !backward;
		return false;
	}

	void Apply(float u)
	{
		float e = ease == 1 ? u * u : ease == 2 ? u * (2f - u) : ease == 3 ? u * u * (3f - 2f * u) : ease == 4 ? (float)Math.Sin(u * Math.PI) : u;
		if (path == null)
		{
			Set(from + (to - from) * e);
			return;
		}
		int n = path.Length - 1;
		if (n < 1)
		{
			Set(path[0]);
			return;
		}
		float f = e * n;
		int i = Math.Max(0, Math.Min((int)f, n - 1));
		Set(path[i] + (path[i + 1] - path[i]) * (f - i));
	}

	Vector3 Get()
	{
		switch (kind)
		{
			case 0: return tr.position;
			case 1: return tr.localPosition;
			case 2: return tr.localScale;
			default: return tr.localEulerAngles;
		}
	}

	// With one axis set, only that component is written, so tweens on other axes are left alone.
	void Set(Vector3 v)
	{
		if (axis >= 0)
			v = With(Get(), v);
		switch (kind)
		{
			case 0: tr.position = v; break;
			case 1: tr.localPosition = v; break;
			case 2: tr.localScale = v; break;
			default: tr.localEulerAngles = v; break;
		}
	}

	Vector3 With(Vector3 v, Vector3 src)
	{
		return new Vector3(axis == 0 ? src.x : v.x, axis == 1 ? src.y : v.y, axis == 2 ? src.z : v.z);
	}
}
