/*
 * Keeps RDScene rows from RD.Rows in a static id-keyed dictionary that Load rebuilds. Load then
 * sets Home to the row with id 1, or to null if that row is absent. GetById returns null for ids
 * that are not loaded.
 */
using System.Collections.Generic;

/// <summary> 场景 (DB 表 RDScene: id); point0/point1 = 双方出生点 "x,y,z" </summary>
public class RDScene
{
	private const int HOME_ID = 1;
	public static RDScene Home;
	private static Dictionary<int, RDScene> dic = new Dictionary<int, RDScene>();

	public int id;
	public string point0;
	public string point1;

	public static RDScene GetById(int _id)
	{
		RDScene tScene;
		return dic.TryGetValue(_id, out tScene) ? tScene : null;
	}

	internal static void Load()
	{
		dic.Clear();
		foreach (RDScene tScene in RD.Rows<RDScene>("RDScene"))
		{
			dic[tScene.id] = tScene;
		}
		Home = GetById(HOME_ID);
	}
}
