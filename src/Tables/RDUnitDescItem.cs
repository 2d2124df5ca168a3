public class RDUnitDescItem
{
	public int id;
	public string name;
	/// <summary> 评价 </summary>
	public string evaluate5;
}
