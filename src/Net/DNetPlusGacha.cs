using System.Collections.Generic;

namespace ProtoCDM
{
	/// <summary>
	/// 宝藏召唤 (home 应答 "dPlusGacha", 抽取后更新): 活动编号、时间 (秒), 单抽/十连的数量与奖池
	/// </summary>
	public class DNetPlusGacha
	{
		/// <summary> 奖池中的一项: seq 排序, type/iid/num 奖励, rest/count 剩余/总数 </summary>
		public class ExtraAward
		{
			public int seq;
			public int type;
			public int iid;
			public int num;
			public int rest;
			public int count;
		}

		public int gachaid;
		public int once;
		public int ten;
		public int start;
		public int end;
		public int etime;
		public List<ExtraAward> rts;
	}
}
