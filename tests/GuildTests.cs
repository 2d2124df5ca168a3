/*
 * Drives the client's guild pages through GameRun against its in-process server, and checks both
 * the drawn widget tree and the server's player and guild records. The helpers rely on one layout
 * rule: a text sprite is listed right after the button it labels, so the button's number is the
 * sprite's number minus one. A test that needs a guildless player clears that player's gi and m in
 * server state before logging in, which is why Open runs Leave before Enter. Every click is
 * followed by a wait so the server's answer is drawn before the next check reads the tree.
 */
using System.Linq;
using RgServer;
using Xunit;

namespace RgTests
{
	/// <summary> The guild pages in the friend window, reached as the home menu's guild button would (open Guild). </summary>
	public class GuildTests
	{
		/// <summary>
		/// Takes the first record with that uid on server 1; First throws when none matches, which
		/// fails the test.
		/// </summary>
		private static Player PlayerOf(GameRun _g, string _uid) { return _g.server.state.players.First(p => p.uid == _uid && p.server == 1); }

		/// <summary>
		/// FirstOrDefault gives null once the guild is gone, which the dissolve test asserts.
		/// </summary>
		private static Guild GuildOf(GameRun _g, int _gi) { return _g.server.state.guilds.FirstOrDefault(x => x.gi == _gi); }

		/// <summary> Logs in (first taking _leave's player out of its guild), opens the guild and, if given, clicks the tab (or button) whose text sprite is _tab. </summary>
		private static GameRun Open(string _name = "demo", string _tab = null, string _leave = null)
		{
			GameRun g = new GameRun();
			// State is changed before Enter so that the login already sees the player without a
			// guild.
			if (_leave != null) Leave(g, _leave);
			// The password is the name plus "123", e.g. "bob" logs in with "bob123".
			g.Enter(_name, _name + "123");
			g.Do("open Guild");
			g.Do("wait 20");
			if (_tab != null) Tap(g, _tab);
			return g;
		}

		/// <summary> Clicks the button drawn just under the text sprite _text, then lets the answer come. </summary>
		private static void Tap(GameRun _g, string _text)
		{
			// Example: if "sprite sousuo:" is widget 57, widget 56 is clicked.
			_g.Do("click " + (_g.Find("sprite " + _text + ":") - 1));
			_g.Do("wait 10");
		}

		/// <summary> One guild page on screen: one selected tab frame. </summary>
		private static void OnePage(GameRun _g, string _tab)
		{
			// Exactly one panel_bg_5 line means one page is on screen and no earlier page was left
			// underneath.
			Assert.Single(_g.Tree(), l => l.Contains("panel_bg_5"));
			Assert.True(_g.Shows("sprite " + _tab + ":"));
		}

		/// <summary> Number of the _i-th listed widget whose line contains _part (-1: the last). </summary>
		private static int Nth(GameRun _g, string _part, int _i)
		{
			// Each tree line starts with its widget number, so the first space-separated token is
			// parsed.
			int[] tAll = _g.Tree().Where(l => l.Contains(_part)).Select(l => int.Parse(l.Split(' ')[0])).ToArray();
			// A negative _i counts from the end: with 5 matches, -1 picks index 4.
			return tAll[_i < 0 ? tAll.Length + _i : _i];
		}

		private static void Leave(GameRun _g, string _uid)
		{
			Player p = PlayerOf(_g, _uid);
			// Zeroing both gi and m leaves the player with no guild and no rank; a pending apply
			// is left untouched.
			p.gi = p.m = 0;
		}

