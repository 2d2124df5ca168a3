// Guild war jobs from the player: demo (guild 2001) is in its war's application time, erin (guild 2003) in her war's fight.
using System.Linq;
using RgServer;
using Xunit;

namespace RgTests
{
	/// <summary>
	/// Each test builds its own GameRun, changes war state in the server where needed and then
	/// reads the map and its windows; demo's war is in its application time, erin's in its fight,
	/// as the opening comment says.
	/// </summary>
	public class GuildWarTests
	{
		/// <summary>
		/// Logs the named account in with its name plus "123" and opens the war map, waiting for
		/// the server's data.
		/// </summary>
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
			// Called for its side effect before g.tree is indexed, so the search runs on the
			// current screen.
			_g.Tree();
			int[] tAt = _g.tree.Select((l, i) => _parts.All(l.Contains) ? i : -1).Where(i => i >= 0).ToArray();
			Assert.True(tAt.Length > 0, string.Join("\n", _g.tree));
			// A negative _k counts from the end: with 3 matches, -1 picks the third.
			int tIdx = tAt[_k < 0 ? tAt.Length + _k : _k];
			while (tIdx >= 0 && !_g.tree[tIdx].Contains(_head)) tIdx += _step;
			// The walk stops on the first line containing _head, stepping one line at a time in
			// the _step direction.
			Assert.True(tIdx >= 0, string.Join("\n", _g.tree));
			// The widget number is the first token of the found line.
			return int.Parse(_g.tree[tIdx].Split(' ')[0]);
		}

		/// <summary>
		/// Counts matching lines, which is how the tests count drawn bases, flags and frames.
		/// </summary>
		private static int Count(GameRun _g, string _part) { return _g.Tree().Count(l => l.Contains(_part)); }

		/// <summary>
		/// Wars are looked up by bid; Find gives null when no war has it.
		/// </summary>
		private static War WarOf(GameRun _g, int _bid) { return _g.server.state.wars.Find(w => w.bid == _bid); }

		/// <summary> the texts of the labels that contain any of _parts, in the order listed </summary>
		private static string[] Labels(GameRun _g, params string[] _parts)
		{
			// 13 is the length of "label label: ", so only the label's text is kept.
			return _g.Tree().Where(l => l.Contains("label label: ") && _parts.Any(l.Contains)).Select(l => l.Substring(l.IndexOf("label label: ") + 13)).ToArray();
		}

		[Fact]
		public void FightMapShowsScoresBarsCountdownAttacksAndCoinsThenBeginAndSurrender()
		{
			using GameRun g = Map("erin");
			// Both guilds' names and scores are drawn on the fight map, 900 against 1000.
			Assert.True(g.Shows("label label: 星河") && g.Shows("num: 900") && g.Shows("label label: 雷鳴") && g.Shows("num: 1000"));
			Assert.True(g.Shows("num: 80%") && g.Shows("num: 90%") && g.Shows("num: 01:59:") && g.Shows("guildmoney_icon") && g.Shows("num: 150"));
			// Four attack flags; NoAttackIsOfferedWithoutAttacksLeft sets pkmax to 1 and sees
			// none.
			Assert.Equal(4, Count(g, "gf_flag_12"));
			Assert.Equal(1, Count(g, "guild_tower"));
			// A second guildwar request must not add a second base.
			g.Do("send guildwar");
			Assert.Equal(1, Count(g, "guild_tower"));
			g.Click("home_btn_guildpeople");
			Assert.True(g.Shows("出撃メンバー：") && g.Shows("kaishizhandou"));
			// The start button sits just before its sprite, so its number is the sprite's minus
			// one.
			g.Do("click " + (g.Find("kaishizhandou") - 1));
			// Starting records guild 2003 in war 2's begun list, and the start button is gone
			// afterwards.
			Assert.Contains(2003, WarOf(g, 2).begun);
			Assert.True(g.Shows("ギルド戦が始まりました"));
			Assert.False(g.Shows("kaishizhandou"));
			Assert.Equal(1, Count(g, "label label: エリン"));
			g.Click("close_btn", "[click]");
			g.Click("home_btn_renshu");
			Assert.True(g.Shows("降参しますか？"));
			g.Do("click " + (g.Find("queren") - 1));
			// Surrender ends war 2 with 2004, the other guild, as result, and the map drops its
			// base.
			Assert.Equal(2004, WarOf(g, 2).result);
			Assert.True(g.Shows("現在ギルド戦は開催されていません") && g.Shows("home_btn_fight"));
			Assert.Equal(0, Count(g, "guild_tower"));
		}

