/// <summary> 公会 (应答) </summary>
public class RDGuild
{
	/// <summary> 成员/申请者: u 玩家id, n 名字, l 等级, i 头像 kindId, s 称号, m 职位, d 加入时间, score 战绩 </summary>
	public class Ts
	{
		public string u;
		public string n;
		public int l;
		public int i;
		public int s;
		public int m;
		public string d;
		public int score;
	}
}
