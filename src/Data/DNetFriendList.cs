using System.Collections.Generic;

/// <summary> 好友列表: maxfri is the friend limit </summary>
public class DNetFriendList
{
	public int maxfri;
	public List<RDFriend.RDFriendpet> ts;
}
