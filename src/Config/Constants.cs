//界面资源路径、深度与各种类型常量

public static class RefPath
{
	/// <summary>
	/// Same string as Cf.ATLAS_INTERNAL_BASE. The Base, Text and IconItem classes below only repeat
	/// these paths under other names.
	/// </summary>
	public const string IN_BASE = "internalNGUI/Atlas/Base/Base";
	public const string IN_TEXT = "internalNGUI/Atlas/Text/Text";
	public const string EX_ICO_ITEM = "externalNGUI/Atlas/IconItem/IconItem";
	public const string EX_RUNE_ATLAS = "externalNGUI/Atlas/Rune/Rune";
}

public static class Base
{
	public const string atlasName = RefPath.IN_BASE;
}

public static class Text
{
	public const string atlasName = RefPath.IN_TEXT;
}

public static class IconItem
{
	public const string iconItemAtlasName = RefPath.EX_ICO_ITEM;
}

//控件深度层级
public static class E_DEPTH
{
	/// <summary>
	/// Plain offsets: RgCreator adds the given _depth to the parent's depth, so D2 under a parent
	/// at depth 10 gives widget depth 12.
	/// </summary>
	public const int D0 = 0;
	public const int D1 = 1;
	public const int D2 = 2;
	public const int D3 = 3;
	public const int D4 = 4;
	public const int D5 = 5;
}

//奖励类型 (RDMail.Award.flag)
public static class AWARD_FLAG
{
	public const int TOKEN = 1;
	public const int ARENA_CURRENCY = 2;
	public const int UNION_CURRENCY = 3;
	public const int PHYSICAL_STRENGTH = 4;
	public const int DIAMOND = 5;
	public const int GOLD = 6;
	public const int HORSE = 7;
	public const int ITEM = 8;
	public const int WASH = 9;
	public const int YX_RUNE = 12;
}

//邮件分页
public static class MAIL_TYPE
{
	public const int FRIEND = 1;
	public const int SYSTEM = 2;
	public const int TEXT = 3;
}

//任务种类 (RDTaskItem.kind)
public enum TaskType
{
	DayTask = 1,
	Achievement = 3
}

public enum SpeacialAward
{
	Map = 1,
	NewItem = 2
}

//请求附带的窗口类型 (SendHttp 最后一个参数)
public enum NWWinType
{
	RgWinGetSignUserAgreementStart = 51,
	RgWinGetSignUserAgreementEnd = 52
}

public class DRCfg
{
	//提示框按钮样式 (ShowSubmitAlert 的 type)
	public enum AlertTypeEnum
	{
		/// <summary>
		/// The explicit numbers are what gets passed as the alert type, so renumbering changes
		/// which style a caller's number selects.
		/// </summary>
		OnlyEnsure = 1,
		Two = 2,
		ThreeGo = 3
	}

	//购买确认框文字样式 (SaleSurePanel 的 _style)
	public enum SaleType
	{
		/// <summary>
		/// Only the first value is explicit and the rest count up from it, so ShowTen is 1 and
		/// JewelProduceItem is 8. Inserting a member renumbers everything after it.
		/// </summary>
		ShowNum = 0,
		ShowTen,
		ShowGem,
		ShowGold,
		ShowTenGEMS,
		RuneIntenPhase,
		RuneIntenPhaseTwo,
		JewelPhase,
		JewelProduceItem
	}
}
