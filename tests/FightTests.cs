/*
 * Checks fight results and several paid windows. The tests send requests through GameRun.Do
 * commands (send, open, click by index, drag, wait), then read the UI tree and the server record
 * of player 10001 on world 1. Press and PressBig click a node by its list index, one place before
 * or after a text sprite. Fight sends the start and end requests and waits. WinQuest adds the
 * clicks that follow a victory. The assertions use exact numbers that follow from the seeded
 * player: 500000 s and 300 g, as the lost-fight and online-award tests confirm.
 */
using System.Linq;
using RgServer;
using Xunit;

namespace RgTests
{
	/// <summary> A fight's start and end (send fight / fightend, as the missing fight code), its result screens and the shops' confirm texts. </summary>
	public class FightTests
	{
		/// <summary>
		/// Looks the player up again on every call, so each assertion reads the current server
		/// record.
		/// </summary>
		private static Player Me(GameRun _g) { return _g.server.PlayerOf("10001", 1); }

		/// <summary> clicks the button under the text sprite _text (listed just before it) </summary>
		private static void Press(GameRun _g, string _text) { _g.Do("click " + (_g.Find(_text) - 1)); }

		/// <summary> clicks the result screen's big button _text (its background is listed just after it) </summary>
		private static void PressBig(GameRun _g, string _text) { _g.Do("click " + (_g.Find(_text) + 1)); }

		/// <summary> starts a fight, ends it won (1) or lost (0) and waits for the result's buttons </summary>
		private static void Fight(GameRun _g, string _start, int _win)
		{
			_g.Do("send fight " + _start);
			_g.Do("send fightend &w=" + _win);
			_g.Do("wait 200");
		}

		/// <summary> a won quest: closes the ghost notice and opens the chest </summary>
		private static void WinQuest(GameRun _g, string _start)
		{
			Fight(_g, _start, 1);
			Press(_g, "queren");
			_g.Click("victory_baoxiang_1", "[click]");
			_g.Do("wait 100");
		}

		[Fact]
		public void WonFightShowsAwardsAndDropsSellsThemAndAddsTheHelper()
		{
			using GameRun g = new GameRun();
			// Friends are cleared first so that the helper sent as f=10002 must end up as the only
			// friend.
			Me(g).friends.Clear();
			g.Enter();
			WinQuest(g, "&t=1&a=100101&f=10002");
			Assert.True(g.Shows("label label: 1-1"));
			Assert.True(g.Shows("label num: 300"));
			Player p = Me(g);
			// 500000 seeded plus the 300 shown as the reward gives 500300. g rises from 300 to
			// 305.
			Assert.Equal(500300, p.s);
			Assert.Equal(305, p.g);
			Assert.Equal(3, p.items["20001"]);
			Unit tDrop = Assert.Single(p.units, u => u.kindId == 100049);
			Assert.Contains(p.runes, r => r.id == 90104);

			Assert.True(g.Shows("強化石"));
			Press(g, "queren");
			Assert.True(g.Shows("鬼火"));
			Press(g, "chushou");
			Assert.True(g.Shows("鬼火を売却しますか？"));
			Press(g, "queren");
			Assert.DoesNotContain(p.units, u => u.id == tDrop.id);
			// Selling the dropped unit adds exactly its sell value. Selling the rune below then
			// adds 100 more.
			Assert.Equal(500300 + tDrop.sell, p.s);
			Press(g, "chushou");
			Press(g, "queren");
			Assert.DoesNotContain(p.runes, r => r.id == 90104);
			Assert.Equal(500300 + tDrop.sell + 100, p.s);

			Assert.True(g.Shows("ボブさんとフレンドになりませんか？"));
			Press(g, "queren");
			Assert.True(g.Shows("フレンド申請を送りました"));
			Assert.False(g.Shows("フレンドになりませんか"));
			Assert.Equal(new[] { "10002" }, p.friends);
			Assert.DoesNotContain("Exception", g.Log);
		}

