using System.Collections.Generic;

/// <summary> 御神坛 (式神合成, 应答) </summary>
public class RDYuShenTan
{
	/// <summary> 合成配方: i 目标 kindId, p 所需金币, ns 素材 </summary>
	public class FTs
	{
		public int i;
		public int p;
		public List<NTs> ns;
	}

	/// <summary> 素材: i kindId, l 等级, s 星级 </summary>
	public class NTs
	{
		public int i;
		public int l;
		public int s;
	}
}
