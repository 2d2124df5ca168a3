/// <summary> 魔神降临 (应答) </summary>
public class RDGhost
{
	/// <summary> 积分兑换奖励: PT 所需积分, per 剩余次数, presentid 兑换号 </summary>
	public class ExchangeAward
	{
		public int presentid;
		public int type;
		public int pid;
		public int num;
		public int star;
		public int PT;
		public int per;
	}
}
