// The boss event (UWinGhost and its reward tier and leaderboard windows) and the three summon screens, driven through the player.
using System.Collections.Generic;
using System.Linq;
using RgServer;
using Xunit;

namespace RgTests
{
	/// <summary>
	/// Each test builds its own player and server pair (GameRun), drives the screens with text
	/// commands, and then checks the server's player records directly.
	/// </summary>
	public class SummonTests
	{
		/// <summary>
		/// Looks up the server's live record on server 1, so changes a test makes to it take effect
		/// before the next request; it returns null if no player matches.
		/// </summary>
		static Player PlayerOf(GameRun _g, string _uid) { return _g.server.state.players.Find(p => p.uid == _uid && p.server == 1); }

		/// <summary> Logs in and opens the boss event through its data request. </summary>
		static GameRun Ghost()
		{
			GameRun g = new GameRun();
			g.Enter();
			g.Do("send ghost");
			// Gives the answer time to arrive and the event window time to build before callers
			// read the tree.
			g.Do("wait 30");
			return g;
		}

		/// <summary> Logs carol (gems for ten-draws) or demo (gems for one draw) in and opens a summon screen. </summary>
		static GameRun Summon(string _win, string _user = "carol")
		{
			GameRun g = new GameRun();
			// Passwords are the user name followed by 123, as in carol / carol123.
			g.Enter(_user, _user + "123");
			g.Do("open " + _win);
			g.Do("wait 30");
			return g;
		}

		/// <summary> Number of the n-th (from 0; -1 the last) listed widget whose line contains every part. </summary>
		static int Nth(GameRun _g, int _n, params string[] _parts)
		{
			List<string> tAll = _g.Tree().Where(x => _parts.All(x.Contains)).ToList();
			// With _n of -1 this only needs one match. The failure message carries the parts and
			// the whole tree, so a missing widget can be traced.
			Assert.True(tAll.Count > (_n < 0 ? 0 : _n), string.Join(" ", _parts) + "\n" + string.Join("\n", _g.tree));
			// A tree line starts with the widget's number, so the first space-separated word is
			// what click commands take. With three matches, _n = -1 picks index 2.
			return int.Parse(tAll[_n < 0 ? tAll.Count - 1 : _n].Split(' ')[0]);
		}

		/// <summary> The countdown shows days and hours left (seven days at the start). </summary>
		static bool Countdown(GameRun _g) { return _g.Shows("残り時間") && _g.tree.Any(x => x.EndsWith("日23時間") || x.EndsWith("7日0時間")); }

		/// <summary> The tier (row label) the "current" marker sits in. </summary>
		static string Marked(GameRun _g)
		{
			// The returned list is discarded; the lines below search _g.tree after this call.
			_g.Tree();
			int tAt = _g.tree.FindIndex(x => x.Contains("現在レベル"));
			Assert.True(tAt >= 0, string.Join("\n", _g.tree));
			// Only tier labels 1 and 2-10 are matched. A marker under any other tier returns the
			// nearest 1 or 2-10 label above it.
			return _g.tree.Take(tAt).Last(x => x.Contains("label label: 1") || x.Contains("label label: 2-10")).Split(": ").Last();
		}

		/// <summary> The leaderboard's label texts after its column titles, four rows of name, points, rank. </summary>
		static string[] Rows(GameRun _g)
		{
			// Take(15) keeps five rows of three values. In these tests that is four ranked rows
			// followed by the player's own pinned row.
			return _g.Tree().SkipWhile(x => !x.Contains("label: 順位")).Skip(1).Where(x => x.Contains("label label: ")).Select(x => x.Split(": ").Last()).Take(15).ToArray();
		}

		[Fact]
		public void EventShowsPhaseAndPointsAndAnExchangeSpendsThem()
		{
			using GameRun g = Ghost();
			Assert.True(g.Shows("終了まで") && g.Shows("累計PT：600") && g.Shows("残りPT：600"));
			// a refresh (the countdown's request) shows the three bosses again
			g.Do("send ghost");
			g.Do("wait 30");
			Assert.Equal(3, g.Tree().Count(x => x.Contains("model Model_")));
			g.Click("bg_75", "[click]");
			g.Do("wait 30");
			// The first exchange costs 50 points: 600 - 550.
			Assert.Equal(550, PlayerOf(g, "10001").ghostPt);
			Assert.Equal(3, PlayerOf(g, "10001").items["20001"]);
			Assert.True(g.Shows("残りPT：550") && g.Shows("残り4回"));
			g.Do("click " + (g.Find("queren") - 1));
			// 40 is below the 50 one exchange costs, so the second exchange must be refused and
			// the item count must stay at 3.
			PlayerOf(g, "10001").ghostPt = 40;
			g.Click("bg_75", "[click]");
			g.Do("wait 10");
			Assert.True(g.Shows("PTが足りません"));
			Assert.Equal(3, PlayerOf(g, "10001").items["20001"]);
		}

