/// <summary> 积分阶段奖励: reached at pt points </summary>
public class StageAward
{
	public int type;
	public int iid;
	public int num;
	public int pt;
}
