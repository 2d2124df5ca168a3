/// <summary>
/// 好友窗口: bgContainer 是窗口的底, 公会窗口嵌在里面; selectFriend 是好友列表里选中的好友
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
	}
}
