/// <summary>
/// 任务 (应答): num/needNum 进度, flag 领取状态, url 外部链接; award* 奖励, awardItem = "物品id,数量"
/// </summary>
public class RDTaskItem
{
	public int id;
	public TaskType kind;
	public string name;
	public string desc;
	public string url;
	public int num;
	public int needNum;
	public int flag;
	public int awardGold;
	public int awardSilver;
	public int awardPower;
	public int awardJJCPower;
	public int awardVipXp;
	public int awardXp;
	public string awardItem;
}
