using System.Collections.Generic;

/// <summary> 魔神排行: points (ts) and damage (hs) </summary>
public class DNetptRanking
{
	public List<PtRanking> ts;
	public List<PtHurtRanking> hs;

	public class PtRanking
	{
		public string name;
		public int PT;
		public int ranking;
	}

	public class PtHurtRanking
	{
		public string name;
		public int hurt;
		public int hrank;
	}
}
