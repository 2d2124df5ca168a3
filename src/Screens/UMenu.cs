/*
 * Fight menu with pause and auto buttons anchored bottom-left. Clicking the pause background sets
 * Time.timeScale to 0, has UMain open a fresh UWinFightSet, and loads its content.
 * SetPauseNextState restores time scale 1.
 */
using UnityEngine;

/// <summary>
/// 战斗菜单: 左下角的暂停按钮(战斗暂停, 打开战斗设置窗口 UWinFightSet 显示已得的掉落)和自动按钮
/// </summary>
public class UMenu : RgContainer
{
	public RgContainer mPauseCont;
	public RgContainer mAutoCont;
	private UMain mRt;

	public void Init(UMain _uMain)
	{
		mRt = _uMain;
		mPauseCont = RgCreator.CreateContainer(this, "mPauseCont", -440f, -275f);
		// Anchoring keeps the button at the bottom-left corner whatever the screen shape.
		mPauseCont.RegulateAdapter(UIWidget.Pivot.BottomLeft);
		RgSprite tPauseBg = RgCreator.CreateSprite(mPauseCont, "externalNGUI/Atlas/Fight/Fight", "fight_btn_bg_white", 0, 0, 2);
		tPauseBg.GetEventLis().onClick += ClickPause;
		mAutoCont = RgCreator.CreateContainer(this, "mAutoCont", -440f, -200f);
		mAutoCont.RegulateAdapter(UIWidget.Pivot.BottomLeft);
		RgCreator.CreateSprite(mAutoCont, "externalNGUI/Atlas/Fight/Fight", "fight_btn_bg_white", 0, 0, 2);
	}

	private void ClickPause(GameObject _go)
	{
		Time.timeScale = 0f;
		mRt.UpdateWinFightSet();
		// LoadContent must come after UpdateWinFightSet, because the field holds the new window
		// only once Open has run.
		mRt.uWinFightSet.LoadContent();
	}

	/// <summary> 从设置窗口回到战斗: 战斗恢复 </summary>
	public void SetPauseNextState()
	{
		Time.timeScale = 1f;
	}
}
