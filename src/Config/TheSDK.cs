/*
 * Supplies platform and channel values to the rest of the game: server URLs built from the
 * RG_SERVER environment variable, local resource paths, device data, and a device-bound account
 * kept in PlayerPrefs. Most members are virtual, with fixed or empty defaults. Constructing an
 * instance makes it the static instance. Logout counts each return to the login screen, then asks
 * the main UI to update its notice window.
 */
using System;
using UnityEngine;
using com.rg.RgOne;

/// <summary>
/// 平台 SDK 基类：渠道地址、设备信息、本地绑定账号。商店账号登录属于外部登录服务，这里不实现 (无已登录用户)
/// </summary>
public class TheSDK
{
	private const string LOCAL_USER_KEY = "local_user_info";

	public static TheSDK instance;

	//本次运行中回到登录画面的次数 (为 0 时显示公告)
	public int loginCount;
	public string maca = SystemInfo.deviceUniqueIdentifier;
	public string mobileModel = SystemInfo.deviceName;

	public TheSDK()
	{
		// The instance constructed last replaces any earlier one.
		instance = this;
	}

	/// <summary>
	/// 服务器设置：环境变量 RG_SERVER (如 http://127.0.0.1:5123)，未设置时为 null
	/// </summary>
	public static string ServerSetting
	{
		get
		{
			string tUrl = Environment.GetEnvironmentVariable("RG_SERVER");
			return string.IsNullOrEmpty(tUrl) ? null : tUrl.TrimEnd('/');
		}
	}

	public static string LocalResUrl()
	{
		return "file://" + Cf.APP_DATAPath + "/RgRes/AssetBundle/" + Cf.GetPlatFlag() + "/";
	}

	public virtual string getPhpMemberFile() { return ServerSetting == null ? string.Empty : ServerSetting + "/member.php"; }
	public virtual string getNoticeUrl() { return ServerSetting == null ? string.Empty : ServerSetting + "/notice"; }
	public virtual string getBaseResUrl() { return LocalResUrl(); }
	public virtual string getUskPwdUrl() { return string.Empty; }
	public virtual int getVersionCode() { return 1; }
	public virtual string getVersionShow() { return "1.0.0"; }
	public virtual string GetCurrencyName() { return "JPY"; }
	public virtual string systemVersion { get { return SystemInfo.operatingSystem; } set { } }
	public virtual string GetChannelName() { return string.Empty; }
	public virtual string GetChannelID() { return string.Empty; }
	public virtual string GetDeviceId() { return SystemInfo.deviceUniqueIdentifier; }
	public virtual string GetSDKUid() { return string.Empty; }
	public virtual string GetGiftCode() { return string.Empty; }
	public virtual void ClearGiftCode() { }
	public virtual void SetGoToEmail() { Debug.Log("TheSDK: no mail client"); }
	public virtual void SetGoToMarket() { Debug.Log("TheSDK: no store page"); }
	public virtual void OnOpenUrl(string url) { Application.OpenURL(url); }

	public string GetImei() { return string.Empty; }

	public void Login()
	{
		Debug.Log("TheSDK.Login: no sign-in service, no signed-in user");
	}

	/// <summary>
	/// 注销：回到登录画面 (经过公告, loginCount 不为 0 时公告立即关闭)
	/// </summary>
	public void Logout()
	{
		Debug.Log("TheSDK.Logout: no sign-in service, back to the account screen");
		// Incremented before the notice update, so the notice always sees a non-zero count on
		// logout.
		loginCount++;
		UI.instance.uMain.UpdateWinNotice();
	}

	#region 本设备绑定的账号
	public string ReadLocalUseInfo()
	{
		return PlayerPrefs.GetString(LOCAL_USER_KEY);
	}

	public void WriteLocalUseInfo(object _info)
	{
		// Convert.ToString turns null into an empty string, which GetLocalUserInfoByDeviceId then
		// treats as no bound account.
		PlayerPrefs.SetString(LOCAL_USER_KEY, Convert.ToString(_info));
	}

	public void ClearLocalUserInfo()
	{
		PlayerPrefs.DeleteKey(LOCAL_USER_KEY);
	}

	/// <summary>
	/// 本设备的账号标识：已绑定账号时为其标识，否则为设备 ID
	/// </summary>
	public string GetLocalUserInfoByDeviceId(string _deviceId)
	{
		string tInfo = ReadLocalUseInfo();
		// PlayerPrefs.GetString returns an empty string for a missing key, so the device ID is
		// used until an account has been written.
		return string.IsNullOrEmpty(tInfo) ? _deviceId : tInfo;
	}
	#endregion

	//统计事件
	public void FirstFightEnd(string _serverName, object _serverId, string _roleId, string _roleName)
	{
		Debug.Log("TheSDK event FirstFightEnd " + _serverName + "," + _serverId + "," + _roleId + "," + _roleName);
	}

	public void RuneGuideEnd(string _serverName, object _serverId, string _roleId, string _roleName)
	{
		Debug.Log("TheSDK event RuneGuideEnd " + _serverName + "," + _serverId + "," + _roleId + "," + _roleName);
	}
}
