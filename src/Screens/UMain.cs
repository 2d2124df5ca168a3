/*
 * Root container holding one field per screen. Each UpdateXxx calls Open, which destroys what the
 * field holds, creates a new instance, writes it back through the ref and parents it to this root.
 * Typed screens then get Init(this). Screens stored as plain RgContainer use the named overload
 * and get no Init. Each RemoveXxx destroys the screen and stores UtilG.Destory's return value back
 * in the field. Because of this, calling UpdateXxx again replaces a screen rather than stacking a
 * second one. Other code reaches the live screen only through these fields.
 */
using com.rg.RgOne;

/// <summary>
/// 主界面: 所有界面的根容器. 每个界面一个字段 uXxx, UpdateXxx 打开(已开着的先移除, 新建并挂到这里, Init), RemoveXxx 关闭;
/// 网络应答到来时 RgNetwork 调用 uXxx 上的刷新方法. 不在本工程里的界面(UInitial, UBg...) 只是一个同名的空容器.
/// </summary>
public class UMain : RgContainer
{
	//网络提示层(在所有界面之上)
	public RgContainer uNetwork;

	/// <summary>
	/// Full screens. Each field is null by default until its UpdateXxx stores a screen.
	/// </summary>
	public UAccount uAccount;
	public UAsset uAsset;
	public ULoading uLoading;
	public UGuide uGuide;
	public UFightResult uFightResult;
	public UFriendVisit uFriendVisit;
	public UGuildFightMap uGuildFightMap;
	public UMenu uMenu;
	public UHomeInfo uHomeInfo;
	public UWorldMap uWorldMap;

	/// <summary>
	/// Windows follow the same open pattern, and most have a matching remover below.
	/// </summary>
	public UWinActivityNotice uWinActivityNotice;
	public UWinAd uWinAd;
	public UWinAmuletHelp uWinAmuletHelp;
	public UWinAwardRule uWinAwardRule;
	public UWinChat uWinChat;
	public UWinDefense uWinDefense;
	public UWinFightResultAward uWinFightResultAward;
	public UWinFightSet uWinFightSet;
	public UWinFormation uWinFormation;
	public UWinFriend uWinFriend;
	public UWinFriendDef uWinFriendDef;
	public UWinGFHelp uWinGFHelp;
	public UWinGFMessage uWinGuildFightMessage;
	public UWinGFResult uWinGFResult;
	public UWinGFSetDefense uWinGFSetDefense;
	public UWinGFShop uWinGFShop;
	public UWinGhost uWinGhost;
	public UWinGhostAwardRank uWinGhostAwardRank;
	public UWinGhostPtRank uWinGhostPtRank;
	public UWinGuide uWinGuide;
	public UWinGuild uWinGuild;
	public UWinGuildHad uWinGuildHad;
	public UWinGuildMember uWinGuildMember;
	public UWinJubaoxiangMes uWinJubaoxiangMes;
	public UWinJulingtaMes uWinJulingtaMes;
	public UWinMagicShop uWinMagicShop;
	public UWinMail uWinMail;
	public UWinMikoBlessing uWinMikoBlessing;
	public UWinMingshenhaoMes uWinMingshenhaoMes;
	public UWinNotice uWinNotice;
	public UWinOnlineAward uWinOnlineAward;
	public UWinPet uWinPet;
	public UWinPetFuse uWinPetFuse;
	public UWinPk uWinPk;
	public UWinStrength uWinStrength;
	public UWinSummonFevreGacha uWinSummonFevergacha;
	public UWinSummonRankGacha uWinSummonRankGacha;
	public UWinSummonTreasure uWinSummonTreasure;
	public UWinTask uWinTask;
	public UWinTeam uWinTeam;
	public UWinUserAgreement uWinUserAgreement;
	public UWinWaiyumenMes uWinWaiyumenMes;
	public UWinWakeResult uWinWakeResult;
	public UWinYuShenTan uWinYuShenTan;
	public UWinZhaocaimao uWinZhaocaimao;

	/// <summary>
	/// Bare named containers. The named Open builds them empty with no Init, so they only hold a
	/// slot in the tree.
	/// </summary>
	public RgContainer uBg, uBootBg, uFight, uHomeMenu, uInitial, uRunHorse;
	public RgContainer uWinFirstPay, uWinGFTeam, uWinGhostRule, uWinLvUp, uWinPetEvolution, uWinPetResolve, uWinRune;
	public RgContainer uWinSelectLevels, uWinShiLianTa, uWinTavern, uWinUnderCity;

