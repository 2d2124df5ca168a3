/// <summary> 公会职位: guildlvl 1成员 2副会长 3会长 </summary>
public class DNetCtb
{
	public int guildlvl;
}
