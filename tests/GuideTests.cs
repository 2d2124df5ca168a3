/*
 * Checks the new-player guide. The UI tests cover the opening cartoon and skipping it, the first
 * step's lines with the right speaker and face, and reporting a finished step so that the next
 * login resumes after it. Two direct tests build UGuide and call GuideManager.IsChoosePet with
 * replaced global state. The UI tests poll the tree with WaitFor, because guide text appears over
 * several frames. The direct tests swap Dt.inst, the Cf guide settings and
 * Application.persistentDataPath, and restore them in finally blocks so that later tests see the
 * seeded state again.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.rg.RgOne;
using RgServer;
using UnityEngine;
using Xunit;

namespace RgTests
{
	public class GuideTests
	{
		/// <summary>
		/// The text of guide line _id, taken from Lang, so the tests follow the game's own data.
		/// </summary>
		static string Say(int _id) { return Lang.inst().GetGuideSayData(_id).sayStr; }

		static bool Has(GameRun _g, string _part) { return _g.tree.Any(x => x.Contains(_part)); }

		/// <summary> Waits until one of the texts shows and returns it. </summary>
		static string WaitFor(GameRun _g, params string[] _texts)
		{
			// Refreshes the tree and checks the texts up to 100 times, with "wait 30" between
			// checks. When several texts are present on the same pass, the first in argument order
			// wins.
			for (int i = 0; i < 100; i++)
			{
				_g.Tree();
				string t = _texts.FirstOrDefault(x => Has(_g, x));
				if (t != null) return t;
				_g.Do("wait 30");
			}
			// Assert.Fail throws, so the return below is never reached. The message carries the
			// tree and the log for diagnosis.
			Assert.Fail("not shown: " + string.Join(" / ", _texts) + "\n" + string.Join("\n", _g.tree) + "\n" + _g.Log);
			return null;
		}

		static void NewAccount(GameRun _g, string _name)
		{
			_g.Register(_name, "pass123");
			_g.Type(_name, "input", "<名前を入力してください>");
			_g.Click("bg_3", "[click]");
			_g.Click("bg_3", "[click]");
		}

		static void Enter(GameRun _g)
		{
			_g.Click("bg_3", "[click]");
			_g.Click("bg_3", "[click]");
		}

		[Fact]
		public void CartoonPlaysSceneBySceneSkipEndsItAndTheNextStartHasNone()
		{
			using GameRun g = new GameRun();
			NewAccount(g, "hana");
			WaitFor(g, "cartoon_1_1");
			foreach (string tPic in new[] { "cartoon_1_2", "cartoon_2_11" })
			{
				// Clicks bg_white at most three times until the picture shows. Find then requires
				// it to be there.
				for (int i = 0; i < 3 && !g.Shows(tPic); i++) g.Click("bg_white", "[click]");
				g.Find(tPic);
			}
			// scene 6 types its text; skip on the frame a typing step is due
			string tHead = "label: " + Lang.inst().Get(4, 3).Substring(0, 1);
			// The line counts as typed once its label holds the text's first character together
			// with a full-width space.
			System.Func<string> tTyped = () => g.Tree().FirstOrDefault(x => x.Contains(tHead) && x.Contains("　"));
			for (int i = 0; i < 500 && tTyped() == null; i++) g.Do("wait 3");
			string tFirst = tTyped();
			g.Do("wait 1");
			// One extra frame is added when the text changed during the single-frame wait, which
			// moves the skip click onto the timing the comment above names.
			if (tTyped() != tFirst) g.Do("wait 1");
			g.Click("skip", "[click]");
			WaitFor(g, Say(101));
			Assert.DoesNotContain("Exception", g.Log);
			string tUid = g.server.state.accounts.First(a => a.username == "hana").uid;
			// Skipping stores the key "cartoon" followed by the account's uid in the client's
			// PlayerPrefs file.
			Assert.Contains("\"cartoon" + tUid + "\"", File.ReadAllText(Path.Combine(g.dataDir, "PlayerPrefs.json")));

			g.Quit();
			g.Launch();
			Enter(g);
			// Both texts are awaited, and the result must be the guide line, so the restarted
			// client must not play the cartoon again.
			Assert.Equal(Say(101), WaitFor(g, "cartoon_1_1", Say(101)));
		}

		[Fact]
		public void AfterTheCartoonStepOneTalksLineByLineThenPointsAtTheHome()
		{
			using GameRun g = new GameRun();
			NewAccount(g, "kaito");
			// Maps a speaker id to its texture name. Id 0 maps to no picture at all.
			Dictionary<int, string> tUnit = new Dictionary<int, string> { { 0, "" }, { 1, "jingyin" }, { 9, "shenzhu" } };
			int[] tIds = { 101, 102, 103, 104, 105, 106, 107, 108, 109, 111, 112, 113, 114, 115 };
			foreach (int tId in tIds)
			{
				GuideSayData d = Lang.inst().GetGuideSayData(tId);
				WaitFor(g, d.sayStr);
				// whoSay selects the right-hand speaker and face, otherwise the left-hand ones.
				// The other side's picture must be hidden unless it is id 0.
				string tWho = tUnit[d.whoSay ? d.rightId : d.leftId], tOther = tUnit[d.whoSay ? d.leftId : d.rightId];
				Assert.True(Has(g, "texture " + tWho + ":"), tId + " speaker");
				Assert.True(Has(g, "sprite " + tWho + "_face_" + (d.whoSay ? d.rightFaceId : d.leftFaceId) + ":"), tId + " face");
				Assert.False(tOther != "" && Has(g, "texture " + tOther + ":"), tId + " listener");
				g.Click("bg_white", "[click]");
			}
			// sub-step 2: the arrow on the home scene; the Mined house's menu (outside the fragment) ends the step
			g.Find("flag_1");
			// Step one is not finished here, so the server must not have recorded any guide step
			// yet.
			Assert.Empty(g.server.state.players.First(p => p.n == "kaito").guide);
			Assert.DoesNotContain("Exception", g.Log);
		}

		[Fact]
		public void AStepsEndIsReportedAndTheNextLoginGoesOnFromTheNextStep()
		{
			GameServer tServer = new GameServer();
			tServer.Start(0);
			RgServer.Player tDemo = tServer.state.players.First(p => p.uid == "10001");
			// Enumerable.Range marks every step below Step_four as done, so the login below starts
			// at Step_four.
			tDemo.guide = Enumerable.Range(1, (int)Cf.GuideStep.Step_four - 1).ToList();
			using GameRun g = new GameRun(tServer);
			g.Type("demo", "input", "<名字>");
			g.Type("demo123", "input", "<パスワード>");
			Enter(g);
			foreach (int tId in new[] { 171, 172, 173 })
			{
				WaitFor(g, Say(tId));
				g.Click("bg_white", "[click]");
			}
			WaitFor(g, Say(181));
			Assert.Contains((int)Cf.GuideStep.Step_four, tDemo.guide);

			g.Quit();
			g.Launch();
			Enter(g);
			WaitFor(g, Say(181));
		}

		[Fact]
		public void WithTheGuideOffInitGoesStraightToTheFirstLine()
		{
			Dt tDt = Dt.inst;
			try
			{
				// Only the dCub id is set, to "1". The guide list is emptied and guiding is
				// switched off before Init runs.
				Dt.inst = new Dt { dCub = new MCub { i = "1" } };
				Cf.SetGuideInfo(new int[0]);
				Cf.IS_GUIDE = false;
				UGuide tGuide = new UGuide();
				tGuide.Init(new UMain());
				Assert.Contains(Say(101), tGuide.go.GetComponentsInChildren<UILabel>().Select(l => l.text));
				Assert.Null(tGuide.tf.Find("CartoonCont"));
			}
			finally
			{
				Cf.IS_GUIDE = true;
				// Restores every GuideStep as the guide info and clears the global sound list and
				// the engine host.
				Cf.SetGuideInfo(System.Enum.GetValues(typeof(Cf.GuideStep)).Cast<int>());
				Dt.inst = tDt;
				Sound.instance.mPlayList.Clear();
				EngineHost.Reset();
			}
		}

		[Theory]
		[InlineData("101,2;102,3", new[] { 1, 101, 102 })]
		[InlineData(null, new int[0])]
		public void IsChoosePetReadsTheSavedTeamList(string _saved, int[] _expected)
		{
			string tPath = Application.persistentDataPath;
			Dt tDt = Dt.inst;
			try
			{
				// A fresh temp directory makes the PlayerPrefs stub reload from an empty store.
				// The key is the dCub id "7" followed by kDataTeamList_block.
				Application.persistentDataPath = Directory.CreateTempSubdirectory("rgprefs").FullName;
				Dt.inst = new Dt { dCub = new MCub { i = "7" }, dPetTest = new DNetPet() };
				if (_saved != null) PlayerPrefs.SetString("7kDataTeamList_block", _saved);
				Assert.Equal(_expected, GuideManager.IsChoosePet(101));
			}
			finally
			{
				Application.persistentDataPath = tPath;
				Dt.inst = tDt;
			}
		}
	}
}