		// 桜花 applied with アリス and ボブ, 月影 did not: the application time is over and no fight runs, so picks stay open
		[Fact]
		public void AppliedMembersAreTheSortieLimitAfterTheApplicationTime()
		{
			using GameRun g = new GameRun();
			// War 1 is changed before login: two members picked, 2001 marked applied and applyEnd
			// 0, so the application time is already over.
			War w = WarOf(g, 1);
			w.members.AddRange(new[] { "10001", "10002" });
			w.applied[0] = 2001;
			w.applyEnd = 0;
			g.Enter();
			g.Do("open UGuildFightMap");
			g.Click("home_btn_guildpeople");
			Assert.True(g.Shows("出撃メンバー：2/2（最大2人）"));
			// Picking a third member when two applied members fill the limit gives the limit
			// message.
			g.Do("click " + Seek(g, "flag_53", 1, 0, "label label: ジーナ"));
			Assert.True(g.Shows("出撃メンバーが上限に達しています"));
		}

		[Fact]
		public void AFightReadsAsTheDefendersLossInHisTabAndLogAndAsTheAttackersWinInHis()
		{
			using GameRun g = Map("erin");
			g.Click("home_btn_guildfightinfo");
			g.Do("click " + (g.Find("fangshou") - 1));
			// Each log row reads as a loss for the defender and a win for the attacker, so the
			// texts alternate around each time.
			Assert.Equal(new[] { "（撃破された）", "05/10 20:10", "（撃破した）", "（撃破した）", "05/10 20:20", "（撃破された）" }, Labels(g, "（撃破", "05/10"));
			g.Click("close_btn", "[click]");
			g.Click("home_btn_fangyu");
			g.Do("click " + (g.Find("fangshouxinxi") - 1));
			// The defence tab shows the same two fights as a loss then a win.
			Assert.Equal(new[] { "戦績：敗北", "戦績：勝利" }, Labels(g, "戦績："));
			g.Click("close_btn", "[click]");
			g.Click("guild_tower");
			g.Do("click " + (g.Find("gongjixinxi") - 1));
			// The attack info shows them as a win then a loss.
			Assert.Equal(new[] { "結果：勝利", "結果：敗北" }, Labels(g, "結果："));
		}

		[Fact]
		public void ApplicationEndTurnsTheMapToTheFightWithOneBasePerDefender()
		{
			using GameRun g = new GameRun();
			War w = WarOf(g, 1);
			w.applied.Add(2001);
			// A short applyEnd; with timeShift 10 the wait of 150 carries the war past it.
			w.applyEnd = 2;
			g.Enter();
			g.Do("open UGuildFightMap");
			Assert.True(g.Shows("開始まで"));
			g.server.timeShift = 10;
			g.Do("wait 150");
			// The countdown text goes and the fight view with the defender's name and one base
			// appears.
			Assert.False(g.Shows("開始まで"));
			Assert.True(g.Shows("label label: 月影") && g.Shows("home_btn_renshu"));
			Assert.Equal(1, Count(g, "guild_tower"));
		}

