/*
 * Guide overlay that holds at most one guide container. Every entry point first destroys the
 * previous container through NewGuideCont. Forced and shelter guides add a cover layer, and the
 * non-forced guide does not. Both pointing guides place a pulsing arrow at the target's world
 * position. ShelterGuide removes itself after EHomeScene.CLICK_TIME.
 */
using UnityEngine;
using com.rg.RgOne;

/// <summary>
/// 引导指示层: 指向引导要玩家点的东西. 强制引导(SetParentObject)同时遮住其它地方,
/// 非强制引导(SetNoCompulsionGuide)只给指示; ShelterGuide 在自动操作(引导点建筑)期间遮住屏幕.
/// </summary>
public class UWinGuide : UWin
{
	private RgContainer mGuideCont;

	public override void Init(UMain _uMain)
	{
		base.Init(_uMain);
		SetPanel(false).depth = 80;
	}

	/// <summary> 强制引导: _step 是引导到的步骤 </summary>
	public void SetParentObject(object _obj, Cf.GuideStep _step)
	{
		NewGuideCont("Guide_" + _step, true);
		AddPointer(_obj);
	}

	public void SetNoCompulsionGuide(object _obj)
	{
		NewGuideCont("Guide", false);
		AddPointer(_obj);
	}

	public void ShelterGuide()
	{
		NewGuideCont("Shelter", true);
		mGuideCont.RegisterDelay(RemoveGuideCont, EHomeScene.CLICK_TIME);
	}

	public void RemoveGuideCont()
	{
		mGuideCont = UtilG.Destory(mGuideCont);
	}

	private void NewGuideCont(string _name, bool _cover)
	{
		// Clearing first means a new guide always replaces the current one, along with its cover
		// and arrow.
		RemoveGuideCont();
		mGuideCont = RgCreator.CreateContainer(this, _name);
		if (_cover)
		{
			UtilUI.CreateCoverLayer(mGuideCont, 0x00000001);
		}
	}

	/// <summary> 在目标的位置放一个跳动的箭头 </summary>
	private void AddPointer(object _obj)
	{
		Transform tTarget = GetTf(_obj);
		RgSprite tPointer = RgCreator.CreateSprite(mGuideCont, atlasBase, "flag_1", 0, 0, 10);
		if (tTarget != null)
		{
			// World position is used because the arrow and the target sit under different parents.
			// Without a transform, the arrow stays at the container origin.
			tPointer.tf.position = tTarget.position;
		}
		tPointer.SetTweenScale(1.3f, 0.5f, UITweener.Style.PingPong);
	}

	private static Transform GetTf(object _obj)
	{
		// RgContainer resolves through tf, EHomeScene through go, and GameObject or any Component
		// through transform. Anything else, null included, gives null.
		if (_obj is RgContainer)
		{
			return ((RgContainer)_obj).tf;
		}
		if (_obj is EHomeScene)
		{
			return ((EHomeScene)_obj).go.transform;
		}
		if (_obj is GameObject)
		{
			return ((GameObject)_obj).transform;
		}
		return _obj is Component ? ((Component)_obj).transform : null;
	}
}
