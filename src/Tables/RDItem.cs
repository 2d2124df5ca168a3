using System.Collections.Generic;
using LitJson;

namespace com.rg.RgOne
{
	/// <summary>
	/// 物品 (DB 表 RDItem: id, name, desc, kind); count 为持有/奖励数量
	/// </summary>
	public class RDItem
	{
		private static Dictionary<int, RDItem> dic = new Dictionary<int, RDItem>();

		public int id;
		public string name;
		public string desc;
		public Cf.ItemKindEnum kind;
		public int count;

		/// <summary> 表中的物品 (副本), 没有时为 null </summary>
		public static RDItem GetById(int _id)
		{
			RDItem tItem;
			return dic.TryGetValue(_id, out tItem) ? (RDItem)tItem.MemberwiseClone() : null;
		}

		internal static void Load()
		{
			dic.Clear();
			JsonData tRows = RgAsset.Table("RDItem");
			for (int i = 0; tRows != null && i < tRows.Count; i++)
			{
				RDItem tItem = new RDItem();
				tItem.id = RD.I(tRows[i], "id");
				tItem.name = RD.S(tRows[i], "name");
				tItem.desc = RD.S(tRows[i], "desc");
				tItem.kind = RD.E<Cf.ItemKindEnum>(tRows[i], "kind");
				dic[tItem.id] = tItem;
			}
		}
	}
}
