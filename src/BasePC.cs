/*
 * Desktop implementation of the SDK layer. It returns fixed member-server, channel and uid values,
 * reads device data from Unity's SystemInfo, and passes external actions (support email, store
 * review, web links) to the operating system through Process.Start. Resources load from a local
 * AssetBundle folder rather than over the network. The gift code sits in a field that GetGiftCode
 * returns until ClearGiftCode empties it.
 */
using UnityEngine;
using com.rg.RgOne;

public class BasePC : TheSDK
{
    /// <summary>
    /// Stays set until ClearGiftCode runs; after that GetGiftCode returns an empty string, not
    /// null.
    /// </summary>
    private string mGiftCode = "niu1000";

    public BasePC()
    {

    }

	public override string getPhpMemberFile()
	{return "http://203.0.113.10/sytaro_beta/rghoscard/jp_ver/60_member/member.php";}
	/// <summary>
	/// Builds a file URL from the app data path plus the platform flag folder, ending in a slash so
	/// bundle names can be appended.
	/// </summary>
	public override string getBaseResUrl()
	{return "file://" + Cf.APP_DATAPath + "/RgRes/AssetBundle/"+Cf.GetPlatFlag()+"/";}
    /// <summary>
    /// The setter discards assignments, so the getter always reports the current operating system
    /// string.
    /// </summary>
    public override string systemVersion { get { return SystemInfo.operatingSystem; } set {} }
	public override string GetChannelName()
	{return "jp_appstore";}
	public override string GetChannelID()
	{return "1";}
	public override string GetDeviceId()
	{return SystemInfo.deviceUniqueIdentifier;}
    public override string GetSDKUid()
    {return "pc-10086";}
	public override void SetGoToEmail()
	{
		// Reads the player and server fields from the shared Dt instance, so that data must be
		// loaded before this is called.
		string user = Dt.inst.dCub.n;
		string server = Dt.inst.dServerName;
		string dev = SystemInfo.deviceName;
		string sys = SystemInfo.operatingSystem;
		string ver = TheSDK.instance.getVersionShow();

		// The percent-encoded CR LF pair, so each body line appears as a new line once the mail
		// client decodes the mailto URI.
		string LBR = "%0d%0a";
		string email = "support@mail.example";
		string subject = "式神物語Androidお問い合わせ";

        string body = "お問い合わせありがとうございます。" + LBR + 
            "■お客様情報:  " + user + LBR+
            "■ご利用のワールド  %" + server + "%" + LBR +
            "■お問い合わせ内容をご記入ください。" + LBR + LBR +
            "◆問題が発生した日時:  " + LBR +
            "◆ご使用の機種名:  " + dev + LBR+
            "◆OSのバージョン:  " + sys + LBR+
            "◆アプリバージョン:  " + ver + LBR + LBR +
            "◆現象が発生した操作や状況:  " + LBR + 
            "◆エラーメッセージの内容:  " + LBR + LBR + LBR;


        // The shell opens the default mail client with the address, subject and body prefilled.
        System.Diagnostics.Process.Start("mailto:" + email + "?Subject=" + subject + "&Body=" + body +"");
	}
	public override void SetGoToMarket()
	{
		System.Diagnostics.Process.Start("ms-windows-store:REVIEW?PFN=com.sytaro.zhong2");
	}
	public override string GetGiftCode()
	{
		return mGiftCode;
	}
	public override void ClearGiftCode()
	{
		mGiftCode = string.Empty;
	}
    public override void OnOpenUrl(string url)
    {
        System.Uri uri;
        if (!System.Uri.TryCreate(url, System.UriKind.Absolute, out uri))
        {
            return;
        }
        if (uri.Scheme != System.Uri.UriSchemeHttp && uri.Scheme != System.Uri.UriSchemeHttps)
        {
            return;
        }
        System.Diagnostics.Process.Start(uri.AbsoluteUri);
    }
}
