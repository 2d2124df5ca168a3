using System.Collections.Generic;

/// <summary>
/// 公会: the player's guild, a search result row, or a guild's details with its members (ts).
/// </summary>
public class DNetGuild
{
	public int gi;
	public string gn;
	/// <summary> 简介 / 公告 </summary>
	public string gd;
	public string gnotice;
	/// <summary> 会长名和等级 </summary>
	public string pn;
	public int plv;
	/// <summary> 人数 / 上限 </summary>
	public int hc;
	public int tc;
	public int gscore;
	public List<RDGuild.Ts> ts;
}
