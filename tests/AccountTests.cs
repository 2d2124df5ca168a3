/*
 * Drives the game client through GameRun against its server object to check the account flows:
 * registering, logging in, the world list, maintenance, naming a new character, the user
 * agreement, transfer codes and the game reset. Each test owns a GameRun declared with using, so
 * it is disposed when the test ends. The test acts by clicking and typing into UI nodes picked by
 * name and shown text. It then asserts both on what the client shows and on the server's accounts
 * and players. Quit followed by Launch restarts the client on the same data, which is how
 * remembered state is checked.
 */
using System.IO;
using RgServer;
using Xunit;

namespace RgTests
{
	public class AccountTests
	{
		[Fact]
		public void RegisterCreatesTheAccountAndShowsItsServer()
		{
			using GameRun g = new GameRun();
			g.Click("login_btn_zhuce");
			g.Click("bg_3", "[click]");
			// bg_3 is clicked with nothing typed yet, so the name prompt must show. The next
			// click, with only a name, must show the password prompt and must not have sent the
			// act=server request yet.
			Assert.True(g.Shows("アカウント名を入力してください"));
			g.Type("ニュー", "input", "<名字>");
			g.Click("bg_3", "[click]");
			Assert.True(g.Shows("パスワードを入力してください"));
			Assert.DoesNotContain("act=server", g.Log);
			g.Type("p&w 1", "input", "<パスワード>");
			g.Type("new@mail.test", "input", "<メールアドレス>");
			g.Click("bg_3", "[click]");
			// The password holds '&' and a space, and the assertion demands that both arrive at
			// the server unchanged.
			Account a = g.server.state.accounts.Find(x => x.username == "ニュー");
			Assert.Equal(("p&w 1", "new@mail.test"), (a.password, a.mail));
			g.Find("label", "ワールド1 桜");
			g.Find("input", "<名前を入力してください>");
		}

		[Fact]
		public void LogInRefusesAWrongPasswordAndIsRememberedOnTheNextStart()
		{
			using GameRun g = new GameRun();
			// The last argument of Type picks the field by the text it shows now. The three-letter
			// wrong password shows masked as ***.
			g.LogIn("demo", "bad");
			Assert.True(g.Shows("label: ユーザー名またはパスワードが違います"));
			g.Type("demo123", "input", "***");
			g.Click("bg_3", "[click]");
			g.Find("label", "アリス");
			g.Find("label", "LV15");
			g.Quit();
			g.Launch();
			// The restarted client refills both fields: the 7-character password shows as 7
			// asterisks.
			g.Find("input: demo [click]");
			g.Find("input: ******* [click]");
		}

		[Fact]
		public void ServerListShowsEveryWorldAndTheChosenOneOnTheEnterPanel()
		{
			using GameRun g = new GameRun();
			g.LogIn("carol", "carol123");
			g.Click("panel_bg_16", "[click]");
			foreach (string w in new[] { "ワールド1 桜", "ワールド2", "ワールド3 椿" }) g.Find("label", w);
			foreach (string f in new[] { "flag_86", "flag_87", "flag_89" }) g.Find("sprite", f);
			g.Click("label", "ワールド2");
			g.Find("label", "キャロル");
			g.Find("label", "LV3");
		}

		[Fact]
		public void ServerInMaintenanceShowsItsInfoInsteadOfEntering()
		{
			using GameRun g = new GameRun();
			// Setting the account's last world to 3 before login makes the enter panel offer world
			// 3, which is checked just below.
			g.server.state.accounts.Find(x => x.username == "demo").last = 3;
			g.LogIn("demo", "demo123");
			g.Find("label", "ワールド3 椿");
			g.Find("sprite", "flag_89");
			g.Click("jinruyouxi");
			Assert.True(g.Shows("サーバー情報"));
			Assert.True(g.Shows("メンテナンス中です。終了までお待ちください。"));
			// Entering a world under maintenance only shows its info, so no player is created for
			// world 3.
			Assert.Null(g.server.PlayerOf("10001", 3));
		}

