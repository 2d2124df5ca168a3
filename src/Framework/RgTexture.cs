/*
 * Adds a UITexture to the view's object and registers it as the widget, so RgView's size and
 * colour helpers apply to it.
 */
using UnityEngine;

/// <summary> 大图(UITexture) </summary>
public class RgTexture : RgView
{
	public UITexture mUITexture;

	public RgTexture(string _name) : base(_name)
	{
		mUITexture = go.AddComponent<UITexture>();
		widget = mUITexture;
	}

	public RgTexture SetStyle(UIBasicSprite.Type _type, Vector4 _border)
	{
		mUITexture.type = _type;
		mUITexture.border = _border;
		return this;
	}
}
