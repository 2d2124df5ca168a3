/// <summary> 任务: the three task groups </summary>
public class DNetAllTask
{
	public RDTask daily;
	public RDTask challenge;
	public RDTask honor;
}
