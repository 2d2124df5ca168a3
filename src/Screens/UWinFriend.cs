using com.rg.RgOne;

/// <summary>
/// 好友窗口: bgContainer 是窗口的底, 公会窗口嵌在里面 (Cf.IS_OPEN_GUILD 时打开); selectFriend 是好友列表里选中的好友
/// </summary>
public class UWinFriend : UWin
{
	public class Friend
	{
		public string name;
		public int lv;
		//头像 (式神种类 id)
		public int headid;
	}

	public static Friend selectFriend;

	public RgContainer bgContainer;

	public override void Init(UMain _uMain)
	{
		base.Init(_uMain);
		bgContainer = RgCreator.CreateContainer(this, "bgContainer");
		// 以公会页打开 (主菜单的公会按钮, 公会战地图的返回): 有公会的开 UWinGuildHad, 否则 UWinGuild
		if (Cf.IS_OPEN_GUILD)
		{
			if (Dt.inst.dCub.guildlvl >= 1 && Dt.inst.dCub.guildlvl <= 3) { _uMain.RemoveWinGuild(); _uMain.UpdateWinGuildHad(); }
			else { _uMain.RemoveWinGuildHad(); _uMain.UpdateWinGuild(); }
		}
	}
}
