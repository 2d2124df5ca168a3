/// <summary> 公会商店 (应答) </summary>
public class RDGuildShop
{
	/// <summary>
	/// 商品: iid 物品/御守/式神 id, num 数量 (御守为品质), price 价格, leftcnt 剩余次数 (buymax 次/cdday 天),
	/// btime 恢复购买的剩余秒数, maxlvl/nowlvl 势力上限/当前
	/// </summary>
	public class Ts
	{
		public int id;
		public int iid;
		public int num;
		public int price;
		public int buymax;
		public int leftcnt;
		public int cdday;
		public int btime;
		public int maxlvl;
		public int nowlvl;
	}
}
