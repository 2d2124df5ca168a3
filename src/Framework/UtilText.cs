using com.rg.RgOne;

/// <summary> 文字拼接 </summary>
public static class UtilText
{
	// 品质的颜色(NGUI 颜色标记): Common 白, Magic 绿, Good 蓝, Hero 紫, Legend 橙
	private static readonly string[] QUALITY_COLOR = { "ffffff", "ffffff", "4fd54f", "4fa3ff", "c66bff", "ff9d2e" };

	/// <summary> 御守套装名: 表中该套装御守名 "套装・位置" 的套装部分 </summary>
	public static string RuneSetEnum(RDRune.RuneSet _set)
	{
		RDRune tRow = RDRune.GetById(90001 + (int)_set * 100);
		return tRow != null ? tRow.name.Split('・')[0] : _set.ToString();
	}

	/// <summary> 御守名: 表中的名字(套装・位置), _showIdx 为 false 时只要套装; _showQuality 时按品质上色 </summary>
	public static string RuneName(RDRune _rune, bool _showQuality = false, bool _showIdx = true)
	{
		RDRune tRow = _showIdx ? RDRune.GetById(90000 + (int)_rune.runeSet * 100 + (int)_rune.runeIdx) : null;
		string tName = tRow != null ? tRow.name : RuneSetEnum(_rune.runeSet);
		int tQuality = (int)_rune.quality;
		return _showQuality && tQuality > 0 && tQuality < QUALITY_COLOR.Length ? "[" + QUALITY_COLOR[tQuality] + "]" + tName + "[-]" : tName;
	}
}
