// The boss event (UWinGhost and its reward tier and leaderboard windows) and the three summon screens, driven through the player.
using System.Linq;
using RgServer;
using Xunit;

namespace RgTests
{
	public class SummonTests
	{
		static Player P(GameRun _g, string _uid) { return _g.server.state.players.Find(p => p.uid == _uid && p.server == 1); }

		/// <summary> Logs in and opens the boss event through its data request. </summary>
		static GameRun Ghost()
		{
			GameRun g = new GameRun();
			g.Enter();
			g.Do("send ghost");
			g.Do("wait 30");
			return g;
		}

		/// <summary> Logs carol (gems for ten-draws) or demo in and opens a summon screen. </summary>
		static GameRun Summon(string _win, string _user = "carol")
		{
			GameRun g = new GameRun();
			g.Enter(_user, _user + "123");
			g.Do("open " + _win);
			g.Do("wait 30");
			return g;
		}

		/// <summary> The tier (row label) the "current" marker sits in. </summary>
		static string Marked(GameRun _g)
		{
			_g.Tree();
			int tAt = _g.tree.FindIndex(x => x.Contains("現在レベル"));
			Assert.True(tAt >= 0, string.Join("\n", _g.tree));
			return _g.tree.Take(tAt).Last(x => x.Contains("label label: 1") || x.Contains("label label: 2-10")).Split(": ").Last();
		}

		/// <summary> The leaderboard's label texts after its column titles, four rows of name, points, rank. </summary>
		static string[] Rows(GameRun _g)
		{
			return _g.Tree().SkipWhile(x => !x.Contains("label: 順位")).Skip(1).Where(x => x.Contains("label label: ")).Select(x => x.Split(": ").Last()).Take(12).ToArray();
		}

		[Fact]
		public void EventShowsPhaseAndPointsAndAnExchangeSpendsThem()
		{
			using GameRun g = Ghost();
			Assert.True(g.Shows("終了まで") && g.Shows("累計PT：600") && g.Shows("残りPT：600"));
			g.Click("bg_75", "[click]");
			g.Do("wait 30");
			Assert.Equal(550, P(g, "10001").ghostPt);
			Assert.Equal(3, P(g, "10001").items["20001"]);
			Assert.True(g.Shows("残りPT：550") && g.Shows("残り4回"));
			g.Do("click " + (g.Find("queren") - 1));
			P(g, "10001").ghostPt = 40;
			g.Click("bg_75", "[click]");
			g.Do("wait 10");
			Assert.True(g.Shows("PTが足りません"));
			Assert.Equal(3, P(g, "10001").items["20001"]);
		}

		[Fact]
		public void RewardTiersOfPointsAndDamageMarkTheTierHoldingTheRank()
		{
			using GameRun g = Ghost();
			P(g, "10001").ghostHurt = 999999;
			g.Do("click " + (g.Find("paimingjiangli_2") - 1));
			g.Do("wait 30");
			Assert.Equal("2-10", Marked(g));
			g.Click("bg_10", "[click]");
			g.Do("wait 30");
			Assert.Equal("1", Marked(g));
		}

		[Fact]
		public void BothLeaderboardsAreSortedWithThePlayersRowPinned()
		{
			using GameRun g = Ghost();
			g.Do("click " + (g.Find("paihangbang_2") - 1));
			g.Do("wait 30");
			string[] tPt = Rows(g);
			Assert.Equal(new[] { "キャロル", "900", "1", "ボブ", "300", "3", "デイブ", "0", "4", "アリス", "600", "2" }, tPt);
			Assert.Contains(g.tree, x => x.Contains("panel_bg_1: bg_52"));
			g.Click("bg_10", "[click]");
			g.Do("wait 30");
			string[] tHurt = Rows(g);
			Assert.Equal(new[] { "キャロル", "150000", "1", "ボブ", "80000", "3", "デイブ", "0", "4", "アリス", "120000", "2" }, tHurt);
		}

		[Fact]
		public void LongPressOnTheMysteryBoxShowsItsTip()
		{
			using GameRun g = Ghost();
			int tBox = g.Find("magicshop_sence") - 2;
			g.Do("press " + tBox);
			g.Do("wait 40");
			Assert.True(g.Shows("ミステリーボックス") && g.Shows("開けると報酬がひとつランダムにもらえます"));
			g.Do("release " + tBox);
			Assert.False(g.Shows("ミステリーボックス"));
		}
	}
}
