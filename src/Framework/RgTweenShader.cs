/*
 * Tweens one named float shader property on a list of materials together. Begin reads the start
 * value from the first material, and OnUpdate writes the same lerped value to every material each
 * frame.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary> 一组材质上一个 float 属性的缓动(模型闪光) </summary>
public class RgTweenShader : UITweener
{
	public float from, to = 1f;
	public string property;
	public List<Material> materials = new List<Material>();

	protected override void OnUpdate(float _factor, bool _isFinished)
	{
		float tValue = Mathf.Lerp(from, to, _factor);
		foreach (Material tMat in materials) tMat.SetFloat(property, tValue);
	}

	public static RgTweenShader Begin(GameObject _go, float _duration, List<Material> _materials, string _property, float _to)
	{
		RgTweenShader tTween = Begin<RgTweenShader>(_go, _duration);
		tTween.materials = _materials;
		tTween.property = _property;
		// With an empty list the start is 0, and OnUpdate then has no material to write to.
		tTween.from = _materials.Count > 0 ? _materials[0].GetFloat(_property) : 0f;
		tTween.to = _to;
		return Land(tTween, _duration);
	}
}