	/// <summary> 启动: 网络提示层, 启动背景, 下载进度(隐藏), 公告 (关闭后是登录界面) </summary>
	public void Init()
	{
		// Opened first and given depth 100, the highest depth set in these screens (ULoading 90,
		// UWinGuide 80, UAsset 60), so network prompts stay above everything else.
		Open(ref uNetwork, "UNetwork");
		uNetwork.SetPanel(false).depth = 100;
		// Boot background comes next. The download screen follows and hides itself in Init until
		// someone calls SetShow(true). The notice window comes last.
		UpdateUBootBg();
		UpdateAsset();
		UpdateWinNotice();
	}

	/// <summary> 主城界面: 初始界面和玩家信息 </summary>
	public void InitHomeUI(bool _isGuide)
	{
		// ULoading calls this with false on arrival home, except during the first guide step. The
		// flag is passed on to UpdateInitial.
		UpdateInitial(_isGuide);
		UpdateHomeInfo();
	}

	/// <summary>
	/// Generic opener. The field is written before the caller's chained Init runs, so a screen's
	/// Init can already find itself through this root's field.
	/// </summary>
	private T Open<T>(ref T _win) where T : RgContainer, new()
	{
		// Runs before the replacement exists, so the old screen is torn down before the new one is
		// built.
		UtilG.Destory(_win);
		// The new() constraint is what allows this parameterless construction.
		_win = new T();
		_win.SetParent(this);
		return _win;
	}

	/// <summary>
	/// Opener for bare screens. It uses the same destroy, create and parent steps with a plain
	/// RgContainer of the given name.
	/// </summary>
	private void Open(ref RgContainer _cont, string _name)
	{
		UtilG.Destory(_cont);
		_cont = new RgContainer(_name);
		_cont.SetParent(this);
	}

	#region 打开
	/// <summary>
	/// Each opener replaces any open instance with a freshly initialised one, so that instance's
	/// state is lost. Read anything you need from the old screen before calling.
	/// </summary>
	public void UpdateAccount() { Open(ref uAccount).Init(this); }
	public void UpdateAsset() { Open(ref uAsset).Init(this); }
	/// <summary>
	/// Reached through ULoading.BeginLoadScene after destScene is set. The new ULoading's Init
	/// schedules LoadComplete, which reads destScene.
	/// </summary>
	public void UpdateLoading() { Open(ref uLoading).Init(this); }
	public void UpdateGuide() { Open(ref uGuide).Init(this); }
	public void UpdateFightResult() { Open(ref uFightResult).Init(this); }
	public void UpdateFriendVisit() { Open(ref uFriendVisit).Init(this); }
	public void UpdateUGuildFightMap() { Open(ref uGuildFightMap).Init(this); }
	/// <summary>
	/// ULoading calls this together with UpdateUFight when a non-home scene finishes loading.
	/// </summary>
	public void UpdateUMenu() { Open(ref uMenu).Init(this); }
	public void UpdateHomeInfo() { Open(ref uHomeInfo).Init(this); }
	public void UpdateWorldMap() { Open(ref uWorldMap).Init(this); }

