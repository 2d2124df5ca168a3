using com.rg.RgOne;

/// <summary>
/// 魔法商店的商品 (应答): i 商品号, kind 1 御守 (rdcrb) / 2 式神 (rdccb) / 3 卷轴 (reelIconItem, num 个),
/// ctype 1 = 金币付费 否则宝石, costsilver 价格, flag 1 = 已购买
/// </summary>
public class RDMagicProduct
{
	public int i;
	public int kind;
	public int ctype;
	public int costsilver;
	public int flag;
	public int num;
	public RDRune rdcrb;
	public RDUnit rdccb;
	public RDItem reelIconItem;
}
