/// <summary> 魔法商店待解锁的格子 (应答): 解锁价格, s 金币 或 g 宝石 </summary>
public class RDUnlock
{
	public int s;
	public int g;
}