		[Fact]
		public void RewardTiersOfPointsAndDamageMarkTheTierHoldingTheRank()
		{
			using GameRun g = Ghost();
			// With this much damage the player ranks first on damage. On points she stays second
			// (600, behind 900), which falls in the 2-10 tier.
			PlayerOf(g, "10001").ghostHurt = 999999;
			g.Do("click " + (g.Find("paimingjiangli_2") - 1));
			g.Do("wait 30");
			Assert.Equal("2-10", Marked(g));
			// bg_10 switches the view to the damage ranking.
			g.Click("bg_10", "[click]");
			g.Do("wait 30");
			Assert.Equal("1", Marked(g));
		}

		[Fact]
		public void BothLeaderboardsAreSortedWithThePlayersRowPinned()
		{
			using GameRun g = Ghost();
			// Rows are sorted by points in descending order with their ranks. The player (アリス,
			// 600, rank 2) comes last as the pinned row, not in sorted position.
			string[] tPoints = { "キャロル", "900", "1", "ボブ", "300", "3", "デイブ", "0", "4", "ジーナ", "0", "5", "アリス", "600", "2" };
			string[] tDamage = { "キャロル", "150000", "1", "ボブ", "80000", "3", "デイブ", "0", "4", "ジーナ", "0", "5", "アリス", "120000", "2" };
			g.Do("click " + (g.Find("paihangbang_2") - 1));
			g.Do("wait 30");
			Assert.Equal(tPoints, Rows(g));
			Assert.Contains(g.tree, x => x.Contains("panel_bg_1: bg_52"));
			g.Click("bg_10", "[click]");
			g.Do("wait 30");
			Assert.Equal(tDamage, Rows(g));
			// reopened on the same answer: the player's own rows are still there
			g.Click("close_btn", "[click]");
			g.Do("wait 30");
			// The window is opened directly, not through the event's button, and both tabs must
			// still give the same 15 values.
			g.Do("open WinGhostPtRank");
			g.Do("wait 30");
			Assert.Equal(tPoints, Rows(g));
			g.Click("bg_10", "[click]");
			g.Do("wait 30");
			Assert.Equal(tDamage, Rows(g));
		}

		[Fact]
		public void LongPressOnTheMysteryBoxShowsItsTip()
		{
			using GameRun g = Ghost();
			// The box is the widget numbered two below magicshop_sence.
			int tBox = g.Find("magicshop_sence") - 2;
			g.Do("press " + tBox);
			g.Do("wait 40");
			Assert.True(g.Shows("ミステリーボックス") && g.Shows("開けると報酬がひとつランダムにもらえます"));
			g.Do("release " + tBox);
			// There is no wait after the release, so the tip must be gone at once.
			Assert.False(g.Shows("ミステリーボックス"));
		}

		[Fact]
		public void EachSummonScreenShowsItsPoolCountdownAndPointsWhenOpened()
		{
			GameServer tServer = new GameServer();
			tServer.Start(0);
			// Set before the client connects, so the first screens read 40 points for pool 1 and 6
			// for pool 2.
			tServer.state.players.Find(p => p.uid == "10003" && p.server == 1).gachaPt = new Dictionary<string, int> { { "1", 40 }, { "2", 6 } };
			using GameRun g = new GameRun(tServer);
			g.Enter("carol", "carol123");
			g.Do("open WinSummonRankGacha");
			g.Do("wait 30");
			// 40 of the 100 points of the milestone show as 40%.
			Assert.True(g.Shows("icon_unit_300001") && g.Shows("100PT達成") && g.Shows("40%") && g.Shows("[ffff00]40[-] PT") && Countdown(g));
			Assert.Single(g.tree, x => x.Contains("hook_1"));
			g.Click("back_btn_1", "[click]");
			g.Do("open WinSummonFevergacha");
			g.Do("wait 30");
			Assert.True(g.Shows("icon_unit_300101") && g.Shows("50PT達成") && g.Shows("[ffff00]6[-]") && Countdown(g));
			g.Click("back_btn_1", "[click]");
			g.Do("open WinSummonTreasure");
			g.Do("wait 30");
			Assert.True(g.Shows("1等") && g.Shows("3/3") && Countdown(g));
		}

		// a day and a half left shows its day, as the treasure screen does
		[Fact]
		public void RankAndFeverScreensShowTheDayOfADayAndAHalfLeft()
		{
			GameServer tServer = new GameServer();
			tServer.Start(0);
			// 131400 seconds is 36.5 hours. It is shown as 1日12時間, with the half hour dropped.
			tServer.state.gachas.ForEach(x => x.end = 131400);
			using GameRun g = new GameRun(tServer);
			g.Enter("carol", "carol123");
			foreach (string tWin in new[] { "WinSummonRankGacha", "WinSummonFevergacha" })
			{
				g.Do("open " + tWin);
				g.Do("wait 30");
				Assert.Contains(g.Tree(), x => x.EndsWith("1日12時間"));
				g.Click("back_btn_1", "[click]");
			}
		}

