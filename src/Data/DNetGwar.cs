using System.Collections.Generic;

/// <summary>
/// 公会战战报: gs per guild pair (gwardek, gwardef), ts per fight (gwaruserdek, gwaruserdef).
/// dekres is 0, 1 or -1 (the attack result).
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
