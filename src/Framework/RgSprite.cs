/// <summary> 精灵(UISprite), 图集和精灵名只有名字 </summary>
public class RgSprite : RgView
{
	public UISprite mUISprite;

	public RgSprite(string _name) : base(_name)
	{
		mUISprite = go.AddComponent<UISprite>();
		widget = mUISprite;
	}

	public RgSprite SetStyle(UIBasicSprite.Type _type = UIBasicSprite.Type.Sliced)
	{
		mUISprite.type = _type;
		return this;
	}

	/// <summary> 填充条: 从 _from 经 _duration 秒填到 _to(_duration 为 0 时立即) </summary>
	public RgTweenFillAmount SetFillAmount(float _from, UIBasicSprite.FillDirection _direction, float _duration, float _to)
	{
		mUISprite.type = UIBasicSprite.Type.Filled;
		mUISprite.fillDirection = _direction;
		mUISprite.fillAmount = _from;
		return RgTweenFillAmount.Begin(mUISprite, _duration, _to);
	}
}
