/// <summary> 巫女祈福 (应答) </summary>
public class RDWitchwish
{
	/// <summary>
	/// 祈福项: open 开放等级, lv/maxlv 等级, addvals 各级加成, silvers/items 各级升级所需金币/道具, 以逗号分隔
	/// </summary>
	public class Ts
	{
		public int id;
		public int open;
		public int lv;
		public int maxlv;
		public string addvals;
		public string silvers;
		public string items;
	}
}
