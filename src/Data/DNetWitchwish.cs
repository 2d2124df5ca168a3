using System.Collections.Generic;

/// <summary> 巫女祈福 </summary>
public class DNetWitchwish
{
	public List<RDWitchwish.Ts> ts;
}
