/*
 * Wraps a UILabel as an RgView widget that starts with an outline effect and a size that follows
 * its text. The setters switch the label between NGUI overflow modes and set one effect style at a
 * time.
 */
using UnityEngine;

/// <summary> 文字(UILabel). 默认黑色描边, 按文字自动改变大小 </summary>
public class RgLabel : RgView
{
	public UILabel uiLabel;

	public RgLabel(string _name) : base(_name)
	{
		uiLabel = go.AddComponent<UILabel>();
		uiLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
		uiLabel.effectStyle = UILabel.Effect.Outline;
		widget = uiLabel;
	}

	public string Text
	{
		get { return uiLabel.text; }
		set { uiLabel.text = value; }
	}

	public int FontSize { set { uiLabel.fontSize = value; } }
	public int SpacingX { set { uiLabel.spacingX = value; } }
	public int SpacingY { set { uiLabel.spacingY = value; } }
	public UILabel.Overflow Overflow { set { uiLabel.overflowMethod = value; } }
	public NGUIText.Alignment Alignment { set { uiLabel.alignment = value; } }

	/// <summary> 固定宽度, 超出换行, 高度跟着文字 </summary>
	public void SetMaxWidth(int _width)
	{
		// Changes from free resizing to a fixed width: with width 200, long text wraps and only
		// the height grows.
		uiLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
		uiLabel.width = _width;
	}

	/// <summary> 固定宽高, 放不下就缩小文字 </summary>
	public RgLabel SetMaxWidthAndHeight(int _width, int _height)
	{
		// ShrinkContent keeps the box fixed and scales the text down to fit. Returns this so calls
		// can be chained.
		uiLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
		uiLabel.SetDimensions(_width, _height);
		return this;
	}

	public void SetMaxLines(int _lines) { uiLabel.maxLineCount = _lines; }

	public void SetSpacling(int _x, int _y)
	{
		uiLabel.spacingX = _x;
		uiLabel.spacingY = _y;
	}

	public void SetOutline(uint _rgba, float _x = 1f, float _y = 1f) { SetEffect(UILabel.Effect.Outline, ToColor(_rgba), _x, _y); }

	public void SetOutline(Color _color, float _x = 1f, float _y = 1f) { SetEffect(UILabel.Effect.Outline, _color, _x, _y); }

	public void SetShadow(uint _rgba, float _x = 1f, float _y = 1f) { SetEffect(UILabel.Effect.Shadow, ToColor(_rgba), _x, _y); }

	public void SetShadow(Color _color, float _x = 1f, float _y = 1f) { SetEffect(UILabel.Effect.Shadow, _color, _x, _y); }

	private void SetEffect(UILabel.Effect _effect, Color _color, float _x, float _y)
	{
		// The label keeps only one effect style, so setting a shadow replaces an outline, and the
		// reverse.
		uiLabel.effectStyle = _effect;
		uiLabel.effectColor = _color;
		uiLabel.effectDistance = new Vector2(_x, _y);
	}

	/// <summary>
	/// Also removes a shadow, since both share the same effect style.
	/// </summary>
	public void CancelOutline() { uiLabel.effectStyle = UILabel.Effect.None; }

	/// <summary> 上下渐变色 </summary>
	public void SetGradient(uint _top, uint _bottom)
	{
		uiLabel.applyGradient = true;
		uiLabel.gradientTop = ToColor(_top);
		uiLabel.gradientBottom = ToColor(_bottom);
	}
}
