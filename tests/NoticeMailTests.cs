using System.Linq;
using LitJson;
using RgServer;
using Xunit;

namespace RgTests
{
	/// <summary> the notice board at the start, mail, tasks, event news and the advert </summary>
	public class NoticeMailTests
	{
		[Fact]
		public void FirstStartShowsTheBoardWhoseConfirmOpensTheLoginForm()
		{
			using GameRun g = new GameRun(_board: true);
			g.Find("label: お知らせ");
			g.Find("label: 式神物語の世界へようこそ！\\nイベント「魔神降臨」開催中です。");
			Assert.False(g.Shows("login_btn_denglu"));
			g.Click("bg_3", "[click]");
			Assert.False(g.Shows("gonggao"));
			g.Find("input", "<名字>");
		}

		// a failed fetch (no server) and an empty board file both close the board into the login form
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void FailedFetchOrEmptyBoardGoesToTheLoginForm(bool _serverUp)
		{
			GameServer tServer = new GameServer();
			tServer.state.notice = null;
			if (_serverUp) tServer.Start(0);
			using GameRun g = new GameRun(tServer, _board: true);
			Assert.False(g.Shows("gonggao"));
			g.Find("input", "<名字>");
		}

		[Fact]
		public void NewerApkCodeShowsTheUpdateAlertWhoseConfirmOpensApkUrl()
		{
			GameServer tServer = new GameServer();
			tServer.Start(0);
			tServer.state.notice.apkcode = 2;
			tServer.state.notice.apkurl = "http://127.0.0.1:1/rg.apk";
			using GameRun g = new GameRun(tServer, _board: true);
			g.Find("label: 新しいバージョンがあります。");
			Assert.False(g.Shows("お知らせ"));
			g.Click("queren");
			Assert.Contains("OpenURL: http://127.0.0.1:1/rg.apk", Logged(g, "OpenURL"));
			Assert.False(g.Shows("login_btn_denglu"));
		}

		// TheSDK.Logout (here after a game reset) opens the board again, which closes at once (loginCount is no longer 0)
		[Fact]
		public void AfterLogoutTheBoardClosesAtOnce()
		{
			using GameRun g = new GameRun();
			g.LogIn("demo", "demo123");
			g.Click("初期化");
			g.Click("queren");
			g.Click("queren");
			g.Click("queren");
			Assert.False(g.Shows("gonggao"));
			g.Find("login_btn_denglu");
		}

		[Fact]
		public void EachMailTabListsTheServersMailsOfItsKind()
		{
			using GameRun g = OpenMail();
			foreach (string t in new[] { "ログインボーナス", "メンテナンスのお詫び", "イベント報酬" }) g.Find("label: " + t);
			Assert.False(g.Shows("ボブからの友情"));
			Tab(g, "youqingdianshu");
			g.Find("label: ボブからの友情");
			Assert.False(g.Shows("ログインボーナス"));
			Tab(g, "textmail");
			g.Find("label: 運営からのお知らせ");
			g.Find("label: ギルド戦について");
			Assert.False(g.Shows("ボブからの友情"));
		}

		// the badges: unread text mails, friend mails, system mails, each drawn once
		[Fact]
		public void TextMailOpensWithItsContentAndIsMarkedRead()
		{
			using GameRun g = OpenMail();
			Assert.Equal(new[] { "num: 1", "num: 1", "num: 6" }, Badges(g));
			Tab(g, "textmail");
			ClickAfter(g, "運営からのお知らせ", "bg_3 [click]");
			g.Find("label: いつも式神物語をお楽しみいただきありがとうございます。");
			Assert.Equal(1, g.server.state.texts.Find(x => x.id == 1).status);
			Assert.Equal(new[] { "num: 1", "num: 6" }, Badges(g));
		}

