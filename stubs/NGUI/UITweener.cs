// Replacement for NGUI (widget state and non-drawing work only; nothing is drawn): UITweener and the tweens.
// A tween advances in Update with the frame time; a Once tween fires onFinished at its end and disables itself.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour {
	/// <summary>
	/// NGUI's Method also has EaseInOut and BounceOut, and NGUI passes the eased value through the
	/// tween's animationCurve. This stub has neither, so Sample hands the eased value straight to
	/// OnUpdate.
	/// </summary>
	public enum Method { Linear, EaseIn, EaseOut, BounceIn }
	public enum Style { Once, Loop, PingPong }

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public bool ignoreTimeScale = true;
	public float delay, duration = 1f;
	public int tweenGroup;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	bool mStarted;
	float mStartTime, mDuration, mAmountPerDelta = 1000f, mFactor;

	public float amountPerDelta {
		get {
			if (duration == 0f) return 1000f;
			if (mDuration != duration) {
				mDuration = duration;
				mAmountPerDelta = Mathf.Abs(1f / duration) * (mAmountPerDelta < 0f ? -1f : 1f);
			}
			return mAmountPerDelta;
		}
	}

	protected virtual void Start() { DoUpdate(); }
	protected virtual void Update() { DoUpdate(); }

	void DoUpdate() {
		float tDelta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime, tTime = ignoreTimeScale ? Time.unscaledTime : Time.time;
		if (!mStarted) {
			tDelta = 0f;
			mStarted = true;
			mStartTime = tTime + delay;
		}
		if (tTime < mStartTime) return;
		mFactor += duration == 0f ? 1f : amountPerDelta * tDelta;
		if (style == Style.Loop) {
			if (mFactor > 1f) mFactor -= Mathf.Floor(mFactor);
		} else if (style == Style.PingPong) {
			if (mFactor > 1f) { mFactor = 1f - (mFactor - Mathf.Floor(mFactor)); mAmountPerDelta = -mAmountPerDelta; }
			else if (mFactor < 0f) { mFactor = -mFactor - Mathf.Floor(-mFactor); mAmountPerDelta = -mAmountPerDelta; }
		}
		if (style != Style.Once || (duration != 0f && mFactor >= 0f && mFactor <= 1f)) {
			Sample(mFactor, false);
			return;
		}
		mFactor = Mathf.Clamp01(mFactor);
		Sample(mFactor, true);
		enabled = false;
		// callbacks added while these run wait for the next end; the others stay unless one-shot
		List<EventDelegate> tRun = onFinished;
		onFinished = new List<EventDelegate>();
		// NGUI sets UITweener.current to the finishing tween while onFinished runs. There is no
		// current here, so a callback cannot learn that way which tween finished.
		EventDelegate.Execute(tRun);
		foreach (EventDelegate d in tRun) if (d != null && !d.oneShot) EventDelegate.Add(onFinished, d);
	}

	public void Sample(float _factor, bool _isFinished) {
		float v = Mathf.Clamp01(_factor);
		switch (method) {
			case Method.EaseIn: v = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - v)); break;
			case Method.EaseOut: v = Mathf.Sin(0.5f * Mathf.PI * v); break;
			case Method.BounceIn: v = Bounce(v); break;
		}
		OnUpdate(v, _isFinished);
	}

	// the usual bounce easing (settles at 1)
	static float Bounce(float v) {
		const float k = 7.5625f, d = 2.75f;
		if (v < 1f / d) return k * v * v;
		if (v < 2f / d) { v -= 1.5f / d; return k * v * v + 0.75f; }
		if (v < 2.5f / d) { v -= 2.25f / d; return k * v * v + 0.9375f; }
		v -= 2.625f / d;
		return k * v * v + 0.984375f;
	}

	protected abstract void OnUpdate(float _factor, bool _isFinished);

	// reuses the GameObject's ungrouped tween of this kind (its callbacks cleared) or adds one
	public static T Begin<T>(GameObject _go, float _duration) where T : UITweener {
		T c = null;
		foreach (T t in _go.GetComponents<T>()) if (t.tweenGroup == 0) { c = t; break; }
		if (c == null) c = _go.AddComponent<T>();
		c.mStarted = false;
		c.mFactor = 0f;
		c.duration = c.mDuration = _duration;
		c.delay = 0f;
		c.mAmountPerDelta = _duration > 0f ? 1f / _duration : 1000f;
		c.style = Style.Once;
		c.onFinished.Clear();
		c.enabled = true;
		return c;
	}

	// a zero duration lands at once, as in NGUI
	protected static T Land<T>(T _c, float _duration) where T : UITweener {
		if (_duration <= 0f) {
			_c.Sample(1f, true);
			_c.enabled = false;
		}
		return _c;
	}
}

public class TweenPosition : UITweener {
	public Vector3 from, to;

	public Vector3 value {
		get { return transform.localPosition; }
		set { transform.localPosition = value; }
	}

	protected override void OnUpdate(float _f, bool _isFinished) { value = from * (1f - _f) + to * _f; }

	public static TweenPosition Begin(GameObject _go, float _duration, Vector3 _pos) {
		TweenPosition c = Begin<TweenPosition>(_go, _duration);
		c.from = c.value;
		c.to = _pos;
		return Land(c, _duration);
	}
}

public class TweenScale : UITweener {
	public Vector3 from = Vector3.one, to = Vector3.one;

	public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }

	protected override void OnUpdate(float _f, bool _isFinished) { value = from * (1f - _f) + to * _f; }

	public static TweenScale Begin(GameObject _go, float _duration, Vector3 _scale) {
		TweenScale c = Begin<TweenScale>(_go, _duration);
		c.from = c.value;
		c.to = _scale;
		return Land(c, _duration);
	}
}

public class TweenRotation : UITweener {
	public Vector3 from, to;

	protected override void OnUpdate(float _f, bool _isFinished) { transform.localEulerAngles = from * (1f - _f) + to * _f; }

	public static TweenRotation Begin(GameObject _go, float _duration, Quaternion _rot) {
		TweenRotation c = Begin<TweenRotation>(_go, _duration);
		c.from = _go.transform.localEulerAngles;
		c.to = _rot.eulerAngles;
		return Land(c, _duration);
	}
}

// colour of the widget on the same GameObject
public class TweenColor : UITweener {
	public Color from = Color.white, to = Color.white;

	/// <summary>
	/// NGUI's TweenColor also drives a SpriteRenderer, Light or renderer material when there is no
	/// UIWidget. Here a missing widget reads as white and writes to it are dropped.
	/// </summary>
	public Color value {
		get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.color : Color.white; }
		set { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.color = value; }
	}

	protected override void OnUpdate(float _f, bool _isFinished) {
		value = new Color(from.r + (to.r - from.r) * _f, from.g + (to.g - from.g) * _f, from.b + (to.b - from.b) * _f, from.a + (to.a - from.a) * _f);
	}

	public static TweenColor Begin(GameObject _go, float _duration, Color _color) {
		TweenColor c = Begin<TweenColor>(_go, _duration);
		c.from = c.value;
		c.to = _color;
		return Land(c, _duration);
	}
}
