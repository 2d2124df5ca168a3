using System.Collections.Generic;

/// <summary>
/// 地图进度: per block (mapList[0].blockDic) and per city (cityList[0].cityDic), keyed by id;
/// progress is the last level id cleared.
/// </summary>
public class DNetMap
{
	public List<MapItem> mapList;
	public List<CityItem> cityList;

	public class MapItem
	{
		public Dictionary<int, Progress> blockDic;
		/// <summary> 应答里的区块进度 (RgDataGet 按 id 放进 blockDic) </summary>
		public List<Progress> blocks;
	}

	public class CityItem
	{
		public Dictionary<int, Progress> cityDic;
	}

	public class Progress
	{
		public int id;
		public int progress;
	}
}