	/// <summary>
	/// ULoading opens this on the first home load when no guide is active and the ActivityNotice
	/// preference equals "1".
	/// </summary>
	public void UpdateWinActivityNotice() { Open(ref uWinActivityNotice).Init(this); }
	public void UpdateWinAd() { Open(ref uWinAd).Init(this); }
	public void UpdateWinAmuletHelp() { Open(ref uWinAmuletHelp).Init(this); }
	public void UpdateWinAWardRule() { Open(ref uWinAwardRule).Init(this); }
	public void UpdateWinDefense() { Open(ref uWinDefense).Init(this); }
	public void UpdateWinFightResultAward() { Open(ref uWinFightResultAward).Init(this); }
	/// <summary>
	/// UMenu opens this on pause and then calls LoadContent through uWinFightSet. That call works
	/// only because Open has already stored the new window.
	/// </summary>
	public void UpdateWinFightSet() { Open(ref uWinFightSet).Init(this); }
	public void UpdateWinFormation() { Open(ref uWinFormation).Init(this); }
	/// <summary>
	/// UpdateGuild sets Cf.IS_OPEN_GUILD to true before calling this. A direct call leaves the flag
	/// as it was.
	/// </summary>
	public void UpdateUWinFriend() { Open(ref uWinFriend).Init(this); }
	/// <summary> 主菜单的公会按钮 (主菜单不在本工程里), 如公会战地图的返回: 好友窗口以公会页打开 </summary>
	public void UpdateGuild() { Cf.IS_OPEN_GUILD = true; UpdateUWinFriend(); }
	public void UpdateWinFriendDef() { Open(ref uWinFriendDef).Init(this); }
	public void UpdateWinGFHelp() { Open(ref uWinGFHelp).Init(this); }
	public void UpdateWinGuildFightMessage() { Open(ref uWinGuildFightMessage).Init(this); }
	public void UpdateWinGFResult() { Open(ref uWinGFResult).Init(this); }
	public void UpdateWinGFSetDefense() { Open(ref uWinGFSetDefense).Init(this); }
	public void UpdateWinGFShop() { Open(ref uWinGFShop).Init(this); }
	public void UpdateWinGhost() { Open(ref uWinGhost).Init(this); }
	public void UpdateWinGhostAwardRank() { Open(ref uWinGhostAwardRank).Init(this); }
	public void UpdateWinGhostPtRank() { Open(ref uWinGhostPtRank).Init(this); }
	public void UpdateUWinGuide() { Open(ref uWinGuide).Init(this); }
	public void UpdateWinGuild() { Open(ref uWinGuild).Init(this); }
	public void UpdateWinGuildHad() { Open(ref uWinGuildHad).Init(this); }
	public void UpdateWinGuildMember() { Open(ref uWinGuildMember).Init(this); }
	public void UpdateWinJubaoxiangMes() { Open(ref uWinJubaoxiangMes).Init(this); }
	public void UpdateWinJulingtaMes() { Open(ref uWinJulingtaMes).Init(this); }
	public void UpdateWinMagicShop() { Open(ref uWinMagicShop).Init(this); }
	public void UpdateWinMail() { Open(ref uWinMail).Init(this); }
	public void UpdateWinMikoBlessing() { Open(ref uWinMikoBlessing).Init(this); }
	public void UpdateWinMingshenhaoMes() { Open(ref uWinMingshenhaoMes).Init(this); }
	public void UpdateWinNotice() { Open(ref uWinNotice).Init(this); }
	public void UpdateWinOnlineAward() { Open(ref uWinOnlineAward).Init(this); }
	public void UpdateWinPet() { Open(ref uWinPet).Init(this); }
	public void UpdateWinPetFuse() { Open(ref uWinPetFuse).Init(this); }
	public void UpdateWinPk() { Open(ref uWinPk).Init(this); }
	public void UpdateWinStrength() { Open(ref uWinStrength).Init(this); }
	/// <summary>
	/// The three summon gacha windows also get UpdateContents right after Init, so their content is
	/// refilled on every open.
	/// </summary>
	public void UpdateWinSummonFevergacha() { Open(ref uWinSummonFevergacha).Init(this); uWinSummonFevergacha.UpdateContents(); }
	public void UpdateWinSummonRankGacha() { Open(ref uWinSummonRankGacha).Init(this); uWinSummonRankGacha.UpdateContents(); }
	public void UpdateWinSummonTreasure() { Open(ref uWinSummonTreasure).Init(this); uWinSummonTreasure.UpdateContents(); }
	public void UpdateWinTask() { Open(ref uWinTask).Init(this); }
	public void UpdateWinTeam() { Open(ref uWinTeam).Init(this); }
	public void UpdateWinUserAgreement() { Open(ref uWinUserAgreement).Init(this); }
	public void UpdateWinWaiyumenMes() { Open(ref uWinWaiyumenMes).Init(this); }
	public void UpdateWinWakeResult() { Open(ref uWinWakeResult).Init(this); }
	public void UpdateWinYuShenTan() { Open(ref uWinYuShenTan).Init(this); }
	public void UpdateWinZhaocaimao() { Open(ref uWinZhaocaimao).Init(this); }

