/// <summary> 魔神宝箱开出的奖励 </summary>
public class DNetPackage
{
	public int type;
	public int iid;
	public int num;
}
