/*
 * Recycles a fixed set of child items in a scrolled list. On the first Update it collects the
 * children. After that, every frame it moves any child that has drifted more than half the block's
 * span from the panel's clip centre over to the opposite end, and reports that child's new index
 * through onInitializeItem.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 循环列表: 子物体(间隔 itemSize)滚出面板可见区后挪到另一头重复使用, 并通过 onInitializeItem 按新的序号刷新.
/// 序号 realIndex = 位置 / itemSize(竖直方向向下为负), 只在 [minIndex, maxIndex] 内挪动.
/// </summary>
public class RgWrapContent : MonoBehaviour
{
	public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

	public int itemSize = 100;
	public int minIndex, maxIndex;
	public OnInitializeItem onInitializeItem;
	private UIPanel mPanel;
	private UIScrollView mScroll;
	private List<Transform> mChildren;

	// 第一次启用时收集子物体并按位置刷新一遍
	private void Init()
	{
		mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
		mScroll = mPanel != null ? mPanel.GetComponent<UIScrollView>() : null;
		mChildren = new List<Transform>();
		// The child order here fixes each item's wrapIndex for good; children added later are
		// never tracked.
		foreach (Transform t in transform) mChildren.Add(t);
		for (int i = 0; i < mChildren.Count; i++) UpdateItem(mChildren[i], i);
	}

	private void Update()
	{
		if (mChildren == null) Init();
		if (mPanel != null) WrapContent();
	}

	private bool horizontal
	{
		get { return mScroll != null && mScroll.movement == UIScrollView.Movement.Horizontal; }
	}

	public void WrapContent()
	{
		float tExtents = itemSize * mChildren.Count * 0.5f;
		Vector4 tClip = mPanel.finalClipRegion;
		// Brings the clip centre from panel space into this object's local space, where child
		// positions are measured.
		Vector3 tCenter = transform.InverseTransformPoint(mPanel.transform.TransformPoint(new Vector3(tClip.x, tClip.y, 0f)));
		for (int i = 0; i < mChildren.Count; i++)
		{
			Transform t = mChildren[i];
			if (t == null) continue;
			Vector3 tPos = t.localPosition;
			float tDistance = horizontal ? tPos.x - tCenter.x : tPos.y - tCenter.y;
			// Example: itemSize 100 with 4 children gives tExtents 200, so a child 250 below the
			// centre moves up by 400 and gets the RealIndex of its new position.
			float tShift = tDistance < -tExtents ? tExtents * 2f : tDistance > tExtents ? -tExtents * 2f : 0f;
			if (tShift == 0f) continue;
			if (horizontal) tPos.x += tShift;
			else tPos.y += tShift;
			int tReal = RealIndex(tPos);
			// A child whose new index falls outside the range stays where it is and is not
			// refreshed.
			if (tReal < minIndex || tReal > maxIndex) continue;
			t.localPosition = tPos;
			UpdateItem(t, i);
		}
	}

	private int RealIndex(Vector3 _pos)
	{
		return horizontal ? Mathf.RoundToInt(_pos.x / itemSize) : Mathf.RoundToInt(_pos.y / itemSize);
	}

	private void UpdateItem(Transform _item, int _index)
	{
		if (onInitializeItem != null) onInitializeItem(_item.gameObject, _index, RealIndex(_item.localPosition));
	}
}
