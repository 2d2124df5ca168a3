/*
 * Builds containers and NGUI widgets under a parent in one call. Each creator makes the object and
 * sets its own fields, then hands it to PlaceWidget or Place. PlaceWidget sets the pivot and the
 * widget's own depth first. Place then attaches the object to the parent and sets its local
 * position. Only after that is the NGUI widget depth copied from the accumulated container depth.
 */
using UnityEngine;

/// <summary>
/// 创建容器和控件: 新建一个 GameObject 挂到 _parent 下, 放在 (_x, _y, _z), 控件深度 = _parent.depth + _depth.
/// 图集/贴图/字体只有名字(没有美术资源).
/// </summary>
public static class RgCreator
{
	public static RgContainer CreateContainer(RgContainer _parent, string _name, float _x = 0, float _y = 0, int _depth = 0, float _z = 0)
	{
		RgContainer tCont = new RgContainer(_name);
		// Own depth is set before Place so that SetParent can add the parent's depth to it.
		tCont.depth = _depth;
		return Place(tCont, _parent, _x, _y, _z);
	}

	public static RgSprite CreateSprite(RgContainer _parent, string _atlas, string _spriteName, float _x = 0, float _y = 0, int _depth = 0,
		UIWidget.Pivot pivot = UIWidget.Pivot.Center, float _z = 0)
	{
		RgSprite tSprite = new RgSprite(_spriteName);
		tSprite.mUISprite.spriteName = _spriteName;
		return PlaceWidget(tSprite, _parent, _x, _y, _z, _depth, pivot);
	}

	public static RgTexture CreateTexture(RgContainer _parent, string _path, string _name, float _x = 0, float _y = 0, int _depth = 0,
		UIWidget.Pivot _pivot = UIWidget.Pivot.Center, float _z = 0)
	{
		// Resources.Load gives null when nothing is at _path; the texture widget is then created
		// with no image and no size from one.
		return CreateTexture(_parent, _name, Resources.Load<Texture2D>(_path), _x, _y, _depth, _pivot, _z);
	}

	public static RgTexture CreateTexture(RgContainer _parent, Texture2D _texture, float _x, float _y, int _depth = 0)
	{
		return CreateTexture(_parent, _texture != null ? _texture.name : "texture", _texture, _x, _y, _depth, UIWidget.Pivot.Center, 0);
	}

	private static RgTexture CreateTexture(RgContainer _parent, string _name, Texture _texture, float _x, float _y, int _depth,
		UIWidget.Pivot _pivot, float _z)
	{
		RgTexture tTex = new RgTexture(_name);
		tTex.mUITexture.mainTexture = _texture;
		// Size comes from the image only when the image exists and has a non-zero width; otherwise
		// the widget keeps its default size.
		if (_texture != null && _texture.width > 0) tTex.SetWH(_texture.width, _texture.height);
		return PlaceWidget(tTex, _parent, _x, _y, _z, _depth, _pivot);
	}

	/// <summary> 文字. 字号是 txtSize, 给了 rbpFontSizeNGUI 就用它(rbpFontSize 是旧渲染的字号, NGUI 不用) </summary>
	public static RgLabel CreateText(RgContainer _parent, string _text, float _x = 0, float _y = 0, int _depth = 0, int txtSize = 22,
		UIWidget.Pivot pivot = UIWidget.Pivot.Center, float _z = 0, uint _color = 0xFFFFFFFF, int rbpFontSize = 0, int rbpFontSizeNGUI = 0)
	{
		RgLabel tLabel = new RgLabel("label");
		// A positive rbpFontSizeNGUI wins: txtSize 22 with 0 gives 22, and 22 with 30 gives 30.
		tLabel.uiLabel.fontSize = rbpFontSizeNGUI > 0 ? rbpFontSizeNGUI : txtSize;
		tLabel.SetColor(_color);
		tLabel.Text = _text;
		return PlaceWidget(tLabel, _parent, _x, _y, _z, _depth, pivot);
	}

	/// <summary> 用字体 _font(如 "NGUI/Font/num" 数字字体)的文字 </summary>
	public static RgLabel CreateText(RgContainer _parent, string _font, string _text, float _x, float _y = 0, int _depth = 0,
		int txtSize = 22, UIWidget.Pivot pivot = UIWidget.Pivot.Center, float _z = 0, uint _color = 0xFFFFFFFF)
	{
		RgLabel tLabel = CreateText(_parent, _text, _x, _y, _depth, txtSize, pivot, _z, _color);
		// Only the GameObject name takes the last path segment: "NGUI/Font/num" names it "num",
		// and a font without '/' is used whole.
		tLabel.go.name = _font.Substring(_font.LastIndexOf('/') + 1);
		return tLabel;
	}

	/// <summary> 输入框: height 是字号, widthLimit 是最多字数, align 是对齐 </summary>
	public static RgInput CreateInput(RgContainer _parent, string _text, float _x, float _y, int _depth, int height = 25, int widthLimit = 0,
		UIWidget.Pivot align = UIWidget.Pivot.Center)
	{
		RgInput tInput = new RgInput("input");
		tInput.uiLabel.fontSize = height;
		tInput.SetMaxLimit(widthLimit);
		tInput.Value = _text;
		// Inputs are always placed at z 0, and height sets the font size.
		return PlaceWidget(tInput, _parent, _x, _y, 0, _depth, align);
	}

	private static T PlaceWidget<T>(T _view, RgContainer _parent, float _x, float _y, float _z, int _depth, UIWidget.Pivot _pivot) where T : RgView
	{
		_view.widget.pivot = _pivot;
		_view.depth = _depth;
		Place(_view, _parent, _x, _y, _z);
		// Copied after Place because SetParent has just added the parent's depth: parent 10 with
		// _depth 3 gives widget depth 13.
		_view.widget.depth = _view.depth;
		return _view;
	}

	private static T Place<T>(T _cont, RgContainer _parent, float _x, float _y, float _z) where T : RgContainer
	{
		_cont.SetParent(_parent);
		// Set after parenting, so the position is local to _parent.
		_cont.tf.localPosition = new Vector3(_x, _y, _z);
		return _cont;
	}
}
