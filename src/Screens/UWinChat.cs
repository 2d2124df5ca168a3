using System.Collections.Generic;

/// <summary>
/// 聊天窗口. 聊天内容来自聊天服务, 不在本工程里; 这里有当前聊天对象 curUser, 屏蔽名单,
/// 嵌在其它界面里的小聊天框 (CreateChat) 和聊天打开时隐藏其它界面 (OtherUIActive)
/// </summary>
public class UWinChat : UWin
{
	public class UserInfo
	{
		public string name;
		public int lv;
		public int img;
		//经验 "当前/升级所需"
		public string exp;
	}

	//屏蔽的玩家
	public static List<string> pingbiList = new List<string>();

	public UserInfo curUser;

	/// <summary> 在 _parent 里建一个小聊天框 </summary>
	public static RgContainer CreateChat(RgContainer _parent, int _x, int _y, int _depth, UMain _rt, int _width, bool _isSmall)
	{
		return RgCreator.CreateContainer(_parent, "ChatCont", _x, _y, _depth);
	}

	/// <summary> 显示/隐藏主城的其它界面 </summary>
	public static void OtherUIActive(bool _active, UMain _rt)
	{
		foreach (RgContainer tCont in new RgContainer[] { _rt.uInitial, _rt.uHomeInfo, _rt.uHomeMenu })
		{
			if (tCont != null)
			{
				tCont.active = _active;
			}
		}
	}
}
