using System.Collections.Generic;

/// <summary> 奖励邮件 (应答): fn/gn 好友/系统邮件数, list 邮件 </summary>
public class RDMail
{
	/// <summary>
	/// 奖励: flag 为 AWARD_FLAG 值, cid 物品/式神/御守 id, num 数量 (御守为品质), headid 发件人头像, day 时间
	/// </summary>
	public class Award
	{
		public int id;
		public int flag;
		public int cid;
		public int num;
		public int headid;
		public string title;
		public string day;
	}

	public int fn;
	public int gn;
	public List<Award> list;
}
