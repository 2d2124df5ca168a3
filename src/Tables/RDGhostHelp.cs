using System.Collections.Generic;

/// <summary> 魔神活动规则 (DB 表 RDGhostHelp, 每行一段) </summary>
public class RDGhostHelp
{
	public static List<RDGhostHelpItem> helpList = new List<RDGhostHelpItem>();

	public static void InitAll()
	{
		helpList = RD.Rows<RDGhostHelpItem>("RDGhostHelp");
	}
}
