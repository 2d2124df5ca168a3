/*
 * Japanese iOS settings layered on BaseIOS. Every URL, version and currency value is a fixed
 * constant, with no SDK override as in JPAndroid. The resource and password URLs end in the
 * platform flag folder.
 */
using UnityEngine;

public class JPIOS: BaseIOS
{
    public JPIOS()
    {

    }
    public override string getPhpMemberFile() { 
        string u = "http://game-ios.example/rgzhonger/gp_member/member.php"; return u;
	}
    
    public override string getNoticeUrl()
	{
		string u = "http://game-ios.example/rgzhonger/manage/game/rg_hero/board_jp.txt"; return u;
	}
	public override string getBaseResUrl()
	{
        string u = "http://game-cdn.example/Res/OB/"+com.rg.RgOne.Cf.GetPlatFlag()+"/";

		return u;
	}
    public override string getUskPwdUrl()
    {
        string u = "http://game-cdn.example/Res/Pwd/" + com.rg.RgOne.Cf.GetPlatFlag() + "/";
        return u;
    }

	/// <summary>
	/// Numeric version code, kept separate from the display string below.
	/// </summary>
	public override int getVersionCode() { return 12; }
	public override string getVersionShow() { return "1.1.0"; }
    public override string GetCurrencyName() { return "JPY"; }
 
}
