/*
 * Desktop SDK variant that uses remote HTTP hosts instead of local files for the member PHP,
 * resource bundles, notice board and password folder. The platform flag picks the per-platform
 * folder in each path. The uid, channel, device data, email, store and link handling follow
 * BasePC. Unlike BasePC, it also overrides the notice and password URLs and adds a player id line
 * to the support mail. It leaves the gift code methods to the base class.
 */
using UnityEngine;
 
public class BasePCTest:TheSDK
{
    public BasePCTest()
    {

    }

    public override string getPhpMemberFile()
    { string u = "http://203.0.113.10/sytaro_beta/rghoscard/jp/jp_member/member.php";
        u = "http://203.0.113.20/rgzhonger/gp_member/member.php";
        u = "http://game-ad.example/rgzhonger/gp_member/member.php";
        return u;}
    /// <summary>
    /// Resources come over HTTP rather than from disk, with the platform flag as the final folder
    /// and a trailing slash for appending bundle names.
    /// </summary>
    public override string getBaseResUrl()
    {
        string u = "file://" + com.rg.RgOne.Cf.APP_DATAPath + "/RgRes/AssetBundle/" + com.rg.RgOne.Cf.GetPlatFlag() + "/";

        u = "http://203.0.113.20/rgzhonger/Res/" + com.rg.RgOne.Cf.GetPlatFlag() + "/";//test
        return u;
    }

    /// <summary>
    /// The notice board is a plain text file served on port 8080.
    /// </summary>
    public override string getNoticeUrl() 
    {
        string u = "http://game-ad.example:8080/rgzhonger/manage/game/rg_hero/board_jp.txt";
        return u;
    }

    public override string getUskPwdUrl()
    {
        // Returns a per-platform folder URL ending in a slash, so password resource names can be
        // appended directly.
        string u = "http://game-cdn.example/Res/Pwd/" + com.rg.RgOne.Cf.GetPlatFlag() + "/";
        return u;
    }

    /// <summary>
    /// Every desktop client returns this same fixed uid.
    /// </summary>
    public override string GetSDKUid() { return "pc-10086"; }

    public override string systemVersion { get { return SystemInfo.operatingSystem; } set { } }
    public override string GetChannelName() { return "jp_appstore"; }
    public override string GetChannelID() { return "1"; }
    public override string GetDeviceId() { return SystemInfo.deviceUniqueIdentifier; }
    public override void SetGoToEmail()
    {
        // Reads fields n and i of Dt.inst.dCub plus the server name, so the shared data must be
        // loaded first.
        string user = com.rg.RgOne.Dt.inst.dCub.n;
        string id = com.rg.RgOne.Dt.inst.dCub.i;
        string world = com.rg.RgOne.Dt.inst.dServerName;
        string dev = SystemInfo.deviceName;
        string sys = SystemInfo.operatingSystem;
        string version = TheSDK.instance.getVersionShow();


        // Encoded CR LF line break used between body lines in the mailto URI.
        string LBR = "%0d%0a";
        
        string email = "support@mail.example";
        string subject = "式神物語Androidお問い合わせ";


        // Same layout as BasePC's body, with an extra ID line after the customer line.
        string body = "お問い合わせありがとうございます。" + LBR +
            "■お客様情報:  " + user + LBR +
            "■ID" + id + LBR +
            "■ご利用のワールド  %" + world + "%" + LBR +
            "■お問い合わせ内容をご記入ください。" + LBR + LBR +
            "◆問題が発生した日時:  " + LBR +
            "◆ご使用の機種名:  " + dev + LBR +
            "◆OSのバージョン:  " + sys + LBR +
            "◆アプリバージョン:  " + version + LBR + LBR +
            "◆現象が発生した操作や状況:  " + LBR +
            "◆エラーメッセージの内容:  " + LBR + LBR + LBR;



        // Hands the mailto URI to the shell, which opens the default mail client prefilled.
        System.Diagnostics.Process.Start("mailto:" + email + "?Subject=" + subject + "&Body=" + body + "");
    }
    public override void SetGoToMarket()
    {
        System.Diagnostics.Process.Start("ms-windows-store:REVIEW?PFN=com.sytaro.zhong2");
    }
    /// <summary>
    /// Opens only absolute http or https URLs; anything else returns without action.
    /// </summary>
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
