/// <summary>
/// iOS 平台 SDK 基类 (原生 SDK 不在此重建，使用 TheSDK 的默认行为)
/// </summary>
public class BaseIOS : TheSDK
{
}
