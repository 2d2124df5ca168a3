using System.Collections.Generic;
using com.rg.RgOne;

/// <summary> 玩家的符文 </summary>
public class DNetRune
{
	public List<RDRune> runeList;
}
