using System.Collections.Generic;
using com.rg.RgOne;

/// <summary> 玩家的宠物: slot is the storage size </summary>
public class DNetPet
{
	public int slot;
	public List<RDUnit> unitList;
}
