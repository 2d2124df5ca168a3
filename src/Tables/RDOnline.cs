using System.Collections.Generic;

/// <summary> 在线奖励 (应答): time 已在线秒数, ts 各档奖励 </summary>
public class RDOnline
{
	/// <summary> i 所需秒数, t 奖励类型 (1 物品 2 金币 3 体力 4 幻神 5 御守), id/num 奖励, f 0 未达成 1 可领 2 已领 </summary>
	public class Ts
	{
		public int i;
		public int t;
		public int id;
		public int num;
		public int f;
	}

	public float time;
	public List<Ts> ts;
}
