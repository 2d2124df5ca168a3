/*
 * World map screen. The panel container holds the effect container and the demon icon, so hiding
 * the panel hides them too. The static helpers read only the first map of Dt.inst.dMapTest.
 */
using System.Collections.Generic;
using com.rg.RgOne;

/// <summary>
/// 世界地图: 区块进度来自 Dt.inst.dMapTest. 地图面板可以藏起来 (被战斗结算等盖住时), 魔神出现时加魔神图标
/// </summary>
public class UWorldMap : RgContainer
{
	private RgContainer mPanelCont;
	private RgContainer mEffectCont;
	private RgContainer mMoShenIcon;

	public void Init(UMain _uMain)
	{
		mPanelCont = RgCreator.CreateContainer(this, "mPanelCont");
		mEffectCont = RgCreator.CreateContainer(mPanelCont, "mEffectCont");
	}

	/// <summary> 区块的星级: 玩家在该区块打到的最后一关属于哪个难度 (1 普通, 2 困难, 3 地狱; 没打过 0) </summary>
	public static int GetMapBlockStar(RDMap.Block _block)
	{
		DNetMap.Progress tProgress;
		// No map data, or no entry for the block, gives 0.
		if (Dt.inst.dMapTest == null || !Dt.inst.dMapTest.mapList[0].blockDic.TryGetValue(_block.id, out tProgress))
		{
			return 0;
		}
		// Hell is checked before hard and normal, so the highest difficulty that contains the
		// progress level wins.
		if (_block.levelsHellDic.Contains(tProgress.progress))
		{
			return 3;
		}
		if (_block.levelsHardDic.Contains(tProgress.progress))
		{
			return 2;
		}
		return _block.levelsNorDic.Contains(tProgress.progress) ? 1 : 0;
	}

	/// <summary> 最新开放的区块 id </summary>
	public int NewsetRegion()
	{
		// Starting at 1 means missing or empty progress still returns block 1. Otherwise the
		// result is the largest block id that has progress.
		int tNewest = 1;
		if (Dt.inst.dMapTest != null)
		{
			foreach (KeyValuePair<int, DNetMap.Progress> kv in Dt.inst.dMapTest.mapList[0].blockDic)
			{
				tNewest = System.Math.Max(tNewest, kv.Key);
			}
		}
		return tNewest;
	}

	/// <summary> _show 为 false 时藏起地图面板 </summary>
	public void HidePanel(bool _show)
	{
		mPanelCont.active = _show;
	}

	public void SetEffect(bool _show = true)
	{
		mEffectCont.active = _show;
	}

	public void AddMapMoShenIcon()
	{
		mMoShenIcon = UtilG.Destory(mMoShenIcon);
		mMoShenIcon = RgCreator.CreateContainer(mPanelCont, "MoShenIcon");
	}
}
