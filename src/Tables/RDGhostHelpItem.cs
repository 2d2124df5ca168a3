/// <summary>
/// Plain record holding one description text.
/// </summary>
public class RDGhostHelpItem
{
	public string desc;
}
