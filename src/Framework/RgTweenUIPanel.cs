/*
 * Fades a whole UIPanel's alpha toward a target. Begin looks up the panel on the given object and
 * starts from its current alpha, or from 1 when there is no panel, in which case OnUpdate does
 * nothing.
 */
using UnityEngine;

/// <summary> 面板透明度的缓动(整块界面淡入淡出) </summary>
public class RgTweenUIPanel : UITweener
{
	public float from = 1f, to = 1f;
	private UIPanel mPanel;

	protected override void OnUpdate(float _factor, bool _isFinished)
	{
		if (mPanel != null) mPanel.alpha = Mathf.Lerp(from, to, _factor);
	}

	public static RgTweenUIPanel Begin(GameObject _go, float _duration, float _alpha)
	{
		RgTweenUIPanel tTween = Begin<RgTweenUIPanel>(_go, _duration);
		tTween.mPanel = _go.GetComponent<UIPanel>();
		tTween.from = tTween.mPanel != null ? tTween.mPanel.alpha : 1f;
		tTween.to = _alpha;
		return Land(tTween, _duration);
	}
}
