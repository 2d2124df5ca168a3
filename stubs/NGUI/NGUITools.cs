// Replacement for NGUI (widget state and non-drawing work only; nothing is drawn): NGUITools and NGUIMath.
using UnityEngine;

public static class NGUITools {
	public static BoxCollider AddWidgetCollider(GameObject _go) {
		// Unlike NGUI, which returns null for a null GameObject and makes a newly added collider a
		// trigger, this always adds or reuses a 3D BoxCollider, leaves isTrigger as it is, and
		// throws on a null _go.
		BoxCollider tBox = _go.AddMissingComponent<BoxCollider>();
		UpdateWidgetCollider(tBox);
		return tBox;
	}

	// the widget's rectangle, or the rectangle around the widgets below
	public static void UpdateWidgetCollider(BoxCollider _box) {
		if (_box == null) return;
		Vector3 tMin, tMax;
		UIWidget w = _box.GetComponent<UIWidget>();
		if (w != null) {
			Vector2 tO = w.pivotOffset;
			tMin = new Vector3(-tO.x * w.width, -tO.y * w.height);
			tMax = tMin + new Vector3(w.width, w.height);
		} else if (!NGUIMath.WidgetBounds(_box.transform, out tMin, out tMax)) return;
		_box.center = (tMin + tMax) * 0.5f;
		_box.size = new Vector3(tMax.x - tMin.x, tMax.y - tMin.y, 0f);
	}

	public static T FindInParents<T>(GameObject _go) where T : Component {
		for (Transform t = _go != null ? _go.transform : null; t != null; t = t.parent) {
			T c = t.GetComponent<T>();
			if (c != null) return c;
		}
		return null;
	}

	public static T FindInParents<T>(Transform _t) where T : Component { return _t != null ? FindInParents<T>(_t.gameObject) : null; }

	public static T AddMissingComponent<T>(this GameObject _go) where T : Component {
		T c = _go.GetComponent<T>();
		return c != null ? c : _go.AddComponent<T>();
	}
}

public static class NGUIMath {
	public static Vector2 GetPivotOffset(UIWidget.Pivot _pv) {
		int i = (int)_pv;
		return new Vector2((i % 3) * 0.5f, 1f - (i / 3) * 0.5f);
	}

	// rectangle around the active widgets below _root, in _root's space
	public static bool WidgetBounds(Transform _root, out Vector3 _min, out Vector3 _max) {
		_min = new Vector3(float.MaxValue, float.MaxValue);
		_max = new Vector3(float.MinValue, float.MinValue);
		bool tAny = false;
		foreach (UIWidget w in _root.GetComponentsInChildren<UIWidget>()) {
			if (!w.enabled) continue;
			Vector2 tO = w.pivotOffset;
			for (int k = 0; k < 4; k++) {
				Vector3 p = _root.InverseTransformPoint(w.transform.TransformPoint(new Vector3(((k & 1) - tO.x) * w.width, ((k >> 1) - tO.y) * w.height)));
				_min = Vector3.Min(_min, p);
				_max = Vector3.Max(_max, p);
			}
			tAny = true;
		}
		return tAny;
	}
}
