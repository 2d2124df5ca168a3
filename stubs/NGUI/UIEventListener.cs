// Replacement for NGUI (widget state and non-drawing work only; nothing is drawn): UIEventListener.
// UICamera.Notify calls the On* methods below (the engine's SendMessage role).
using UnityEngine;

public class UIEventListener : MonoBehaviour {
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void FloatDelegate(GameObject go, float delta);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void ObjectDelegate(GameObject go, GameObject obj);

	public object parameter;
	public VoidDelegate onClick, onDoubleClick, onDragStart, onDragEnd;
	public BoolDelegate onHover, onPress, onSelect;
	public FloatDelegate onScroll;
	public VectorDelegate onDrag;
	public ObjectDelegate onDrop;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnDoubleClick() { if (onDoubleClick != null) onDoubleClick(gameObject); }
	void OnHover(bool _isOver) { if (onHover != null) onHover(gameObject, _isOver); }
	void OnPress(bool _isPressed) { if (onPress != null) onPress(gameObject, _isPressed); }
	void OnSelect(bool _selected) { if (onSelect != null) onSelect(gameObject, _selected); }
	void OnScroll(float _delta) { if (onScroll != null) onScroll(gameObject, _delta); }
	void OnDragStart() { if (onDragStart != null) onDragStart(gameObject); }
	void OnDrag(Vector2 _delta) { if (onDrag != null) onDrag(gameObject, _delta); }
	void OnDragEnd() { if (onDragEnd != null) onDragEnd(gameObject); }
	void OnDrop(GameObject _go) { if (onDrop != null) onDrop(gameObject, _go); }

	public static UIEventListener Get(GameObject _go) { return _go.AddMissingComponent<UIEventListener>(); }
}
