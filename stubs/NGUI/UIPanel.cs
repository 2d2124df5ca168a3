// Replacement for NGUI (widget state and non-drawing work only; nothing is drawn): UIPanel (depth, alpha, clip region).
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : UIRect {
	public enum Clipping { None, SoftClip, ConstrainButDontClip }

	public static List<UIPanel> list = new List<UIPanel>();
	float mAlpha = 1f;
	public int depth, sortingOrder;
	public Clipping clipping;
	public Vector4 baseClipRegion;
	public Vector2 clipOffset, clipSoftness;

	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

	// centre x, y and size z, w of the visible region, in the panel's space
	public Vector4 finalClipRegion {
		get { return new Vector4(baseClipRegion.x + clipOffset.x, baseClipRegion.y + clipOffset.y, baseClipRegion.z, baseClipRegion.w); }
	}

	// outside a clipping panel's region nothing shows and nothing is touched (parent panels clip too)
	public bool IsVisible(Vector3 _worldPos) {
		if (clipping != Clipping.None && clipping != Clipping.ConstrainButDontClip) {
			Vector3 p = transform.InverseTransformPoint(_worldPos);
			Vector4 v = finalClipRegion;
			if (Mathf.Abs(p.x - v.x) > v.z * 0.5f || Mathf.Abs(p.y - v.y) > v.w * 0.5f) return false;
		}
		UIPanel tUp = transform.parent != null ? NGUITools.FindInParents<UIPanel>(transform.parent) : null;
		return tUp == null || tUp.IsVisible(_worldPos);
	}

	public static int nextUnusedDepth {
		get {
			int tMax = int.MinValue;
			foreach (UIPanel p in list) tMax = Mathf.Max(tMax, p.depth);
			return tMax == int.MinValue ? 0 : tMax + 1;
		}
	}

	protected virtual void OnEnable() { list.Add(this); }
	protected virtual void OnDisable() { list.Remove(this); }

	// NGUI rebuilds its draw calls here; nothing is drawn
	public void Refresh() {}
}
