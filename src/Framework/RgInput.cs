/*
 * Combines a UIInput and the UILabel it draws into on one GameObject. The label serves as the
 * widget for size and depth. Text and Value read the same input and differ only when it is empty.
 */
using UnityEngine;

/// <summary> 输入框(UIInput 和它的 UILabel 在同一个 GameObject 上) </summary>
public class RgInput : RgView
{
	public UIInput uiInput;
	public UILabel uiLabel;

	public RgInput(string _name) : base(_name)
	{
		uiLabel = go.AddComponent<UILabel>();
		// ClampContent keeps typed text inside the set size instead of growing the label.
		uiLabel.overflowMethod = UILabel.Overflow.ClampContent;
		widget = uiLabel;
		uiInput = go.AddComponent<UIInput>();
		uiInput.label = uiLabel;
	}

	/// <summary> 输入的内容; 没输入时是提示文字(和框里显示的一样) </summary>
	public string Text
	{
		// Returns the prompt when nothing is typed, so an empty field reads as its defaultText;
		// use Value to tell an empty field from a filled one.
		get { return string.IsNullOrEmpty(uiInput.value) ? uiInput.defaultText : uiInput.value; }
		set { uiInput.value = value; }
	}

	public string Value
	{
		get { return uiInput.value; }
		set { uiInput.value = value; }
	}

	public bool Password
	{
		set { uiInput.inputType = value ? UIInput.InputType.Password : UIInput.InputType.Standard; }
	}

	public FontStyle FontStyle { set { uiLabel.fontStyle = value; } }

	public void SetDefalutInput(string _text) { uiInput.defaultText = _text; }

	public void SetMaxLimit(int _count) { uiInput.characterLimit = _count; }

	public void SetMaxLines(int _lines) { uiLabel.maxLineCount = _lines; }

	public void SetSpacling(int _x, int _y)
	{
		uiLabel.spacingX = _x;
		uiLabel.spacingY = _y;
	}

	/// <summary> 可点的区域(也是文字区域)大小 </summary>
	public void SetHotRect(float _w, float _h)
	{
		SetWH(_w, _h);
		GetCollider();
	}
}
