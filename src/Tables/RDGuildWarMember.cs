using System.Collections.Generic;

/// <summary> 公会战出战成员 (应答) </summary>
public class RDGuildWarMember
{
	/// <summary> isbeginwar 是否已开战, tdeknum 可出战人数, surnum/totalnum 剩余/总人数 </summary>
	public class DNetGuildWarMember
	{
		public int isbeginwar;
		public int tdeknum;
		public int surnum;
		public int totalnum;
		public List<DNetGuildWarMemberItem> ts;
	}

	/// <summary> 成员: m 职位, defflag 已出战, isdefense 可出战, udeknum 进攻次数, score 战绩 </summary>
	public class DNetGuildWarMemberItem
	{
		public string u;
		public string n;
		public int l;
		public int i;
		public int s;
		public int m;
		public int defflag;
		public int isdefense;
		public int udeknum;
		public int score;
	}
}