		[Fact]
		public void EachLeadOnButtonRemovesTheFightScreensAndOpensItsDestination()
		{
			using GameRun g = new GameRun();
			g.Enter();
			foreach (string tButton in new[] { "chongxintiaozhan_1", "huidaozhucheng", "home_btn_map", "home_btn_huicheng", "home_btn_xiangqian", "xiayiguan_1" })
			{
				// The xiayiguan_1 round wins quest 100101 and every other round wins 100107. Each
				// round starts from the screen that the previous button led to.
				WinQuest(g, tButton == "xiayiguan_1" ? "&t=1&a=100101" : "&t=1&a=100107");
				while (g.Shows("queren")) Press(g, "queren");
				// home_btn buttons are clicked by name, while the big buttons go through PressBig
				// to their background node.
				if (tButton.StartsWith("home_btn")) g.Click(tButton, "[click]"); else PressBig(g, tButton);
				Assert.False(g.Shows("shengli_2"));
				Assert.False(g.Shows("fight_btn_bg_white"));
			}
			// a won quest without drops (100102) has no chest: the experience shows and the buttons work at once
			Fight(g, "&t=1&a=100102", 1);
			while (g.Shows("queren")) Press(g, "queren");
			// Without a chest, the experience line with "+" must show at once and the map button
			// must work right away.
			Assert.True(g.Shows("label num: +"));
			g.Click("home_btn_map", "[click]");
			Assert.False(g.Shows("shengli_2"));
			Assert.DoesNotContain("Exception", g.Log);
		}

		// the next level's (100102) first enemy team: melee 100001 and 100002 in the near row, ranged 100049 in the far one
		[Fact]
		public void NextLevelButtonLeadsToAFormationWithTheNextLevelsEnemies()
		{
			using GameRun g = new GameRun();
			g.Enter();
			WinQuest(g, "&t=1&a=100101");
			while (g.Shows("queren")) Press(g, "queren");
			PressBig(g, "xiayiguan_1");
			g.Do("open WinFormation");
			// Skips the tree to the 敵チーム header, keeps the unit icons and empty head_bg_2 slots,
			// and takes the third space-separated field with its colon cut off.
			string[] tEnemy = g.Tree().SkipWhile(l => !l.Contains("敵チーム")).Where(l => l.Contains("icon_unit_") || l.Contains("head_bg_2")).Select(l => l.Split(' ')[2].TrimEnd(':')).ToArray();
			// Ten slots in two rows of five: the near row holds two units and three empty slots,
			// and the far row holds one unit and four empty slots.
			Assert.Equal(new[] { "icon_unit_100001", "icon_unit_100002", "head_bg_2", "head_bg_2", "head_bg_2", "icon_unit_100049", "head_bg_2", "head_bg_2", "head_bg_2", "head_bg_2" }, tEnemy);
		}

		[Fact]
		public void LostFightShowsTheLoseScreenAndItsButtonsAndAwardsNothing()
		{
			using GameRun g = new GameRun();
			g.Enter();
			Fight(g, "&t=1&a=100101", 0);
			foreach (string tShown in new[] { "shibai_2", "強くなる方法", "式神を育てる", "ルーンを装備する", "スキルを強化する", "chongxintiaozhan_1", "home_btn_map", "home_btn_huicheng", "home_btn_xiangqian" })
			{
				Assert.True(g.Shows(tShown), tShown);
			}
			// A lost fight offers no next-level button.
			Assert.False(g.Shows("xiayiguan_1"));
			// With the fight already over, a second fightend must be refused, and so must a start
			// for the unknown quest 999.
			g.Do("send fightend &w=1");
			Assert.True(g.Shows("戦闘中ではありません"));
			g.Do("send fight &t=1&a=999");
			Assert.True(g.Shows("この戦闘は始められません"));
			// Losing leaves s at the seeded 500000 and drops no unit.
			Assert.Equal(500000, Me(g).s);
			Assert.DoesNotContain(Me(g).units, u => u.kindId == 100049);
			g.Click("home_btn_map", "[click]");
			Assert.False(g.Shows("shibai_2"));
			Assert.DoesNotContain("Exception", g.Log);
		}

