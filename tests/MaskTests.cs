using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace RgTests
{
	/// <summary> Scroll lists (UtilUI.CreateMask) sit over their own window and under what opens over it. </summary>
	public class MaskTests
	{
		static void ClickBefore(GameRun _g, string _part) { _g.Do("click " + (_g.Find(_part) - 1)); }

		[Fact]
		public void DefenceCardTakesTheClickAndIsPicked()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("open WinDefense");
			List<string> t = g.Tree();
			// a card neither picked (frame_4) nor locked (lock_1): its stars follow its frame
			int i = Enumerable.Range(0, t.Count - 3).First(k => t[k].Contains("head_bg: head_bg [click]") && t[k + 3].Contains("star_"));
			int tPicked = t.Count(x => x.Contains("frame_4"));
			g.Do("click " + t[i].Split(' ')[0]);
			Assert.Equal(tPicked + 1, g.Tree().Count(x => x.Contains("frame_4")));
		}

		[Fact]
		public void RankSummonResultClosesFromItsCloseButtonAndThePoolStillOpensUnits()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("open WinSummonRankGacha");
			g.Do("wait 30");
			g.Click("bg_5", "[click]");
			g.Do("wait 30");
			Assert.True(g.Shows("pingjia"));
			// the result's close lies where the pool list is: the result (panel 9) is over the list (8)
			g.Click("back_btn_1", "[click]");
			Assert.False(g.Shows("pingjia"));
			// the list is over its window (6): a pool unit opens its panel
			g.Click("head_frame", "[click]");
			Assert.True(g.Shows("pingjia"));
		}

		[Fact]
		public void MailTaskGuildMemberAndGuildWarListsTakeTheirClicks()
		{
			using GameRun g = new GameRun();
			g.Enter();
			RgServer.Player tMe = g.server.PlayerOf("10001", 1);
			int tMails = g.server.MailsOf(tMe).Count;
			g.Do("open WinMail");
			g.Click("bg_3", "[click]");
			Assert.Equal(tMails - 1, g.server.MailsOf(tMe).Count);
			g.Click("close_btn", "[click]");
			g.Do("wait 30");

			g.Do("open WinTask");
			g.Do("wait 10");
			g.Click("bg_3", "[click]");
			Assert.True(g.Shows("wancheng_2"));
			g.Click("close_btn", "[click]");
			g.Do("wait 30");

			g.Do("open UWinFriend");
			g.Do("open WinGuildHad");
			ClickBefore(g, "gonghuichengyuan");
			ClickBefore(g, "flag_32");
			g.Click("flag_65", "[click]");
			Assert.Equal(0, g.server.PlayerOf("10002", 1).gi);

			ClickBefore(g, "gonghuizhan");
			g.Do("wait 30");
			g.Click("home_btn_guildpeople", "[click]");
			ClickBefore(g, "zhandouxinxi");
			Assert.True(g.Shows("gongjixinxi"));
		}

		[Fact]
		public void GuildWarShopListLiesUnderTheBuyDialogItOpens()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("open UWinFriend");
			g.Do("open WinGuildHad");
			ClickBefore(g, "gonghuizhan");
			g.Do("wait 30");
			g.Click("home_btn_guildshop", "[click]");
			g.Click("tItemBg", "[click]");
			Assert.False(g.Shows("tItemBg: panel_12 [click]"));
			ClickBefore(g, "quxiao");
			Assert.False(g.Shows("goumai"));
			Assert.True(g.Shows("tItemBg: panel_12 [click]"));
		}
	}
}
