/// <summary>
/// Plain record holding a name and a description text.
/// </summary>
public class RDGFHelpItem
{
	public string name;
	public string desc;
}
