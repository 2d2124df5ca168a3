using com.rg.RgOne;

/// <summary>
/// 强化窗口. CurrentProperty 算式神在某个等级的属性
/// </summary>
public class UWinStrength : UWin
{
	public class Property
	{
		public float hp;
		public float atk;
		public float def;
		public float atkSpeed;
	}

	/// <summary> _unit 在 _lv 级的属性: 按它当前等级的属性线性换算 </summary>
	public static Property CurrentProperty(RDUnit _unit, int _lv)
	{
		float tRate = (float)_lv / System.Math.Max(_unit.lv, 1);
		Property tProp = new Property();
		tProp.hp = _unit.hp * tRate;
		tProp.atk = _unit.atk * tRate;
		tProp.def = _unit.def * tRate;
		tProp.atkSpeed = _unit.atkSpeed;
		return tProp;
	}
}
