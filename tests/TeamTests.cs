/*
 * Drives team screens (formation, defence, friend home and defence, fusion, building popups and
 * the wake result) through GameRun, and checks the widget tree against the server's record for
 * 10001 through Demo. The helpers turn tree lines into clicks: the widget number is the first
 * token of a line, and a unit card's button is listed just before its icon. The last test skips
 * the server and drives the client window directly inside InProcess.
 */
using System;
using System.IO;
using System.Linq;
using com.rg.RgOne;
using RgPlayer;
using RgServer;
using UnityEngine;
using Xunit;

namespace RgTests
{
	public class TeamTests
	{
		static Player Demo(GameRun _g) { return _g.server.PlayerOf("10001", 1); }

		static int Count(GameRun _g, string _part) { return _g.Tree().Count(l => l.Contains(_part)); }

		// the team (outside the fragment) fills the four rows from the player's team, here the defence team: both melee
		[Fact]
		public void FormationShowsTheTeamsUnitsAndClosesWithItsButton()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("open WinTeam");
			g.Do("open WinFormation");
			Assert.True(g.Shows("icon_unit_100001"));
			Assert.True(g.Shows("icon_unit_100002"));
			// The formation grid draws 18 head_bg_2 cells.
			Assert.Equal(18, Count(g, "head_bg_2"));
			g.Click("close_btn", "[click]");
			Assert.False(g.Shows("zhenxing"));
		}

		/// <summary>
		/// A model line's third token is its name: "12 model Model_5001: …" gives "Model_5001".
		/// </summary>
		static string[] Models(GameRun _g) { return _g.Tree().Where(l => l.Contains(" model ")).Select(l => l.Split(' ')[2].TrimEnd(':')).ToArray(); }

		// the k-th slot of the defence team (its touch area)
		static void Slot(GameRun _g, int _k) { _g.Do("click " + _g.Tree().Where(l => l.Contains("sprite bg_white: bg_white [click]")).ElementAt(_k).Split(' ')[0]); }

		/// <summary>
		/// A unit card's button is listed just before its icon.
		/// </summary>
		static void Card(GameRun _g, string _kind) { _g.Do("click " + (_g.Find("icon_unit_" + _kind) - 1)); }