		[Fact]
		public void RankAndFeverDrawsShowEachUnitDrawnAndTheServerHoldsThemAndTheirPoints()
		{
			using GameRun g = Summon("WinSummonRankGacha");
			// Starting at 20, one draw worth 2 points gives the 22 (22%) checked next.
			PlayerOf(g, "10003").gachaPt["1"] = 20;
			g.Click("bg_5", "[click]");
			g.Do("wait 30");
			Assert.True(g.Shows("label: 光明") && g.Shows("22%") && g.Shows("[ffff00]22[-] PT"));
			Assert.Equal(3, PlayerOf(g, "10003").units.Count);
			g.Click("back_btn_1", "[click]");
			g.Do("click " + Nth(g, 1, "bg_5", "[click]"));
			g.Do("wait 30");
			// For i = 1..10, i % 3 cycles through 1, 2, 0, so the expected names run 黒曜, 温泉の精, 光明,
			// and so on. Each result is dismissed with the last back_btn_1 listed.
			foreach (string tName in Enumerable.Range(1, 10).Select(i => new[] { "光明", "黒曜", "温泉の精" }[i % 3]))
			{
				Assert.True(g.Shows("label: " + tName), tName);
				g.Do("click " + Nth(g, -1, "back_btn_1", "[click]"));
				g.Do("wait 2");
			}
			Player tP = PlayerOf(g, "10003");
			// The single draw and the ten-draw together cost 2000 of carol's 6000 gems.
			Assert.Equal(6000 - 2000, tP.g);
			Assert.Equal(13, tP.units.Count);
			// Eleven units at 2 points each: 20 + 2 + 20 = 42.
			Assert.Equal(42, tP.gachaPt["1"]);
			Assert.Equal(1, tP.items["50001"]);
			Assert.Single(g.Tree(), x => x.Contains("hook_1"));
			Assert.False(g.Shows("Max Lv."));
			g.Click("back_btn_1", "[click]");
			g.Do("open WinSummonFevergacha");
			g.Do("wait 30");
			foreach (int tAt in new[] { 0, 1 })
			{
				g.Do("click " + Nth(g, tAt, "bg_5", "[click]"));
				g.Do("wait 30");
				Assert.True(g.Shows(tAt == 0 ? "label: 瑠璃" : "label: 黒曜・覚醒"));
				g.Do("click " + Nth(g, -1, "back_btn_1", "[click]"));
			}
			// The fever single draw and ten-draw take another 2000 gems, add 11 units (13 to 24),
			// and earn 22 points in pool 2.
			Assert.Equal((2000, 24, 22), (tP.g, tP.units.Count, tP.gachaPt["2"]));
			Assert.True(g.Shows("[ffff00]22[-]"));
		}

		[Fact]
		public void TreasureTenDrawTakesPrizesFromThePoolAndGrantsThem()
		{
			using GameRun g = Summon("WinSummonTreasure");
			g.Click("bg_5", "[click]");
			g.Do("wait 30");
			Assert.True(g.Shows("0/1") && g.Shows("0/3") && g.Shows("7/10"));
			Player tP = PlayerOf(g, "10003");
			// The treasure ten-draw costs 1800 gems and grants the prizes drawn from the pool.
			Assert.Equal((6000 - 1800, 300000 + 15000, 1, 3), (tP.g, tP.s, tP.items["55001"], tP.items["50001"]));
		}

		[Fact]
		public void TooFewGemsShowTheMessageAndDrawNothing()
		{
			using GameRun g = Summon("WinSummonRankGacha", "demo");
			int tUnits = PlayerOf(g, "10001").units.Count;
			// Index 1 of bg_5 is the ten-draw, which demo's 300 gems cannot pay for.
			g.Do("click " + Nth(g, 1, "bg_5", "[click]"));
			g.Do("wait 10");
			Assert.True(g.Shows("宝石が足りません"));
			// No gems are taken, no units are added, and no pool's points entry is created.
			Assert.Equal((300, tUnits, 0), (PlayerOf(g, "10001").g, PlayerOf(g, "10001").units.Count, PlayerOf(g, "10001").gachaPt.Count));
			Assert.False(g.Shows("Max Lv."));
		}

		[Fact]
		public void EachRulesButtonShowsItsOwnText()
		{
			using GameRun g = new GameRun();
			g.Enter();
			foreach ((string, string) t in new[] { ("WinSummonRankGacha", "ランク召喚"), ("WinSummonFevergacha", "フィーバー召喚"), ("WinSummonTreasure", "宝物召喚") })
			{
				g.Do("open " + t.Item1);
				g.Do("wait 30");
				g.Click("flag_118", "[click]");
				g.Do("wait 10");
				// The rules text is the first label after the flag_30 widget.
				Assert.Equal(t.Item2, g.Tree().SkipWhile(x => !x.Contains("flag_30")).First(x => x.Contains("label")).Split(": ").Last());
				g.Click("close_btn", "[click]");
				// The rules window is closed first, then the screen is left, so the next screen
				// opens from the same place.
				g.Click("back_btn_1", "[click]");
			}
		}
	}
}
