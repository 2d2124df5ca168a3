/// <summary>
/// 玩家角色信息 (answer key "dCub"). e and p are "current/max" strings.
/// </summary>
public class MCub
{
	/// <summary> 玩家id </summary>
	public string i;
	/// <summary> 名字 </summary>
	public string n;
	/// <summary> 等级 </summary>
	public int l;
	/// <summary> 经验 "30/120" </summary>
	public string e;
	/// <summary> 体力 "current/max" </summary>
	public string p;
	/// <summary> 体力恢复剩余秒数 </summary>
	public int t;
	/// <summary> 宝石 </summary>
	public int g;
	/// <summary> 金币 </summary>
	public int s;
	/// <summary> 头像 (unit kindId) </summary>
	public int img;
	/// <summary> VIP等级 </summary>
	public int v;
	/// <summary> 公会职位: 1成员 2副会长 3会长, 0无公会 </summary>
	public int guildlvl;
	public int cbfa;
}
