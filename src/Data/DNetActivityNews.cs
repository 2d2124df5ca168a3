/// <summary> 活动公告 </summary>
public class DNetActivityNews
{
	public class NewsItem
	{
		public int id;
		public string title;
		public string time;
		/// <summary> 内容, or an image url starting with http:// </summary>
		public string des;
	}
}
