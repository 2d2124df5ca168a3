/*
 * Sends every game request as an HTTP GET and routes the reply. SendHttp builds the URL and adds
 * uid and token once a token is known. It also picks a route id: the name, or the key= value of an
 * action request. Receive treats a failed transfer, unparsable text or an error key as failure and
 * then calls the FAIL handler or shows a prompt. On success it stores any new token, fills Dt and
 * calls the matching DONE handler. Handlers get UMain, the reply model and the caller's _type,
 * which tells them which window or mode made the request.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using com.rg.RgOne;

/// <summary>
/// 网络请求: GET url?act=名字&amp;参数[&amp;uid=&amp;token=], 应答为一个 JSON 对象.
/// 账号请求发往会员文件 (RG_SERVER/member.php, 否则 SDK 的地址), 其余发往所选服务器 (Dt.inst.dServerURL).
/// 应答中与 Dt 字段同名的键填入 Dt (RgDataGet.Fill), 然后调用发出请求的界面; "error" 为失败的提示, "stat" 为要显示的消息
/// </summary>
public class RgNetwork
{
	/// <summary>
	/// Reply handler arguments: the main UI, the reply model, and the caller's _type (-1 when none
	/// was given).
	/// </summary>
	private delegate void Answer(UMain _m, RgModel _d, int _type);

	/// <summary> 选择服务器之前发往会员文件的账号请求 </summary>
	private static readonly string[] ACCOUNT = { "server", "movedev", "giveupbydevice" };
	/// <summary> 战斗场景 (DB 表 RDScene) </summary>
	private const int FIGHT_SCENE = 10;
	/// <summary> 登录应答给出的会话 </summary>
	private static string mToken;

	/// <summary> 成功的应答 (action 按 key): 调用等待它的界面 </summary>
	private static readonly Dictionary<string, Answer> DONE = new Dictionary<string, Answer>
	{
		{ "server", (m, d, t) => m.uAccount.ProcessLoginOrReg(true, string.Empty) },
		{ "login", (m, d, t) => { if (t == (int)NWWinType.RgWinGetSignUserAgreementStart) m.uWinUserAgreement.ProcessSignUserAgreement(d.stat); else m.uAccount.GetHome(); } },
		{ "home", (m, d, t) => m.uAccount.ProcessHomeAfter(d) },
		{ "movedev", (m, d, t) => m.uAccount.ProcessChangeAccount(true, d) },
		{ "giveupbydevice", (m, d, t) => m.uAccount.ProcessGetDeleteAccount(true, d.stat) },
		// 邮件: 列表的 type 为邮件种类, 领取为 5/6 (WASH 为其 cid), 文字邮件 1 为气泡 (与其它刷新一样先重建分页按钮, 否则气泡画两次) / 3 为列表, 阅读 10 为未读
		{ "mail", (m, d, t) => m.uWinMail.UpdateMail() },
		{ "k4", (m, d, t) => { if (d.Get("dPackage") != null) m.uWinMail.BaoxiangOpenEffect(Package(), t); m.uWinMail.UpdateMailTwo(); } },
		{ "k5", (m, d, t) => m.uWinMail.UpdateMailTwo() },
		{ "k7", (m, d, t) => { if (t == MAIL_TYPE.TEXT) m.uWinMail.UpdateTextMail(); else { m.uWinMail.AddTypeBtn(); m.uWinMail.UpdateBubble(); } } },
		{ "k8", (m, d, t) => { if (t == 10) m.uWinMail.UpdateTextMail(); m.uWinMail.OnOpenTextMail(); } },
		{ "task", Tasks }, { "w2", Tasks },
		{ "k1", TaskGot }, { "k2", TaskGot }, { "k3", TaskGot },
		{ "magicshop", MagicShop }, { "j1", MagicShop }, { "j2", MagicShop }, { "j3", MagicShop },
		{ "plutus", (m, d, t) => { m.uWinZhaocaimao.AddCat(); m.uWinZhaocaimao.AddMes(); } },
		{ "o1", (m, d, t) => { UWinZhaocaimao z = m.uWinZhaocaimao; z.hitCount = (float)Num(d.Get("hit")); z.AddEffect(); z.ShowText(z.hitCount); z.AddMes(); } },
		{ "online", (m, d, t) => m.uWinOnlineAward.OnlineAwardContent() },
		{ "o2", (m, d, t) => { m.uWinOnlineAward.ItemShow(); m.uWinOnlineAward.OnlineAwardContent(); } },
		{ "pvp", (m, d, t) => { if (m.uWinFightResultAward != null) m.uWinFightResultAward.UpdateData(); } },
		{ "ghost", (m, d, t) => { if (m.uWinGhost == null) m.UpdateWinGhost(); m.uWinGhost.UpdateUI(); } },
		{ "t1", (m, d, t) => { m.uWinGhost.UpdateExchangeAwards(); m.uWinGhost.UpdateRemainPT((int)d.Get("pt")); } },
		{ "t3", (m, d, t) => m.uWinGhost.OpenMysBox() },
		{ "ptRanking", (m, d, t) => m.UpdateWinGhostPtRank() },
		{ "rankreward", (m, d, t) => m.UpdateWinGhostAwardRank() },
		{ "skilltrees", (m, d, t) => m.UpdateWinMikoBlessing() },
		{ "n1", (m, d, t) => m.uWinMikoBlessing.UpdateMikoSmallPanelCont() },
		{ "petfuse", (m, d, t) => m.uWinPetFuse.AddFusePets() },
		{ "r1", (m, d, t) => { m.uWinPetFuse.AddFusePets(); m.uWinPetFuse.UpdateForR1(); } },
		// 召唤: 重开窗口 (积分、百分比、达成钩子), 抽到的式神依次显示
		{ "u1", (m, d, t) => { m.UpdateWinSummonRankGacha(); Drawn(m.uWinSummonRankGacha.mWinCont, m.uWinSummonRankGacha.ShowPet, d.Get("units")); } },
		{ "u2", (m, d, t) => { m.UpdateWinSummonFevergacha(); Drawn(m.uWinSummonFevergacha.mWinCont, m.uWinSummonFevergacha.ShowPet, d.Get("units")); } },
		{ "u4", (m, d, t) => m.uWinSummonTreasure.UpdateContents() },
		{ "g6", (m, d, t) => m.uWinDefense.DataFinish() },
		{ "l1", (m, d, t) => { if (m.uFightResult != null) m.uFightResult.AddFriendSuccess(); } },
		// 好友 (好友列表不在本工程里): friendHome 访问好友的主城, friendDefense 好友的防守队伍
		{ "friendHome", (m, d, t) => { UWinFriend.selectFriend = RD.Create<UWinFriend.Friend>(d.Get("selectFriend")); EHomeScene.friendHome = true; Cf.RETURN_TYPE = Cf.ReturnEntranceType.UFriendVisit; m.UpdateFriendVisit(); } },
		{ "friendDefense", (m, d, t) => { m.UpdateWinFriendDef(); m.uWinFriendDef.LoadData(Dt.inst.dFriendDefense); } },
		// 战斗 (战斗本身不在本工程里, 这是它的开始和结束): fight 的应答给出关卡、队伍、助战和掉落, 然后载入战斗场景; fightend 的应答给出所得, w 1 为胜利
		{ "fight", (m, d, t) => { UtilValueClass.tLevel = Dt.inst.currentLevel; ULoading.BeginLoadScene(RDScene.GetById(FIGHT_SCENE)); } },
		{ "fightend", (m, d, t) => World.instance.SetBattleResult((int)d.Get("w") == 1 ? Cf.FightResultEnum.FightWin : Cf.FightResultEnum.FightLose) },
		// 公会: searchguild/m4/m5 搜索页, m15 重名检查, m2 按名字查看 (22 为已加入公会的窗口), m9/m12 离开公会
		{ "searchguild", (m, d, t) => m.uWinGuild.AddSearchGuildInfo() },
		{ "m1", (m, d, t) => { Prompt(m, d.stat); m.RemoveWinGuild(); m.UpdateWinGuildHad(); } },
		{ "m15", (m, d, t) => m.uWinGuild.SameNameBtn((int)d.Get("ok") == 1) },
		{ "m2", (m, d, t) => { DNetGuild g = RD.Create<DNetGuild>(d.Get("guild")); if (t == 22) m.uWinGuildHad.AddGuildInfo(m.uWinGuildHad.mInfoCont, g); else m.uWinGuild.AddGuildInfo(m.uWinGuild.mInfoCont, g); } },
		{ "m4", (m, d, t) => { Prompt(m, d.stat); if (m.uWinGuild != null) m.uWinGuild.AddSearchGuildInfo(); } },
		{ "m5", (m, d, t) => m.uWinGuild.AddSearchGuildInfo() },
		{ "guild", GuildInfo }, { "m3", GuildInfo },
		{ "guserslist", Members }, { "m8", Members }, { "m10", Members }, { "m11", Members },
		{ "gapply", Applies }, { "m6", Applies }, { "m7", Applies }, { "m14", Applies },
		{ "m9", LeftGuild }, { "m12", LeftGuild },
		{ "guildshop", (m, d, t) => { if (t == 3) m.UpdateWinGFShop(); else if (t == 2) m.uWinGuildHad.AddGuildShop(); else m.uWinGuild.AddGuildShop(); } },
		{ "m13", (m, d, t) => { Prompt(m, d.stat); if (t == 14) m.uWinGuild.AddGuildShop(); else if (t == 13) m.uWinGuildHad.AddGuildShop(); else m.uWinGFShop.AddGuildShop(); } },
		// 公会战: 地图申请倒计时结束时的 gwarusers 为 0, 成员窗口的为 -1; s2 申请后成员窗口保持所选, s3 开战后重开成员窗口, s6 投降后重开地图 (没有据点)
		{ "guildwar", WarMap }, { "s6", (m, d, t) => m.UpdateUGuildFightMap() },
		{ "gwarusers", (m, d, t) => { if (t == 0) WarMap(m, d, t); else if (m.uWinGuildMember != null) m.uWinGuildMember.UpdateData(); } },
		{ "s2", (m, d, t) => Prompt(m, d.stat) },
		{ "s3", (m, d, t) => m.UpdateWinGuildMember() },
		{ "gdefense", (m, d, t) => { if (m.uWinGFSetDefense == null) m.UpdateWinGFSetDefense(); else m.uWinGFSetDefense.AddSetDefense(); } },
		{ "s1", (m, d, t) => m.uWinGFSetDefense.AddSetDefense() },
		{ "gwaruserdek", (m, d, t) => m.uWinGFSetDefense.AddAtkMessage() },
		{ "gwaruserdef", (m, d, t) => m.uWinGFSetDefense.AddDefMessage() },
		{ "gwardek", (m, d, t) => WarMessage(m).AddAtkInfo() },
		{ "gwardef", (m, d, t) => WarMessage(m).AddDesInfo() },
		{ "gwarrecord", (m, d, t) => WarMessage(m).AddFightRecord() },
		{ "gwarcont", (m, d, t) => WarMessage(m).AddGongXian() },
		{ "guildranking", (m, d, t) => WarMessage(m).AddGuildRank() },
		{ "gwarweekawd", (m, d, t) => WarMessage(m).AddWeekAward() },
		{ "s5", (m, d, t) => { m.UpdateWinGFResult(); m.uWinGFResult.AddStatic(2, 2, (int)d.Get("res")); } },
	};

	/// <summary> 失败的应答 (d.stat 为提示); 未列出的请求以文字提示显示 </summary>
	private static readonly Dictionary<string, Answer> FAIL = new Dictionary<string, Answer>
	{
		{ "server", (m, d, t) => m.uAccount.ProcessLoginOrReg(false, d.stat) },
		{ "login", (m, d, t) => { UWinTool.ShowSubmitAlert(m, d.stat, 20, null, null, 1, true, true); if (d.Get("nickname") != null) m.uAccount.UpdatePlayerName(d.GetString("nickname")); } },
		{ "movedev", (m, d, t) => m.uAccount.ProcessChangeAccount(false, d) },
		{ "giveupbydevice", (m, d, t) => m.uAccount.ProcessGetDeleteAccount(false, d.stat) },
		{ "magicshop", MagicShop }, { "j1", MagicShop }, { "j2", MagicShop }, { "j3", MagicShop },
	};

	/// <summary>
	/// _params is added unchanged right after act=name, so it needs its own leading &amp;. For
	/// example, name action with &amp;key=k4&amp;id=7 builds act=action&amp;key=k4&amp;id=7 and
	/// routes to the k4 handler.
	/// </summary>
	public static void SendHttp(UMain _main, string _name, string _params = "", int _type = -1)
	{
		bool tAccount = Array.IndexOf(ACCOUNT, _name) >= 0;
		// Account requests go to member.php on the SDK's server setting when it is set, otherwise
		// to the SDK's member file; all others go to the chosen game server.
		string tUrl = tAccount ? (TheSDK.ServerSetting != null ? TheSDK.ServerSetting + "/member.php" : TheSDK.instance.getPhpMemberFile()) : Dt.inst.dServerURL;
		// Uses ? or & depending on whether the base URL already has a query.
		tUrl += (tUrl.Contains("?") ? "&" : "?") + "act=" + _name + _params;
		// Session fields are sent only after a reply has supplied a token; the uid is escaped and
		// the token is sent as received.
		if (mToken != null)
		{
			tUrl += "&uid=" + WWW.EscapeURL(Dt.inst.dUid) + "&token=" + mToken;
		}
		// Generic action requests are routed by their key= subcommand, so DONE and FAIL are keyed
		// by both act names and keys.
		string tId = _name == "action" ? Key(_params) : _name;
		// Falls back to the global main UI when the caller passes null.
		UMain tMain = _main ?? UI.instance.uMain;
		// The request is created on the main UI's GameObject, and the closure carries the route id
		// and _type to Receive.
		EWWW.Create(tMain.go, tUrl, delegate(bool _ok, string _text)
		{
			Receive(tMain, tId, _type, _ok, _text);
		});
	}

	private static void Receive(UMain _main, string _id, int _type, bool _ok, string _text)
	{
		JsonData tData = null;
		// On a failed transfer, the response text becomes the error message.
		string tError = _ok ? null : _text;
		try
		{
			// Failed requests get an empty object, so the code below handles every reply the same
			// way.
			tData = _ok ? JsonMapper.ToObject(_text) : new JsonData();
		}
		catch (JsonException)
		{
			// Text that cannot be parsed counts as a failure, with the raw text as the message.
			tError = _text;
			tData = new JsonData();
		}
		// An empty JsonData has no type yet; setting Object lets the key checks and the stat
		// assignment below work.
		tData.SetJsonType(JsonType.Object);
		if (tData.ContainsKey("error"))
		{
			// A server error key turns the reply into a failure even when the transfer succeeded.
			tError = (string)tData["error"];
		}
		RgModel tModel = new RgModel(tData);
		Answer tAnswer;
		if (tError != null)
		{
			UtilG.LogWarning("RgNetwork " + _id + ": " + tError);
			// The message is stored under stat, the key the FAIL handlers read as d.stat.
			tData["stat"] = tError;
			// Requests without a FAIL entry just show the message as a text prompt, and Dt is
			// never filled on failure.
			if (FAIL.TryGetValue(_id, out tAnswer)) tAnswer(_main, tModel, _type); else Prompt(_main, tError);
			return;
		}
		if (tData.ContainsKey("token"))
		{
			// Any reply with a token replaces the session token used by later requests.
			mToken = (string)tData["token"];
		}
		// 主页数据在 DB 装载后填入 (RgDataGet.InitHomeData)
		if (_id != "home")
		{
			RgDataGet.Fill(tData);
		}
		// Requests with no DONE entry still update Dt but notify no window.
		if (DONE.TryGetValue(_id, out tAnswer))
		{
			tAnswer(_main, tModel, _type);
		}
	}

	/// <summary> action 请求的子命令: 参数中 key= 的值 </summary>
	private static string Key(string _params)
	{
		// Takes the text after the first key= up to the next & or the end; e.g. &key=m13&gid=4
		// gives m13.
		int tStart = _params.IndexOf("key=") + 4;
		int tEnd = _params.IndexOf('&', tStart);
		return tEnd < 0 ? _params.Substring(tStart) : _params.Substring(tStart, tEnd - tStart);
	}

	private static double Num(JsonData _v)
	{
		// Numbers may arrive as double or int; ints are widened to double.
		return _v.IsDouble ? (double)_v : (int)_v;
	}

	private static void Prompt(UMain _m, string _text)
	{
		// A null or empty message shows nothing.
		if (!string.IsNullOrEmpty(_text))
		{
			UWinTool.ShowTextPrompt(_m, _text);
		}
	}

	/// <summary> 宝箱里开出的物品 </summary>
	private static RDItem Package()
	{
		// An unknown item id still produces a display item with that id, and its count comes from
		// the package.
		RDItem tItem = RDItem.GetById(Dt.inst.dPackage.iid) ?? new RDItem { id = Dt.inst.dPackage.iid };
		tItem.count = Dt.inst.dPackage.num;
		return tItem;
	}

	/// <summary> 抽到的式神: 详情面板一次一个, 关掉一个再显示下一个 </summary>
	private static void Drawn(RgContainer _win, Action<RDUnit> _show, JsonData _units)
	{
		int tNext = 0;
		MDele.MCallback tShow = null;
		// Polls every frame and shows the next unit only while no mPetPanelCont child exists under
		// the window. Closing one detail panel therefore brings up the next; with three units they
		// appear one at a time.
		tShow = delegate
		{
			// Once every unit has been shown, the poll removes itself; an empty list does so on
			// the first frame.
			if (tNext >= _units.Count) _win.UnRegisterUpdate(tShow);
			else if (_win.tf.Find("mPetPanelCont") == null) _show(RgDataGet.Unit(_units[tNext++]));
		};
		_win.RegisterUpdate(tShow);
	}

	private static void Tasks(UMain _m, RgModel _d, int _type)
	{
		// Shared by task list replies: rebuild the task bars, then the finished count.
		_m.uWinTask.AddTaskBar();
		_m.uWinTask.FinishNum();
	}

	private static void TaskGot(UMain _m, RgModel _d, int _type)
	{
		// A claim shows the reward sub-window first, then refreshes the list as Tasks does.
		_m.uWinTask.AddSonWinGet();
		Tasks(_m, _d, _type);
	}

	private static void MagicShop(UMain _m, RgModel _d, int _type)
	{
		_m.uWinMagicShop.MagicShopDataFinish(_d.stat);
	}

	private static void GuildInfo(UMain _m, RgModel _d, int _type)
	{
		_m.uWinGuildHad.AddGuildInfo();
	}

	private static void Members(UMain _m, RgModel _d, int _type)
	{
		_m.uWinGuildHad.AddGuildMember();
	}

	private static void Applies(UMain _m, RgModel _d, int _type)
	{
		_m.uWinGuildHad.AddGuildApply();
	}

	private static void LeftGuild(UMain _m, RgModel _d, int _type)
	{
		// Shows the server message, closes the joined-guild window and reopens the plain guild
		// window.
		Prompt(_m, _d.stat);
		_m.RemoveWinGuildHad();
		_m.UpdateWinGuild();
	}

	private static void WarMap(UMain _m, RgModel _d, int _type)
	{
		// Refreshes only while the war map is open.
		if (_m.uGuildFightMap != null) _m.uGuildFightMap.UpdateData();
	}

	/// <summary> 公会战信息窗口, 没有时打开 </summary>
	private static UWinGFMessage WarMessage(UMain _m)
	{
		// Opens the message window on demand, so every war info reply has a window to fill.
		if (_m.uWinGuildFightMessage == null) _m.UpdateWinGuildFightMessage();
		return _m.uWinGuildFightMessage;
	}
}
