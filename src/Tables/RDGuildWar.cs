using System.Collections.Generic;

/// <summary> 公会战 (应答) </summary>
public class RDGuildWar
{
	/// <summary>
	/// 公会战状态: isapply 是否报名, applytime 报名剩余秒数, wtime 战斗剩余秒数, bid/bname/bgscore 对手公会,
	/// blo/blot/blom 对手/我方血量与上限, pknum/gpknum "当前/上限" 的挑战次数与势力, gpktime 势力恢复秒数, ts 塔
	/// </summary>
	public class DNetGuildWar
	{
		/// <summary> 防守塔: u 守方玩家id, n 名字, l 等级, i 头像 kindId, s 称号, flag 0 = 可挑战, ublo/ublom 血量 </summary>
		public class DNetGuildWarMapItem
		{
			public string u;
			public string n;
			public int l;
			public int i;
			public int s;
			public int flag;
			public int ublo;
			public int ublom;
		}

		public int isapply;
		public int applytime;
		public int wtime;
		public int bid;
		public string bname;
		public int bgscore;
		public int blo;
		public int blot;
		public int blom;
		public string pknum;
		public string gpknum;
		public int gpktime;
		public int rank;
		public List<DNetGuildWarMapItem> ts;

		/// <summary> 玩家 _u 守的塔, 没有时为 null </summary>
		public DNetGuildWarMapItem GetGuideWarMapItemInfo(string _u)
		{
			return ts == null ? null : ts.Find(delegate(DNetGuildWarMapItem _t) { return _t.u == _u; });
		}
	}
}
