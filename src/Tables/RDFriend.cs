using com.rg.RgOne;

/// <summary> 好友 (应答) </summary>
public class RDFriend
{
	/// <summary> 好友或助战者: flag 0 = 还不是好友; fs = 出战式神, unit = 其数据 </summary>
	public class RDFriendpet
	{
		public string uid;
		public string name;
		public int flag;
		public Fs fs;
		public RDUnit unit;
	}

	public class Fs
	{
		/// <summary> 式神实例 id </summary>
		public int i;
	}
}
