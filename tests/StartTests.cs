/*
 * Checks the start screen: the login inputs and button exist, typing fills the name input, and the
 * register toggle adds the mail input and the login toggle takes it away.
 */
using Xunit;

namespace RgTests
{
	public class StartTests
	{
		[Fact]
		public void StartShowsLoginPanelAndSwitchesToRegister()
		{
			using GameRun g = new GameRun();
			g.Find("input", "<名字>");
			g.Find("input", "<パスワード>");
			g.Find("login_btn_denglu");
			g.Type("alice", "input", "<名字>");
			Assert.True(g.Shows("input input: alice"));
			g.Click("login_btn_zhuce");
			g.Find("input", "<メールアドレス>");
			g.Click("login_btn_denglu", "[click]");
			Assert.False(g.Shows("<メールアドレス>"));
		}
	}
}
