/// <summary> 魔神在地图上出现 </summary>
public class DNetGhostMap
{
	public int isshow;
	public int isopen;
}
