/*
 * Japanese Android settings layered on BaseAndroid. Each URL method starts from a built-in default
 * and switches to the SDK's value only when that value is non-empty. The version code does the
 * same, but only accepts SDK text that parses as an integer. The password URL, display version and
 * currency are fixed.
 */
using UnityEngine;


public class JPAndroid : BaseAndroid
{
    string AdIp = "http://203.0.113.20";
    /// <summary>
    /// Host prefix used to build the default member and notice URLs.
    /// </summary>
    string AdDomain = "http://game-ad.example";
    string CDNDomain = "http://game-cdn.example/cdn";

    public JPAndroid()
    {

    }

    public override string getPhpMemberFile()
    { 
        
        string u = "http://203.0.113.10/sytaro_beta/rghoscard/jp/jp_member/member.php";
        u = AdDomain + "/rgzhonger/gp_member/member.php";//test
        // A non-empty SDK-supplied member URL overrides the built-in default.
        string c = SDKGetPhpMemberFile();
        if (!string.IsNullOrEmpty(c))
        {
            u = c;
        }
        return u;
    }

    public override string getNoticeUrl()
    {
        string u = AdDomain + "/rgzhonger/manage/game/rg_hero/board_jp.txt";
        u = AdDomain + ":8080/rgzhonger/manage/game/rg_hero/board_jp.txt";
        
        string c = SDKGetNoticeUrl();
        if (!string.IsNullOrEmpty(c))
        {
            u = c;
        }
        return u;

    }

    public override string getBaseResUrl()
    {
        string u = AdDomain + "/rgzhonger/Res/" + com.rg.RgOne.Cf.GetPlatFlag() + "/";//test
        u = "http://game-cdn.example/Res/OB/" + com.rg.RgOne.Cf.GetPlatFlag() + "/";//初版


        string c = SDKGetBaseResUrl();
        if (!string.IsNullOrEmpty(c))
        {
            u = c;
        }
        // Logs the chosen resource URL so it shows whether the SDK or the default was used.
        UtilG.Log(u);
        return u;
    }

    public override string getUskPwdUrl()
    {
        string u = "http://game-cdn.example/Res/Pwd/" + com.rg.RgOne.Cf.GetPlatFlag() + "/";
        return u;
    }

    public override int getVersionCode()
    {
        int iVerCode =16 ;

		int ic=iVerCode;
		string c = SDKGetVersionCode();

		// SDK text "17" returns 17. Null, empty or "abc" falls back to 16, so the zero TryParse
		// writes on failure is never returned.
		if (!string.IsNullOrEmpty(c) && int.TryParse(c, out ic))
		{
			return ic;
		}
        return iVerCode;
    }

	public override string getVersionShow()
	{
        // Display version is fixed and independent of the numeric version code.
        return "0.0.3";
	}

    public override string GetCurrencyName() { return "JPY"; }

}
