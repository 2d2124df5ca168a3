using System.Collections.Generic;

/// <summary> VIP 等级 (DB 表 RDVIP: lv, goldAddSpeed = 聚宝箱产速加成, goldMax = 聚宝箱上限) </summary>
public class RDVIP
{
	private static Dictionary<int, RDVIP> dic = new Dictionary<int, RDVIP>();

	public int lv;
	public float goldAddSpeed;
	public int goldMax;

	public static RDVIP GetVIPInfo(int _lv)
	{
		RDVIP tVip;
		return dic.TryGetValue(_lv, out tVip) ? tVip : null;
	}

	internal static void Load()
	{
		dic.Clear();
		foreach (RDVIP tVip in RD.Rows<RDVIP>("RDVIP"))
		{
			dic[tVip.lv] = tVip;
		}
	}
}
