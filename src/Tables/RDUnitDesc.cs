using System.Collections.Generic;

/// <summary> 式神图鉴说明 (DB 表 RDUnitDesc: id = kindId, name, evaluate5) </summary>
public class RDUnitDesc
{
	private static Dictionary<int, RDUnitDescItem> dic = new Dictionary<int, RDUnitDescItem>();

	public static RDUnitDescItem GetUnitDesc(int _kindId)
	{
		RDUnitDescItem tItem;
		return dic.TryGetValue(_kindId, out tItem) ? tItem : null;
	}

	internal static void Load()
	{
		dic.Clear();
		foreach (RDUnitDescItem tItem in RD.Rows<RDUnitDescItem>("RDUnitDesc"))
		{
			dic[tItem.id] = tItem;
		}
	}
}
