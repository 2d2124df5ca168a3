using System.Collections.Generic;

/// <summary> 公会搜索: ns the player's pending application, ts the guilds found </summary>
public class DNetGuildSearch
{
	public List<DNetGuild> ns;
	public List<DNetGuild> ts;
}
