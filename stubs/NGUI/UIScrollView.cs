// Replacement for NGUI (widget state and non-drawing work only; nothing is drawn): UIScrollView, UIDragScrollView,
// UIProgressBar, UIScrollBar. The content (widgets below the scroll view) moves against the panel's clip region.
using System.Collections.Generic;
using UnityEngine;

public class UIScrollView : MonoBehaviour {
	/// <summary>
	/// NGUI's Movement also has Unrestricted and Custom, which let both axes move; here exactly one
	/// axis moves.
	/// </summary>
	public enum Movement { Horizontal, Vertical }
	public enum DragEffect { None, Momentum, MomentumAndSpring }

	public Movement movement = Movement.Horizontal;
	public DragEffect dragEffect = DragEffect.MomentumAndSpring;
	public bool disableDragIfFits;
	/// <summary>
	/// Read nowhere here. NGUI defaults this to 35 and keeps the content moving after release,
	/// while this stub stops where the drag ended.
	/// </summary>
	public float momentumAmount;
	public UIProgressBar horizontalScrollBar, verticalScrollBar;
	bool mIgnoreBars;

	public UIPanel panel { get { return GetComponent<UIPanel>(); } }
	public bool isDragging { get; private set; }
	public bool canMoveHorizontally { get { return movement == Movement.Horizontal; } }
	public bool canMoveVertically { get { return movement == Movement.Vertical; } }

	protected virtual void Start() {
		if (horizontalScrollBar != null) EventDelegate.Add(horizontalScrollBar.onChange, OnScrollBar);
		if (verticalScrollBar != null) EventDelegate.Add(verticalScrollBar.onChange, OnScrollBar);
		UpdateScrollbars();
	}

	void OnScrollBar() {
		if (mIgnoreBars) return;
		SetDragAmount(horizontalScrollBar != null ? horizontalScrollBar.value : 0f, verticalScrollBar != null ? verticalScrollBar.value : 0f, false);
	}

	bool Content(out Vector3 _min, out Vector3 _max, out Vector4 _view) {
		UIPanel p = panel;
		_view = p != null ? p.finalClipRegion : Vector4.zero;
		return NGUIMath.WidgetBounds(transform, out _min, out _max) && p != null;
	}

	bool fits {
		get {
			Vector3 tMin, tMax; Vector4 v;
			if (!Content(out tMin, out tMax, out v)) return true;
			return (!canMoveHorizontally || tMax.x - tMin.x <= v.z) && (!canMoveVertically || tMax.y - tMin.y <= v.w);
		}
	}

	// 0 puts the content's left / top edge on the view's, 1 its right / bottom edge
	public void SetDragAmount(float _x, float _y, bool _updateScrollbars) {
		Vector3 tMin, tMax; Vector4 v;
		if (!Content(out tMin, out tMax, out v)) return;
		Vector3 tMove = Vector3.zero;
		if (canMoveHorizontally) tMove.x = v.x - v.z * 0.5f - Mathf.Lerp(tMin.x, tMax.x - v.z, _x);
		if (canMoveVertically) tMove.y = v.y + v.w * 0.5f - Mathf.Lerp(tMax.y, tMin.y + v.w, _y);
		Move(tMove);
		if (_updateScrollbars) UpdateScrollbars();
	}

	void Move(Vector3 _rel) {
		transform.localPosition += _rel;
		UIPanel p = panel;
		if (p != null) p.clipOffset -= new Vector2(_rel.x, _rel.y);
	}

	public void MoveRelative(Vector3 _rel) {
		Move(_rel);
		UpdateScrollbars();
	}

	// larger content covers the whole view, smaller content stays inside it (NGUI springs there; here it is instant)
	public bool RestrictWithinBounds(bool _instant) {
		Vector3 tMin, tMax; Vector4 v;
		if (!Content(out tMin, out tMax, out v)) return false;
		Vector3 tOff = Vector3.zero;
		if (canMoveHorizontally) tOff.x = Constrain(tMin.x, tMax.x, v.x - v.z * 0.5f, v.x + v.z * 0.5f);
		if (canMoveVertically) tOff.y = Constrain(tMin.y, tMax.y, v.y - v.w * 0.5f, v.y + v.w * 0.5f);
		if (tOff.x * tOff.x + tOff.y * tOff.y < 0.01f) return false;
		MoveRelative(tOff);
		return true;
	}

	static float Constrain(float _cMin, float _cMax, float _vMin, float _vMax) {
		bool tLarger = _cMax - _cMin > _vMax - _vMin;
		if (tLarger ? _cMin > _vMin : _cMin < _vMin) return _vMin - _cMin;
		if (tLarger ? _cMax < _vMax : _cMax > _vMax) return _vMax - _cMax;
		return 0f;
	}

	public void UpdateScrollbars() {
		Vector3 tMin, tMax; Vector4 v;
		if (!Content(out tMin, out tMax, out v)) return;
		mIgnoreBars = true;
		SetBar(horizontalScrollBar, tMax.x - tMin.x, v.z, v.x - v.z * 0.5f - tMin.x);
		SetBar(verticalScrollBar, tMax.y - tMin.y, v.w, tMax.y - (v.y + v.w * 0.5f));
		mIgnoreBars = false;
	}

	static void SetBar(UIProgressBar _bar, float _content, float _view, float _scrolled) {
		if (_bar == null) return;
		_bar.value = _content > _view ? _scrolled / (_content - _view) : 0f;
	}

	// touch forwarded by UIDragScrollView
	public void Press(bool _pressed) {
		if (_pressed || !isDragging) return;
		isDragging = false;
		RestrictWithinBounds(dragEffect == DragEffect.None);
	}

	public void Drag() {
		if (UICamera.currentTouch == null || (disableDragIfFits && fits)) return;
		isDragging = true;
		// NGUI projects the touch onto the panel's plane to get a world-space move. Here the
		// screen delta is added to the local position as it is.
		Vector2 d = UICamera.currentTouch.delta;
		MoveRelative(new Vector3(canMoveHorizontally ? d.x : 0f, canMoveVertically ? d.y : 0f, 0f));
	}
}

public class UIDragScrollView : MonoBehaviour {
	public UIScrollView scrollView;

	UIScrollView view {
		get {
			if (scrollView == null && transform.parent != null) scrollView = NGUITools.FindInParents<UIScrollView>(transform.parent);
			return scrollView;
		}
	}

	void OnPress(bool _pressed) { if (view != null) view.Press(_pressed); }
	void OnDrag(Vector2 _delta) { if (view != null) view.Drag(); }
}

public class UIProgressBar : MonoBehaviour {
	public static UIProgressBar current;
	public UIWidget foregroundWidget, backgroundWidget;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	float mValue = 1f;

	public float value {
		get { return mValue; }
		set {
			float v = Mathf.Clamp01(value);
			if (mValue == v) return;
			// NGUI's setter also resizes or fills foregroundWidget to show the value; here both
			// widgets are kept but never changed.
			mValue = v;
			if (current != null) return;
			current = this;
			EventDelegate.Execute(onChange);
			current = null;
		}
	}
}

/// <summary>
/// NGUI's UIScrollBar adds barSize, which NGUI's scroll view sets from the content and view sizes.
/// This one adds nothing, so only value is kept.
/// </summary>
public class UIScrollBar : UIProgressBar {}