		[Fact]
		public void PvpWinShowsTheWeeksAwardWindowFromPvp()
		{
			using GameRun g = new GameRun();
			Me(g).friends.Clear();
			g.Enter();
			g.Do("send pvp");
			// The l1 action with fid=10003 must make 10003 the only friend, since the list was
			// cleared above.
			g.Do("send action &key=l1&fid=10003");
			Assert.Equal(new[] { "10003" }, Me(g).friends);
			Fight(g, "&t=4&a=10002", 1);
			Assert.True(g.Shows("label num: 20"));
			Assert.True(g.Shows("label num: 1200"));
			Assert.True(g.Shows("label num: 1230"));
			Press(g, "queren");
			Press(g, "queren");
			Assert.False(g.Shows("icon_fight"));
			Assert.True(g.Shows("fanhui"));
			// The pvp point ends at the last number shown, 1230, and g rises from 300 to 305.
			Assert.Equal(1230, Me(g).pvpPoint);
			Assert.Equal(305, Me(g).g);
			Assert.DoesNotContain("Exception", g.Log);
		}

		[Fact]
		public void PausePanelShowsTheDropsContinuesOrGivesUpAsLostInEveryFight()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("send fight &t=1&a=100101");
			g.Click("fight_btn_bg_white", "[click]");
			Assert.True(g.Shows("zanting"));
			// The pause panel lists its four drop labels in this order: 300, 0, 5, 3.
			Assert.Equal(new[] { "label label: 300", "label label: 0", "label label: 5", "label label: 3" }, g.tree.Where(l => l.Contains("label label")).Select(l => l.Substring(l.IndexOf(' ') + 1)));
			// The node just before fight_btn_auto continues the fight and closes the pause panel.
			g.Do("click " + (g.Find("fight_btn_auto") - 1));
			Assert.False(g.Shows("zanting"));
			// In the first pass the test gives up the running fight 100101. In the second it goes
			// home, starts 100102 and gives that one up. Both must end on the lose screen with the
			// pause panel gone.
			for (int i = 0; i < 2; i++)
			{
				if (i == 1)
				{
					g.Click("home_btn_huicheng", "[click]");
					g.Do("send fight &t=1&a=100102");
				}
				g.Click("fight_btn_bg_white", "[click]");
				g.Do("click " + (g.Find("fight_btn_fangqi") - 1));
				Assert.True(g.Shows("shibai_2"));
				Assert.False(g.Shows("zanting"));
			}
			// Giving up awards nothing, so s stays at 500000.
			Assert.Equal(500000, Me(g).s);
			Assert.DoesNotContain("Exception", g.Log);
		}

