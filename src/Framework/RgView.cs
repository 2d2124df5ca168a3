/*
 * Base for widget-backed views: a subclass creates its NGUI widget and assigns it to widget, and
 * these helpers then size, colour, rotate and tween it and attach colliders and input listeners.
 * Every instance member reads widget, so a subclass must set it in its constructor. The input
 * helpers all go through GetCollider, because NGUI only sends events to objects that have a
 * collider.
 */
using UnityEngine;

/// <summary>
/// 控件的基类: 一个带 UIWidget 的容器(RgSprite, RgLabel, RgTexture, RgInput).
/// </summary>
public class RgView : RgContainer
{
	public UIWidget widget;

	public RgView(string _name) : base(_name) { }

	/// <summary> 0xRRGGBBAA -> Color </summary>
	public static Color ToColor(uint _rgba)
	{
		// Each channel is shifted down, masked to one byte and scaled to 0..1; for example,
		// 0x80FF0040 gives r 128/255, g 1, b 0 and a 64/255.
		return new Color((_rgba >> 24 & 0xFF) / 255f, (_rgba >> 16 & 0xFF) / 255f, (_rgba >> 8 & 0xFF) / 255f, (_rgba & 0xFF) / 255f);
	}

	/// <summary> 按下/点击等事件挂在这个 GameObject 的监听上 </summary>
	public static UIEventListener GetListener(GameObject _go)
	{
		return UIEventListener.Get(_go);
	}

	public static void SetTweenMethod(UITweener _tween, UITweener.Method _method)
	{
		_tween.method = _method;
	}

	public float Width
	{
		get { return widget.width; }
		// Width rounds the value on set, while Height takes an int directly.
		set { widget.width = Mathf.RoundToInt(value); }
	}

	public int Height
	{
		get { return widget.height; }
		set { widget.height = value; }
	}

	public int RY
	{
		// The Euler angles are copied, edited and reassigned because Vector3 is a struct; only the
		// one axis changes.
		set { Vector3 e = tf.localEulerAngles; e.y = value; tf.localEulerAngles = e; }
	}

	public int RZ
	{
		set { Vector3 e = tf.localEulerAngles; e.z = value; tf.localEulerAngles = e; }
	}

	public void SetWH(float _w, float _h)
	{
		widget.SetDimensions(Mathf.RoundToInt(_w), Mathf.RoundToInt(_h));
	}

	/// <summary> 宽高按比例缩放(不改 transform 的缩放) </summary>
	public void SetWHScale(float _scale)
	{
		SetWHScale(_scale, _scale);
	}

	public void SetWHScale(float _scaleW, float _scaleH)
	{
		// Scales from the current size, so repeated calls compound: scaling 100x40 by 0.5 twice
		// ends at 25x10.
		SetWH(widget.width * _scaleW, widget.height * _scaleH);
	}

	public void SetColor(uint _rgba) { SetColor(ToColor(_rgba)); }

	public void SetColor(Color _color) { widget.color = _color; }

	public void SetAlpha(float _alpha) { widget.alpha = _alpha; }

	/// <summary> 改对齐点(NGUI 会保持矩形不动而移动 transform) </summary>
	public void SetAlign(UIWidget.Pivot _pivot) { widget.pivot = _pivot; }

	/// <summary> 加一个跟控件一样大的碰撞框, 挡住下面的点击 </summary>
	public void GetCollider()
	{
		if (go.GetComponent<BoxCollider>() == null) NGUITools.AddWidgetCollider(go);
		// Keeps the collider the same size as the widget when the widget is resized later.
		widget.autoResizeBoxCollider = true;
	}

	public void SetOffsetBoxCollider(Vector2 _offset)
	{
		GetCollider();
		BoxCollider tBox = go.GetComponent<BoxCollider>();
		// Adds to the existing center, so repeated calls add up their offsets.
		tBox.center += new Vector3(_offset.x, _offset.y, 0f);
	}

	/// <summary>
	/// 可点击: 碰撞框 + 监听. _pressScale 时按下把 _scaleTarget(默认自己)缩到 0.95.
	/// (isSimpleClick 只为调用处的写法保留, 普通点击不需要别的处理)
	/// </summary>
	public UIEventListener GetEventLis(bool isSimpleClick = true, bool _pressScale = false, RgContainer _scaleTarget = null)
	{
		GetCollider();
		UIEventListener tLis = UIEventListener.Get(go);
		if (_pressScale)
		{
			RgContainer tTarget = _scaleTarget ?? this;
			// The rest scale is captured once, at this call; each release restores that value, so
			// any later change to the target's scale is undone by the next release.
			Vector3 tScale = tTarget.tf.localScale;
			tLis.onPress += delegate (GameObject _go, bool _pressed)
			{
				if (tTarget.tf != null) tTarget.tf.localScale = _pressed ? tScale * 0.95f : tScale;
			};
		}
		return tLis;
	}

	/// <summary> 竖直方向拖动控件本身 </summary>
	public void SetDragY()
	{
		GetCollider();
		UIEventListener.Get(go).onDrag += delegate (GameObject _go, Vector2 _delta)
		{
			// Every call adds another handler to the same listener, so calling this twice moves
			// the view twice as far per drag.
			Y += _delta.y;
		};
	}

	public TweenColor SetTweenTowardAlpha(float _alpha, float _duration, UITweener.Style _style = UITweener.Style.Once)
	{
		// Only alpha changes; the current RGB is kept in the tween target.
		Color tTo = widget.color;
		tTo.a = _alpha;
		TweenColor tTween = TweenColor.Begin(go, _duration, tTo);
		tTween.style = _style;
		return tTween;
	}

	public TweenColor SetTweenTowardColor(uint _rgba, float _duration)
	{
		return TweenColor.Begin(go, _duration, ToColor(_rgba));
	}
}

public static class RgViewExtension
{
	/// <summary> go.GetListener() == RgView.GetListener(go) </summary>
	public static UIEventListener GetListener(this GameObject _go)
	{
		return RgView.GetListener(_go);
	}
}
