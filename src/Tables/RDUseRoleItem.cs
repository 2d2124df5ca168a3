/// <summary>
/// Plain holder for a name and a des string, with no lookup or loading.
/// </summary>
public class RDUseRoleItem
{
	public string name;
	public string des;
}
