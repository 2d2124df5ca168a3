/*
 * Player info bar on the home screen. Init builds the left-icon mask and sets its visibility from
 * the guide state. AddTaskIcon and ShowTaskInfoBar each destroy their previous container before
 * building one named from the task id and state, so only one of each exists.
 */
using com.rg.RgOne;

/// <summary>
/// 主城的玩家信息栏: 左侧功能图标(引导未完成时盖着遮罩), 任务图标和任务提示条
/// </summary>
public class UHomeInfo : RgContainer
{
	private RgContainer mLeftIconMask;
	private RgContainer mTaskIcon;
	private RgContainer mTaskInfoBar;

	public void Init(UMain _uMain)
	{
		mLeftIconMask = RgCreator.CreateContainer(this, "LeftIconMask");
		UpdateLeftIconMask();
	}

	/// <summary> 引导进行中时左侧图标不能点 </summary>
	public void UpdateLeftIconMask()
	{
		mLeftIconMask.active = Cf.IS_GUIDE && Cf.GUIDE_STEP != Cf.GuideStep.Step_defined;
	}

	/// <summary> 任务图标 (_id: 任务, _state: 状态) </summary>
	public void AddTaskIcon(int _id, int _state)
	{
		mTaskIcon = UtilG.Destory(mTaskIcon);
		mTaskIcon = RgCreator.CreateContainer(this, "TaskIcon_" + _id + "_" + _state);
	}

	public void ShowTaskInfoBar(int _id, int _state)
	{
		mTaskInfoBar = UtilG.Destory(mTaskInfoBar);
		mTaskInfoBar = RgCreator.CreateContainer(this, "TaskInfoBar_" + _id + "_" + _state);
	}
}