		[Fact]
		public void MemberDefenceOpensAndMembersWithDefencesArePickedAndApplied()
		{
			using GameRun g = Map("demo");
			Assert.True(g.Shows("開始まで"));
			Assert.False(g.Shows("guild_tower"));
			g.Click("home_btn_guildpeople");
			// No member is picked yet, out of a limit of 25.
			Assert.True(g.Shows("参加メンバー：0/25") && g.Shows("ジーナ"));
			// The second zhandouxinxi line's nearest bg_3 above it is that row's info button.
			g.Do("click " + Seek(g, "bg_3", -1, 1, "zhandouxinxi"));
			Assert.True(g.Shows("label label: ボブ") && g.Shows("リーダー時、水属性の体力10%アップ。") && g.Shows("guanbi"));
			g.Do("click " + (g.Find("guanbi") - 1));
			Assert.False(g.Shows("guanbi"));
			// flag_53 after a member's name label is that row's pick box.
			g.Do("click " + Seek(g, "flag_53", 1, 0, "label label: アリス"));
			g.Do("click " + Seek(g, "flag_53", 1, 0, "label label: ボブ"));
			Assert.True(g.Shows("参加メンバー：2/25"));
			g.Do("click " + Seek(g, "flag_53", 1, 0, "label label: ジーナ"));
			// A member with no defence team set cannot be picked; queren closes the message.
			Assert.True(g.Shows("防衛チーム未設定のメンバーは選べません"));
			g.Do("click " + (g.Find("queren") - 1));
			// Clicking an already picked member drops the pick, 2/25 becomes 1/25.
			g.Do("click " + Seek(g, "flag_53", 1, 0, "label label: アリス"));
			Assert.True(g.Shows("参加メンバー：1/25"));
			g.Do("click " + (g.Find("shenqingcanjia") - 1));
			Assert.True(g.Shows("ギルド戦に申請しました"));
			// The applied member list is checked in full and in the server's order.
			Assert.Equal(new[] { "10003", "10002" }, WarOf(g, 1).members);
			Assert.Contains(2001, WarOf(g, 1).applied);
		}

		[Fact]
		public void DefenceIsSetWithTheCodesMessagesSavedAndReloadedWithEmptySlots()
		{
			using GameRun g = Map("erin");
			g.Click("home_btn_fangyu");
			// Three frames drawn before any change, the count growing as cards are placed.
			Assert.Equal(3, Count(g, "frame_4"));
			// The card is the head_bg above the last icon line of that unit kind.
			System.Action<string> tCard = kind => g.Do("click " + Seek(g, "head_bg", -1, -1, "icon_unit_" + kind));
			tCard("100001");
			// Placing a unit kind already in the defence is refused, with a message that queren
			// closes.
			Assert.True(g.Shows("同じ式神は配置できません"));
			g.Do("click " + (g.Find("queren") - 1));
			tCard("100049");
			tCard("200001");
			tCard("200019");
			// Three more cards raise the frames from 3 to 6.
			Assert.Equal(6, Count(g, "frame_4"));
			tCard("300001");
			// At six placed cards a seventh is refused.
			Assert.True(g.Shows("これ以上配置できません"));
			tCard("100003");
			tCard("200001");
			tCard("200019");
			g.Do("click " + (g.Find("buzhiwancheng") - 1));
			// Saving is refused while a team has no unit in it.
			Assert.True(g.Shows("各チームに式神を1体以上配置してください"));
			tCard("300001");
			g.Do("click " + (g.Find("buzhiwancheng") - 1));
			// Six slots are saved, -1 marking an empty one.
			Assert.Equal(new[] { 5501, 5502, 5504, 5507, -1, -1 }, g.server.PlayerOf("10005", 1).warDefense);
			g.Click("close_btn", "[click]");
			g.Click("home_btn_fangyu");
			// Reopening draws one frame per filled slot: four.
			Assert.Equal(4, Count(g, "frame_4"));
			Assert.True(g.Shows("リーダー時、闇属性の攻撃力15%アップ。"));
		}

		[Fact]
		public void EachMessageTabListsItsRows()
		{
			using GameRun g = Map("erin");
			g.Click("home_btn_guildfightinfo");
			Assert.True(g.Shows("label label: （互角） 05/10 20:05 （互角）"));
			string[] tTabs = { "fangshou", "zhandoujilu", "gongxiandu", "gonghuipaiming", "meizhoujiangli" };
			// The day label turns DayOfWeek into 1 for Monday up to 7 for Sunday: Sunday is (0 +
			// 6) % 7 + 1 = 7, Wednesday (3 + 6) % 7 + 1 = 3.
			string[][] tRows = { new[] { "（撃破した）", "（撃破された）" }, new[] { "防衛勝利", "（2024/05/03）", "+20" }, new[] { "label label: エリン", "label label: 100%" },
				new[] { "label label: " + (((int)System.DateTime.UtcNow.DayOfWeek + 6) % 7 + 1) + "日目", "label label: 月影", "label label: 桜花", "label label: 雷鳴", "label label: 星河" }, new[] { "参加人数：1人", "ランキング 3" } };
			for (int i = 0; i < tTabs.Length; i++)
			{
				g.Do("click " + (g.Find(tTabs[i]) - 1));
				// The row text is passed as the message so a failing row names itself.
				Assert.All(tRows[i], r => Assert.True(g.Shows(r), r));
			}
		}

