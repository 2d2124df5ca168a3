// Replacement for NGUI (widget state and non-drawing work only; nothing is drawn): UIRect, base of widgets and panels.
using UnityEngine;

public abstract class UIRect : MonoBehaviour {
	public abstract float alpha { get; set; }

	// NGUI: the nearest UIRect above; its final alpha fades everything below it
	public UIRect parent {
		get { Transform tP = transform.parent; return tP != null ? NGUITools.FindInParents<UIRect>(tP.gameObject) : null; }
	}

	public float finalAlpha {
		get { UIRect tP = parent; return tP != null ? tP.finalAlpha * alpha : alpha; }
	}
}
