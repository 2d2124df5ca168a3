using System;
using UnityEngine;

/// <summary> 通用小工具 </summary>
public static class UtilG
{
	/// <summary> 销毁容器, 返回 null 好让调用处写 m = UtilG.Destory(m) </summary>
	public static T Destory<T>(T _cont) where T : RgContainer
	{
		if (_cont != null) _cont.Dispose();
		return null;
	}

	public static void Log(object _msg) { Debug.Log(_msg); }

	public static void LogWarning(object _msg) { Debug.LogWarning(_msg); }

	public static void LogError(object _msg) { Debug.LogError(_msg); }

	/// <summary> 枚举或数字字符串转 int </summary>
	public static int Int(object _value)
	{
		return Convert.ToInt32(_value);
	}

	/// <summary> 保留 _digits 位小数 </summary>
	public static float Float(float _value, int _digits)
	{
		return (float)Math.Round(_value, _digits);
	}

	public static float FloatOne(float _value)
	{
		return Float(_value, 1);
	}

	/// <summary> 把 _root 和它下面所有物体放到名为 _layer 的层 </summary>
	public static void SetTreeLayer(Transform _root, string _layer)
	{
		int tLayer = LayerMask.NameToLayer(_layer);
		foreach (Transform t in _root.GetComponentsInChildren<Transform>(true)) t.gameObject.layer = tLayer;
	}

	/// <summary> unix 时间戳(秒) -> 本地时间 </summary>
	public static DateTime StampToDateTime(object _stamp)
	{
		return DateTimeOffset.FromUnixTimeSeconds(Convert.ToInt64(_stamp)).LocalDateTime;
	}
}
