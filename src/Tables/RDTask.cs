using System.Collections.Generic;

/// <summary> 一组任务 (应答) </summary>
public class RDTask
{
	public List<RDTaskItem> list;
}
