using System.Collections.Generic;
using com.rg.RgOne;

/// <summary> 公会战防守: the defender (u, head i, level, name, star s) and its six slots </summary>
public class DNetGuildDefense
{
	public string u;
	public int i;
	public int l;
	public string n;
	public int s;
	public List<RDUnit> unitList;
}
