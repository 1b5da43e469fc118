// Stand-in for the LeanTween tweening library: only what the game calls. Tweens move or scale an
// LTRect along the easing curve that each LeanTweenType names, over scaled time, advanced by the
// engine stand-in every frame.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
	easeInOutBack,
	easeInCirc,
	easeOutBack,
	easeOutElastic,
	easeOutExpo,
	easeSpring,
	easeOutCirc
}

public class LTRect
{
	internal float x, y, width, height;

	public LTRect(float x, float y, float width, float height)
	{
		this.x = x; this.y = y; this.width = width; this.height = height;
	}

	public Rect rect { get { return new Rect(x, y, width, height); } }
}

public class LTDescr
{
	internal LTRect target;
	internal bool scaling, begun;
	internal Vector2 from, to;
	internal float duration, delay, passed;
	Func<float, float> curve = t => t;

	public LTDescr setEase(LeanTweenType easeType)
	{
		const float back = 1.70158f;
		switch (easeType)
		{
			case LeanTweenType.easeInCirc: curve = t => 1f - (float)Math.Sqrt(1f - t * t); break;
			case LeanTweenType.easeOutCirc: curve = t => (float)Math.Sqrt(1f - (1f - t) * (1f - t)); break;
			case LeanTweenType.easeOutExpo: curve = t => 1f - (float)Math.Pow(2, -10 * t); break;
			// Overshoots the target, then settles back onto it.
			case LeanTweenType.easeOutBack: curve = t => 1f + (back + 1f) * (float)Math.Pow(t - 1f, 3) + back * (t - 1f) * (t - 1f); break;
			// Pulls back a little before leaving and overshoots before arriving.
			case LeanTweenType.easeInOutBack:
				curve = t => t < 0.5f ? 2f * t * t * ((back * 1.5f + 1f) * 2f * t - back * 1.5f)
					: 1f + 2f * (t - 1f) * (t - 1f) * ((back * 1.5f + 1f) * 2f * (t - 1f) + back * 1.5f);
				break;
			// A quickly damped oscillation around the target.
			case LeanTweenType.easeOutElastic: curve = t => 1f - (float)(Math.Pow(2, -10 * t) * Math.Cos(t * 2 * Math.PI / 0.3)); break;
			// A slower, softer oscillation that dies out at the end.
			case LeanTweenType.easeSpring: curve = t => 1f - (1f - t) * (1f - t) * (float)Math.Cos(t * 4.5 * Math.PI); break;
		}
		return this;
	}

	public LTDescr setDelay(float delay)
	{
		this.delay = delay;
		return this;
	}

	/// <summary>Advances the tween; true once it has reached its target.</summary>
	internal bool Step(float deltaTime)
	{
		if (delay > 0)
		{
			delay -= deltaTime;
			if (delay > 0) return false;
			deltaTime = -delay;
		}
		if (!begun)
		{
			begun = true;
			from = scaling ? new Vector2(target.width, target.height) : new Vector2(target.x, target.y);
		}
		passed += deltaTime;
		float ratio = duration > 0 ? Math.Min(passed / duration, 1f) : 1f;
		float k = ratio >= 1f ? 1f : curve(ratio);
		float a = from.x + (to.x - from.x) * k, b = from.y + (to.y - from.y) * k;
		if (scaling) { target.width = a; target.height = b; }
		else { target.x = a; target.y = b; }
		return ratio >= 1f;
	}
}

public static class LeanTween
{
	static List<LTDescr> tweens = new List<LTDescr>();

	public static LTDescr move(LTRect ltRect, Vector2 to, float time) { return add(ltRect, false, to, time); }

	public static LTDescr scale(LTRect ltRect, Vector2 to, float time) { return add(ltRect, true, to, time); }

	static LTDescr add(LTRect ltRect, bool scaling, Vector2 to, float time)
	{
		LTDescr tween = new LTDescr { target = ltRect, scaling = scaling, to = to, duration = time };
		tweens.Add(tween);
		return tween;
	}

	internal static void update(float deltaTime) { tweens.RemoveAll(t => t.Step(deltaTime)); }

	internal static void reset() { tweens.Clear(); }
}
