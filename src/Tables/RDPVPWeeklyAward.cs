/*
 * Caches RDPVPWeeklyAward rows by id. Load clears the static dictionary and refills it from
 * RD.Rows, and a later row replaces an earlier one with the same id. GetById returns null for
 * unknown ids or before Load has run.
 */
using System.Collections.Generic;

/// <summary> 公会战周排名称号 (DB 表 RDPVPWeeklyAward: id, titleId, star) </summary>
public class RDPVPWeeklyAward
{
	public class RDPVPWeeklyAwardItem
	{
		public int id;
		public int titleId;
		public int star;
	}

	private static Dictionary<int, RDPVPWeeklyAwardItem> dic = new Dictionary<int, RDPVPWeeklyAwardItem>();

	public static RDPVPWeeklyAwardItem GetById(int _id)
	{
		RDPVPWeeklyAwardItem tItem;
		return dic.TryGetValue(_id, out tItem) ? tItem : null;
	}

	internal static void Load()
	{
		dic.Clear();
		foreach (RDPVPWeeklyAwardItem tItem in RD.Rows<RDPVPWeeklyAwardItem>("RDPVPWeeklyAward"))
		{
			dic[tItem.id] = tItem;
		}
	}
}
