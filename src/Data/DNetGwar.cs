using System.Collections.Generic;

/// <summary>
/// 公会战战报: gs per guild pair (gwardek, gwardef), ts per fight (gwaruserdek, gwaruserdef).
/// dekres is 1 (won), 0 (lost) or -1 (a draw), from the side of the list's owner: the attacker's in gwardek and gwaruserdek, the defender's in gwardef and gwaruserdef.
/// </summary>
public class DNetGwar
{
	public List<Group> gs;
	public List<Fight> ts;

	public class Group
	{
		public int gdekimg;
		public string gdekname;
		public int gdefimg;
		public string gdefname;
		public List<Fight> ts;
	}

	public class Fight
	{
		public int dekres;
		public string dektime;
		public int score;
		public string gdekname;
		public string gdefname;
		public int udekimg;
		public int udeklvl;
		public string udekname;
		public int udefimg;
		public int udeflvl;
		public string udefname;
	}
}