		[Fact]
		public void AmuletHelpInAFightClosesIntoTheGuideStep()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("send fight &t=1&a=100101");
			g.Do("open WinAmuletHelp");
			g.Click("close_btn", "[click]");
			// Closing the help during a fight must leave the guide panel hidden and show flag_1.
			Assert.False(g.Shows("panel_guide_tx2"));
			Assert.True(g.Shows("flag_1"));
			Assert.DoesNotContain("Exception", g.Log);
		}

		[Fact]
		public void SecretShopBuysUnlocksAndRefreshesWithTheRightTexts()
		{
			using GameRun g = new GameRun();
			g.Enter();
			Player p = Me(g);
			g.Do("open WinMagicShop");
			g.Click("panel_bg_10", "[click]");
			Press(g, "sprite goumai");
			Assert.True(g.Shows("2000　を使って購入しますか？"));
			Press(g, "queren");
			Assert.True(g.Shows("購入しました"));
			Assert.False(g.Shows("sprite goumai"));
			// The 2000 purchase takes s from 500000 to 498000.
			Assert.Equal(498000, p.s);
			Assert.Equal(4, p.items["20001"]);

			g.Click("panel_bg_4", "[click]");
			Assert.True(g.Shows("20　で商品を更新しますか？"));
			Press(g, "queren");
			Assert.True(g.Shows("商品を更新しました"));
			// Refreshing for 20 takes g from 300 to 280.
			Assert.Equal(280, p.g);

			// Drags the list by 400 so that the locked slot can be reached. Unlocking then gives 7
			// shop slots.
			g.Do("drag " + g.Find("panel_bg_10") + " 0 400");
			g.Do("click " + (g.Find("lock_1") - 1));
			Assert.True(g.Shows("20000ゴールドで開放"));
			Press(g, "queren");
			Assert.True(g.Shows("開放しました"));
			Assert.Equal(7, p.shopSlots);

			// an offer priced in gems is confirmed with the gem icon
			g.Do("click " + (g.Find("icon_award_50001") - 1));
			Press(g, "sprite goumai");
			System.Collections.Generic.List<string> tTree = g.Tree();
			// The tree line right after the price text must hold the gem icon.
			Assert.Contains("sprite gem_icon", tTree[tTree.FindIndex(l => l.Contains("30　を使って購入しますか？")) + 1]);
			Press(g, "queren");
			// The 30-gem offer takes g from 280 to 250.
			Assert.Equal(250, p.g);

			p.s = 100;
			g.Do("open WinMagicShop");
			g.Click("panel_bg_10", "[click]");
			Press(g, "sprite goumai");
			// With s set to 100 the purchase is refused and s is left unchanged.
			Assert.True(g.Shows("銅貨が足りません"));
			Assert.Equal(100, p.s);
			Assert.DoesNotContain("Exception", g.Log);
		}

		[Fact]
		public void LuckyCatDrawsWhileUsesAreLeftWithTheRightText()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("open WinZhaocaimao");
			Assert.True(g.Shows("label num: 3/3"));
			Assert.True(g.Shows("無料"));
			g.Click("panel_bg_14", "[click]");
			Assert.True(g.Shows("label num: 2/3"));
			// The free draw adds 6500: 500000 becomes 506500.
			Assert.Equal(506500, Me(g).s);
			// Two paid draws at 20 each. i is the number of uses left that the label must show
			// after each draw: 1, then 0.
			for (int i = 1; i >= 0; i--)
			{
				g.Click("panel_bg_14", "[click]");
				Assert.True(g.Shows("20　を使ってゴールドを購入しますか？"));
				Press(g, "queren");
				Assert.True(g.Shows("label num: " + i + "/3"));
			}
			// 300 minus two draws at 20 gives 260.
			Assert.Equal(260, Me(g).g);
			g.Click("panel_bg_14", "[click]");
			Assert.True(g.Shows("本日の残り回数がありません"));
			// plutus counts the uses taken, all 3 of them.
			Assert.Equal(3, Me(g).plutus);
			Assert.DoesNotContain("Exception", g.Log);
		}

		[Fact]
		public void BlessingUpgradesWithItsItemOnly()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("send skilltrees");
			g.Click("bg_75", "[click]");
			Press(g, "shengji_2");
			Assert.True(g.Shows("攻撃の祝福を強化しますか？"));
			Press(g, "queren");
			// One upgrade uses one item 40010, leaving 4, and takes 1000 s: 500000 becomes 499000.
			Assert.Equal(4, Me(g).items["40010"]);
			Assert.Equal(499000, Me(g).s);
			// With the item count set to 0 the upgrade is refused, and s stays at 499000.
			Me(g).items["40010"] = 0;
			Press(g, "shengji_2");
			Press(g, "queren");
			Assert.True(g.Shows("素材が足りません"));
			Assert.Equal(499000, Me(g).s);
			Assert.DoesNotContain("Exception", g.Log);
		}

		[Fact]
		public void OnlineAwardIsClaimedOnceWhenReachedOnly()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("open WinOnlineAward");
			Assert.True(g.Shows("label label: 30分後に受取"));
			// Exactly two bg_3 nodes must be clickable before the first claim.
			Assert.Equal(2, g.tree.Count(l => l.Contains("bg_3: bg_3 [click]")));
			g.Click("bg_3", "[click]");
			Assert.True(g.Shows("icon_award_1002"));
			// The claim adds 1000 s: 500000 becomes 501000.
			Assert.Equal(501000, Me(g).s);
			Press(g, "queren");
			Assert.True(g.Shows("yilingqu"));
			// Entries 1 and 3 are not reached yet, so both claims are refused and neither s nor g
			// moves.
			foreach (string tIdx in new[] { "1", "3" })
			{
				g.Do("send action &key=o2&a=" + tIdx);
				Assert.True(g.Shows("まだ受け取れません"));
			}
			Assert.Equal(501000, Me(g).s);
			Assert.Equal(300, Me(g).g);
			Assert.DoesNotContain("Exception", g.Log);
		}
	}
}