	/// <summary>
	/// Bare-screen openers. Init calls UpdateUBootBg, and ULoading calls UpdateUFight for fight
	/// scenes.
	/// </summary>
	public void UpdateUBg() { Open(ref uBg, "UBg"); }
	public void UpdateUBootBg() { Open(ref uBootBg, "UBootBg"); }
	public void UpdateUFight() { Open(ref uFight, "UFight"); }
	public void UpdateHomeMenu() { Open(ref uHomeMenu, "UHomeMenu"); }
	/// <summary>
	/// Same as passing false.
	/// </summary>
	public void UpdateInitial() { UpdateInitial(false); }
	public void UpdateInitial(bool _isGuide) { Open(ref uInitial, "UInitial"); }
	public void UpdateWinFirstPay() { Open(ref uWinFirstPay, "UWinFirstPay"); }
	public void UpdateWinGFTeam() { Open(ref uWinGFTeam, "UWinGFTeam"); }
	public void UpdateUWinGhostRule() { Open(ref uWinGhostRule, "UWinGhostRule"); }
	public void UpdateWinPetEvolution() { Open(ref uWinPetEvolution, "UWinPetEvolution"); }
	public void UpdateWinSelectLevels() { Open(ref uWinSelectLevels, "UWinSelectLevels"); }
	public void UpdateWinShiLianTa() { Open(ref uWinShiLianTa, "UWinShiLianTa"); }
	public void UpdateWinTavern() { Open(ref uWinTavern, "UWinTavern"); }
	public void UpdateWinUnderCity() { Open(ref uWinUnderCity, "UWinUnderCity"); }
	#endregion

	#region 关闭
	/// <summary>
	/// Removers destroy the screen and store UtilG.Destory's return value, so the next UpdateXxx
	/// and any check on the field see that value.
	/// </summary>
	public void RemoveAccount() { uAccount = UtilG.Destory(uAccount); }
	/// <summary>
	/// ULoading calls this at the end of its own LoadComplete, after the target scene's objects are
	/// built.
	/// </summary>
	public void RemoveLoading() { uLoading = UtilG.Destory(uLoading); }
	public void RemoveGuide() { uGuide = UtilG.Destory(uGuide); }
	public void RemoveFightResult() { uFightResult = UtilG.Destory(uFightResult); }
	public void RemoveFriendVisit() { uFriendVisit = UtilG.Destory(uFriendVisit); }
	public void RemoveUGuildFightMap() { uGuildFightMap = UtilG.Destory(uGuildFightMap); }
	/// <summary>
	/// ULoading calls this and RemoveUFight when the destination is home.
	/// </summary>
	public void RemoveUMenu() { uMenu = UtilG.Destory(uMenu); }
	public void RemoveHomeInfo() { uHomeInfo = UtilG.Destory(uHomeInfo); }
	public void RemoveWorldMap() { uWorldMap = UtilG.Destory(uWorldMap); }

