using System.Collections.Generic;

/// <summary> 公会战说明 (DB 表 RDGFHelp) </summary>
public class RDGFHelp
{
	public static List<RDGFHelpItem> list = new List<RDGFHelpItem>();

	public static void InitAll()
	{
		list = RD.Rows<RDGFHelpItem>("RDGFHelp");
	}
}