		[Fact]
		public void NewPlayerNamesTheCharacterAgreesAndStartsTheGuide()
		{
			using GameRun g = new GameRun();
			g.Register("newbie", "p&w 1");
			g.Click("jinruyouxi");
			g.Find("label", "名前を入力してください");
			g.Click("queren");
			string tUid = g.server.state.accounts.Find(x => x.username == "newbie").uid;
			// Confirming with an empty name must not create a player on world 1. The player
			// appears only after a name is typed and tongyi is clicked.
			Assert.Null(g.server.PlayerOf(tUid, 1));
			g.Type("ニュー", "input", "<名前を入力してください>");
			g.Click("jinruyouxi");
			g.Click("tongyi");
			Assert.Equal("ニュー", g.server.PlayerOf(tUid, 1).n);
			g.Find("texture", "cartoon_1_1");
			g.Find("skip", "[click]");
			Assert.False(g.Shows("jinruyouxi"));
		}

		[Fact]
		public void NicknameTakenShowsTheServersMessageAndItsSuggestion()
		{
			using GameRun g = new GameRun();
			g.Register("newbie", "p&w 1");
			g.Type("アリス", "input", "<名前を入力してください>");
			g.Click("jinruyouxi");
			g.Find("label", "この名前は既に使われています");
			g.Click("queren");
			// The input is refilled with the taken name plus "2".
			g.Find("input: アリス2");
		}

		[Fact]
		public void UserAgreementSendsTheAgreementClosesAndGoesHome()
		{
			using GameRun g = new GameRun();
			g.LogIn("dave", "dave123");
			g.Click("jinruyouxi");
			g.Find("label", "利用規約");
			g.Find("label", "第1条（適用）");
			g.Click("tongyi");
			Assert.True(g.server.AccountOf("10004").agreed);
			Assert.False(g.Shows("利用規約"));
			g.Find("huodonggonggao");
			// Agreeing also stores a non-empty mac entry in the player's device record.
			Assert.NotEmpty(g.server.PlayerOf("10004", 1).device["mac"]);
		}

		[Fact]
		public void TransferTakesACodeRefusesAWrongOneAndStoresTheDevice()
		{
			using GameRun g = new GameRun();
			g.LogIn("demo", "demo123");
			g.Click("継ぎ");
			g.Type("TK1", "input", "<引き継ぎIDを入力してください>");
			g.Click("queren");
			Assert.True(g.Shows("label: 引き継ぎIDが正しくありません"));
			// A code of TK plus the uid of account 10002 is accepted where TK1 was refused. The
			// next assertion requires that account's code to change afterwards, so the same code
			// cannot be used twice.
			g.Type("TK10002", "input", "TK1");
			g.Click("queren");
			Assert.True(g.Shows("label: 引き継ぎが完了しました"));
			Account bob = g.server.AccountOf("10002");
			Assert.NotEqual("TK10002", bob.code);
			// The device value stored on the server must also appear in the client's PlayerPrefs
			// file.
			Assert.Contains(bob.device, File.ReadAllText(Path.Combine(g.dataDir, "PlayerPrefs.json")));
			g.Click("queren");
			g.Find("login_btn_denglu");
		}

		[Fact]
		public void GameResetAsksTwiceThenDeletesTheAccountAndReturnsToTheStart()
		{
			using GameRun g = new GameRun();
			g.LogIn("demo", "demo123");
			g.Click("初期化");
			g.Click("queren");
			// The first queren only asks again, so the account must still exist at this point.
			Assert.NotNull(g.server.AccountOf("10001"));
			Assert.True(g.Shows("本当に初期化してよろしいですか？"));
			g.Click("queren");
			Assert.Null(g.server.AccountOf("10001"));
			Assert.Null(g.server.PlayerOf("10001", 1));
			Assert.True(g.Shows("ゲームデータを初期化しました"));
			g.Click("queren");
			g.Find("login_btn_denglu");
		}
	}
}
