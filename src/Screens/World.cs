using System.Collections.Generic;
using UnityEngine;
using com.rg.RgOne;

/// <summary>
/// 战斗世界: 双方的策略中心(出卡/能量), 战斗开始/结束和结果; mLight 是场景主光.
/// 战斗本身(单位, 技能)不在本工程里, 这里只维护它们的状态.
/// </summary>
public class World
{
	public enum Result
	{
		None,
		Win,
		Lose
	}

	/// <summary> 一方的策略中心 </summary>
	public class PolicyCenter
	{
		public PolicyCard policyCard = new PolicyCard();
		//狂暴计时
		public bool franticTicking;

		/// <summary> 引导要求的操作(引导战斗中替玩家出卡) </summary>
		public void CallGuidFunc()
		{
			UtilG.Log("PolicyCenter.CallGuidFunc");
		}
	}

	public class PolicyCard
	{
		public PolicyCardUser policyCardUser = new PolicyCardUser();
	}

	public class PolicyCardUser
	{
		//能量自动增长
		public bool enabledPowerGrow;
	}

	public static World instance;
	public static GameObject mLight;

	public PolicyCenter policyCenterWe;
	public PolicyCenter policyCenterEnemy;

	public World()
	{
		instance = this;
		mLight = new GameObject("Light");
		mLight.transform.localEulerAngles = new Vector3(0f, 20f, 0f);
	}

	public void StartFight()
	{
		policyCenterWe = new PolicyCenter();
		policyCenterEnemy = new PolicyCenter();
		Dt.inst.isWinOrLoser = Result.None;
	}

	public void StopFightImmediately()
	{
	}

	/// <summary> 结算: 战斗停下, 结果记入 Dt.inst.isWinOrLoser (只有胜利为 Win, 失败和放弃为 Lose), 打开结算界面 </summary>
	public void SetBattleResult(Cf.FightResultEnum _result)
	{
		Dt.inst.isWinOrLoser = _result == Cf.FightResultEnum.FightWin ? Result.Win : Result.Lose;
		UI.instance.uMain.UpdateFightResult();
	}

	/// <summary> 离开战斗: 清掉双方策略中心 </summary>
	public void Reset()
	{
		policyCenterWe = null;
		policyCenterEnemy = null;
	}

	/// <summary> 公会战一局的结果: [0] 存活的单位数, [1] 阵亡的单位数 </summary>
	public int[] GetFightResult(List<RDUnit> _list)
	{
		int tDead = 0;
		foreach (RDUnit tUnit in _list)
		{
			if (Cf.weDeathUnitList.Contains(tUnit))
			{
				tDead++;
			}
		}
		return new int[] { _list.Count - tDead, tDead };
	}
}
