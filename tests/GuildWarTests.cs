// Guild war jobs from the player: demo (guild 2001) is in its war's application time, erin (guild 2003) in her war's fight.
using System.Linq;
using RgServer;
using Xunit;

namespace RgTests
{
	public class GuildWarTests
	{
		private static GameRun Map(string _name)
		{
			GameRun g = new GameRun();
			g.Enter(_name, _name + "123");
			g.Do("open UGuildFightMap");
			g.Do("wait 30");
			return g;
		}

		/// <summary> number of the nearest _head widget listed before (_step -1) or after (1) the _k-th (0 first, -1 last) one with all _parts </summary>
		private static int Seek(GameRun _g, string _head, int _step, int _k, params string[] _parts)
		{
			_g.Tree();
			int[] tAt = _g.tree.Select((l, i) => _parts.All(l.Contains) ? i : -1).Where(i => i >= 0).ToArray();
			Assert.True(tAt.Length > 0, string.Join("\n", _g.tree));
			int tIdx = tAt[_k < 0 ? tAt.Length + _k : _k];
			while (!_g.tree[tIdx].Contains(_head)) tIdx += _step;
			return int.Parse(_g.tree[tIdx].Split(' ')[0]);
		}

		private static int Count(GameRun _g, string _part) { return _g.Tree().Count(l => l.Contains(_part)); }

		private static War WarOf(GameRun _g, int _bid) { return _g.server.state.wars.Find(w => w.bid == _bid); }

		[Fact]
		public void FightMapShowsScoresBarsCountdownAttacksAndCoinsThenBeginAndSurrender()
		{
			using GameRun g = Map("erin");
			Assert.True(g.Shows("label label: 星河") && g.Shows("num: 900") && g.Shows("label label: 雷鳴") && g.Shows("num: 1000"));
			Assert.True(g.Shows("num: 80%") && g.Shows("num: 90%") && g.Shows("num: 01:59:") && g.Shows("guildmoney_icon") && g.Shows("num: 150"));
			Assert.Equal(4, Count(g, "gf_flag_12"));
			Assert.Equal(1, Count(g, "guild_tower"));
			g.Click("home_btn_guildpeople");
			Assert.True(g.Shows("出撃メンバー：") && g.Shows("kaishizhandou"));
			g.Do("click " + (g.Find("kaishizhandou") - 1));
			Assert.Contains(2003, WarOf(g, 2).begun);
			Assert.True(g.Shows("ギルド戦が始まりました"));
			Assert.False(g.Shows("kaishizhandou"));
			Assert.Equal(1, Count(g, "label label: エリン"));
			g.Click("close_btn", "[click]");
			g.Click("home_btn_renshu");
			Assert.True(g.Shows("降参しますか？"));
			g.Do("click " + (g.Find("queren") - 1));
			Assert.Equal(2004, WarOf(g, 2).result);
			Assert.True(g.Shows("現在ギルド戦は開催されていません") && g.Shows("home_btn_fight"));
		}

		[Fact]
		public void MemberDefenceOpensAndMembersWithDefencesArePickedAndApplied()
		{
			using GameRun g = Map("demo");
			Assert.True(g.Shows("開始まで"));
			Assert.False(g.Shows("guild_tower"));
			g.Click("home_btn_guildpeople");
			Assert.True(g.Shows("参加メンバー：0/25") && g.Shows("ジーナ"));
			g.Do("click " + Seek(g, "bg_3", -1, 1, "zhandouxinxi"));
			Assert.True(g.Shows("label label: ボブ") && g.Shows("リーダー時、水属性の体力10%アップ。") && g.Shows("guanbi"));
			g.Do("click " + (g.Find("guanbi") - 1));
			Assert.False(g.Shows("guanbi"));
			g.Do("click " + Seek(g, "flag_53", 1, 0, "label label: アリス"));
			g.Do("click " + Seek(g, "flag_53", 1, 0, "label label: ボブ"));
			Assert.True(g.Shows("参加メンバー：2/25"));
			g.Do("click " + Seek(g, "flag_53", 1, 0, "label label: ジーナ"));
			Assert.True(g.Shows("防衛チーム未設定のメンバーは選べません"));
			g.Do("click " + (g.Find("queren") - 1));
			g.Do("click " + Seek(g, "flag_53", 1, 0, "label label: アリス"));
			Assert.True(g.Shows("参加メンバー：1/25"));
			g.Do("click " + (g.Find("shenqingcanjia") - 1));
			Assert.True(g.Shows("ギルド戦に申請しました"));
			Assert.Equal(new[] { "10003", "10002" }, WarOf(g, 1).members);
			Assert.Contains(2001, WarOf(g, 1).applied);
		}
	}
}
