/*
 * Each test drives a GameRun with text commands like click, press, send and open, then checks its
 * shown text and server state; using disposes the run after each test.
 */
using System.Linq;
using Xunit;

namespace RgTests
{
	public class ToolTests
	{
		[Fact]
		public void TwoButtonAlertRunsOnlyTheClickedButtonAndCloses()
		{
			using GameRun g = new GameRun();
			g.Enter(_enter: false);
			// Kept so the same target can be clicked again to reopen the dialog.
			int tReset = g.Find("ゲーム\\n初期化") - 1;
			g.Do("click " + tReset);
			Assert.True(g.Shows("ゲームを初期化しますか"));
			g.Do("click " + (g.Find("quxiao") - 1));
			Assert.False(g.Shows("ゲームを初期化しますか"));
			Assert.False(g.Shows("本当に初期化"));
			g.Do("click " + tReset);
			g.Do("click " + (g.Find("queren") - 1));
			Assert.False(g.Shows("ゲームを初期化しますか"));
			Assert.True(g.Shows("本当に初期化してよろしいですか"));
			// The first confirm only opens a second prompt, so the account must still exist here.
			Assert.Contains(g.server.state.accounts, a => a.username == "demo");
			g.Do("click " + (g.Find("queren") - 1));
			Assert.True(g.Shows("ゲームデータを初期化しました"));
			Assert.DoesNotContain(g.server.state.accounts, a => a.username == "demo");
		}

		[Fact]
		public void LongPressOnAwardIconShowsItsNameAndCountUntilReleased()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("send rankreward");
			int tIcon = g.Find("frame_1", "[click]");
			g.Do("press " + tIcon);
			Assert.True(g.Shows("label label: 換神コイン+500"));
			// The label lasts only while pressed.
			g.Do("release " + tIcon);
			Assert.False(g.Shows("換神コイン"));
		}

		[Fact]
		public void StoreReviewSendsV1AndCloses()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("open GoToMarket");
			g.Click("bg_3", "[click]");
			Assert.False(g.Shows("評価する"));
			// Only the player with uid 10001 on server 1 is checked.
			Assert.Equal(1, g.server.state.players.First(p => p.uid == "10001" && p.server == 1).reviewed);
		}
	}
}
