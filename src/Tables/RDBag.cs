/*
 * Static bag list filled from responses. GetBagItemNum sums count over every entry with the id,
 * and returns 0 when there is none.
 */
using System.Collections.Generic;
using com.rg.RgOne;

/// <summary> 背包: 玩家持有的物品 (由应答填入 list) </summary>
public class RDBag
{
	public static List<RDItem> list = new List<RDItem>();

	public static int GetBagItemNum(int _id)
	{
		int tNum = 0;
		foreach (RDItem tItem in list)
		{
			if (tItem.id == _id)
			{
				tNum += tItem.count;
			}
		}
		return tNum;
	}
}