		[Fact]
		public void AttackEndShowsWinDrawAndLossAndTheMapFollows()
		{
			using GameRun g = Map("erin");
			g.Click("guild_tower");
			Assert.True(g.Shows("label label: フランク") && g.Shows("gongji: gongji"));
			g.Do("click " + (g.Find("gongji: gongji") - 1));
			Assert.False(g.Shows("gongji: gongji"));
			// The action results are sent straight to the server: a=3, then a=1, then a=0 for the
			// same target.
			g.Do("send action &key=s5&fid=10006&a=3&c=0");
			g.Do("wait 90");
			Assert.True(g.Shows("shengli_2") && g.Shows("label label: 雷鳴"));
			g.Do("send action &key=s5&fid=10006&a=1&c=2");
			Assert.True(g.Shows("pingshou"));
			g.Do("send action &key=s5&fid=10006&a=0&c=3");
			Assert.True(g.Shows("shibai_2"));
			// War 2 starts with three fights; the three new ones are stored as 1, -1 and 0, the
			// win, draw and loss the screens showed.
			Assert.Equal(new[] { 1, -1, 0 }, WarOf(g, 2).fights.Skip(3).Select(f => f.res));
			// The back button is the bg_3 nearest above the last fanhui sprite.
			g.Do("click " + Seek(g, "bg_3", -1, -1, "sprite fanhui"));
			Assert.False(g.Shows("shibai_2"));
			// The score shown has gone from 900 to 930 and the other number from 150 to 60.
			Assert.True(g.Shows("num: 930") && g.Shows("num: 60") && g.Shows("gf_flag_36"));
			Assert.Equal(1, Count(g, "guild_tower"));
		}

		[Fact]
		public void NoAttackIsOfferedWithoutAttacksLeft()
		{
			using GameRun g = new GameRun();
			// Set before login so the map is first drawn with no attacks left.
			g.server.state.wars.Find(w => w.bid == 2).pkmax = 1;
			g.Enter("erin", "erin123");
			g.Do("open UGuildFightMap");
			Assert.Equal(0, Count(g, "gf_flag_12"));
			g.Click("guild_tower");
			Assert.True(g.Shows("gongji: gongji"));
			// The base's window still opens, but no bg_3 line in it takes clicks.
			Assert.False(g.Tree().Any(l => l.Contains("bg_3") && l.Contains("[click]")));
		}

		[Fact]
		public void WarShopBuysUntilTooFewCoinsAndHelpOpensItsTopics()
		{
			using GameRun g = Map("demo");
			g.Click("home_btn_guildshop");
			// Buys the card whose name label matches, via the tItemBg nearest above it, then
			// confirms with goumai.
			System.Action<string> tBuy = n => { g.Do("click " + Seek(g, "tItemBg", -1, 0, "label label: " + n)); g.Do("click " + (g.Find("goumai") - 1)); };
			tBuy("進化の勾玉");
			tBuy("火の精華");
			// Two buys leave 100 points, and the 800 item is drawn locked.
			Assert.Equal(100, g.server.PlayerOf("10001", 1).gf);
			Assert.True(!g.Shows("label label: 800") && g.Shows("lock_10"));
			tBuy("火の精華");
			Assert.True(g.Shows("ギルドポイントが足りません"));
			// The refused buy takes nothing.
			Assert.Equal(100, g.server.PlayerOf("10001", 1).gf);
			g.Do("click " + (g.Find("queren") - 1));
			g.Click("close_btn", "[click]");
			g.Click("fight_btn_bg");
			Assert.True(g.Shows("参加の方法") && g.Shows("報酬"));
			// Each help topic opens through the panel_bg_1 nearest above its title label.
			g.Do("click " + Seek(g, "panel_bg_1", -1, 0, "label label: 参加の方法"));
			Assert.True(g.Shows("会長と副会長が申込期間中に参加メンバーを選びます"));
		}
	}
}
