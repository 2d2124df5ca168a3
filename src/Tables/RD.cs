using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// 数据表工具: 由服务器应答或 DB 行 (JSON) 生成对象
/// </summary>
public class RD
{
	/// <summary> 由应答中的一段 JSON 生成 T (字段名即 JSON 键) </summary>
	public static T Create<T>(JsonData _data)
	{
		return JsonMapper.ToObject<T>(_data.ToJson());
	}

	/// <summary> DB 表的全部行, 表不存在时为空 </summary>
	internal static List<T> Rows<T>(string _table)
	{
		JsonData tRows = RgAsset.Table(_table);
		return tRows == null ? new List<T>() : JsonMapper.ToObject<List<T>>(tRows.ToJson());
	}

	internal static int I(JsonData _row, string _key)
	{
		return _row.ContainsKey(_key) ? (int)_row[_key] : 0;
	}

	internal static float F(JsonData _row, string _key)
	{
		if (!_row.ContainsKey(_key))
		{
			return 0f;
		}
		JsonData tValue = _row[_key];
		return tValue.IsDouble ? (float)(double)tValue : (int)tValue;
	}

	internal static string S(JsonData _row, string _key)
	{
		return _row.ContainsKey(_key) ? (string)_row[_key] : string.Empty;
	}

	/// <summary> 枚举在 DB 中写成名字 </summary>
	internal static T E<T>(JsonData _row, string _key) where T : struct
	{
		return _row.ContainsKey(_key) ? (T)Enum.Parse(typeof(T), (string)_row[_key]) : default(T);
	}
}
