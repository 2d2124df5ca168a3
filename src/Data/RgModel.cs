using LitJson;

/// <summary>
/// 一次请求的应答: the parsed JSON answer, with the keys the account screen reads.
/// </summary>
public class RgModel
{
	public JsonData data;

	public RgModel(JsonData _data)
	{
		data = _data;
	}

	public string stat { get { return GetString("stat"); } }
	public string devicetoken { get { return GetString("devicetoken"); } }
	public JsonData guide { get { return Get("guide"); } }
	public JsonData signin { get { return Get("signin"); } }

	/// <summary> 取字段, 没有时为null </summary>
	public JsonData Get(string _key)
	{
		if (data == null || !data.IsObject || !data.ContainsKey(_key))
		{
			return null;
		}
		return data[_key];
	}

	public string GetString(string _key)
	{
		JsonData tValue = Get(_key);
		if (tValue == null)
		{
			return null;
		}
		return tValue.IsString ? (string)tValue : tValue.ToJson();
	}
}