		// the saved team (5001 leader, 5002); slot 0 freed, a pick fills it, a second pick frees it; empty confirm; save; reopen
		[Fact]
		public void DefenceWindowPicksFreesSavesAndShowsTheSavedTeam()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("open WinDefense");
			// The saved team has two units, one frame each.
			Assert.Equal(2, Count(g, "frame_4"));
			Assert.True(g.Shows("火属性の攻撃力10%"));
			Assert.Equal(new[] { "Model_5001", "Model_5002" }, Models(g));
			// Freeing slot 0 removes the leader, so no leader skill is shown.
			Slot(g, 0);
			Assert.True(g.Shows("リーダースキルなし"));
			Card(g, "300001");
			Assert.True(g.Shows("闇属性の攻撃力15%"));
			// The picked unit fills the freed slot but is listed after the unit left behind.
			Assert.Equal(new[] { "Model_5002", "Model_5005" }, Models(g));
			// Picking the same card again frees it.
			Card(g, "300001");
			Assert.True(g.Shows("リーダースキルなし"));
			Slot(g, 1);
			Assert.Empty(Models(g));
			g.Click("bg_5", "[click]");
			// Saving with no unit is refused with a message that queren closes.
			Assert.True(g.Shows("式神を配置してください"));
			g.Do("click " + (g.Find("queren") - 1));
			Card(g, "300001");
			g.Click("bg_5", "[click]");
			g.Do("wait 30");
			// The saved defence is only 5005.
			Assert.Equal(new[] { 5005 }, Demo(g).defense);
			Assert.False(g.Shows("buzhifangyu"));
			g.Do("open WinDefense");
			Assert.Equal(1, Count(g, "frame_4"));
			Assert.Equal(new[] { "Model_5005" }, Models(g));
		}

		// the leader 5001 freed, 5003 picked into its slot 0 and saved: reopened, 5003 leads (no leader skill), 5002 follows
		[Fact]
		public void DefenceTeamReopensWithTheSavedLeaderAndSlots()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("open WinDefense");
			Slot(g, 0);
			Card(g, "100003");
			g.Click("bg_5", "[click]");
			g.Do("wait 30");
			// The picked unit takes the freed slot 0, so it is saved first.
			Assert.Equal(new[] { 5003, 5002 }, Demo(g).defense);
			g.Do("open WinDefense");
			Assert.True(g.Shows("リーダースキルなし"));
			Assert.Equal(new[] { "Model_5003", "Model_5002" }, Models(g));
		}

		[Fact]
		public void FriendHomeShowsTheFriendAndItsBackButtonReturnsHome()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("send friendHome &a=10004");
			// 10004 is not a friend of this player, so its home is refused.
			Assert.True(g.Shows("フレンドではありません"));
			g.Do("send friendHome &a=10003");
			Assert.True(g.Shows("texture head_300001"));
			Assert.True(g.Shows("label label: キャロル"));
			Assert.True(g.Shows("label label: 18"));
			Assert.True(g.Shows("label label: 50%"));
			g.Click("home_btn_huicheng");
			g.Do("wait 10");
			Assert.False(g.Shows("キャロル"));
			// The return must not log an exception.
			Assert.DoesNotContain("Exception", g.Log);
		}

		[Fact]
		public void FriendDefenceShowsFiveSlotsLeaderFirst()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("send friendDefense &a=10003");
			// Five slots are drawn for the friend's defence, with one leader flag.
			Assert.Equal(5, Count(g, "effect_4"));
			Assert.Equal(1, Count(g, "skill_flag_leader"));
			Assert.True(g.Shows("闇属性の攻撃力15%"));
			Assert.Equal(new[] { "Model_5201", "Model_5202" }, Models(g));
			g.Click("close_btn", "[click]");
			Assert.False(g.Shows("haoyoufangyu"));
		}

		/// <summary>
		/// Same button-before-sprite rule as Card, for any text.
		/// </summary>
		static void Button(GameRun _g, string _text) { _g.Do("click " + (_g.Find(_text) - 1)); }

		// the second target needs a 5-star 200001 (5006, not the 4-star Lv.3 5004) and a 4-star 300001 (5005)
		[Fact]
		public void FusionPicksOnlyQualifyingUnitsAndFusesThemOnTheServer()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("open WinPetFuse");
			Assert.True(g.Shows("icon_unit_400101 [click]"));
			g.Click("icon_unit_500049", "[click]");
			Button(g, "sprite ronghe:");
			Assert.True(g.Shows("素材の式神を選んでください"));
			g.Click("icon_unit_200001", "[click]");
			// Only one 200001 card takes clicks and no Lv.3 card is offered, so 5004 is not a
			// candidate.
			Assert.Single(g.tree, l => l.Contains("icon_unit_200001") && l.Contains("[click]"));
			Assert.False(g.Shows("Lv.3"));
			Button(g, "xuanqu");
			g.Click("icon_unit_300001", "[click]");
			Button(g, "xuanqu");
			Button(g, "sprite ronghe:");
			Button(g, "queren");
			Player p = Demo(g);
			// Both materials are used up and the target unit appears.
			Assert.DoesNotContain(p.units, u => u.id == 5005 || u.id == 5006);
			Assert.Contains(p.units, u => u.kindId == 500049);
			// The player's s after the fusion is 480000.
			Assert.Equal(480000, p.s);
		}

		// a candidate picked again after the picker was closed unconfirmed stays picked: 5005, not the first candidate 5099
		[Fact]
		public void FusionKeepsACandidatePickedAgainAfterThePickerWasClosed()
		{
			using GameRun g = new GameRun();
			// An extra 300001 unit listed before 5005.
			Demo(g).units.Add(new Unit { id = 5099, kindId = 300001, lv = 2 });
			g.Enter();
			g.Do("open WinPetFuse");
			g.Click("icon_unit_500049", "[click]");
			Button(g, "sprite ronghe:");
			g.Click("icon_unit_200001", "[click]");
			Button(g, "xuanqu");
			for (int i = 0; i < 2; i++)
			{
				g.Click("icon_unit_300001", "[click]");
				string[] tTree = g.Tree().ToArray();
				// The wanted candidate is the clickable icon just above the first Lv.1 line.
				int tLv1 = Enumerable.Range(1, tTree.Length - 1).First(k => tTree[k].Contains("Lv.1") && tTree[k - 1].Contains("icon_unit_300001 [click]"));
				g.Do("click " + tTree[tLv1 - 1].Split(' ')[0]);
				// The first pick is left by closing the picker without confirming.
				if (i == 0) g.Click("close_btn", "[click]");
			}
			Button(g, "xuanqu");
			Button(g, "sprite ronghe:");
			Button(g, "queren");
			Assert.DoesNotContain(Demo(g).units, u => u.id == 5005);
			// 5099 is kept and 5005 is used.
			Assert.Contains(Demo(g).units, u => u.id == 5099);
			Assert.DoesNotContain("Exception", g.Log);
		}

		// the server checks the material's star too: the 4-star 5004 is refused, nothing is used
		[Fact]
		public void FusionRefusesAMaterialBelowTheRequiredStar()
		{
			using GameRun g = new GameRun();
			g.Enter();
			g.Do("open WinPetFuse");
			// The fusion request is sent straight to the server with 5004 among the materials.
			g.Do("send action &key=r1&a=500049&b=5004,5005");
			Assert.True(g.Shows("素材が足りません"));
			// All six units are still there.
			Assert.Equal(6, Demo(g).units.Count);
		}

		// each popup shows its building's description; the jumps go to screens outside the fragment (only named
		// containers: the popup leaves and logs the jump), the hospital's picture to the blessings
		[Fact]
		public void BuildingPopupsShowTheirDescriptionAndJump()
		{
			using GameRun g = new GameRun();
			g.Enter();
			foreach (string[] t in new[] { new[] { "JubaoxiangMes", "時間とともに銅貨が貯まります", "fanhui" }, new[] { "JulingtaMes", "式神や御守を強化できます", "shishenqianghua" },
				new[] { "JulingtaMes", "式神や御守を強化できます", "shishenjinhua" }, new[] { "WaiyumenMes", "外の世界へ式神を派遣し", "chufa" } })
			{
				g.Do("open Win" + t[0]);
				Assert.True(g.Shows(t[1]));
				Button(g, t[2]);
				g.Do("wait 30");
				Assert.False(g.Shows(t[1]));
			}
			// Four jumps write three log lines.
			Assert.Equal(3, g.Log.Split('\n').Count(l => l.Contains("打开了哥这个板子")));
			g.Do("open WinMingshenhaoMes");
			Assert.True(g.Shows("傷ついた式神を癒し"));
			// The hospital's picture opens the blessings instead of a jump.
			g.Click("panel_tx_8", "[click]");
			Assert.False(g.Shows("傷ついた式神を癒し"));
			Assert.True(g.Shows("攻撃の祝福"));
		}

		[Fact]
		public void HospitalJumpRefusedBelowItsUnlockLevel()
		{
			using GameRun g = new GameRun();
			// At level 11 the jump is refused and the popup stays.
			g.server.PlayerOf("10001", 1).l = 11;
			g.Enter();
			g.Do("open WinMingshenhaoMes");
			g.Click("panel_tx_8", "[click]");
			Assert.True(g.Shows("12[-]级开启"));
			Assert.True(g.Shows("傷ついた式神を癒し"));
		}

		// the awakening lies outside the fragment: the result window driven with the unit before and after
		[Fact]
		public void WakeResultShowsTheUnitBeforeAndAfter()
		{
			GameRun.InProcess(() =>
			{
				// The unit data must be loaded before the RDUnit lookups.
				RgAsset.LoadDB();
				RDUnit tBefore = RDUnit.GetBaseByKindId(300001), tAfter = RDUnit.GetBaseByKindId(300101);
				// Both units share id 5005, the one the result window draws.
				tBefore.id = tAfter.id = 5005;
				UMain tMain = UI.instance.uMain;
				// The window is created before UpdateCont fills it.
				tMain.UpdateWinWakeResult();
				tMain.uWinWakeResult.UpdateCont(tBefore, tAfter);
				Host.Wait(30);
				Assert.Contains("model Model_5005", Host.Tree());
				// The first wait shows the unit before; after the second the awakened unit is
				// drawn.
				Host.Wait(100);
				string tTree = Host.Tree();
				Assert.Contains("sprite element_dark", tTree);
				Assert.Contains("label label: 黒曜・覚醒", tTree);
				Assert.Equal(5, tTree.Split('\n').Count(l => l.Contains("star_2")));
				// Clicking the first clickable widget closes the result window and opens uWinPet.
				Host.Click(int.Parse(tTree.Split('\n').First(l => l.Contains("[click]")).Split(' ')[0]));
				Assert.Null(tMain.uWinWakeResult);
				Assert.NotNull(tMain.uWinPet);
			});
		}
	}
}
