/// <summary>
/// 界面入口: UI.instance.uMain 是所有界面的根
/// </summary>
public class UI
{
	public static UI instance;
	public UMain uMain;

	public UI()
	{
		instance = this;
		uMain = new UMain();
		uMain.Init();
	}
}
