using System.Collections.Generic;
using ProtoCDM;

namespace com.rg.RgOne
{
	/// <summary>
	/// 玩家数据: the player's data, filled from the server answers (RgNetwork / RgDataGet) and read by
	/// the screens. Field names follow the answers (dXxx); fight fields are written by the fight code.
	/// </summary>
	public class Dt
	{
		public static Dt inst = new Dt();
		/// <summary> 召唤卡已点击 </summary>
		public static bool isClickMakeCard;

		// 帐号 / 服务器
		public MVersion dVersion;
		public int dServerID;
		public string dServerName;
		public string dServerURL;
		public string dUid;
		public string dPlayerName;
		public bool dNeedSignUserAgreement;

		// 玩家
		public MCub dCub;
		public DNetCsb dCsb;
		public DNetCtb dCtb;
		public DNetPet dPetTest;
		public DNetRune dRune;
		public DNetMap dMapTest;
		public RDGuide dGuide;
		public RDSignin dSignin;

		// 好友
		public DNetFriendHome dFriendHome;
		/// <summary> 好友的防守队伍 (队长在前) </summary>
		public List<RDUnit> dFriendDefense;
		public DNetFriendList dFriendList;
		public List<RDFriend.RDFriendpet> dFriendPet;

		// 战斗
		public RDMap.Levels currentLevel;
		public Cf.MapOrCityEnum mapOrCity;
		public World.Result isWinOrLoser = World.Result.None;
		public List<RDUnit> chooseFightTeamer = new List<RDUnit>();
		public List<RDUnit> chooseFightResultTeamer = new List<RDUnit>();
		/// <summary> 公会战: 回合 -> 队伍 </summary>
		public Dictionary<int, List<RDUnit>> chooseFightGuildTeamer = new Dictionary<int, List<RDUnit>>();
		public Dictionary<int, List<RDUnit>> enemyFightGuildTeamer = new Dictionary<int, List<RDUnit>>();
		public Dictionary<string, string> fightResultDict = new Dictionary<string, string>();
		/// <summary> 掉落: 物品id -> 数量 </summary>
		public Dictionary<int, int> dropInfoMap = new Dictionary<int, int>();
		public RDReceive dReceive;
		public DNetCleanOut dCleanOut;
		public double dRate = 1;
		public int dGetpt;
		public string dTg;
		public bool timedSkillIsRunning;

		// 邮件 / 任务 / 活动
		public RDMail dMailAward;
		public RDMail dMailFrd;
		public DNetTextMailList dTextMailList;
		public DNetTextMailContent dTextMailContent;
		public DNetAllTask dAllTask;
		public RDOnline dOnline;
		public RDPVP dPVP;
		public RDActivityNews dActivityNews;
		public DNetMagicShop dMagicShop;
		public DNetZhaocaimao dZhaocaimao;
		public DNetWitchwish dWitchwish;
		public DNetFuse dPetFuse;
		public DNetGacha dFevergacha;
		public DNetGacha dRankGacha;
		public DNetPlusGacha dPlusGacha;

		// 魔神
		public DNetGhost dGhost;
		public DNetGhostMap dGhostMap;
		public DNetPackage dPackage;
		public DNetptRanking dPtRanking;
		public DNetRankReward dGhostRankReward;

		// 公会
		public DNetGuild dGuild;
		public DNetGuild dGuserslist;
		public DNetGuildSearch dGuildSearch;
		public DNetGuildApply dGuildApply;
		public DNetGuildShop dGuildShop;
		public DNetGuildDefense dGuildDefense;
		public RDGuildWar.DNetGuildWar dGuildWar;
		public RDGuildWarMember.DNetGuildWarMember dGuildWarMember;
		public DNetGuildpkres dGuildpkres;
		public DNetGuildranking dGuildranking;
		public DNetGwarcont dGwarcont;
		public DNetGwar dGwardef;
		public DNetGwar dGwardek;
		public DNetGwar dGwaruserdef;
		public DNetGwar dGwaruserdek;
		public DNetGwarrecord dGwarrecord;
		public DNetGwarweekawd dGwarweekawd;
	}
}
