/// <summary> 竞技场结算 (应答): 积分与名次 </summary>
public class RDPVP
{
	public int point;
	public int rank;
}
