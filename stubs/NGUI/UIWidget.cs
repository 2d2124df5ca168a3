// Replacement for NGUI (widget state and non-drawing work only; nothing is drawn): UIWidget.
using UnityEngine;

public class UIWidget : UIRect {
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	protected Color mColor = Color.white;
	protected Pivot mPivot = Pivot.Center;
	protected int mWidth = 100;
	protected int mHeight = 100;
	public int depth;
	public bool autoResizeBoxCollider;

	public virtual int width { get { return mWidth; } set { SetDimensions(value, mHeight); } }
	public virtual int height { get { return mHeight; } set { SetDimensions(mWidth, value); } }
	public Color color { get { return mColor; } set { mColor = value; } }
	public override float alpha { get { return mColor.a; } set { mColor.a = value; } }
	public UIPanel panel { get { return NGUITools.FindInParents<UIPanel>(gameObject); } }
	public bool isVisible { get { return enabled && gameObject.activeInHierarchy && finalAlpha > 0.001f; } }
	// touch order: panel depth first, then widget depth
	public int raycastDepth { get { UIPanel p = panel; return p != null ? p.depth * 1000 + depth : depth; } }
	public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset(mPivot); } }

	// as NGUI: a new pivot keeps the rectangle where it is, so the transform moves
	public Pivot pivot {
		get { return mPivot; }
		set {
			if (mPivot == value) return;
			Vector2 tOld = pivotOffset;
			mPivot = value;
			Vector2 tNew = pivotOffset;
			Vector3 tS = transform.localScale, tP = transform.localPosition;
			tP.x = Mathf.Round(tP.x + (tNew.x - tOld.x) * mWidth * tS.x);
			tP.y = Mathf.Round(tP.y + (tNew.y - tOld.y) * mHeight * tS.y);
			transform.localPosition = tP;
		}
	}

	// centre of the rectangle in the widget's own space
	public Vector3 localCenter {
		get { Vector2 tO = pivotOffset; return new Vector3((0.5f - tO.x) * mWidth, (0.5f - tO.y) * mHeight, 0f); }
	}

	public void SetDimensions(int _w, int _h) {
		if (mWidth == _w && mHeight == _h) return;
		mWidth = _w;
		mHeight = _h;
		OnResize();
		if (autoResizeBoxCollider) ResizeCollider();
	}

	protected virtual void OnResize() {}

	public void ResizeCollider() {
		BoxCollider tBox = GetComponent<BoxCollider>();
		if (tBox != null) NGUITools.UpdateWidgetCollider(tBox);
	}

	// no art: rounds the position and resets the scale to ±1 as NGUI does
	public virtual void MakePixelPerfect() {
		Vector3 tP = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.Round(tP.x), Mathf.Round(tP.y), Mathf.Round(tP.z));
		Vector3 tS = transform.localScale;
		transform.localScale = new Vector3(tS.x < 0f ? -1f : 1f, tS.y < 0f ? -1f : 1f, 1f);
	}
}
