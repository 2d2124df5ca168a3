/*
 * Keeps one summon presentation at a time. Create destroys the previous instance's container and
 * builds a new one under _parent, or under _rt when _parent is null, with a Message child. It then
 * registers _callback to run SUMMON_TIME later on that container.
 */
using com.rg.RgOne;

/// <summary>
/// 召唤演出 (召唤中心): 显示召唤消息, 演出结束后回调. 同时只有一个 (instance)
/// </summary>
public class ESummon
{
	//演出时长
	private const float SUMMON_TIME = 1f;

	public static ESummon instance;

	private RgContainer mCont;
	private RgContainer mMessageCont;

	public static void Create(RgContainer _parent, UMain _rt, RDUnit _unit, MDele.MCallback _callback, Cf.BuildEnum _build, int _type)
	{
		if (instance != null)
		{
			instance.mCont = UtilG.Destory(instance.mCont);
		}
		instance = new ESummon();
		instance.mCont = RgCreator.CreateContainer(_parent ?? _rt, "ESummon_" + _build);
		instance.mMessageCont = RgCreator.CreateContainer(instance.mCont, "Message");
		instance.mCont.RegisterDelay(delegate()
		{
			if (_callback != null)
			{
				_callback();
			}
		}, SUMMON_TIME);
	}

	/// <summary> 去掉召唤消息 </summary>
	public void DestoryMessage()
	{
		mMessageCont = UtilG.Destory(mMessageCont);
	}
}
