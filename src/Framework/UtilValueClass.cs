/// <summary>
/// 当前关卡 tLevel(选关时设置, 下一关/再打一次时改写)和它所在的区块(地图)或城, 竞技时也是它.
/// </summary>
public static class UtilValueClass
{
	/// <summary> 数值同 GetNexByLevels 的 style: 1 主城, 2 地图 </summary>
	public enum ValueEnum { City = 1, Block = 2 }

	public class BlockValue
	{
		public RDMap.Block vBlock;
		public RDMap.Levels vLevel;
	}

	public class CityValue
	{
		public RDMap.Block vCity;
		public RDMap.Levels vLevel;
	}

	public class PVPSys
	{
		public RDMap.Levels curLevel;
	}

	/// <summary>
	/// Shared current level read by every getter below; while it is null they yield a null block or
	/// city and a next id of 0.
	/// </summary>
	public static RDMap.Levels tLevel;

	public static BlockValue GetBlockValue()
	{
		// Returns a fresh snapshot on each call; the block is whichever block in any map lists
		// this level's id.
		return new BlockValue { vBlock = FindBlock(tLevel), vLevel = tLevel };
	}

	public static CityValue GetCityValue()
	{
		// The city is found the same way as a block, by level id.
		return new CityValue { vCity = FindBlock(tLevel), vLevel = tLevel };
	}

	public static PVPSys GetPVPSys()
	{
		return new PVPSys { curLevel = tLevel };
	}

	/// <summary> 同一区块(_style 2)或城(_style 1)里当前关卡的下一关 id, 已是最后一关时 0 </summary>
	public static int GetNexByLevels(int _style)
	{
		RDMap.Block tBlock = FindBlock(tLevel);
		if (tBlock == null) return 0;
		int i = tBlock.levels.FindIndex(l => l.id == tLevel.id);
		// The next level is the following entry in the containing block's list. For levels 101,
		// 102, 103, current 102 gives 103 and current 103 gives 0.
		return i + 1 < tBlock.levels.Count ? tBlock.levels[i + 1].id : 0;
	}

	private static RDMap.Block FindBlock(RDMap.Levels _level)
	{
		if (_level == null) return null;
		foreach (RDMap tMap in RDMap.list)
		{
			// The first block across all maps that lists the id wins, so an id listed in two
			// blocks resolves to the earlier map.
			RDMap.Block tBlock = tMap.blocks.Find(b => b.levels.Exists(l => l.id == _level.id));
			if (tBlock != null) return tBlock;
		}
		return null;
	}
}
