using System.Collections.Generic;
using com.rg.RgOne;

/// <summary> 战斗所得 (结算应答): g 宝石, s 金币, p 体力, h 荣誉, pvp 竞技积分, 以及物品、御守、式神、精华 </summary>
public class RDReceive
{
	public int g;
	public int s;
	public int p;
	public int h;
	public int pvp;
	public List<RDItem> item;
	public List<RDRune> runeList;
	public List<RDUnit> unitList;
	public List<RDEssence> essence;
}
