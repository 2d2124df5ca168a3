/*
 * Builds the home scene root with one building for each BuildEnum value except Undefined, and lets
 * the guide move the camera to a building and open its menu. Create destroys the previous scene's
 * root before it replaces instance, so only one home scene exists at a time.
 */
using System.Collections.Generic;
using UnityEngine;
using com.rg.RgOne;

/// <summary>
/// 主城场景: 每种建筑一座 EHomeAIHouse. 进主城时由 ULoading 建出.
/// ClickGuideHouse 是引导替玩家点建筑: 摄像机移到建筑, 打开建筑菜单, 到达后回调并继续引导.
/// </summary>
public class EHomeScene
{
	//摄像机移到建筑的时间 (引导的遮挡层也持续这么久)
	public const float CLICK_TIME = 0.5f;

	public static EHomeScene instance;
	//正在访问好友的主城
	public static bool friendHome;

	public GameObject go;
	public Dictionary<Cf.BuildEnum, EHomeAIHouse> mBuildDic = new Dictionary<Cf.BuildEnum, EHomeAIHouse>();

	public static EHomeScene Create()
	{
		if (instance != null)
		{
			Object.Destroy(instance.go);
		}
		instance = new EHomeScene();
		return instance;
	}

	private EHomeScene()
	{
		go = new GameObject("HomeScene");
		int tIdx = 0;
		foreach (Cf.BuildEnum tBuild in System.Enum.GetValues(typeof(Cf.BuildEnum)))
		{
			if (tBuild != Cf.BuildEnum.Undefined)
			{
				// Buildings are placed 10 units apart along X in enum order, skipping Undefined;
				// the third one built is at x 20.
				mBuildDic[tBuild] = new EHomeAIHouse(tBuild, go.transform, new Vector3(tIdx++ * 10f, 0, 0));
			}
		}
	}

	/// <summary> 引导点击建筑: _moveOnly 时只移动摄像机不打开菜单; _isGuide 时到达后刷新引导 </summary>
	public void ClickGuideHouse(Cf.BuildEnum _build, bool _isGuide, bool _moveOnly, MDele.MCallback _callback)
	{
		UMain tRt = UI.instance.uMain;
		// Indexing throws for a building that is not in the dictionary, such as Undefined.
		Cam.instance.MoveInCameraScene(mBuildDic[_build].cont.tf.position);
		if (!_moveOnly)
		{
			Cf.HOMEMENU_TYPE = _build;
			tRt.UpdateHomeMenu();
		}
		// The callback and the guide refresh wait CLICK_TIME, the same time the guide's blocking
		// layer lasts.
		tRt.RegisterDelay(delegate()
		{
			if (_callback != null)
			{
				_callback();
			}
			if (_isGuide)
			{
				tRt.UpdateGuide();
			}
		}, CLICK_TIME);
	}

	/// <summary> 召唤中心的银币数 </summary>
	public void UpdateSilverInBuild(int _silver)
	{
	}
}
