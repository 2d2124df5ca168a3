using System.Collections.Generic;

/// <summary>
/// 魔神降临: dtime/etime/stime are the seconds left before, during and after the event.
/// </summary>
public class DNetGhost
{
	public int dtime;
	public int etime;
	public int stime;
	/// <summary> 魔神属性 1..5 </summary>
	public int gattr;
	public int cid3;
	public int cid4;
	public int cid5;
	public string ph;
	public string ri;
	/// <summary> 累计 / 剩余积分 </summary>
	public int tPT;
	public int sPT;
	public List<RDGhost.ExchangeAward> ts;
}
