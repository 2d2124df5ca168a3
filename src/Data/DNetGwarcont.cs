using System.Collections.Generic;

/// <summary> 公会战贡献: cont is a percentage </summary>
public class DNetGwarcont
{
	public List<Item> ts;

	public class Item
	{
		public int i;
		public int l;
		public string n;
		public int uscore;
		public int cont;
		public int contrank;
	}
}
