using System.Collections.Generic;
using com.rg.RgOne;

/// <summary> 图标资源名: Key 是精灵/贴图名, Value 是图集/贴图路径 </summary>
public static class UtilItem
{
	public const string ATLAS_UNIT = "externalNGUI/Atlas/IconUnit/IconUnit";
	public const string PATH_HEAD = "externalNGUI/Textures/Head/";

	/// <summary> 式神小头像(图集精灵) </summary>
	public static KeyValuePair<string, string> GetUnitIconInfo(RDUnit _unit)
	{
		return GetFriendHeadInfo(_unit.kindId);
	}

	/// <summary> 玩家头像(大贴图), 用式神的形象 </summary>
	public static KeyValuePair<string, string> GetUIHeadInfo(RDUnit _unit)
	{
		string tName = "head_" + _unit.kindId;
		return new KeyValuePair<string, string>(tName, PATH_HEAD + tName);
	}

	/// <summary> 好友头像: 头像 id 就是式神种类 id </summary>
	public static KeyValuePair<string, string> GetFriendHeadInfo(int _headId)
	{
		return new KeyValuePair<string, string>("icon_unit_" + _headId, ATLAS_UNIT);
	}
}
