/// <summary> 文字邮件内容 </summary>
public class DNetTextMailContent
{
	public string title;
	public string from;
	public string content;
	/// <summary> 发送时间戳 (秒) </summary>
	public int ctime;
}
