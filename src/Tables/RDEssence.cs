namespace com.rg.RgOne
{
	/// <summary> 战斗获得的精华 (结算应答) </summary>
	public class RDEssence
	{
		public int id;
	}
}
