using System.Collections.Generic;

/// <summary> 公会战两回合的结果: w 1 胜, r a percentage, s the score </summary>
public class DNetGuildpkres
{
	public List<Item> ts;

	public class Item
	{
		public int w;
		public int r;
		public int s;
	}
}
