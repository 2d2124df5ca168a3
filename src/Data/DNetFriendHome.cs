/// <summary> 好友家园: exp "current/max" </summary>
public class DNetFriendHome
{
	public string exp;
}
