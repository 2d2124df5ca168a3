/// <summary> 召唤中心: s is the silver held in the building </summary>
public class DNetCsb
{
	public int s;
}