		// every award flag the seed uses: friend 2 (arena currency), system 6 gold, 5 gems, 8 item, 7 unit, 12 rune, 9 box
		[Fact]
		public void ClaimingOneMailGrantsItsAwardRemovesItsBarAndLowersTheBadge()
		{
			using GameRun g = OpenMail();
			Player p = g.server.PlayerOf("10001", 1);
			Tab(g, "youqingdianshu");
			ClickAfter(g, "ボブからの友情", "bg_3 [click]");
			Assert.Equal(5, p.pvpPower);
			Assert.Equal(new[] { "num: 1", "num: 6" }, Badges(g));
			Tab(g, "liwuxiang");
			int tGold = p.s, tGems = p.g, tUnits = p.units.Count;
			ClickAfter(g, "ログインボーナス", "bg_3 [click]");
			Assert.Equal(tGold + 10000, p.s);
			Assert.False(g.Shows("ログインボーナス"));
			Assert.Equal(new[] { "num: 1", "num: 5" }, Badges(g));
			ClickAfter(g, "メンテナンスのお詫び", "bg_3 [click]");
			Assert.Equal(tGems + 50, p.g);
			ClickAfter(g, "イベント報酬", "bg_3 [click]");
			Assert.Equal(5, p.items["20001"]);
			ClickAfter(g, "新しい式神", "bg_3 [click]");
			Assert.Equal(tUnits + 1, p.units.Count);
			ClickAfter(g, "御守の贈り物", "bg_3 [click]");
			Assert.Contains(p.runes, r => r.id == 90102 && r.quality == 3);
			ClickAfter(g, "宝箱", "bg_3 [click]");
			Assert.Equal(2, p.items["30001"]);
			Assert.Empty(g.server.MailsOf(p));
		}

		[Fact]
		public void ClaimAllEmptiesTheTab()
		{
			using GameRun g = OpenMail();
			Player p = g.server.PlayerOf("10001", 1);
			int tGold = p.s;
			ClaimAll(g);
			Assert.DoesNotContain(g.server.MailsOf(p), m => m.kind == 2);
			Assert.Equal(tGold + 10000, p.s);
			g.Find("label: システムメールはありません");
			Assert.Equal(new[] { "num: 1", "num: 1" }, Badges(g));
		}

		// claim-all on the text tab sends nothing (it claimed every system mail) and shows no award on the next tab
		[Fact]
		public void ClaimAllOnTheTextTabOrAnEmptyTabChangesNothing()
		{
			using GameRun g = OpenMail();
			string tState = JsonMapper.ToJson(g.server.state);
			Tab(g, "textmail");
			ClaimAll(g);
			Tab(g, "youqingdianshu");
			Assert.False(g.Shows("bg_18"));
			Assert.Equal(tState, JsonMapper.ToJson(g.server.state));
			ClickAfter(g, "ボブからの友情", "bg_3 [click]");
			tState = JsonMapper.ToJson(g.server.state);
			ClaimAll(g);
			Assert.Equal(tState, JsonMapper.ToJson(g.server.state));
		}

		// the client's own check: a unit award with every slot taken shows its message and sends nothing
		[Fact]
		public void UnitMailWithFullSlotsShowsTheMessage()
		{
			GameServer tServer = new GameServer();
			tServer.Start(0);
			int tUnits = tServer.PlayerOf("10001", 1).units.Count;
			tServer.PlayerOf("10001", 1).slot = tUnits;
			using GameRun g = OpenMail(tServer);
			ClickAfter(g, "新しい式神", "bg_3 [click]");
			g.Find("label: 式神の所持数が上限に達しています");
			Assert.Equal(tUnits, g.server.PlayerOf("10001", 1).units.Count);
			g.Find("label: 新しい式神");
		}

		[Fact]
		public void TaskTabsShowEachTasksState()
		{
			using GameRun g = OpenTasks();
			g.Find("label: クエストに挑戦");
			Assert.Equal(2, g.tree.Count(l => l.Contains("lingqujiangli_2")));
			Tab(g, "tiaozhan_2");
			g.Find("label: 闘技場の腕試し");
			g.Find("jinxingzhong");
			Tab(g, "chengjiu");
			g.Find("label: 公式ページ");
			g.Find("jinxingzhong");
		}

		[Fact]
		public void ClaimingATaskGrantsItsRewardAndMarksItDone()
		{
			using GameRun g = OpenTasks();
			Player p = g.server.PlayerOf("10001", 1);
			int tGold = p.s, tExp = p.exp;
			ClickAfter(g, "クエストに挑戦", "bg_3 [click]");
			Assert.Equal(tGold + 2000, p.s);
			Assert.Equal(tExp + 50, p.exp);
			Assert.Contains(101, p.tasksDone);
			Assert.Equal("wancheng_2", Next(g, "label: クエストに挑戦", 1));
		}

