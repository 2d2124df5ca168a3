/// <summary> 文字邮件列表的一行: status 0 未读 </summary>
public class DNetTextMailTitle
{
	public int id;
	public int status;
	public string title;
	public string from;
}
