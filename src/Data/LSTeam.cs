using System.Collections.Generic;
using com.rg.RgOne;

/// <summary> 关卡里的一队敌人 </summary>
public class LSTeam
{
	public List<RDUnit> monsterList;
}
