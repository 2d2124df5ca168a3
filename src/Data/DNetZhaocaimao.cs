/// <summary> 招财猫: n "剩余/免费" 次数, l "宝石消耗/金币", b 百分比 </summary>
public class DNetZhaocaimao
{
	public string n;
	public string l;
	public int b;
}
