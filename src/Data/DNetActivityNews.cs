/// <summary> 活动公告 </summary>
public class DNetActivityNews
{
	/// <summary> 一条公告: 画面在 620 (活动时间) 下显示 time, 621 (交换次数) 下显示 id, 622 (交换条件) 下显示 des </summary>
	public class NewsItem
	{
		/// <summary> 交换次数 </summary>
		public int id;
		public string title;
		public string time;
		/// <summary> 交换条件, or an image url starting with http:// (shown instead of the headings) </summary>
		public string des;
	}
}
