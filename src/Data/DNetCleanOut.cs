/// <summary> 扫荡结果 </summary>
public class DNetCleanOut
{
}
