using System.Collections.Generic;

/// <summary> 公会商店: f is the guild currency, ts and gs the two lists of goods </summary>
public class DNetGuildShop
{
	public int f;
	public List<RDGuildShop.Ts> ts;
	public List<RDGuildShop.Ts> gs;
}
