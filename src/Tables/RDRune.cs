using System.Collections.Generic;

namespace com.rg.RgOne
{
	/// <summary>
	/// 御守 (符文). 种类 id 为 9SSII: SS = 套装, II = 位置; DB 表 RDRune: id, name, salePrice.
	/// 玩家持有的御守 (应答) 另有实例 id、品质与星级
	/// </summary>
	public class RDRune
	{
		public enum RuneIdx
		{
			UpRight = 2
		}

		public enum RuneQuality
		{
			Common = 1, Magic = 2, Good = 3, Hero = 4, Legend = 5
		}

		public enum RuneSet
		{
			ShiXue = 1, MengXi = 2
		}

		private static Dictionary<int, RDRune> dic = new Dictionary<int, RDRune>();

		public int id;
		public string name;
		public int salePrice;
		public int star;
		public RuneQuality quality;
		public RuneIdx runeIdx;
		public RuneSet runeSet;

		/// <summary> 表中的御守 (副本, 套装和位置取自 id), 没有时为 null </summary>
		public static RDRune GetById(int _id)
		{
			RDRune tRune;
			return dic.TryGetValue(_id, out tRune) ? (RDRune)tRune.MemberwiseClone() : null;
		}

		internal static void Load()
		{
			dic.Clear();
			foreach (RDRune tRune in RD.Rows<RDRune>("RDRune"))
			{
				tRune.runeSet = (RuneSet)(tRune.id / 100 % 100);
				tRune.runeIdx = (RuneIdx)(tRune.id % 100);
				dic[tRune.id] = tRune;
			}
		}
	}
}