	/// <summary>
	/// Window removers follow the same destroy-and-store pattern.
	/// </summary>
	public void RemoveWinActivityNotice() { uWinActivityNotice = UtilG.Destory(uWinActivityNotice); }
	public void RemoveWinAd() { uWinAd = UtilG.Destory(uWinAd); }
	public void RemoveWinAmuletHelp() { uWinAmuletHelp = UtilG.Destory(uWinAmuletHelp); }
	public void RemoveWinAWardRule() { uWinAwardRule = UtilG.Destory(uWinAwardRule); }
	public void RemoveWinDefense() { uWinDefense = UtilG.Destory(uWinDefense); }
	public void RemoveWinFightResultAward() { uWinFightResultAward = UtilG.Destory(uWinFightResultAward); }
	public void RemoveWinFightSet() { uWinFightSet = UtilG.Destory(uWinFightSet); }
	public void RemoveWinFormation() { uWinFormation = UtilG.Destory(uWinFormation); }
	public void RemoveUWinFriend() { uWinFriend = UtilG.Destory(uWinFriend); }
	public void RemoveWinFriendDef() { uWinFriendDef = UtilG.Destory(uWinFriendDef); }
	public void RemoveWinGFHelp() { uWinGFHelp = UtilG.Destory(uWinGFHelp); }
	public void RemoveWinGuildFightMessage() { uWinGuildFightMessage = UtilG.Destory(uWinGuildFightMessage); }
	public void RemoveWinGFResult() { uWinGFResult = UtilG.Destory(uWinGFResult); }
	public void RemoveWinGFSetDefense() { uWinGFSetDefense = UtilG.Destory(uWinGFSetDefense); }
	public void RemoveWinGFShop() { uWinGFShop = UtilG.Destory(uWinGFShop); }
	public void RemoveWinGhost() { uWinGhost = UtilG.Destory(uWinGhost); }
	public void RemoveWinGhostAwardRank() { uWinGhostAwardRank = UtilG.Destory(uWinGhostAwardRank); }
	public void RemoveWinGhostPtRank() { uWinGhostPtRank = UtilG.Destory(uWinGhostPtRank); }
	// 公会页的内容在好友窗口里 (mGuildMain), 与窗口一起移除
	public void RemoveWinGuild() { if (uWinGuild != null) UtilG.Destory(uWinGuild.mGuildMain); uWinGuild = UtilG.Destory(uWinGuild); }
	/// <summary>
	/// Works like RemoveWinGuild. When the window exists, its mGuildMain content is destroyed
	/// before the window itself. A null field skips that step.
	/// </summary>
	public void RemoveWinGuildHad() { if (uWinGuildHad != null) UtilG.Destory(uWinGuildHad.mGuildMain); uWinGuildHad = UtilG.Destory(uWinGuildHad); }
	public void RemoveWinGuildMember() { uWinGuildMember = UtilG.Destory(uWinGuildMember); }
	public void RemoveWinJubaoxiangMes() { uWinJubaoxiangMes = UtilG.Destory(uWinJubaoxiangMes); }
	public void RemoveWinJulingtaMes() { uWinJulingtaMes = UtilG.Destory(uWinJulingtaMes); }
	public void RemoveWinMagicShop() { uWinMagicShop = UtilG.Destory(uWinMagicShop); }
	public void RemoveWinMail() { uWinMail = UtilG.Destory(uWinMail); }
	public void RemoveWinMikoBlessing() { uWinMikoBlessing = UtilG.Destory(uWinMikoBlessing); }
	public void RemoveWinMingshenhaoMes() { uWinMingshenhaoMes = UtilG.Destory(uWinMingshenhaoMes); }
	public void RemoveWinNotice() { uWinNotice = UtilG.Destory(uWinNotice); }
	public void RemoveWinOnlineAward() { uWinOnlineAward = UtilG.Destory(uWinOnlineAward); }
	public void RemoveWinPet() { uWinPet = UtilG.Destory(uWinPet); }
	public void RemoveWinPetFuse() { uWinPetFuse = UtilG.Destory(uWinPetFuse); }
	public void RemoveWinPk() { uWinPk = UtilG.Destory(uWinPk); }
	public void RemoveWinStrength() { uWinStrength = UtilG.Destory(uWinStrength); }
	public void RemoveWinSummonFevergacha() { uWinSummonFevergacha = UtilG.Destory(uWinSummonFevergacha); }
	public void RemoveWinSummonRankGacha() { uWinSummonRankGacha = UtilG.Destory(uWinSummonRankGacha); }
	public void RemoveWinSummonTreasure() { uWinSummonTreasure = UtilG.Destory(uWinSummonTreasure); }
	public void RemoveWinTask() { uWinTask = UtilG.Destory(uWinTask); }
	public void RemoveWinUserAgreement() { uWinUserAgreement = UtilG.Destory(uWinUserAgreement); }
	public void RemoveWinWaiyumenMes() { uWinWaiyumenMes = UtilG.Destory(uWinWaiyumenMes); }
	public void RemoveWinWakeResult() { uWinWakeResult = UtilG.Destory(uWinWakeResult); }
	public void RemoveWinYuShenTan() { uWinYuShenTan = UtilG.Destory(uWinYuShenTan); }
	public void RemoveWinZhaocaimao() { uWinZhaocaimao = UtilG.Destory(uWinZhaocaimao); }

	/// <summary>
	/// Bare-screen removers use the same destroy-and-store pattern.
	/// </summary>
	public void RemoveUBg() { uBg = UtilG.Destory(uBg); }
	public void RemoveUBootBg() { uBootBg = UtilG.Destory(uBootBg); }
	public void RemoveUFight() { uFight = UtilG.Destory(uFight); }
	public void RemoveHomeMenu() { uHomeMenu = UtilG.Destory(uHomeMenu); }
	public void RemoveInitial() { uInitial = UtilG.Destory(uInitial); }
	public void RemoveRunHorse() { uRunHorse = UtilG.Destory(uRunHorse); }
	public void RemoveWinLvUp() { uWinLvUp = UtilG.Destory(uWinLvUp); }
	public void RemoveWinRune() { uWinRune = UtilG.Destory(uWinRune); }
	public void RemoveWinSelectLevels() { uWinSelectLevels = UtilG.Destory(uWinSelectLevels); }
	public void RemoveWinUnderCity() { uWinUnderCity = UtilG.Destory(uWinUnderCity); }
	#endregion
}
