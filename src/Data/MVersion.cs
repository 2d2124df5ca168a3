/// <summary>
/// 服务器列表 (answer of "server"): i is the player's last server id.
/// </summary>
public class MVersion
{
	public int i;
	public Ts[] ts;

	public class Ts
	{
		/// <summary> 服务器id </summary>
		public int i;
		/// <summary> 服务器名 </summary>
		public string n;
		/// <summary> 游戏世界地址 </summary>
		public string w;
		/// <summary> 状态 "1".."4" </summary>
		public string f;
		/// <summary> "2": 维护中 </summary>
		public string o;
		/// <summary> 维护说明 </summary>
		public string t;
		/// <summary> 该服务器上的角色名和等级 </summary>
		public string name;
		public string lvl;
	}
}
