// Replacement for NGUI (widget state and non-drawing work only; nothing is drawn): UIInput. The host types by
// setting value (as the keyboard would, the character limit applies); the label shows it, or the default text.
using System.Collections.Generic;

public class UIInput : UnityEngine.MonoBehaviour {
	public enum InputType { Standard, Password }

	public static UIInput current, selection;
	public UILabel label;
	public InputType inputType;
	public int characterLimit;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string mValue = "", mDefaultText = "";
	bool mDoInit = true;

	// as NGUI: the label's first text is the default text
	void Init() {
		if (!mDoInit || label == null) return;
		mDoInit = false;
		mDefaultText = label.text;
	}

	public string defaultText {
		get { Init(); return mDefaultText; }
		set { Init(); mDefaultText = value ?? ""; UpdateLabel(); }
	}

	public string value {
		get { Init(); return mValue; }
		set {
			Init();
			string v = value ?? "";
			if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
			if (mValue == v) return;
			mValue = v;
			UpdateLabel();
			if (current == null) {
				current = this;
				EventDelegate.Execute(onChange);
				current = null;
			}
		}
	}

	public bool isSelected {
		get { return selection == this; }
		set {
			if (value) UICamera.selectedObject = gameObject;
			else if (selection == this) UICamera.selectedObject = null;
		}
	}

	void OnSelect(bool _selected) {
		if (_selected) selection = this;
		else if (selection == this) selection = null;
		UpdateLabel();
	}

	public void UpdateLabel() {
		Init();
		if (label == null) return;
		if (mValue.Length == 0) label.text = isSelected ? "" : mDefaultText;
		else label.text = inputType == InputType.Password ? new string('*', mValue.Length) : mValue;
	}
}
