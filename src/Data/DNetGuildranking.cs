using System.Collections.Generic;

/// <summary> 公会排行: d is shown in the header; s (guild level) arrives as a string </summary>
public class DNetGuildranking
{
	public string d;
	public List<Item> ts;

	public class Item
	{
		public int i;
		public string gname;
		public string s;
		public int uscore;
		public int ranking;
	}
}