		// no claim button on a task under way; its detail's button only closes; the server refuses it too
		[Fact]
		public void InProgressTaskCannotBeClaimed()
		{
			using GameRun g = OpenTasks();
			Tab(g, "tiaozhan_2");
			Assert.False(g.Shows("lingqujiangli_2"));
			g.Click("panel_bg_2", "[click]");
			ClickBefore(g, "sprite queren: queren");
			Assert.False(g.Shows("queren"));
			g.Do("send action &key=k2&a=201");
			g.Find("label: まだ達成していません");
			Assert.Empty(g.server.PlayerOf("10001", 1).tasksDone);
		}

		[Fact]
		public void TaskLinkOpensItsUrlAndMakesTheTaskClaimable()
		{
			using GameRun g = OpenTasks();
			Tab(g, "chengjiu");
			g.Click("panel_bg_2", "[click]");
			g.Click("bg_3", "[click]");
			Assert.Contains("OpenURL: about:blank", Logged(g, "OpenURL"));
			g.Find("lingqujiangli_2");
			Player p = g.server.PlayerOf("10001", 1);
			int tGems = p.g;
			ClickAfter(g, "公式ページ", "bg_3 [click]");
			Assert.Equal(tGems + 20, p.g);
		}

		// one tab per news item, the first selected (the highlight panel_54 follows its title); a click switches the content
		[Fact]
		public void EventNewsShowsOneTabPerItemAndAClickSwitchesTheContent()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("open WinActivityNotice");
			Assert.Equal("panel_54", Next(g, "label: 魔神降臨 開催中", 1));
			g.Find("label: ギルドショップ特売");
			Assert.Equal("5 ", Next(g, "label: 【交換回数】", 2));
			g.Find("label: 5/1～5/31 ");
			g.Find("label: 魔神討伐で集めたPTで報酬と交換できます。");
			ClickBefore(g, "label: ギルドショップ特売");
			Assert.Equal("panel_54", Next(g, "label: ギルドショップ特売", 1));
			Assert.Equal("3 ", Next(g, "label: 【交換回数】", 2));
			g.Find("label: 毎週末 ");
			g.Find("label: ギルドに参加していると交換できます。");
			Assert.False(g.Shows("魔神討伐で"));
		}

		[Fact]
		public void AdvertBannerOpensTheStoreAndCloseRemovesIt()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("open WinAd");
			g.Click("panel_tx_110", "[click]");
			Assert.Contains("OpenURL: https://", Logged(g, "OpenURL"));
			g.Click("close_btn", "[click]");
			Assert.False(g.Shows("panel_tx_110"));
		}

		static GameRun OpenMail(GameServer _server = null)
		{
			GameRun g = new GameRun(_server);
			g.Enter();
			g.Do("open WinMail");
			return g;
		}

		static GameRun OpenTasks()
		{
			GameRun g = new GameRun();
			g.Enter();
			g.Do("open WinTask");
			return g;
		}

		/// <summary> a tab button: the item listed just before its title sprite </summary>
		static void Tab(GameRun _g, string _title) { ClickBefore(_g, "sprite " + _title); }

		static void ClaimAll(GameRun _g) { ClickBefore(_g, "sprite quanbushouqu"); }

		static void ClickBefore(GameRun _g, string _part) { _g.Do("click " + (_g.Find(_part) - 1)); }

		/// <summary> the first item after the line with _part that contains _button </summary>
		static void ClickAfter(GameRun _g, string _part, string _button)
		{
			int n = _g.Find(_part);
			_g.Do("click " + _g.tree.Skip(n).First(l => l.Contains(_button)).Split(' ')[0]);
		}

		/// <summary> the value (sprite name, text) of the _k-th item after the one with _part </summary>
		static string Next(GameRun _g, string _part, int _k)
		{
			int n = _g.Find(_part);
			string l = _g.tree[n - 1 + _k];
			return l.Substring(l.IndexOf(": ") + 2);
		}

		static string[] Badges(GameRun _g)
		{
			_g.Tree();
			return Enumerable.Range(1, _g.tree.Count - 1).Where(i => _g.tree[i - 1].Contains("sprite flag_7") && _g.tree[i].Contains("label num: "))
				.Select(i => _g.tree[i].Substring(_g.tree[i].IndexOf("num: "))).ToArray();
		}

		/// <summary> the log line containing _part, waited for </summary>
		static string Logged(GameRun _g, string _part)
		{
			return _g.WaitForLog(l => l.Contains(_part)).Split('\n').LastOrDefault(l => l.Contains(_part)) ?? string.Empty;
		}
	}
}
