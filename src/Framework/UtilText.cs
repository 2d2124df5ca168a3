using com.rg.RgOne;

/// <summary> 文字拼接 </summary>
public static class UtilText
{
	/// <summary> 御守套装名 </summary>
	public static string RuneSetEnum(RDRune.RuneSet _set)
	{
		return _set.ToString();
	}

	/// <summary> 御守名: 套装 + 位置, _showQuality 时前面加品质, _showIdx 为 false 时不要位置 </summary>
	public static string RuneName(RDRune _rune, bool _showQuality = false, bool _showIdx = true)
	{
		string tName = RuneSetEnum(_rune.runeSet);
		if (_showIdx) tName += " " + (int)_rune.runeIdx;
		return _showQuality ? "[" + _rune.quality + "] " + tName : tName;
	}
}
