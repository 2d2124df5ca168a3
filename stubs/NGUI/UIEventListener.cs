// Replacement for NGUI (widget state and non-drawing work only; nothing is drawn): UIEventListener.
// UICamera.Notify calls the On* methods below (the engine's SendMessage role).
using UnityEngine;

public class UIEventListener : MonoBehaviour {
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public object parameter;
	public VoidDelegate onClick;
	public BoolDelegate onPress;
	public VectorDelegate onDrag;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnPress(bool _isPressed) { if (onPress != null) onPress(gameObject, _isPressed); }
	void OnDrag(Vector2 _delta) { if (onDrag != null) onDrag(gameObject, _delta); }

	public static UIEventListener Get(GameObject _go) { return _go.AddMissingComponent<UIEventListener>(); }
}
