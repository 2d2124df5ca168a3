using System.Collections.Generic;

/// <summary> 神秘商店: g is the gem price of a refresh, time the seconds until the next one </summary>
public class DNetMagicShop
{
	public int g;
	public int time;
	public List<RDMagicProduct> magicProductList;
	public List<RDUnlock> unlockList;
}
