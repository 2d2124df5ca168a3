using System.Collections.Generic;

/// <summary> 魔神排名奖励: k and h are the player's row in pts and hts </summary>
public class DNetRankReward
{
	public int k;
	public int h;
	public List<AwardRanking> pts;
	public List<AwardRanking> hts;

	public class AwardRanking
	{
		/// <summary> 名次 </summary>
		public string r;
		public List<Award> rs;
	}

	public class Award
	{
		public int type;
		public int iid;
		public int value;
		public int star;
	}
}