		[Fact]
		public void SearchByNameShowsTheCodesOrTheServersMessageOrTheGuild()
		{
			using GameRun g = Open("bob", _leave: "10002");
			// A search with the input still empty gives the prompt label instead of a request
			// result.
			Tap(g, "sousuo");
			Assert.True(g.Shows("label label: 検索するギルド名を入力してください"));
			// Type finds the input by its current text, so each later Type names the text the
			// previous one left, e.g. "存在しない" here.
			g.Type("存在しない", "input", "<ギルド名を入力>");
			Tap(g, "sousuo");
			Assert.True(g.Shows("label label: ギルドが見つかりません"));
			g.Type("月影", "input", "存在しない");
			Tap(g, "sousuo");
			Assert.True(g.Shows("label label: 防衛の設定を忘れずに。"));
		}

		[Fact]
		public void ApplyAndWithdraw()
		{
			using GameRun g = Open("bob", _leave: "10002");
			Tap(g, "shenqing");
			Assert.True(g.Shows("加入を申請しました"));
			// The application is recorded on both sides: the player's apply holds 2001 and guild
			// 2001's applies holds the uid.
			Assert.Equal(2001, PlayerOf(g, "10002").apply);
			Assert.Contains("10002", GuildOf(g, 2001).applies);
			Assert.False(g.Shows("申請中のギルドはありません"));
			// Withdrawing clears both sides again and the empty-list message comes back.
			Tap(g, "flag_65");
			Assert.Equal(0, PlayerOf(g, "10002").apply);
			Assert.DoesNotContain("10002", GuildOf(g, 2001).applies);
			Assert.True(g.Shows("申請中のギルドはありません"));
		}

		[Fact]
		public void CreateChecksTheNameThenOpensTheMemberPageAlone()
		{
			using GameRun g = new GameRun();
			// Enter() with no arguments logs in as 10001, so 10001 is made guildless first to
			// reach the create path.
			Leave(g, "10001");
			g.Enter();
			g.Do("open Guild");
			g.Do("wait 20");
			// The first tap opens the create form; the second submits it with no name, which gives
			// the prompt label.
			Tap(g, "chuangjiangonghui2");
			Tap(g, "chuangjiangonghui");
			Assert.True(g.Shows("label label: ギルド名を入力してください"));
			g.Type("桜花", "input", "<ギルド名を入力してください>");
			g.Type("一緒に遊びましょう仲間募集中です", "input", "<ギルドの紹介文を入力してください>");
			Tap(g, "chuangjiangonghui");
			// 桜花 is already used by guild 2001, so creation is refused and 10001 stays out of
			// every guild.
			Assert.True(g.Shows("このギルド名は使えません"));
			Assert.Equal(0, PlayerOf(g, "10001").gi);
			g.Type("星空", "input", "桜花");
			Tap(g, "chuangjiangonghui");
			Guild tNew = g.server.state.guilds.Single(x => x.gn == "星空");
			Assert.Equal("一緒に遊びましょう仲間募集中です", tNew.gd);
			// m 3 is the leader's rank, the same value the lead transfer test gives the new
			// leader.
			Assert.Equal(3, PlayerOf(g, "10001").m);
			Assert.True(g.Shows("ギルドを作成しました"));
			OnePage(g, "gonghuixinxi2");
			// After creation the member page replaces the finder page, so the create sprite is no
			// longer drawn.
			Assert.False(g.Shows("chuangjiangonghui"));
			Assert.True(g.Shows("label label: 星空"));
		}

		[Fact]
		public void LeaderEditsTheIntroductionAndTheNoticeEachInItsPlace()
		{
			using GameRun g = Open();
			// The "[click]" filter picks the clickable flag_32; the notice editor is the next
			// widget, tIntro + 1.
			int tIntro = g.Find("flag_32", "[click]");
			g.Do("click " + tIntro);
			g.Type("新しい紹介文ですよろしくお願いします", "input", "<内容を入力してください>");
			Tap(g, "queren");
			g.Do("click " + (tIntro + 1));
			g.Type("今週のお知らせですみなさん頑張りましょう", "input", "<内容を入力してください>");
			Tap(g, "queren");
			Assert.Equal("新しい紹介文ですよろしくお願いします", GuildOf(g, 2001).gd);
			Assert.Equal("今週のお知らせですみなさん頑張りましょう", GuildOf(g, 2001).gnotice);
			Assert.True(g.Shows("label label: 新しい紹介文ですよろしくお願いします"));
			Assert.True(g.Shows("label label: 今週のお知らせですみなさん頑張りましょう"));
		}

