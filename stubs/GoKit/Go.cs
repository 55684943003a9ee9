// Stand-in for GoKit's tweens (not GoKit's code): Go.to starts a tween that a behaviour kept
// across scene loads advances with Time.deltaTime each frame until it completes.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only two of GoKit's ease types; the others are not available.
/// </summary>
public enum GoEaseType
{
	Linear,
	SineOut
}

public class Go : MonoBehaviour
{
	static Go runner;
	static readonly List<GoTween> tweens = new List<GoTween>();

	public static GoTween to(object target, float duration, GoTweenConfig config)
	{
		if (runner == null)
		{
			runner = new GameObject("GoKit").AddComponent<Go>();
			DontDestroyOnLoad(runner.gameObject);
		}
		var tween = new GoTween(target, duration, config);
		tweens.Add(tween);
		return tween;
	}

	internal static void Remove(GoTween tween) { tweens.Remove(tween); }

	void Update()
	{
		foreach (GoTween tween in tweens.ToArray()) tween.Advance(Time.deltaTime);
	}
}

public class GoTweenConfig
{
	internal readonly List<Func<object, Action<float>>> properties = new List<Func<object, Action<float>>>();
	internal GoEaseType easeType = GoEaseType.Linear;

	public GoTweenConfig positionPath(GoSpline path)
	{
		properties.Add(target =>
		{
			var t = (Transform)target;
			return f => t.position = path.getPointOnPath(f);
		});
		return this;
	}

	public GoTweenConfig localRotation(Vector3 endValue, bool isRelative = false)
	{
		return LocalVector(t => t.localEulerAngles, (t, v) => t.localEulerAngles = v, endValue, isRelative);
	}

	public GoTweenConfig localPosition(Vector3 endValue, bool isRelative = false)
	{
		return LocalVector(t => t.localPosition, (t, v) => t.localPosition = v, endValue, isRelative);
	}

	GoTweenConfig LocalVector(Func<Transform, Vector3> get, Action<Transform, Vector3> set, Vector3 endValue, bool isRelative)
	{
		properties.Add(target =>
		{
			var t = (Transform)target;
			Vector3 start = get(t);
			Vector3 end = isRelative ? start + endValue : endValue;
			return f => set(t, Vector3.Lerp(start, end, f));
		});
		return this;
	}

	/// <summary>
	/// colorName and isRelative are ignored: the tween always moves Material.color to endValue,
	/// where GoKit honours both.
	/// </summary>
	public GoTweenConfig materialColor(Color endValue, string colorName = "_Color", bool isRelative = false)
	{
		properties.Add(target =>
		{
			var m = (Material)target;
			Color start = m.color;
			return f => m.color = Color.Lerp(start, endValue, f);
		});
		return this;
	}

	public GoTweenConfig setEaseType(GoEaseType easeType)
	{
		this.easeType = easeType;
		return this;
	}
}

public abstract class AbstractGoTween
{
	protected Action<AbstractGoTween> onComplete;

	public AbstractGoTween setOnCompleteHandler(Action<AbstractGoTween> onComplete)
	{
		this.onComplete = onComplete;
		return this;
	}

	public abstract void destroy();
}

public class GoTween : AbstractGoTween
{
	readonly object target;
	readonly float duration;
	readonly GoEaseType easeType;
	readonly List<Action<float>> setters = new List<Action<float>>();
	float elapsed;

	internal GoTween(object target, float duration, GoTweenConfig config)
	{
		this.target = target;
		this.duration = duration;
		easeType = config.easeType;
		foreach (var property in config.properties) setters.Add(property(target));
	}

	internal void Advance(float deltaTime)
	{
		UnityEngine.Object unityTarget = target as UnityEngine.Object;
		if ((object)unityTarget != null && unityTarget == null)
		{
			destroy();
			return;
		}
		elapsed = Math.Min(duration, elapsed + deltaTime);
		float t = duration > 0f ? elapsed / duration : 1f;
		float eased = easeType == GoEaseType.SineOut ? (float)Math.Sin(t * Math.PI / 2) : t;
		foreach (Action<float> set in setters) set(eased);
		if (elapsed < duration) return;
		Go.Remove(this);
		if (onComplete != null) onComplete(this);
	}

	public override void destroy()
	{
		Go.Remove(this);
	}
}
