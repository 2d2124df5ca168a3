using System.Collections.Generic;

/// <summary>
/// 积分召唤活动 (fever and rank gacha): cts the featured units, rts the point rewards; etime is the
/// seconds left and end - start the whole span.
/// </summary>
public class DNetGacha
{
	public int gachaid;
	public int userpt;
	/// <summary> 满积分 </summary>
	public int clear;
	public int start;
	public int end;
	public int etime;
	public List<Card> cts;
	public List<StageAward> rts;

	public class Card
	{
		public int cid;
	}
}
