/*
 * Wraps one GameObject with its Transform, a parent link and an accumulated depth, and serves as
 * the base for screens and widgets. Placement goes through SetParent and the position, scale and
 * tween helpers, all in local coordinates. Timed work runs on an RgUpdater component that is
 * attached lazily to the same GameObject. That component keys each job by its callback delegate
 * and counts down seconds or frames in Update. Dispose disables it so no callback runs before the
 * end-of-frame destroy; after Dispose only active (reading false) and the UnRegister methods are
 * still usable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.rg.RgOne;

/// <summary>
/// 容器: 一个GameObject的外壳. 界面(UMain, UWin, UAccount...)和控件(RgSprite, RgLabel...)都从它派生.
/// 坐标是像素(tf.localPosition), depth 会累加给子控件.
/// </summary>
public class RgContainer
{
	// 设计分辨率, RegulateAdapter 按它和 Cf.screenToAppWidth/Height 的差把容器贴到屏幕边上
	public const float DESIGN_WIDTH = 960f;
	public const float DESIGN_HEIGHT = 640f;

	public GameObject go;
	public Transform tf;
	public RgContainer parent;
	public int depth;
	public UIPanel uiPanel;
	private RgUpdater mUpdater;

	public RgContainer() : this(null) { }

	public RgContainer(string _name)
	{
		go = new GameObject(_name ?? GetType().Name);
		tf = go.transform;
	}

	/// <summary> 挂到 _parent 下面(本地坐标不变), 子控件的 depth 从 _parent 的 depth 起算 </summary>
	public void SetParent(RgContainer _parent)
	{
		// The parent is recorded even when it is null, but the transform, layer and depth change
		// only for a live parent. Depth is added, not replaced: own depth 3 under parent 10 gives
		// 13, and a second call would add 10 again.
		parent = _parent;
		if (_parent == null || _parent.tf == null) return;
		// worldPositionStays false keeps localPosition, so the coordinates become relative to the
		// new parent.
		tf.SetParent(_parent.tf, false);
		go.layer = _parent.go.layer;
		depth += _parent.depth;
	}

	/// <summary> 销毁 GameObject(连同子容器和注册的更新) </summary>
	public virtual void Dispose()
	{
		if (go != null)
		{
			// Destroy 到帧末才生效; 注册的回调(含子容器的)此刻就停
			foreach (RgUpdater tUpdater in go.GetComponentsInChildren<RgUpdater>(true)) tUpdater.enabled = false;
			UnityEngine.Object.Destroy(go);
		}
		go = null;
		tf = null;
		uiPanel = null;
		mUpdater = null;
	}

	public bool active
	{
		get { return go != null && go.activeSelf; }
		// Throws after Dispose, because go is null then.
		set { go.SetActive(value); }
	}

	public float X
	{
		get { return tf.localPosition.x; }
		set { Vector3 p = tf.localPosition; p.x = value; tf.localPosition = p; }
	}

	public float Y
	{
		get { return tf.localPosition.y; }
		set { Vector3 p = tf.localPosition; p.y = value; tf.localPosition = p; }
	}

	public float Z
	{
		set { Vector3 p = tf.localPosition; p.z = value; tf.localPosition = p; }
	}

	public Vector3 GetPos() { return tf.localPosition; }

	public void SetPos(Vector3 _pos, bool _world = false)
	{
		if (_world) tf.position = _pos;
		else tf.localPosition = _pos;
	}

	public void SetScale(float _scale) { tf.localScale = Vector3.one * _scale; }

	/// <summary> 按屏幕和设计分辨率的差把容器移到 _pivot 指的屏幕边/角(Center 不动) </summary>
	public void RegulateAdapter(UIWidget.Pivot _pivot = UIWidget.Pivot.Center)
	{
		Vector2 tOffset = NGUIMath.GetPivotOffset(_pivot);
		Vector3 p = tf.localPosition;
		// Example with the defaults (1280×800 against 960×640): TopLeft has offset (0, 1) and
		// moves x by −160 and y by +80, BottomRight moves x by +160 and y by −80, and Center (0.5,
		// 0.5) adds nothing. The shift adds to the current position, so calling twice moves the
		// container twice.
		p.x += (tOffset.x - 0.5f) * (Cf.screenToAppWidth - DESIGN_WIDTH);
		p.y += (tOffset.y - 0.5f) * (Cf.screenToAppHeight - DESIGN_HEIGHT);
		tf.localPosition = p;
	}

	/// <summary> 取(没有就加)本容器的 UIPanel; _refresh 时让面板重新整理它的控件 </summary>
	public UIPanel SetPanel(bool _refresh = true)
	{
		// Reuses a panel already on the GameObject before adding one, so repeated calls never
		// stack panels.
		if (uiPanel == null) uiPanel = go.GetComponent<UIPanel>();
		if (uiPanel == null) uiPanel = go.AddComponent<UIPanel>();
		if (_refresh) uiPanel.Refresh();
		return uiPanel;
	}

	public void RemoveCollider()
	{
		BoxCollider tBox = go.GetComponent<BoxCollider>();
		if (tBox != null) UnityEngine.Object.Destroy(tBox);
	}

	/// <summary> 拖动本容器(或控件)时滚动 _scroll 上的 UIScrollView(没有就建一个) </summary>
	public void SetDragScroll(Transform _scroll, UIScrollView.Movement _movement = UIScrollView.Movement.Vertical, float _momentum = 35f,
		UIScrollView.DragEffect _effect = UIScrollView.DragEffect.MomentumAndSpring, UIScrollBar _bar = null)
	{
		UIScrollView tView = _scroll.GetComponent<UIScrollView>();
		if (tView == null)
		{
			// Movement, drag effect and momentum are applied only when the view is created here;
			// an existing view keeps its own settings. _bar is still attached according to
			// _movement either way.
			tView = _scroll.gameObject.AddComponent<UIScrollView>();
			tView.movement = _movement;
			tView.dragEffect = _effect;
			tView.momentumAmount = _momentum;
		}
		if (_bar != null)
		{
			if (_movement == UIScrollView.Movement.Horizontal) tView.horizontalScrollBar = _bar;
			else tView.verticalScrollBar = _bar;
		}
		// An existing collider is kept; one is added only when none exists.
		if (go.GetComponent<BoxCollider>() == null) NGUITools.AddWidgetCollider(go);
		UIDragScrollView tDrag = go.GetComponent<UIDragScrollView>();
		if (tDrag == null) tDrag = go.AddComponent<UIDragScrollView>();
		tDrag.scrollView = tView;
	}

	#region 缓动
	/// <summary> 从当前位置移动 (_x, _y) </summary>
	public TweenPosition SetTweenPos(float _x, float _y, float _duration, UITweener.Style _style = UITweener.Style.Once)
	{
		// The target is the current position plus the offset, so restarting this before the last
		// tween ends measures from wherever the object is at that moment.
		return TweenPos(tf.localPosition + new Vector3(_x, _y, 0f), _duration, _style);
	}

	/// <summary> 移动到 (_x, _y), z 不变 </summary>
	public TweenPosition SetTweenTowardPos(float _x, float _y, float _duration, UITweener.Style _style = UITweener.Style.Once)
	{
		return TweenPos(new Vector3(_x, _y, tf.localPosition.z), _duration, _style);
	}

	/// <summary> 从当前位置沿 z 移动 _z </summary>
	public TweenPosition SetTweenPosZ(float _z, float _duration, UITweener.Style _style = UITweener.Style.Once)
	{
		return TweenPos(tf.localPosition + new Vector3(0f, 0f, _z), _duration, _style);
	}

	private TweenPosition TweenPos(Vector3 _to, float _duration, UITweener.Style _style)
	{
		TweenPosition tTween = TweenPosition.Begin(go, _duration, _to);
		tTween.style = _style;
		return tTween;
	}

	/// <summary> 缩放到当前缩放的 _scale 倍 </summary>
	public TweenScale SetTweenScale(float _scale, float _duration, UITweener.Style _style = UITweener.Style.Once)
	{
		return TweenScl(tf.localScale * _scale, _duration, _style);
	}

	public TweenScale SetTweenTowardScale(float _scale, float _duration, UITweener.Style _style = UITweener.Style.Once)
	{
		return TweenScl(Vector3.one * _scale, _duration, _style);
	}

	private TweenScale TweenScl(Vector3 _to, float _duration, UITweener.Style _style)
	{
		TweenScale tTween = TweenScale.Begin(go, _duration, _to);
		tTween.style = _style;
		return tTween;
	}

	/// <summary> 从当前角度再转 (_x, _y, _z) 度 </summary>
	public TweenRotation SetTweenRot(float _x, float _y, float _z, float _duration, UITweener.Style _style = UITweener.Style.Once,
		bool _ignoreTimeScale = true)
	{
		Vector3 tFrom = tf.localEulerAngles;
		TweenRotation tTween = TweenRot(tFrom, tFrom + new Vector3(_x, _y, _z), _duration, _style);
		tTween.ignoreTimeScale = _ignoreTimeScale;
		return tTween;
	}

	public TweenRotation SetTweenTowardRot(float _x, float _y, float _z, float _duration, UITweener.Style _style = UITweener.Style.Once)
	{
		return TweenRot(tf.localEulerAngles, new Vector3(_x, _y, _z), _duration, _style);
	}

	private TweenRotation TweenRot(Vector3 _from, Vector3 _to, float _duration, UITweener.Style _style)
	{
		TweenRotation tTween = TweenRotation.Begin(go, _duration, Quaternion.Euler(_to));
		// Overwriting from and to with Euler angles keeps the full turn. A 360 on z spins a whole
		// circle, instead of turning into an angle equal to the start as the quaternion target's
		// Euler form would.
		tTween.from = _from;
		tTween.to = _to;
		tTween.style = _style;
		return tTween;
	}
	#endregion

	#region 帧循环上的回调(随容器销毁而停止)
	private RgUpdater Updater
	{
		get
		{
			// Found or added once and then cached. Reading it after Dispose throws, because go is
			// null.
			if (mUpdater == null) mUpdater = go.GetComponent<RgUpdater>();
			if (mUpdater == null) mUpdater = go.AddComponent<RgUpdater>();
			return mUpdater;
		}
	}

	/// <summary> 每帧调用 </summary>
	public void RegisterUpdate(MDele.MCallback _callback)
	{
		// A zero interval with repeat makes the updater run this every frame. The delegate is the
		// key, so UnRegisterUpdate needs an equal delegate, meaning the same method and target.
		Updater.Add(_callback, () => _callback(), 0f, true, false);
	}

	public void UnRegisterUpdate(MDele.MCallback _callback)
	{
		// Remove drops only repeating jobs, so one-shot delays cannot be cancelled this way.
		if (go != null) Updater.Remove(_callback);
	}

	/// <summary> _delay 秒后调用一次 </summary>
	public void RegisterDelay(MDele.MCallback _callback, float _delay)
	{
		Updater.Add(_callback, () => _callback(), _delay, false, false);
	}

	/// <summary> _delay 秒后调用一次, 参数是 _params(不是 object[] 时包成一个元素的数组) </summary>
	public void RegisterDelay(MDele.MCallbackParams _callback, float _delay, object _params)
	{
		// An object[] argument is passed through as the parameter array. Anything else, null
		// included, becomes a one-element array.
		object[] tParams = _params as object[] ?? new object[] { _params };
		Updater.Add(_callback, () => _callback(tParams), _delay, false, false);
	}

	/// <summary> 每 _interval 秒调用一次; _immediately 时注册时先调用一次 </summary>
	public void RegisterTimedUpdate(MDele.MCallback _callback, float _interval, bool _immediately = false)
	{
		// The first timed call comes after one full _interval; _immediately adds one more call
		// now, before any wait.
		Updater.Add(_callback, () => _callback(), _interval, true, false);
		if (_immediately) _callback();
	}

	public void UnRegisterTimedUpdate(MDele.MCallback _callback)
	{
		if (go != null) Updater.Remove(_callback);
	}

	/// <summary> _frames 帧后调用一次 </summary>
	public void RegisterFrameDelay(MDele.MCallback _callback, int _frames)
	{
		// Counts whole Update calls: a value of 1 or less runs on the next Update, and 3 runs on
		// the third.
		Updater.Add(_callback, () => _callback(), _frames, false, true);
	}

	public void RegisterFrameDelay(MDele.MCallbackParams _callback, int _frames, params object[] _params)
	{
		Updater.Add(_callback, () => _callback(_params), _frames, false, true);
	}
	#endregion
}

/// <summary> RgContainer 的回调在它自己的 GameObject 上按帧执行 </summary>
public class RgUpdater : MonoBehaviour
{
	private class Job
	{
		/// <summary>
		/// The callback given at registration, which Remove compares using Equals.
		/// </summary>
		public Delegate key;
		public Action run;
		public float interval, left;
		/// <summary>
		/// removed marks jobs dropped during the current pass, so the snapshot loop skips them.
		/// </summary>
		public bool repeat, byFrame, removed;
	}

	private readonly List<Job> mJobs = new List<Job>();

	public void Add(Delegate _key, Action _run, float _time, bool _repeat, bool _byFrame)
	{
		mJobs.Add(new Job { key = _key, run = _run, interval = _time, left = _time, repeat = _repeat, byFrame = _byFrame });
	}

	public void Remove(Delegate _key)
	{
		foreach (Job j in mJobs.FindAll(j => j.repeat && Equals(j.key, _key))) Drop(j);
	}

	private void Drop(Job _job)
	{
		_job.removed = true;
		mJobs.Remove(_job);
	}

	private void Update()
	{
		float tDelta = Time.deltaTime;
		// Iterates over a snapshot, so jobs added by a callback wait until the next frame, and
		// jobs removed by a callback are skipped through the removed flag.
		foreach (Job j in mJobs.ToArray())
		{
			if (j.removed) continue;
			j.left -= j.byFrame ? 1f : tDelta;
			// Runs a job when its countdown reaches zero, or on every frame when it repeats with
			// no interval.
			if (j.left > 0f && !(j.repeat && j.interval <= 0f)) continue;
			// Adding the interval rather than resetting it keeps the cadence: interval 1 with
			// 0.3-second frames runs at −0.2 and restarts at 0.8. A job runs at most once per
			// frame, even when a frame spans several intervals.
			if (j.repeat) j.left += j.interval;
			else Drop(j);
			j.run();
		}
	}
}
