using UnityEngine;

/// <summary>
/// 窗口基类: UMain 用 UpdateXxx 建出来挂到自己下面并 Init, 窗口的关闭按钮调 CloseWin, 由子类通知 UMain RemoveXxx
/// </summary>
public class UWin : RgContainer
{
	public const string atlasBase = "internalNGUI/Atlas/Base/Base";
	public const string atlasText = "internalNGUI/Atlas/Text/Text";

	public virtual void Init(UMain _uMain)
	{
	}

	public virtual void CloseWin(GameObject _go)
	{
	}

	/// <summary> 销毁挂在窗口模型上的组件 (如 RgTweenShader) </summary>
	protected void Destroy(Object _obj)
	{
		if (_obj != null)
		{
			Object.Destroy(_obj);
		}
	}
}
