using System.Collections.Generic;
using com.rg.RgOne;

/// <summary>
/// 出战队伍窗口: 我方/敌方的近战和远程单位 (位置 -> 式神). SetLevel 指定要打的是地图关卡还是城市
/// </summary>
public class UWinTeam : UWin
{
	public Dictionary<int, RDUnit> mWeNearUnitData = new Dictionary<int, RDUnit>();
	public Dictionary<int, RDUnit> mWeFarUnitData = new Dictionary<int, RDUnit>();
	public Dictionary<int, RDUnit> mEnemyNearUnitData = new Dictionary<int, RDUnit>();
	public Dictionary<int, RDUnit> mEnemyFarUnitData = new Dictionary<int, RDUnit>();

	public void SetLevel(UtilValueClass.ValueEnum _kind)
	{
	}
}
