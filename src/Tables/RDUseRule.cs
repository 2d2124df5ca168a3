using System.Collections.Generic;

/// <summary> 利用规约 (DB 表 RDUseRule: 各条的 name 与 des) </summary>
public class RDUseRule
{
	public static List<RDUseRoleItem> roleList = new List<RDUseRoleItem>();

	public static void InitAll()
	{
		roleList = RD.Rows<RDUseRoleItem>("RDUseRule");
	}
}