		[Fact]
		public void LeaderAcceptsAndRefusesJoinRequestsAndTheMemberListFollows()
		{
			using GameRun g = new GameRun();
			Leave(g, "10002");
			// A pending request is set by hand on both sides, keeping them in step the way the
			// server does when a player applies.
			PlayerOf(g, "10002").apply = 2001;
			GuildOf(g, 2001).applies.Add("10002");
			g.Enter();
			g.Do("open Guild");
			g.Do("wait 20");
			Tap(g, "chengyuanshenqing");
			Assert.True(g.Shows("label label: ボブ"));
			// flag_64 accepts the request listed first, that of 10004; 10002's request stays
			// listed.
			Tap(g, "flag_64");
			Assert.Equal(2001, PlayerOf(g, "10004").gi);
			Assert.False(g.Shows("label label: デイブ"));
			// flag_65 refuses 10002: its apply goes back to 0, it stays guildless and the applies
			// list ends empty.
			Tap(g, "flag_65");
			Assert.Equal(0, PlayerOf(g, "10002").apply);
			Assert.Equal(0, PlayerOf(g, "10002").gi);
			Assert.Empty(GuildOf(g, 2001).applies);
			Tap(g, "gonghuichengyuan");
			Assert.True(g.Shows("label label: デイブ"));
			Assert.False(g.Shows("label label: ボブ"));
			// Three members: 10001 and 10007 remain from the start, 10002 was taken out and 10004
			// joined.
			Assert.True(g.Shows("label num: 3/30"));
		}

		[Fact]
		public void LeaderAppointsADeputyKicksAndTransfersTheLead()
		{
			using GameRun g = new GameRun();
			Player tDave = PlayerOf(g, "10004");
			// 10004 is made a rank 1 member directly and all requests are cleared, so the kick
			// finds it on the member list.
			tDave.gi = 2001;
			tDave.m = 1;
			tDave.apply = 0;
			GuildOf(g, 2001).applies.Clear();
			g.Enter();
			g.Do("open Guild");
			g.Do("wait 20");
			Tap(g, "gonghuichengyuan");
			Tap(g, "renmingfuhuizhang");
			// The widget four numbers below the last ボブ label is the row's appoint control;
			// confirming it sets 10002's m to 2.
			g.Do("click " + (Nth(g, "label label: ボブ", -1) - 4));
			Tap(g, "queding");
			Assert.Equal(2, PlayerOf(g, "10002").m);
			Assert.True(g.Shows("flag_201"));
			Tap(g, "flag_32");
			// A raw click, not Tap, so the wait is issued by hand; 10004 is the last listed
			// member, so the last flag_65 is its kick.
			g.Do("click " + Nth(g, "flag_65", -1));
			g.Do("wait 10");
			Assert.Equal(0, tDave.gi);
			Assert.False(g.Shows("デイブ"));
			Tap(g, "weirenhuizhang");
			// The new leader is named by its display name, not its uid.
			g.Type("ボブ", "input", "<新しいマスターの名前を入力>");
			Tap(g, "queren");
			// The transfer swaps ranks: 10002 becomes 3 and the old leader 10001 drops to 1.
			Assert.Equal(3, PlayerOf(g, "10002").m);
			Assert.Equal(1, PlayerOf(g, "10001").m);
			// The former leader now sees the leave button and no longer the dissolve button.
			Assert.True(g.Shows("tuichugonghui"));
			Assert.False(g.Shows("jiesangonghui"));
		}

