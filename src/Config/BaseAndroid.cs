// Stand-in for the device's native Android channel SDK (SDKGet...): the native SDK is a device service and is not
// rebuilt, so it answers nothing; only the channel configuration for RG_SERVER is given (see TheSDK.ServerSetting).

/// <summary>
/// Android 平台 SDK 基类
/// </summary>
public class BaseAndroid : TheSDK
{
	public string SDKGetPhpMemberFile()
	{
		return ServerSetting == null ? null : ServerSetting + "/member.php";
	}

	public string SDKGetNoticeUrl()
	{
		return ServerSetting == null ? null : ServerSetting + "/notice";
	}

	public string SDKGetBaseResUrl()
	{
		return ServerSetting == null ? null : LocalResUrl();
	}

	public string SDKGetVersionCode()
	{
		return null;
	}
}
