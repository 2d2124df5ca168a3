using System.Collections.Generic;

/// <summary> 公会战周奖励: awd "icon,count" </summary>
public class DNetGwarweekawd
{
	public int usernum;
	public List<Item> ts;

	public class Item
	{
		public int ranking;
		public string name;
		public string sec;
		public string awd;
	}
}
