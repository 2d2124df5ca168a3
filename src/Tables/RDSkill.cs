/*
 * Keeps RDSkill rows from RD.Rows in a static id-keyed dictionary that Load clears and refills, a
 * later row replacing an earlier one with the same id. GetById returns the shared row object, or
 * null for an id that is not loaded.
 */
using System.Collections.Generic;

/// <summary>
/// 技能 (DB 表 RDSkill). openCondition: 解锁所需星级, 99 = 觉醒后解锁; consumption: 消耗
/// </summary>
public class RDSkill
{
	private static Dictionary<int, RDSkill> dic = new Dictionary<int, RDSkill>();

	public int id;
	public string name;
	public int lv = 1;
	public string desc;
	public string desc2;
	public string desc3;
	public int openCondition;
	public int consumption;

	public static RDSkill GetById(int _id)
	{
		RDSkill tSkill;
		return dic.TryGetValue(_id, out tSkill) ? tSkill : null;
	}

	internal static void Load()
	{
		dic.Clear();
		foreach (RDSkill tSkill in RD.Rows<RDSkill>("RDSkill"))
		{
			dic[tSkill.id] = tSkill;
		}
	}
}
