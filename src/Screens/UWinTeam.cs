/*
 * Fills four maps from position to unit for the team window. Init takes the player's chosen team.
 * When that team is empty, it uses the defence-flagged units of Dt.inst.dPetTest, sorted and cut
 * to TEAM_MAX. It then splits them into near and far. SetLevel does the same for the first monster
 * group of the current city or block level.
 */
using System.Collections.Generic;
using com.rg.RgOne;

/// <summary>
/// 出战队伍窗口: 我方/敌方的近战和远程单位 (位置 -> 式神). SetLevel 指定要打的是地图关卡还是城市.
/// 窗口本身不在本工程里; 打开时按玩家的队伍 (Dt.inst.chooseFightTeamer, 没有时为防守队伍) 分出近战 (castRange 1) 和远程,
/// 阵型窗口 (UWinFormation) 读这四组
/// </summary>
public class UWinTeam : UWin
{
	//队伍人数
	public const int TEAM_MAX = 5;

	public Dictionary<int, RDUnit> mWeNearUnitData = new Dictionary<int, RDUnit>();
	public Dictionary<int, RDUnit> mWeFarUnitData = new Dictionary<int, RDUnit>();
	public Dictionary<int, RDUnit> mEnemyNearUnitData = new Dictionary<int, RDUnit>();
	public Dictionary<int, RDUnit> mEnemyFarUnitData = new Dictionary<int, RDUnit>();

	public override void Init(UMain _uMain)
	{
		base.Init(_uMain);
		List<RDUnit> tTeam = Dt.inst.chooseFightTeamer;
		// When dPetTest or its list is null, the empty chosen team is split and both "we" maps end
		// up empty.
		if (tTeam.Count == 0 && Dt.inst.dPetTest != null && Dt.inst.dPetTest.unitList != null)
		{
			tTeam = Dt.inst.dPetTest.unitList.FindAll(u => u.defence);
			UWinTool.SortDefenceUnit(tTeam);
			// FindAll returned a new list, so trimming leaves dPetTest untouched. For example, 7
			// defenders gives RemoveRange(5, 2), which keeps the first five after sorting.
			if (tTeam.Count > TEAM_MAX) tTeam.RemoveRange(TEAM_MAX, tTeam.Count - TEAM_MAX);
		}
		Split(tTeam, mWeNearUnitData, mWeFarUnitData);
	}

	/// <summary> 关卡的第一队敌人 </summary>
	public void SetLevel(UtilValueClass.ValueEnum _kind)
	{
		RDMap.Levels tLevel = _kind == UtilValueClass.ValueEnum.City ? UtilValueClass.GetCityValue().vLevel : UtilValueClass.GetBlockValue().vLevel;
		List<RDUnit> tEnemy = new List<RDUnit>();
		// A missing level, missing monster list or empty monster list splits an empty list,
		// clearing both enemy maps.
		if (tLevel != null && tLevel.monsterList != null && tLevel.monsterList.Count > 0 && tLevel.monsterList[0].monsterList != null)
		{
			tEnemy = tLevel.monsterList[0].monsterList;
		}
		Split(tEnemy, mEnemyNearUnitData, mEnemyFarUnitData);
	}

	private static void Split(List<RDUnit> _units, Dictionary<int, RDUnit> _near, Dictionary<int, RDUnit> _far)
	{
		_near.Clear();
		_far.Clear();
		for (int i = 0; i < _units.Count; i++)
		{
			(_units[i].castRange <= 1 ? _near : _far)[i] = _units[i];
		}
	}
}
