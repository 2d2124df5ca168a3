using System.Collections.Generic;

/// <summary> 召唤活动规则 (DB 表 RDGachaHelp, 按规则类型 0-3 排列) </summary>
public class RDGachaHelp
{
	public class HelpItem
	{
		public string name;
		public string desc;
	}

	public static List<HelpItem> helpList = new List<HelpItem>();

	public static void InitAll()
	{
		helpList = RD.Rows<HelpItem>("RDGachaHelp");
	}
}
