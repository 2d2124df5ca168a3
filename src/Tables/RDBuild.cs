using System.Collections.Generic;
using LitJson;
using com.rg.RgOne;

/// <summary>
/// 建筑与功能 (DB 表 RDBuild: id = 功能号, build = 对应的建筑 (Cf.BuildEnum 名, 可无), name, desc, lv = 开放等级)
/// </summary>
public class RDBuild
{
	private static List<RDBuild> list = new List<RDBuild>();

	public int id;
	public Cf.BuildEnum build;
	public string name;
	public string desc;
	public int lv;

	public static RDBuild GetById(Cf.BuildEnum _build)
	{
		return list.Find(delegate(RDBuild _b) { return _b.build == _build; });
	}

	/// <summary> 功能的开放等级, 未知功能为 0 </summary>
	public static int GetFunctionUnlockLv(int _id)
	{
		RDBuild tBuild = list.Find(delegate(RDBuild _b) { return _b.id == _id; });
		return tBuild == null ? 0 : tBuild.lv;
	}

	internal static void Load()
	{
		list.Clear();
		JsonData tRows = RgAsset.Table("RDBuild");
		for (int i = 0; tRows != null && i < tRows.Count; i++)
		{
			RDBuild tBuild = new RDBuild();
			tBuild.id = RD.I(tRows[i], "id");
			tBuild.build = RD.E<Cf.BuildEnum>(tRows[i], "build");
			tBuild.name = RD.S(tRows[i], "name");
			tBuild.desc = RD.S(tRows[i], "desc");
			tBuild.lv = RD.I(tRows[i], "lv");
			list.Add(tBuild);
		}
	}
}
