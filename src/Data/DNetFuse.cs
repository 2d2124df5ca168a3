using System.Collections.Generic;

/// <summary> 宠物合成: the fusion recipes </summary>
public class DNetFuse
{
	public List<RDYuShenTan.FTs> ts;
}
