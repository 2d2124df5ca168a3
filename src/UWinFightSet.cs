/*
 * Builds the in-fight pause overlay for the UMain root. Init stores the root, creates a background
 * container and a higher-layer content container, then fills the content with a dim cover and two
 * bottom-left buttons. The cover and the resume button both lead to BackToFight, which shows the
 * menu's pause and auto buttons again, removes this window and moves the menu's pause state on.
 * The quit button removes the window and ends the fight, recording a quit as a loss unless a
 * result already exists. The static ShowBlood and ShowSound read saved preferences and default to
 * true.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace com.rg.RgOne
{
	public class UWinFightSet : UWin
	{

		private bool _showBlood = true;                                          //是否显示血量 TRUE 为显示
		private bool _showSound = true;                                          //是否开启音乐
		/// <summary>
		/// Root set by Init. Every click handler dereferences it, so Init must run before any
		/// button can be pressed.
		/// </summary>
		public UMain mRt;

		/// <summary>
		/// Content container at layer 2, created in AddStatic. LoadContent does nothing while it is
		/// still null.
		/// </summary>
		public RgContainer mFightSet;
		private RgContainer bgContainer;

		public UWinFightSet()
		{

		}

		public override void Init(UMain _uMain)
		{
			mRt = _uMain;
			AddStatic();
		}

		/// <summary>
		/// Returns true when the key was never saved. A stored 1 gives true, and any other stored
		/// int, such as 0 or 2, gives false.
		/// </summary>
		public static bool ShowBlood()                                                                      //是否显示血量  TRUE 为显示
		{
			bool _show_blood = true;
			if (PlayerPrefs.HasKey("_showBlood"))
			{
				if (PlayerPrefs.GetInt("_showBlood") == 1)
				{
					_show_blood = true;
				}
				else
				{
					_show_blood = false;
				}
			}
			return _show_blood;
		}
		/// <summary>
		/// Same rule as ShowBlood, using the sound key.
		/// </summary>
		public static bool ShowSound()                                                                      //是否开启音乐
		{
			bool _show_sound = true;
			if (PlayerPrefs.HasKey("_showSound"))
			{
				if (PlayerPrefs.GetInt("_showSound") == 1)
				{
					_show_sound = true;
				}
				else
				{
					_show_sound = false;
				}
			}
			return _show_sound;
		}

		//一些退出战斗的一些处理
		void ExitFight()
		{
			// The menu is removed and the fight stopped first. timeScale is then reset to 1 so a
			// paused or sped-up clock does not carry over outside the battle.
			mRt.RemoveUMenu();
			World.instance.StopFightImmediately();
			//退出战斗时
			UnityEngine.Time.timeScale = 1f;  //恢复正常速度
			// A quit is recorded only when no result is set yet: the result becomes Lose and
			// FightQuit is reported. An existing result is left untouched and only logged, so
			// quitting after the fight is decided does not overwrite it.
			if (Dt.inst.isWinOrLoser == World.Result.None)
			{
				Dt.inst.isWinOrLoser = World.Result.Lose;
				World.instance.SetBattleResult(Cf.FightResultEnum.FightQuit);
			}
			else
			{
				UtilG.LogError("已经有战斗结果,不需要重复计算.DealResult  _win = " + World.Result.Win);
			}
		}

		void LoadBG()
		{
			RgSprite tBg = RgCreator.CreateSprite(bgContainer, "internalNGUI/Atlas/Base/Base", "bg_white");
			tBg.SetStyle(UIBasicSprite.Type.Sliced);
			tBg.SetColor(0xCC);
			// Twice the screen-to-app size, so the sprite spans the view wherever it is centred.
			tBg.SetWH(Cf.screenToAppWidth * 2, Cf.screenToAppHeight * 2);
			tBg.GetCollider();
		}


		private void LoadPause()
		{
			// Hides the menu's own pause and auto buttons while this overlay is shown. BackToFight
			// turns them back on.
			ShowFightSetBtn(false);
			RgSprite cover_layer = UtilUI.CreateCoverLayer(mFightSet, 0x60);//创建遮罩容器
			RgTexture tBgFrame = RgCreator.CreateTexture(mFightSet, "externalNGUI/Textures/panel_52", "panel_52");         //背景板
			RgSprite tTitle = RgCreator.CreateSprite(mFightSet, "internalNGUI/Atlas/Text/Text", "zanting", 0, 0, 2);               //标题
			//这里按顺序是，按钮1，按钮2，按钮3.退出战斗
			RgContainer mPauseCont = RgCreator.CreateContainer(mFightSet, "tPauseCont", -440f, -275f);         //模拟一个btn 2
			mPauseCont.RegulateAdapter(UIWidget.Pivot.BottomLeft);
			RgSprite mPauseBg = RgCreator.CreateSprite(mPauseCont, "externalNGUI/Atlas/Fight/Fight", "fight_btn_bg_white", 0, 0, 2);      //btn 2 bg
			mPauseBg.SetWHScale(1.2f);
			RgSprite mPauseBtn = RgCreator.CreateSprite(mPauseCont, "externalNGUI/Atlas/Fight/Fight", "fight_btn_auto", 0, 0, 3);            //btn 2 Icon
			mPauseBtn.SetWHScale(1.2f);
			RgContainer mExitCont = RgCreator.CreateContainer(mFightSet, "tExitCont", -440f, -200f);                      //模拟一个btn.退出战斗
			mExitCont.RegulateAdapter(UIWidget.Pivot.BottomLeft);
			RgSprite mExitBg = RgCreator.CreateSprite(mExitCont, "externalNGUI/Atlas/Fight/Fight", "fight_btn_bg_white", 0, 0, 2);      //btn bg
			mExitBg.SetWHScale(1.2f);
			RgSprite mExitBtn = RgCreator.CreateSprite(mExitCont, "externalNGUI/Atlas/Fight/Fight", "fight_btn_fangqi", 0, 0, 3);            //btn Icon
			mExitBtn.SetWHScale(1.2f);
			//各种触发事件:
			mPauseBg.GetEventLis().onClick += BackToFight;
			// The dim cover also resumes the fight, so tapping it behaves like the resume button.
			cover_layer.GetEventLis().onClick += BackToFight;

			mExitBg.GetEventLis().onClick += delegate(GameObject _obj)
			{	//点击后的处理（房间页面逻辑）
				// The window is removed before ExitFight, which then also removes the menu.
				mRt.RemoveWinFightSet();
				ExitFight();
			};
		}

		private void ShowFightSetBtn(bool _show)
		{
			// With no menu, nothing is toggled. Each container is checked separately, so one
			// missing container does not block the other.
			if (mRt.uMenu == null)
			{
				return;
			}
			if (mRt.uMenu.mPauseCont != null)
			{
				mRt.uMenu.mPauseCont.active = _show;
			}
			if (mRt.uMenu.mAutoCont != null)
			{
				mRt.uMenu.mAutoCont.active = _show;
			}
		}

		private void LoadFightSet()
		{                                     //点击设置按钮 出现的界面
			// Alternate settings panel: a 471x315 sliced frame with nested boxes and a title bar,
			// plus exit, continue and close buttons.
			RgSprite tBg = RgCreator.CreateSprite(mFightSet, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 0, 0, 0);
			tBg.SetStyle(UIBasicSprite.Type.Sliced);
			tBg.SetWH(471, 315);
			tBg.GetCollider();

			RgSprite tSetBg = RgCreator.CreateSprite(mFightSet, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 0, 28, 2);
			tSetBg.SetStyle(UIBasicSprite.Type.Sliced);
			tSetBg.SetWH(427, 142);

			RgSprite tSetNoBg = RgCreator.CreateSprite(mFightSet, "internalNGUI/Atlas/Base/Base", "panel_box_2", 0, 28, 2);           //底条
			tSetNoBg.SetStyle(UIBasicSprite.Type.Sliced);
			tSetNoBg.SetWH(426, 149);

			RgSprite tSetYesBg = RgCreator.CreateSprite(mFightSet, "internalNGUI/Atlas/Base/Base", "panel_box_1", 0, 28, 2);         //底条
			tSetYesBg.SetStyle(UIBasicSprite.Type.Sliced);
			tSetYesBg.SetWH(441, 162);

			RgSprite tGameNameBg = RgCreator.CreateSprite(mFightSet, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 0, 148.5f, 2);//游戏设置——底单条
			RgSprite tGameName = RgCreator.CreateSprite(mFightSet, "internalNGUI/Atlas/Text/Text", "youxishezhi", 0, 149, 3);                   //游戏设置

			//退出战斗按钮
			RgSprite tExitBg = RgCreator.CreateSprite(mFightSet, "internalNGUI/Atlas/Base/Base", "bg_65", -150, -101, 3);
			// Nearly invisible (alpha .01) hit area. The visible exit label is drawn above it at
			// layer 5.
			tExitBg.SetAlpha(.01f);
			RgSprite tExit = RgCreator.CreateSprite(mFightSet, "externalNGUI/Atlas/Fight/Fight", "tuichuzhandou", -150, -101, 5);

			tExit.SetColor(0x888888ff);
			UIEventListener tExitLis = tExitBg.GetEventLis(false, true);
			tExitLis.onClick += delegate(GameObject _obj)
			{	//点击后的处理（房间页面逻辑）
				mRt.RemoveWinFightSet();
				ExitFight();
			};
			// Press highlight at layer 4, between the hit area and the label. It is shown only
			// while the press is held.
			RgSprite tPress1 = RgCreator.CreateSprite(mFightSet, "internalNGUI/Atlas/Base/Base", "btn_5", -150, -101, 4);             //点击上去的效果
			tPress1.active = false;
			tExitLis.onPress += delegate(GameObject _obj, bool _press)
			{
				if (_press)
				{
					tPress1.active = true;
				}
				else
				{
					tPress1.active = false;
				}
			};



			//继续按钮
			RgSprite tContinueBg = RgCreator.CreateSprite(mFightSet, "internalNGUI/Atlas/Base/Base", "bg_3", 0, -101, 3);
			RgSprite tContinue = RgCreator.CreateSprite(mFightSet, "internalNGUI/Atlas/Text/Text", "jixu", 0, -101, 5);
			//继续按钮事件

			UIEventListener tContinueLis = tContinueBg.GetEventLis(false, true);
			tContinueLis.onClick += BackToFight;

			// Same press-highlight pattern for the continue button.
			RgSprite tPress = RgCreator.CreateSprite(mFightSet, "internalNGUI/Atlas/Base/Base", "btn_3", 0, -101, 4);             //点击上去的效果
			tPress.active = false;
			tContinueLis.onPress += delegate(GameObject _obj, bool _press)
			{
				if (_press)
				{
					tPress.active = true;
				}
				else
				{
					tPress.active = false;
				}
			};


			//返回按钮
			RgSprite tClose = RgCreator.CreateSprite(mFightSet, "internalNGUI/Atlas/Base/Base", "close_btn", 191, 138, 3);
			UIEventListener tCloseLis = tClose.GetEventLis(true, true);
			tCloseLis.onClick += BackToFight;
		}

		/// <summary>
		/// 返回战斗界面
		/// </summary>
		/// <param name="_go">Go.</param>
		private void BackToFight(GameObject _go)
		{
			// The order matters: the menu buttons are restored before the window is removed, then
			// the menu advances its pause state.
			ShowFightSetBtn(true);
			mRt.RemoveWinFightSet();
			mRt.uMenu.SetPauseNextState();					//超过多少秒到继续那个状态
		}
		//===============================================================================================

		/// <summary>
		/// Loads the content.
		/// </summary>
		/// <param name="gold">Gold Icon.</param>
		/// <param name="power">Power Icon.</param>
		/// <param name="gem">Gem Icon.</param>
		/// <param name="box">Box Icon.</param>
		public void LoadContent(int gold = 0, int power = 0, int gem = 0, int box = 0)
		{
			// Guards against a call before Init has created the container.
			if (mFightSet == null) return;                                                                                         //挂点没有出来的时候啊！！！

			RgSprite icon_gold = RgCreator.CreateSprite(mFightSet, "internalNGUI/Atlas/Base/Base", UtilUI.GetPngByIdSmall(2002), -146, 56.3f, 4);
			icon_gold.SetWHScale(0.65f); //缩放
			// The label starts with the argument value. If the drop map holds key 1002, that entry
			// replaces it. Power uses key 1001 and gem uses key 1003 in the same way.
			RgLabel lbl_gold = RgCreator.CreateText(mFightSet, gold + string.Empty, -86, 56.3f, 6, 25, UIWidget.Pivot.Left);
			if (Dt.inst.dropInfoMap.ContainsKey(1002))
			{
				lbl_gold.Text = Dt.inst.dropInfoMap[1002] + string.Empty;
			}

			RgSprite icon_power = RgCreator.CreateSprite(mFightSet, "internalNGUI/Atlas/Base/Base", UtilUI.GetPngByIdSmall(2003), 64, 56.3f, 4);
			icon_power.SetWHScale(0.65f);
			RgLabel lbl_power = RgCreator.CreateText(mFightSet, power + string.Empty, 124, 56.3f, 6, 25, UIWidget.Pivot.Left);
			if (Dt.inst.dropInfoMap.ContainsKey(1001))
			{
				lbl_power.Text = Dt.inst.dropInfoMap[1001] + string.Empty;
			}

			RgSprite icon_gem = RgCreator.CreateSprite(mFightSet, "internalNGUI/Atlas/Base/Base", UtilUI.GetPngByIdSmall(2001), -146, -9.4f, 4);
			icon_gem.SetWHScale(0.65f);
			RgLabel lbl_gem = RgCreator.CreateText(mFightSet, gem + string.Empty, -86, -9.4f, 6, 25, UIWidget.Pivot.Left);
			if (Dt.inst.dropInfoMap.ContainsKey(1003))
			{
				lbl_gem.Text = Dt.inst.dropInfoMap[1003] + string.Empty;
			}

			RgSprite icon_box = RgCreator.CreateSprite(mFightSet, "internalNGUI/Atlas/Base/Base", "chest_icon_3", 64, -9.4f, 4);
			icon_box.SetScale(0.35f);
			RgLabel lbl_box = RgCreator.CreateText(mFightSet, box + string.Empty, 124, -9.4f, 6, 25, UIWidget.Pivot.Left);
			// The box label never keeps the box argument. It is always replaced by the number of
			// drop entries whose key is not 1001, 1002 or 1003. It counts entries, not their
			// values: {1001:5, 1002:30, 4005:1, 4007:9} gives 2, and an empty map gives 0.
			int boxSize = 0;
			foreach (KeyValuePair<int, int> k in Dt.inst.dropInfoMap)
			{
				if (k.Key != 1001 && k.Key != 1002 && k.Key != 1003)
				{
					boxSize += 1;
				}
			}
			lbl_box.Text = boxSize + string.Empty;
		}

		void AddStatic()
		{
			// bgContainer (layer 1) sits under mFightSet (layer 2). LoadPause must run after both
			// exist, because it builds into mFightSet.
			bgContainer = RgCreator.CreateContainer(this, "bgContainer", 0, 0, 1);                                 //底板容器//增加层级。改变层级
			mFightSet = RgCreator.CreateContainer(this, "mFightSet", 0, 0, 2);                                 //底板容器//增加层级。改变层级
			LoadPause();                                                                //加载游戏暂停界面
		}

		public override void CloseWin(GameObject _go)
		{
			// The base close runs first, then the root drops its reference to this window.
			base.CloseWin(_go);
			mRt.RemoveWinFightSet();
		}
	}
}
