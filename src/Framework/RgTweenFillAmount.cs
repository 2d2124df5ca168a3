/*
 * Tweens a sprite's fillAmount from its current value to a target, as for a progress bar. Begin
 * records the sprite and its starting fill, and OnUpdate then lerps by the tween factor each
 * frame.
 */
using UnityEngine;

/// <summary> 精灵填充量的缓动(进度条) </summary>
public class RgTweenFillAmount : UITweener
{
	public float from, to = 1f;
	private UIBasicSprite mSprite;

	protected override void OnUpdate(float _factor, bool _isFinished)
	{
		mSprite.fillAmount = Mathf.Lerp(from, to, _factor);
	}

	public static RgTweenFillAmount Begin(UIBasicSprite _sprite, float _duration, float _to)
	{
		RgTweenFillAmount tTween = Begin<RgTweenFillAmount>(_sprite.gameObject, _duration);
		tTween.mSprite = _sprite;
		tTween.from = _sprite.fillAmount;
		tTween.to = _to;
		return Land(tTween, _duration);
	}
}
