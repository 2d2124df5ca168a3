/// <summary>
/// 长按提示的页面选项: 值是提示在该页面上的 y 偏移
/// </summary>
public class WinLongPress
{
	public enum PageOption
	{
		GachaArmor = 34
	}
}