		[Fact]
		public void GuildShopBuysAndTellsWhenPointsAreTooFew()
		{
			using GameRun g = new GameRun();
			// 250 points let exactly one buy of the second item go through.
			PlayerOf(g, "10001").gf = 250;
			g.Enter();
			g.Do("open Guild");
			g.Do("wait 20");
			Tap(g, "gonghuishangdian");
			int tCard = Nth(g, "tItemBg", 1);
			g.Do("click " + tCard);
			Tap(g, "goumai");
			Assert.True(g.Shows("購入しました"));
			// 250 - 50 = 200 was spent, and the item count rises from 1 to 2.
			Assert.Equal(50, PlayerOf(g, "10001").gf);
			Assert.Equal(2, PlayerOf(g, "10001").items["30001"]);
			Assert.True(g.Shows("label label: 50"));
			g.Do("click " + tCard);
			Tap(g, "goumai");
			// A second buy costs 200 against 50 left, so it is refused and gf stays 50.
			Assert.True(g.Shows("ギルドポイントが足りません"));
			Assert.Equal(50, PlayerOf(g, "10001").gf);
		}

		[Fact]
		public void NonMemberBuysInTheGuildShopWithHisCoinsAndIsRefusedWithout()
		{
			using GameRun g = Open("bob", "gonghuishangdian", "10002");
			// The first card is bought by a player outside any guild.
			int tCard = Nth(g, "tItemBg", 0);
			g.Do("click " + tCard);
			Tap(g, "goumai");
			Assert.True(g.Shows("購入しました"));
			// The buy uses all of 10002's gf, so the next one is refused.
			Assert.Equal(0, PlayerOf(g, "10002").gf);
			Assert.Equal(1, PlayerOf(g, "10002").items["20001"]);
			g.Do("click " + tCard);
			Tap(g, "goumai");
			Assert.True(g.Shows("ギルドポイントが足りません"));
		}

		[Fact]
		public void MemberLeavesToTheFinderPageAlone()
		{
			using GameRun g = Open("bob", "gonghuichengyuan");
			Tap(g, "tuichugonghui");
			Tap(g, "queren");
			Assert.Equal(0, PlayerOf(g, "10002").gi);
			Assert.True(g.Shows("ギルドを脱退しました"));
			// Leaving replaces the member page with the finder page alone.
			OnePage(g, "chuangjiangonghui2");
			Assert.False(g.Shows("gonghuichengyuan"));
		}

		[Fact]
		public void LeaderDissolvesOnlyWhenAloneThenTheFinderPageShowsAlone()
		{
			using GameRun g = Open(_tab: "gonghuichengyuan");
			// With other members still in the guild the dissolve is refused and guild 2001 stays.
			Tap(g, "jiesangonghui");
			Assert.True(g.Shows("label label: マスターは脱退できません"));
			Assert.NotNull(GuildOf(g, 2001));
			// The other two members are taken out in server state; the client does not see this
			// until the page is loaded again.
			Leave(g, "10002");
			Leave(g, "10007");
			// Switching to the info tab and back redraws the member page from the changed state
			// before the dissolve.
			Tap(g, "gonghuichengyuan");
			Tap(g, "gonghuixinxi2");
			Tap(g, "gonghuichengyuan");
			Tap(g, "jiesangonghui");
			Tap(g, "queren");
			Assert.Null(GuildOf(g, 2001));
			Assert.True(g.Shows("ギルドを解散しました"));
			OnePage(g, "chuangjiangonghui2");
			Assert.False(g.Shows("gonghuichengyuan"));
		}

		[Fact]
		public void WarMapBackButtonReturnsToTheGuildPage()
		{
			using GameRun g = Open();
			Tap(g, "gonghuizhan");
			// The war map covers the guild page, so its tab sprite is gone until the back button
			// is used.
			Assert.False(g.Shows("gonghuixinxi2"));
			Tap(g, "fanhui");
			OnePage(g, "gonghuixinxi2");
			Assert.True(g.Shows("label label: 桜花"));
		}
	}
}
