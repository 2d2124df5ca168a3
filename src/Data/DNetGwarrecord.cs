using System.Collections.Generic;

/// <summary> 公会战记录: with f 1 the score s is gained, otherwise lost; t the time </summary>
public class DNetGwarrecord
{
	public List<Item> ts;

	public class Item
	{
		public int limg;
		public string gname;
		public int f;
		public int d;
		public string t;
		public int s;
	}
}
