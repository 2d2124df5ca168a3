using System.Collections.Generic;

/// <summary> 活动公告 (应答): 各条公告 </summary>
public class RDActivityNews
{
	public List<DNetActivityNews.NewsItem> ts;
}
