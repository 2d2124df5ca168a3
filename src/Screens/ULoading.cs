/*
 * Loading screen driven by frames. BeginLoadScene stores the target in a static field and has
 * UMain rebuild this screen. Init covers the screen and schedules LoadComplete LOAD_FRAMES frames
 * later. LoadComplete builds what the target needs, clears firstHome, and asks UMain to remove
 * this screen.
 */
using UnityEngine;
using com.rg.RgOne;

/// <summary>
/// 切换场景的加载界面. 引擎场景不在本工程里, 加载完成时由这里建出目标场景需要的对象:
/// 主城建 EHomeScene (关掉战斗界面; ifError 为 false 时再打开主城界面/引导), 其它场景(战斗)打开战斗界面并开始战斗.
/// ifError 为 true 表示调用方自己处理加载后的界面.
/// </summary>
public class ULoading : RgContainer
{
	private const int LOAD_FRAMES = 2;

	public static RDScene destScene;
	//登录后第一次进主城
	public static bool firstHome;

	public bool ifError;
	private UMain mRt;

	public static void BeginLoadScene(RDScene _scene)
	{
		destScene = _scene;
		UI.instance.uMain.UpdateLoading();
	}

	public void Init(UMain _uMain)
	{
		mRt = _uMain;
		SetPanel(false).depth = 90;
		UtilUI.CreateCoverLayer(this, 0x000000FF);
		RegisterFrameDelay(LoadComplete, LOAD_FRAMES);
	}

	private void LoadComplete()
	{
		if (destScene == RDScene.Home)
		{
			//战斗界面属于战斗场景, 随它关闭
			mRt.RemoveUFight();
			mRt.RemoveUMenu();
			EHomeScene.Create();
			if (!ifError)
			{
				OpenHome();
			}
		}
		else
		{
			mRt.UpdateUFight();
			mRt.UpdateUMenu();
			World.instance.StartFight();
		}
		// OpenHome has already read firstHome, so the activity notice can show only on the load
		// right after firstHome is set.
		firstHome = false;
		mRt.RemoveLoading();
	}

	private void OpenHome()
	{
		// A guide counts as active only while the step is not Step_defined.
		bool tGuide = Cf.IS_GUIDE && Cf.GUIDE_STEP != Cf.GuideStep.Step_defined;
		//第一步引导先播开场动画, 主城界面在它之后(或跳过时)才建
		if (!tGuide || Cf.GUIDE_STEP != Cf.GuideStep.Step_one)
		{
			mRt.InitHomeUI(false);
		}
		if (tGuide)
		{
			mRt.UpdateGuide();
		}
		else if (firstHome && PlayerPrefs.GetString("ActivityNotice") == "1")
		{
			mRt.UpdateWinActivityNotice();
		}
	}
}
