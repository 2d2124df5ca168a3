using System.Collections.Generic;

/// <summary>
/// 地图 (DB 表 RDMap): 地图 → 区块 → 关卡. 关卡 id = 区块 id * 100 + 序号 (每区块 7 关)
/// </summary>
public class RDMap
{
	public class Block
	{
		public int id;
		public string name;
		/// <summary> 1/2/3 星时可扫荡的关卡 </summary>
		public List<int> levelsNorDic = new List<int>();
		public List<int> levelsHardDic = new List<int>();
		public List<int> levelsHellDic = new List<int>();
		public List<Levels> levels = new List<Levels>();
	}

	public class Levels
	{
		public int id;
		public string name;
		/// <summary> 消耗体力 </summary>
		public int power;
		/// <summary> 剩余可战次数 </summary>
		public int fightNum;
		/// <summary> 扫荡倍数 </summary>
		public int doubleNum = 1;
		public int teamMax;
		public int awardExp;
		public List<LSTeam> monsterList;

		internal Levels Clone()
		{
			return (Levels)MemberwiseClone();
		}
	}

	public static List<RDMap> list = new List<RDMap>();
	private static Dictionary<int, Levels> mLevelDic = new Dictionary<int, Levels>();

	public List<Block> blocks = new List<Block>();

	/// <summary> 关卡 (副本), 没有时为 null </summary>
	public static Levels GetLevelById(int _id)
	{
		Levels tLevel;
		return mLevelDic.TryGetValue(_id, out tLevel) ? tLevel.Clone() : null;
	}

	internal static void Load()
	{
		list = RD.Rows<RDMap>("RDMap");
		mLevelDic.Clear();
		foreach (RDMap tMap in list)
		{
			foreach (Block tBlock in tMap.blocks)
			{
				foreach (Levels tLevel in tBlock.levels)
				{
					mLevelDic[tLevel.id] = tLevel;
				}
			}
		}
	}
}
