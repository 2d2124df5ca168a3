using System.Collections.Generic;

/// <summary> 入会申请 </summary>
public class DNetGuildApply
{
	public int num;
	public List<RDGuild.Ts> ts;
}
