/*
 * Builds and runs the window shown after a battle. Init picks a win, sweep or lose layout from the
 * Dt.inst result state. On a win, UpdateData runs a chain of tweens and delays that ends in
 * AddWinCont, which takes the reward into mReceive, lays out reward counters and the team's
 * experience bars, and hands off to ReceiveItem's chest animation and ItemShow's one-at-a-time
 * popups. UnitExpUp then animates each member's experience gain through a timed ticker, and
 * AddFriends offers to befriend a borrowed helper before running the mFinish callback stored by
 * TaskBoxData. The button handlers share the Cf sweep and guide flags and the isCanClose gate,
 * remove windows through mRt, and load the home scene or reopen the map, city, arena or pet
 * windows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.RgOne {
	/// <summary>
	/// Nearly everything it builds is parented to mFightResult. The title container and the friend
	/// dialog hang directly under this container. mRt is the UMain whose Remove and Update calls
	/// switch windows.
	/// </summary>
	public class UFightResult : RgContainer {
		public UMain mRt;
		public RgContainer mFightResult;
		/// <summary>
		/// Holds each member's head, level number and experience bar. UnitExp and UnitExpUp both
		/// destroy and rebuild it, so the second call replaces the static bars with animated ones.
		/// </summary>
		public RgContainer mFigureLevUp;
		RgContainer mFigureItem;
		RgContainer mInfoContainer;
		/// <summary>
		/// Gain labels for the first five team slots, created by UnitExpUp and counted up by the
		/// _addBack ticker. A member at index 5 or later gets no gain label.
		/// </summary>
		RgLabel tLevelText_1;
		RgLabel tLevelText_2;
		RgLabel tLevelText_3;
		RgLabel tLevelText_4;
		RgLabel tLevelText_5;
		MDele.MCallback _addBack;
		MDele.MCallback mWinBack;

		private bool isLevel = true;

		/// <summary>
		/// Holds the members of chooseFightTeamer as they are when the window opens, before UnitExp
		/// and UnitExpUp remove a helper's pet from the list they read.
		/// </summary>
		private List<RDUnit> mCachedRDUnitList = new List<RDUnit>();

		/// <summary>
		/// AddStatic must run first, because UpdateData, AddLoseCont and the guides all parent
		/// their widgets to the mFightResult container it creates. A sweep result skips the
		/// win/lose test and uses the win layout. A result that is neither Win nor Lose leaves only
		/// the empty root and logs a warning.
		/// </summary>
		public void Init(UMain _uMain) {
			mRt = _uMain;
			AddStatic();
			if (Cf.IS_CLEANOUT) {
				mSaodangDate = Dt.inst.dCleanOut;
				UpdateData();
			} else {
				if (Dt.inst.isWinOrLoser == World.Result.Win) {
					UtilG.LogWarning("Cf.GUIDE_STEP=============UFightResult============" + Cf.GUIDE_STEP);

					// Level 100107 only adds a log line here. The flow is the same as for any
					// other win.
					if(Dt.inst.currentLevel!=null &&Dt.inst.currentLevel.id == 100107)
					{
						UtilG.Log("Dt.inst.currentLevel.id================" + Dt.inst.currentLevel.id + ",  原来是新手引导结束");
					}

					UpdateData();

				} else if (Dt.inst.isWinOrLoser == World.Result.Lose) {
					AddLoseCont();

					// Only map battles get the loss guide. City, arena and other modes show just
					// the lose panel.
					if(Dt.inst.mapOrCity == Cf.MapOrCityEnum.Map)
					{
						LoserGuide();
					}
				} else {
					UtilG.LogWarning("UFightResult Init 尚未有战斗结果, 出现这个,会卡住, Dt.inst.isWinOrLoser = " + Dt.inst.isWinOrLoser);
				}
			}
		}

		/// <summary>
		/// 败战新手引导
		/// </summary>
		void LoserGuide()
		{
			// Asks UWinTool.LoserGuideCondition which guide fits the loss and starts at most one
			// step. Element 0 is the case number as a boxed int, element 1 an RDUnit for case 2,
			// and element 2 an RDRune for case 3, so the array must reach index 2 for case 3. A
			// null array or an unknown case number leaves the guide untouched.
			if(Cf.IS_GUIDE)
			{
				//失败引导只有一次，并且是摸索前的引导，一旦突破该引导就不会在出来
				if(Cf.IsHaveGuide(Cf.GuideStep.Step_twelve_one))
				{
					return;
				}
				//根据条件,返回满足的条件和回调参数
				object[]LoserGuideCondition = UWinTool.LoserGuideCondition();
				if(LoserGuideCondition==null)
					return ;
				// The unboxing cast throws InvalidCastException if element 0 is not a boxed int.
				int type=(int)LoserGuideCondition[0];
				switch(type)
				{
				//等级8
				case 1:
					if(Cf.IsHaveGuide(Cf.GuideStep.Step_eight))
					{ 
						// Each case writes its step with index 1 and only then calls UpdateGuide.
						// A case does nothing when IsHaveGuide is false for its step, or when its
						// unit or rune is null.
						Cf.GUIDE_STEP = Cf.GuideStep.Step_eight;
						Cf.GUIDE_STEP_IDX = 1;	
						UI.instance.uMain.UpdateGuide();
					}		
					break;
				//红升华引导
				case 2:
					RDUnit idleUnit=(RDUnit)LoserGuideCondition[1];
					if(Cf.IsHaveGuide(Cf.GuideStep.Step_sixteen)&&idleUnit!=null)
					{
						Cf.GUIDE_STEP = Cf.GuideStep.Step_sixteen;
						Cf.GUIDE_STEP_IDX = 1;	
						UI.instance.uMain.UpdateGuide();
					}	
					break;
				//攻击符文引导
				case 3:
					RDRune downRightRune=(RDRune)LoserGuideCondition[2];
					if(Cf.IsHaveGuide(Cf.GuideStep.Step_eight_two)&&downRightRune!=null)
					{
						Cf.GUIDE_STEP = Cf.GuideStep.Step_eight_two;
						Cf.GUIDE_STEP_IDX = 1;	
						UI.instance.uMain.UpdateGuide();
					}	
					break;	
				}
			}
		}

		/// <summary>
		/// Creates the root, gives it a cover layer and records the chosen team. When a world map
		/// window exists, it calls HidePanel(false) on it. BackClick later calls HidePanel(true) on
		/// the world map.
		/// </summary>
		private void AddStatic() {
			mFightResult = RgCreator.CreateContainer(this, "mFightResult", 0, -10, 5);
			// Panel depth 3 puts this root below the title panel (depth 4) and below the friend
			// dialog and click mask (depth 5) created later.
			mFightResult.SetPanel().depth = 3;
			mFightResult.SetPanel().sortingOrder = 3;
			UtilUI.CreateCoverLayer(mFightResult, 0x00000001);

			foreach (RDUnit rdUnit in Dt.inst.chooseFightTeamer) {
				mCachedRDUnitList.Add(rdUnit);
			}
			if (mRt.uWorldMap != null) {
				mRt.uWorldMap.HidePanel(false);
			}
		}

		MDele.MCallback mFinish;
		/// <summary>
		/// 任务数据箱子
		/// </summary>
		/// <param name="_list">List list.</param>
		public void TaskBoxData(List<object>_list)
		{
			// Only stores mFinish. The award is given later, when AddFriends, the dialog's ignore
			// button or the AddFriendSuccess alert runs mFinish. If this is not called before that
			// point, AddFriends finds mFinish null and runs nothing.
			UnityEngine.Debug.Log("hello word---");

			mFinish = delegate{
				if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.Map) 
				{
					int levId=UtilValueClass.GetBlockValue().vLevel.id;
					// Map levels whose id ends in 7 (levId % 10 == 7, e.g. 100107) show an alert
					// first and give the award only from its confirm callback. Other map levels
					// and non-map modes give the award at once. The closure holds the _list
					// reference, so entries added to that list later are part of the award.
					if (levId % 10 == 7) {
						UWinTool.ShowSubmitAlert(mFightResult, Lang.inst().Get(2, 56), 20 , delegate { //箱子掉落
							UWinTool.GetSpeacialAward(SpeacialAward.Map, _list, UI.instance.uMain, null, 0, 0, 0, 0, 11);
						}, null, 1, false, true);
					} else {
						UWinTool.GetSpeacialAward(SpeacialAward.Map, _list, UI.instance.uMain, null, 0, 0, 0, 0, 11);
					}
				}
				else 
				{
					UWinTool.GetSpeacialAward(SpeacialAward.Map, _list, UI.instance.uMain, null, 0, 0, 0, 0, 11);
				}
			};
		}

		/// <summary>
		/// The large buttons depend on the mode. Map and city get retry plus either next-level or
		/// home, and arena modes get a back button. The three small shortcut icons are added in
		/// every mode once a result exists. They sit higher on a win, and after a loss the pet icon
		/// loops its alpha.
		/// </summary>
		private void ResultBtn(RgContainer _parent) {

			bool isShow = true;
			if (Cf.IS_GUIDE) {
				UtilG.Log("Cf.GUIDE_STEP============ResultBtn===三个按钮==============" + Cf.GUIDE_STEP);
				UtilG.Log("Cf.GUIDE_STEP_IDX============ResultBtn===三个按钮==============" + Cf.GUIDE_STEP_IDX);
				UtilG.Log("Cf.GUIDE_STEP============ResultBtn===三个按钮==============" + UtilG.Int(Cf.GUIDE_STEP));
				// During a guide, while IsHaveGuide reports Step_four_one, the large buttons are
				// hidden. The small icons below are still created.
				if(Cf.IsHaveGuide(Cf.GuideStep.Step_four_one))
				{
					isShow = false;
				}
			}
			if (isShow) {
				//主城,副本
				if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.Map || Dt.inst.mapOrCity == Cf.MapOrCityEnum.City) {
					//重新挑战按钮
					BtnCont(_parent, "chongxintiaozhan_1", -396, -260, 10, AgainClick);
					if (Dt.inst.isWinOrLoser == World.Result.Win) {//如果赢了
						//下一关按钮,返回主城按钮
						int style = 0;
						if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.Map) {
							style = 2;//地图style=2
						} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.City) {
							style = 1;//城style=1
						}
						// GetNexByLevels returns the next level id for style 2 (map) or style 1
						// (city). A value of zero or less means there is no next level, so the
						// home button takes the next-level slot.
						if (UtilValueClass.GetNexByLevels(style) > 0) {
							UtilG.Log("style  = " + style + ", UtilValueClass.GetNexByLevels(style) = " + UtilValueClass.GetNexByLevels(style));
							BtnCont(_parent, "xiayiguan_1", 394, -260, 10, NextLevelClick);
						} else {
							BtnCont(_parent, "huidaozhucheng", 394, -260, 10, BcakHomeClick);
						}
					}
				}
				//竞技场两种情况
				if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVC || Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVP || Dt.inst.mapOrCity==Cf.MapOrCityEnum.PVPB || Dt.inst.mapOrCity==Cf.MapOrCityEnum.JJC) {
					if (Dt.inst.isWinOrLoser == World.Result.Win) {
						BtnCont(_parent, "fanhui", -302, -260, 10, BackClick); //返回按钮			
						// On an arena win the back button sits further left, and
						// UpdateWinFightResultAward is also called on mRt.
						mRt.UpdateWinFightResultAward();
					} else {
						BtnCont(_parent, "fanhui", 30, -260, 10, BackClick);
					}
				}			
			}

			if (Dt.inst.isWinOrLoser == World.Result.Win) {
				BtnCont(_parent, "home_btn_map", 178.6f, -145, 10, BackClick, null, true);
				BtnCont(_parent, "home_btn_huicheng", 289.8f, -135, 10, BcakHomeClick, null, true);
				BtnCont(_parent, "home_btn_xiangqian", 404.2f, -135, 10, XiangqianRune, null, true);
			} else if (Dt.inst.isWinOrLoser == World.Result.Lose) {
				BtnCont(_parent, "home_btn_map", 178.6f, -260, 10, BackClick, null, true);
				BtnCont(_parent, "home_btn_huicheng", 289.8f, -250, 10, BcakHomeClick, null, true);
				BtnCont(_parent, "home_btn_xiangqian", 404.2f, -250, 10, XiangqianRune, null, true, true);

			} else {
				UtilG.LogWarning("UFightResult ResultBtn()尚未决出战斗结果, 此处会卡住 Dt.inst.isWinOrLoser = " + Dt.inst.isWinOrLoser);
			}
		}

		/// <summary>
		/// Clears the task-bar flag and both sweep flags, and stops the result and victory sounds.
		/// It then starts loading the home scene and removes the fight, menu, arena, under-city,
		/// level-select and world-map windows. UpdateInitial is scheduled through
		/// RegisterFrameDelay with 1 instead of being called directly.
		/// </summary>
		public void BcakHomeClick(GameObject _go) {
			UtilG.Log("返回主城");
			Cf.IS_SHOW_TASKBAR = true;
			Cf.IS_CLEANOUT = false;
			Cf.IS_CLEANOUTFIVE = false;
			Sound.instance.RemoveFightResult();
			Sound.instance.RemoveVictory();
			mRt.RemoveFightResult();
			ULoading.BeginLoadScene(RDScene.Home);
			mRt.uLoading.ifError = true;
			World.instance.Reset();
			mRt.RemoveUFight();
			mRt.RemoveHomeMenu();
			Cf.HOMEMENU_TYPE = Cf.BuildEnum.Undefined;
			mRt.RemoveWinPk();
			mRt.RemoveWinUnderCity();
			mRt.RemoveWinSelectLevels();
			mRt.RemoveWorldMap();
			mRt.RegisterFrameDelay(mRt.UpdateInitial, 1);
		}

		/// <summary>
		/// A small button is one Base-atlas sprite named _btnName. A large one stacks a text sprite
		/// (depth 3) over a pressed-state sprite (2) over a bg_3 background (1). Only the bottom
		/// sprite gets the listener. On large buttons, onPress shows the pressed sprite while held.
		/// A non-null _parm becomes the listener parameter, which is what ShowInfo reads back.
		/// </summary>
		private RgContainer BtnCont(RgContainer _parent, string _btnName, float _x, float _y, int _depth = 0, UIEventListener.VoidDelegate _func = null, object _parm = null, bool _small = false, bool _tween = false) {
			RgContainer tBtnCont = RgCreator.CreateContainer(_parent, "tBtnCont", _x, _y, _depth);
			RgSprite tBg = null;
			if (_small) {
				tBg = RgCreator.CreateSprite(tBtnCont, "internalNGUI/Atlas/Base/Base", _btnName, 0, 0, 1);
				UIEventListener lis = tBg.GetEventLis(false, !_tween);
				if (_parm != null) {
					lis.parameter = _parm;
				}
				if (_func != null) {
					lis.onClick += _func;
				}
				if (_tween) {
					tBg.SetTweenTowardAlpha(0f, 1f, UITweener.Style.Loop);
				}
			} else {
				RgSprite tBtnTxt = RgCreator.CreateSprite(tBtnCont, "internalNGUI/Atlas/Text/Text", _btnName, 0, 0, 3);
				RgSprite tBtnPress = RgCreator.CreateSprite(tBtnCont, "internalNGUI/Atlas/Base/Base", "btn_3", 0, 0, 2);
				tBtnPress.active = false;
				tBg = RgCreator.CreateSprite(tBtnCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, 0, 1);
				UIEventListener lis = tBg.GetEventLis(false, true);
				if (_parm != null) {
					lis.parameter = _parm;
				}
				if (_func != null) {
					lis.onClick += _func;
				}
				lis.onPress += delegate(GameObject _obj, bool _press) {
					tBtnPress.active = _press;
				};
			}
			return tBtnCont;
		}

		/// <summary>
		/// Plays the victory intro as nested callbacks. The title tweens from scale 0.01 toward 3,
		/// is swapped for a fresh sprite at 3 that shrinks to 1, then after a 0.2 delay slides to
		/// (19, 266). The victory sound follows, and after another 0.3 delay the player header and
		/// result panels are built.
		/// </summary>
		public void UpdateData() {
			List<RDUnit> chosenUnitList = Dt.inst.chooseFightResultTeamer;
			RgContainer tTitleCont = RgCreator.CreateContainer(this, "tTitleCont", 0, -10, 0);
			tTitleCont.SetPanel().depth = 4;
			tTitleCont.SetPanel().sortingOrder = 4;
			RgSprite tNameTxt = RgCreator.CreateSprite(tTitleCont, "internalNGUI/Atlas/Text/Text", "shengli_2", 19, 0, 4);
			tNameTxt.SetScale(0.01f);
			TweenScale tween = tNameTxt.SetTweenTowardScale(3, 0.2f, UITweener.Style.Once);
			EventDelegate.Add(tween.onFinished, delegate {//胜利文字动画
				tNameTxt = UtilG.Destory(tNameTxt);
				RgSprite tNameTxt2 = RgCreator.CreateSprite(tTitleCont, "internalNGUI/Atlas/Text/Text", "shengli_2", 19, 0, 4);
				tNameTxt2.SetScale(3);
				TweenScale tween2 = tNameTxt2.SetTweenTowardScale(1, 0.2f);
				EventDelegate.Add(tween2.onFinished, delegate {
					RegisterDelay(delegate {
						TweenPosition tween3 = tNameTxt2.SetTweenTowardPos(19, 266, 0.5f);//胜利文字移动
						EventDelegate.Add(tween3.onFinished, delegate {
							Sound.instance.PlayVictory();
							RegisterDelay(delegate {//移动后的动画
								RgContainer tHeadCont = RgCreator.CreateContainer(mFightResult, "tHeadCont", 30, -130, 4);
								RgTexture tHeadBg = RgCreator.CreateTexture(tHeadCont, "internalNGUI/Textures/BaseBig/char_head_bg", "char_head_bg", -363, 258, 1);
								RgSprite tExpBg = RgCreator.CreateSprite(tHeadCont, "internalNGUI/Atlas/Base/Base", "exp_bg", -323.7f, 226, -1);
								RgSprite tLvBg = RgCreator.CreateSprite(tHeadCont, "internalNGUI/Atlas/Base/Base", "level_flag", -425.2f, 218, 12);
								// The header reads Dt.inst.dCub: n as the name, l as the level, e
								// as a "current/required" experience pair, and p, of which only
								// the part before '/' is shown.
								RDUnit tBase = RDUnit.GetBaseByKindId(Dt.inst.dCub.img);
								KeyValuePair<string, string> pair = UtilItem.GetUIHeadInfo(tBase);
								RgTexture tHead = RgCreator.CreateTexture(tHeadCont, pair.Value, pair.Key, -411, 205, 2, UIWidget.Pivot.Bottom);
								RgLabel tGradeText = RgCreator.CreateText(tHeadCont, Dt.inst.dCub.n, -356, 259.4f, 5, 23, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
								tGradeText.SetColor(0xFFEF03FF);
								RgLabel tLvNumText = RgCreator.CreateText(tHeadCont, "NGUI/Font/num", "" + Dt.inst.dCub.l, -402, 215.5f, 22, 25, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
								tLvNumText.SetOutline(Color.black);
								// Splitting on '/' gives current and required experience.
								// "350/500" gives 0.7, shown as 70% and used as the bar's fill
								// target. Without a '/', exp[1] throws IndexOutOfRangeException. A
								// required value of 0 divides by zero in float arithmetic and
								// gives Infinity or NaN.
								String[] exp = Dt.inst.dCub.e.Split('/');
								RgLabel tExpText = RgCreator.CreateText(tHeadCont, "NGUI/Font/num", (int)(float.Parse(exp[0]) / float.Parse(exp[1]) * 100f) + "%", -325, 223.9f, 22, 18, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
								tExpText.SetOutline(Color.black);
								RgSprite tExpBar = RgCreator.CreateSprite(tHeadCont, "internalNGUI/Atlas/Base/Base", "exp_bar", -323.7f, 226, 0);
								tExpBar.SetFillAmount(0, UIBasicSprite.FillDirection.Horizontal, 0.9f, float.Parse(exp[0]) / float.Parse(exp[1]));

								RgSprite tPowerSprite = RgCreator.CreateSprite(tHeadCont, "internalNGUI/Atlas/Base/Base", "physical_icon", -248, 227, 4);
								tPowerSprite.SetScale(0.5f);
								RgLabel tpower = RgCreator.CreateText(tHeadCont, "NGUI/Font/num", Dt.inst.dCub.p.Split('/')[0], -233f, 223f, 5, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
								tpower.SetColor(Color.white);
								tpower.SetMaxWidthAndHeight(60, 20);
								// The cover layer gets 0xFF instead of 0x33 when a world map
								// window exists.
								uint alphaValue = 0x33;
								if (mRt.uWorldMap != null) {
									alphaValue = 0xFF;
								}
								RgSprite tBlackBg = UtilUI.CreateCoverLayer(mFightResult, alphaValue);
								RgTexture tCenterBg = RgCreator.CreateTexture(mFightResult, "internalNGUI/Textures/panel_0", "panel_0", 0, 22, 1);
								tCenterBg.SetStyle(UIBasicSprite.Type.Sliced, new Vector4(53, 35, 53, 125));
								tCenterBg.SetWH(1400, 470);//开始胜利对话框背景图
								RgSprite tNameTopBg = RgCreator.CreateSprite(mFightResult, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 0, 233, 2);//上边背景图
								RgSprite tNameBottomBg = RgCreator.CreateSprite(mFightResult, "internalNGUI/Atlas/Base/Base", "panel_name_bg_1", 0, 251, 3);//下边背景图
								//胜利光效
								RgSprite tLightCircle = RgCreator.CreateSprite(mFightResult, "internalNGUI/Atlas/Base/Base", "light_circle", 7, 267, 4);
								RgTexture tLightFlash = RgCreator.CreateTexture(mFightResult, "externalNGUI/Textures/light_flash", "light_flash", 7, 267, 0);
								tLightFlash.SetAlpha(0.5f);
								tLightFlash.SetTweenRot(0, 0, 360, 10, UITweener.Style.Loop, false);//胜利光效

								RgSprite tRewardBg = RgCreator.CreateSprite(mFightResult, "internalNGUI/Atlas/Base/Base", "panel_bg_2", 0, 120, 2);
								tRewardBg.SetStyle(UIBasicSprite.Type.Sliced);
								tRewardBg.SetWH(1400, 130);//开始奖励背景
								RgSprite tRewardRole = RgCreator.CreateSprite(mFightResult, "internalNGUI/Atlas/Base/Base", "panel_box_3", 150, 120, 3);
								tRewardRole.SetStyle(UIBasicSprite.Type.Sliced);
								tRewardRole.SetWH(590, 83);//结束奖励背景
								// AddWinCont and ResultBtn are registered together with delays of
								// 0.3 and 1.5, so the buttons arrive 1.2 after the reward row is
								// built.
								RegisterDelay(AddWinCont, 0.3f);
								RegisterDelay(delegate {//结果按钮
									ResultBtn(mFightResult);
								}, 1.5f);//result按钮

								UtilUI.SetWinScaleEffect(mFightResult, null);
							}, 0.3f);
						}, true);
					}, 0.2f);
				}, true);
			}, true);
		}

		/// <summary>
		/// Reward counter labels created by AddWinCont. tGemCount, tGoldCount, tPowerCount and
		/// tPvpHCount are the targets the _addBack ticker counts toward.
		/// </summary>
		private RgLabel tGoldNum;
		private RgLabel tPowerNum;
		private RgLabel tGemNum;
		private RgLabel tPvpHNum;
		private int tGemCount;
		private int tGoldCount;
		private int tPowerCount;
		private int tPvpHCount;

		/// <summary>
		/// Copies the server reward into mReceive so later steps read a stable snapshot. When
		/// dReceive is null, mReceive keeps its previous value, an empty reward at first.
		/// </summary>
		private void AddWinCont() {
			bool isFirend = false;
			// Every total is set to 0 and then added from dReceive, which ends with the same
			// values as assigning them. Each list is refilled element by element, so mReceive has
			// its own List objects, separate from dReceive's.
			if (Dt.inst.dReceive != null) {
				mReceive = new RDReceive();
				mReceive.essence = new List<RDEssence>();
				mReceive.item = new List<RDItem>();
				mReceive.runeList = new List<RDRune>();
				mReceive.unitList = new List<RDUnit>();
				mReceive.g = 0;
				mReceive.h = 0;
				mReceive.p = 0;
				mReceive.s = 0;
				mReceive.pvp = 0;
				if (Dt.inst.dReceive.essence != null) {
					for (int i = 0; i < Dt.inst.dReceive.essence.Count; i++) {
						mReceive.essence.Add(Dt.inst.dReceive.essence[i]);
					}
				}
				if (Dt.inst.dReceive.item != null) {
					for (int i = 0; i < Dt.inst.dReceive.item.Count; i++) {
						mReceive.item.Add(Dt.inst.dReceive.item[i]);
					}
				}
				if (Dt.inst.dReceive.unitList != null) {
					for (int i = 0; i < Dt.inst.dReceive.unitList.Count; i++) {
						mReceive.unitList.Add(Dt.inst.dReceive.unitList[i]);
					}
				}
				if (Dt.inst.dReceive.runeList != null) {
					for (int i = 0; i < Dt.inst.dReceive.runeList.Count; i++) {
						mReceive.runeList.Add(Dt.inst.dReceive.runeList[i]);
					}
				}
				mReceive.g += Dt.inst.dReceive.g;
				mReceive.h += Dt.inst.dReceive.h;
				mReceive.p += Dt.inst.dReceive.p;
				mReceive.s += Dt.inst.dReceive.s;
				mReceive.pvp += Dt.inst.dReceive.pvp;
			}
			// Icons and numbers run left to right from x = -95. Each number sits 30 after its
			// icon, and the next icon starts 120 after that number. This gives gold at -95/-65,
			// power at 55/85, gem at 205/235 and the star counter at 355/385.
			float tItemHight = 120; 
			float tItemWidth=-95;
			RgSprite tGoldImg = RgCreator.CreateSprite(mFightResult, "internalNGUI/Atlas/Base/Base", "gold_icon", tItemWidth, tItemHight, 6);
			tGoldImg.SetScale(0.7f);
			tItemWidth+=30;
			tGoldNum = RgCreator.CreateText(mFightResult, "NGUI/Font/num", "" + 0, tItemWidth, tItemHight, 6, 25, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
			tItemWidth+=120;
			RgSprite tPowerImg = RgCreator.CreateSprite(mFightResult, "internalNGUI/Atlas/Base/Base", "physical_icon", tItemWidth, tItemHight, 6);
			tPowerImg.SetScale(0.7f);
			tItemWidth+=30;
			tPowerNum = RgCreator.CreateText(mFightResult, "NGUI/Font/num", "" + 0, tItemWidth, tItemHight, 6, 25, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
			tItemWidth+=120;
			// Arena modes (PVC, PVP, PVPB, JJC) get only the gold and power counters, both left at
			// "0" here. tGemNum and tPvpHNum are not created in those modes and stay null.
			if (Dt.inst.mapOrCity != Cf.MapOrCityEnum.PVC && Dt.inst.mapOrCity != Cf.MapOrCityEnum.PVP && Dt.inst.mapOrCity != Cf.MapOrCityEnum.PVPB && Dt.inst.mapOrCity != Cf.MapOrCityEnum.JJC) {
				RgSprite tGemImg = RgCreator.CreateSprite(mFightResult, "internalNGUI/Atlas/Base/Base", "gem_icon", tItemWidth, tItemHight, 6);
				tGemImg.SetScale(0.7f);
				tItemWidth += 30;
				tGemNum = RgCreator.CreateText(mFightResult, "NGUI/Font/num", "" + 0, tItemWidth, tItemHight, 6, 25, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
				tItemWidth += 120;
				RgSprite tPvpHImg = RgCreator.CreateSprite(mFightResult, "internalNGUI/Atlas/Base/Base", "start_icon", tItemWidth, tItemHight, 6);
				tPvpHImg.SetScale(0.7f);
				tItemWidth += 30;
				tPvpHNum = RgCreator.CreateText(mFightResult, "NGUI/Font/num", "" + 0, tItemWidth, tItemHight, 6, 25, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
				tItemWidth += 120;

				//奖励的数值
				UtilUI.NumScroll(tGoldNum, 0, mReceive.s, Cf.ItemKindEnum.Gold);
				UtilUI.NumScroll(tGemNum, 0, mReceive.g, Cf.ItemKindEnum.Gem);
				//基本属性粒度太小，属性看起来就会出现"从0慢慢成长"的问题，故直接显示
				tPowerNum.Text = "" + mReceive.p;
				tPvpHNum.Text = "" + mReceive.h;
			}
			// JJC matches none of these branches and keeps the empty label.
			string tLabelStr = "";
			if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.Map || Dt.inst.mapOrCity == Cf.MapOrCityEnum.City) {
				tLabelStr = Dt.inst.currentLevel.name;
			} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVC) {
				tLabelStr = RDBuild.GetById(Cf.BuildEnum.JingJiChang).name;
			} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVP || Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVPB) {
				tLabelStr = RDBuild.GetById(Cf.BuildEnum.JingJiChang).name;
			}
			RgLabel tLabelText = RgCreator.CreateText(mFightResult, tLabelStr, 440, 205, 24, 25, UIWidget.Pivot.Right, 0, 0xFAECBBFF);
			tLabelText.FontSize = 20;
			// The static experience bars are built first. The animated bars replace them once the
			// chest is opened, or at once when nothing dropped.
			UnitExp();
			ReceiveItem();

			// The screen shake and notice need both isshow and isopen equal to 1. Otherwise a
			// nonzero dGetpt still brings up the notice, without the shake.
			if (Dt.inst.dGhostMap != null)
			{
				//魔神屏幕震动
				if(Dt.inst.dGhostMap.isshow == 1 && Dt.inst.dGhostMap.isopen == 1)
				{
					//开始震动
					Cam.instance.SetShakeEffectPanel(Cam.instance.cameraUI.gameObject, 5f, 5f);

					ShowMoShenOpenEffect();
				}else
				{
					if(Dt.inst.dGetpt != 0) //获得魔神积分情况的提示
					{
						ShowMoShenOpenEffect();
					}
				}
			}
		}

		private void AddWhiteMaskForClickCont()
		{
			// Lays a nearly invisible (alpha 0.02) 1600 by 1400 mask with a collider over the
			// result root, at panel depth 5. The first click on it destroys the mask, sets
			// mIsShowBox and calls ReceiveItem.
			mWhiteMaskForClickCont = RgCreator.CreateContainer(mFightResult, "mWhiteMaskForClickCont", 0, -10, 0);
			mWhiteMaskForClickCont.SetPanel().depth = 5;
			mWhiteMaskForClickCont.SetPanel().sortingOrder = 5;
			RgSprite tWhiteMask = RgCreator.CreateSprite(mWhiteMaskForClickCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 2);
			tWhiteMask.SetStyle(UIBasicSprite.Type.Sliced);
			tWhiteMask.SetWH(1600, 1400);
			tWhiteMask.GetCollider();
			tWhiteMask.SetAlpha(0.02f);
			UIEventListener lis = tWhiteMask.GetEventLis();
			lis.onClick += delegate(GameObject _go) {
				mWhiteMaskForClickCont = UtilG.Destory(mWhiteMaskForClickCont);

				mIsShowBox = true;
				ReceiveItem();
			};
		}

		/// <summary>
		/// 是否显示打开箱子
		/// </summary>
		private bool mIsShowBox = true;

		/// <summary>
		/// 根据是否需要刻意魔神展示，展示它
		/// </summary>
		public void ShowMoShenOpenEffect()
		{
			// Builds the notice text from two optional parts: the points line when dGetpt is
			// nonzero, and the awakening line when isshow and isopen are both 1. With neither part
			// the text is empty. dGhostMap must not be null; AddWinCont checks it before calling.
			// When a world map window exists, the map icon is also added.
			string tTips = string.Empty;
			if(Dt.inst.dGetpt != 0) //获得魔神积分情况的提示
			{
				tTips = "獲得した魔神討伐ポイント："+ Dt.inst.dGetpt;
			}

			if(Dt.inst.dGhostMap.isshow == 1 && Dt.inst.dGhostMap.isopen == 1)
			{
				tTips += "\n\n魔神が目覚めました！！！";
			}
			
			
			//给提示文字
			UWinTool.ShowSubmitAlert(this.mFightResult, tTips, 10);
			if(mRt.uWorldMap != null)
			{
				mRt.uWorldMap.AddMapMoShenIcon();
			}
		}

		private void InitGuide()
		{

			// Runs after each item popup is confirmed. For Step_four_one it acts only once the
			// index has reached 7. It then moves the index to 8, updates the guide, closes this
			// window and reports the first fight end to theSDK with the server name, server id and
			// dCub's i and n. For Step_ten it updates the guide only at index 2.
			UtilG.Log("Cf.GUIDE_STEP=================="+Cf.GUIDE_STEP);
			UtilG.Log("Cf.GUIDE_STEP_IDX=================="+Cf.GUIDE_STEP_IDX);
			//newbie.
			if (Cf.IS_GUIDE) {
				//谢谢您！第一次战斗已结束
				if (Cf.IsHaveGuide(Cf.GuideStep.Step_four_one) && Cf.GUIDE_STEP == Cf.GuideStep.Step_four_one) {
					if (Cf.GUIDE_STEP_IDX >= 7) {
						Cf.GUIDE_STEP_IDX = 8;
						UI.instance.uMain.UpdateGuide();
						UI.instance.uMain.RemoveFightResult();

						//SDK
						RgOne.instance.theSDK.FirstFightEnd(Dt.inst.dServerName,Dt.inst.dServerID,Dt.inst.dCub.i,Dt.inst.dCub.n);
					}
				} else if (Cf.IsHaveGuide(Cf.GuideStep.Step_ten) && Cf.GUIDE_STEP == Cf.GuideStep.Step_ten && Cf.GUIDE_STEP_IDX == 2) {
					UI.instance.uMain.UpdateGuide();
				}
			}
		}

		/// <summary>
		/// Returns true for Step_four_one. It also returns true when IsHaveGuide reports
		/// Step_twelve_one, the city level id is 100102 and dRune holds a rune whose runeIdx is
		/// UpRight. With _bool true, it further returns true when dCub.l equals the
		/// GetFunctionUnlockLv value tied to any listed step IsHaveGuide reports. ItemShow passes
		/// false, so only the first two tests apply there.
		/// </summary>
		private bool IsGuideStore(Cf.GuideStep _step, bool _bool = true) {
			bool isStore = false;
			switch (_step) {
			case Cf.GuideStep.Step_four_one:
					isStore = true;
					break;
			}
		
			RDMap.Levels Level=UtilValueClass.GetCityValue().vLevel;

			List <RDRune>listRune=null;
			if(Dt.inst.dRune!=null&&Dt.inst.dRune.runeList!=null)
			{
				listRune=Dt.inst.dRune.runeList;
			}
			bool isDownRight=false;
			if(listRune!=null)
			{
				for(int i=0,length=listRune.Count;i<length;i++)
				{
					if(listRune[i].runeIdx==RDRune.RuneIdx.UpRight)
					{
						isDownRight=true;
						break;
					}
				}
			}
			if (Cf.IsHaveGuide(Cf.GuideStep.Step_twelve_one) &&Level!=null&& Level.id==100102&&isDownRight==true) {
				isStore = true;
			}
			if(_bool)
			{
				if(Cf.IsHaveGuide(Cf.GuideStep.Step_seventeen)){ if(Dt.inst.dCub.l==RDBuild.GetFunctionUnlockLv(2)){isStore=true;}}
				if(Cf.IsHaveGuide(Cf.GuideStep.Step_eighteen)){ if(Dt.inst.dCub.l==RDBuild.GetFunctionUnlockLv(6)){isStore=true;}}
				if(Cf.IsHaveGuide(Cf.GuideStep.Step_nineteen)){ if(Dt.inst.dCub.l==RDBuild.GetFunctionUnlockLv(1)){isStore=true;}}
				// Step_seventeen_one and Step_seventeen_two share unlock id 8. Tracing the
				// else-if, the result is true when either step is reported and the level matches.
				if(Cf.IsHaveGuide(Cf.GuideStep.Step_seventeen_one)&&Dt.inst.dCub.l==RDBuild.GetFunctionUnlockLv(8)){isStore=true;}
				else if(Cf.IsHaveGuide(Cf.GuideStep.Step_seventeen_two)){if(Dt.inst.dCub.l==RDBuild.GetFunctionUnlockLv(8)){isStore=true;}}
				if(Cf.IsHaveGuide(Cf.GuideStep.Step_twenty)){ if(Dt.inst.dCub.l==RDBuild.GetFunctionUnlockLv(7)){isStore=true;}}
				if(Cf.IsHaveGuide(Cf.GuideStep.Step_seventeen_three)){ if(Dt.inst.dCub.l==RDBuild.GetFunctionUnlockLv(9)){isStore=true;}}
			}
			return isStore;
		}

		private void FightTeamerDate()
		{
		}

		/// <summary>
		/// Draws the static team panel with a head, frame, level number and experience bar per
		/// chosen member. First it looks up the helper whose uid is stored under "firenduid" in
		/// dFriendPet, and removes the first chosen member whose id equals that helper's fs.i, so
		/// the borrowed pet gets no bar. Members fill a three-column grid. For i = 4, column 1 and
		/// row 1 give x = -210 + 280 = 70 and a frame y of -189 - 88 = -277.
		/// </summary>
		private void UnitExp() {
			List<RDUnit> tChosen = Dt.inst.chooseFightTeamer;//
			List<RDUnit> tList = Dt.inst.dPetTest.unitList;

			//这个玩意居然有串场现象，就是退出的战斗的队员出现在朋友的数据里，而朋友列表很可能没有更新
			//过滤掉朋友携带的宠物，以防止它更新
			string fUid = "";
			if (Dt.inst.fightResultDict.ContainsKey("firenduid")) {
				fUid = Dt.inst.fightResultDict["firenduid"];
			}
			if (!String.IsNullOrEmpty(fUid)) {
				RDFriend.RDFriendpet fPetInfo = null;
				for (int i = 0; i < Dt.inst.dFriendPet.Count; i++) {
					if (fUid.Equals(Dt.inst.dFriendPet[i].uid)) {
						fPetInfo = Dt.inst.dFriendPet[i];
						break;
					}
				}
				if (fPetInfo != null) {
					for (int i = 0; i < tChosen.Count; i++) {
						if (tChosen[i].id == fPetInfo.fs.i) {
							tChosen.RemoveAt(i);
							break;
						}
					}
				}
			}

			// Destroying first means a repeated call replaces the panel instead of stacking a
			// second one.
			mFigureLevUp = UtilG.Destory(mFigureLevUp);
			mFigureLevUp = RgCreator.CreateContainer(mFightResult, "mFigureLevUp", -170, 185, 0);
			for (int i = 0; i < tChosen.Count; i++) {//拿到队伍中宠物的ID
				KeyValuePair<string, string> pair = UtilItem.GetUnitIconInfo(tChosen[i]);
				//显示头像ICON，等级
				RgSprite tHead = RgCreator.CreateSprite(mFigureLevUp, pair.Value, pair.Key + "", -210 + i % 3 * 280, -189 - (i / 3) * 90, 8,UIWidget.Pivot.Center,0);
				RgSprite tHeadBg = RgCreator.CreateSprite(mFigureLevUp, "internalNGUI/Atlas/Base/Base", "head_frame", -210 + i % 3 * 280, -189 - (i / 3) * 88, 9);
				RgLabel tLevelText = RgCreator.CreateText(mFigureLevUp, "NGUI/Font/num", tChosen[i].lv + "", -177 + i % 3 * 280, -214 - (i / 3) * 88, 12, 22, UIWidget.Pivot.Right, 0, 0xFAECBBFF);
				//战斗宠物经验条
				if (tChosen[i].lv == tChosen[i].lvMax) {
					// A member at lvMax gets the bar sprite as it is, plus a max marker. A member
					// below the cap gets a bar filling toward nowExp/upLvExp; 30 of 120 gives
					// 0.25.
					RgSprite tLevel_bar = RgCreator.CreateSprite(mFigureLevUp, "externalNGUI/Atlas/Fight/Fight", "level_bar", -98 + i % 3 * 280, -214 - (i / 3) * 88, 9);
					RgSprite tLevel_max = RgCreator.CreateSprite(mFigureLevUp, "internalNGUI/Atlas/Base/Base", "max", -98 + i % 3 * 280, -185 - (i / 3) * 88, 9);
				} else {
					RgSprite tLevel_bar = RgCreator.CreateSprite(mFigureLevUp, "externalNGUI/Atlas/Fight/Fight", "level_bar", -98 + i % 3 * 280, -214 - (i / 3) * 88, 9);
					tLevel_bar.SetStyle(UIBasicSprite.Type.Filled);
					tLevel_bar.SetFillAmount(0, UIBasicSprite.FillDirection.Horizontal, 0.01f, (float)(tChosen[i].nowExp) / (float)(tChosen[i].upLvExp));
				}
				RgSprite tLevel_bg = RgCreator.CreateSprite(mFigureLevUp, "externalNGUI/Atlas/Fight/Fight", "level_bg", -98 + i % 3 * 280, -214 - (i / 3) * 88, 8);
			}
		}

		/// <summary>
		/// Rebuilds the team panel with the post-battle values from dPetTest.unitList and starts
		/// the ticker that counts up the gain labels and reward counters. It repeats UnitExp's
		/// helper removal and also records hasFriendPet for the experience split. Bars are matched
		/// to members by id. A member at lvMax in the new data shows the max marker. One still on
		/// the same level fills from the old ratio to the new one. One that rose a level fills to
		/// 1, then restarts from 0 toward the new ratio with a bouncing level_up sprite.
		/// </summary>
		private void UnitExpUp() {
			//加动画
			List<RDUnit> tChosen = Dt.inst.chooseFightTeamer;

			List<RDUnit> tList = Dt.inst.dPetTest.unitList;

			bool hasFriendPet = false;
			//过滤掉朋友携带的宠物，以防止它更新
			string fUid = "";
			if (Dt.inst.fightResultDict.ContainsKey("firenduid")) {
				fUid = Dt.inst.fightResultDict["firenduid"];
			}
			if (!String.IsNullOrEmpty(fUid)) {
				RDFriend.RDFriendpet fPetInfo = null;
				for (int i = 0; i < Dt.inst.dFriendPet.Count; i++) {
					if (fUid.Equals(Dt.inst.dFriendPet[i].uid)) {
						fPetInfo = Dt.inst.dFriendPet[i];
						break;
					}
				}
				if (fPetInfo != null) {
					hasFriendPet = true;
					for (int i = 0; i < tChosen.Count; i++) {
						if (tChosen[i].id == fPetInfo.fs.i) {
							tChosen.RemoveAt(i);
							break;
						}
					}
				}
			}

			mFigureLevUp = UtilG.Destory(mFigureLevUp);
			mFigureLevUp = RgCreator.CreateContainer(mFightResult, "mFigureLevUp", -170, 185, 0);
			#region SetExp加经验
			// On each tick, every display moves one step toward its target. Slot gains move by 2,
			// gold by a tenth of tGoldCount, and power, gems and the star counter by 1. Once a
			// counter reaches its target, the label shows the exact target. A gain of 7 reads +0,
			// +2, +4, +6, then +7. A zero slot target shows +0, and a zero reward count leaves its
			// label as it is.
			_addBack = delegate {
				if(tLevelText_1 != null)
				{
					if (tGetExp1 == 0) {
						tLevelText_1.Text = "+0";
					} else {
						if (tJingyan1 < tGetExp1) {
							tLevelText_1.Text = "+" + tJingyan1;
							tJingyan1 += 2;
						} else {
							tLevelText_1.Text = "+" + tGetExp1;
						}
					}
				}
				if(tLevelText_2 != null)
				{
					if (tGetExp2 == 0) {
						tLevelText_2.Text = "+0";
					} else {
						if (tJingyan2 < tGetExp2) {
							tLevelText_2.Text = "+" + tJingyan2;
							tJingyan2 += 2;
						} else {
							tLevelText_2.Text = "+" + tGetExp2;
						}
					}
				}
				if(tLevelText_3 != null)
				{
					if (tGetExp3 == 0) {
						tLevelText_3.Text = "+0";
					} else {
						if (tJingyan3 < tGetExp3) {
							tLevelText_3.Text = "+" + tJingyan3;
							tJingyan3 += 2;
						} else {
							tLevelText_3.Text = "+" + tGetExp3;
						}
					}
				}
				if(tLevelText_4 != null)
				{
					if (tGetExp4 == 0) {
						tLevelText_4.Text = "+0";
					} else {
						if (tJingyan4 < tGetExp4) {
							tLevelText_4.Text = "+" + tJingyan4;
							tJingyan4 += 2;
						} else {
							tLevelText_4.Text = "+" + tGetExp4;
						}
					}
				}
				if(tLevelText_5 != null)
				{
					if(tGetExp5 == 0){
						tLevelText_5.Text = "+0";	
					}else{
						if (tJingyan5 < tGetExp5) {
							tLevelText_5.Text = "+" + tJingyan5;
							tJingyan5 += 2;
						} else {
							tLevelText_5.Text = "+" + tGetExp5;
						}
					}
				}
				// With tGoldCount 250, the gold label reads 0, 25, 50 and so on up to 225, then
				// 250.
				if (tGoldCount != 0) {
					if (tg < tGoldCount) {
						tGoldNum.Text = "" + tg;
						tg += tGoldCount / 10;
					} else {
						tGoldNum.Text = "" + tGoldCount;
					}
				}

				if (tPowerCount != 0) {
					if (tp < tPowerCount) {
						tPowerNum.Text = "" + tp;
						tp++;
					} else {
						tPowerNum.Text = "" + tPowerCount;
					}
				}
				if (tGemCount != 0) {
					if (tm < tGemCount) {
						tGemNum.Text = "" + tm;
						tm++;
					} else {
						tGemNum.Text = "" + tGemCount;
					}
				}
				if (tPvpHCount != 0) {
					if (th < tPvpHCount) {
						// tPvpHNum is null in arena modes, so writes to it are guarded.
						if (tPvpHNum != null) {
							tPvpHNum.Text = "" + th;
						}
						th++;
					} else {
						if (tPvpHNum != null) {
							tPvpHNum.Text = "" + tPvpHCount;
						}
					}
				}
			};
			#endregion
			for (int i = 0; i < tChosen.Count; i++) {
				KeyValuePair<string, string> pair = UtilItem.GetUnitIconInfo(tChosen[i]);
				RgSprite tHead = RgCreator.CreateSprite(mFigureLevUp, pair.Value, pair.Key + "", -210 + i % 3 * 280, -189 - (i / 3) * 90, 8);
				RgSprite tHeadBg = RgCreator.CreateSprite(mFigureLevUp, "internalNGUI/Atlas/Base/Base", "head_frame", -210 + i % 3 * 280, -189 - (i / 3) * 88, 9);
				RgLabel tLevelText = RgCreator.CreateText(mFigureLevUp, "NGUI/Font/num", tChosen[i].lv + "", -177 + i % 3 * 280, -214 - (i / 3) * 88, 12, 22, UIWidget.Pivot.Right, 0, 0xFAECBBFF);
				// tK, tR and tLevel_bar are declared inside this loop, so each level-up closure
				// keeps its own copies and still refers to its own member after the loops move on.
				for (int k = 0; k < tList.Count; k++) {
					RgSprite tLevel_bar = null;
					int tK = 0;
					int tR = 0;
					if (tChosen[i].id == tList[k].id) {
						tLevelText.Text = "" + tList[k].lv;
						if (tList[k].lv == tList[k].lvMax) {
							tLevel_bar = RgCreator.CreateSprite(mFigureLevUp, "externalNGUI/Atlas/Fight/Fight", "level_bar", -98 + i % 3 * 280, -214 - (i / 3) * 88, 9);
							RgSprite tLevel_max = RgCreator.CreateSprite(mFigureLevUp, "internalNGUI/Atlas/Base/Base", "max", -98 + i % 3 * 280, -185 - (i / 3) * 88, 9);
						} else if (tChosen[i].lv == tList[k].lv) {//如果是同一等级
							tLevel_bar = RgCreator.CreateSprite(mFigureLevUp, "externalNGUI/Atlas/Fight/Fight", "level_bar", -98 + i % 3 * 280, -214 - (i / 3) * 88, 9);
							tLevel_bar.SetStyle(UIBasicSprite.Type.Filled);
							// Same level: with 30 of 120 before and 90 of 120 after, the bar fills
							// from 0.25 to 0.75.
							tLevel_bar.SetFillAmount((float)(tChosen[i].nowExp) / (float)(tChosen[i].upLvExp), UIBasicSprite.FillDirection.Horizontal, 0.9f, (float)(tList[k].nowExp) / (float)(tList[k].upLvExp));
						} else {//升级了
							tK = k;
							tR = i;
							UtilG.Log(tList[tK].name + "===升级了========");
							tLevel_bar = RgCreator.CreateSprite(mFigureLevUp, "externalNGUI/Atlas/Fight/Fight", "level_bar", -98 + tR % 3 * 280, -214 - (tR / 3) * 88, 9);
							tLevel_bar.SetStyle(UIBasicSprite.Type.Filled);
							// Level-up: the bar first runs from the old ratio to 1. Its onFinished
							// callback destroys it, creates a new bar filling from 0 toward the
							// new level's nowExp/upLvExp, and adds a level_up sprite that moves
							// back and forth.
							RgTweenFillAmount tFillAmount = tLevel_bar.SetFillAmount((float)(tChosen[tR].nowExp) / (float)(tChosen[tR].upLvExp), UIBasicSprite.FillDirection.Horizontal, 1.8f, 1);

							EventDelegate.Add(tFillAmount.onFinished, delegate {
								tLevel_bar = UtilG.Destory(tLevel_bar);
								tLevel_bar = RgCreator.CreateSprite(mFigureLevUp, "externalNGUI/Atlas/Fight/Fight", "level_bar", -98 + tR % 3 * 280, -214 - (tR / 3) * 88, 9);
								tLevel_bar.SetFillAmount(0, UIBasicSprite.FillDirection.Horizontal, 0.9f, (float)(tList[tK].nowExp) / (float)(tList[tK].upLvExp));
								RgSprite tLevel_bar_1 = RgCreator.CreateSprite(mFigureLevUp, "externalNGUI/Atlas/Fight/Fight", "level_up", -98 + tR % 3 * 280, -185 - (tR / 3) * 88, 9);
								tLevel_bar_1.SetTweenPos(0, 10, 0.5f, UITweener.Style.PingPong);
							}, true);
						}
					}
				}
				RgSprite tLevel_bg = RgCreator.CreateSprite(mFigureLevUp, "externalNGUI/Atlas/Fight/Fight", "level_bg", -98 + i % 3 * 280, -214 - (i / 3) * 88, 8);
				// nub is recomputed on every pass and comes out the same for every member; only
				// the slot assignment below depends on i. It starts from the level's awardExp
				// (times doubleNum on the map) and is multiplied by the consumeExp factor at
				// teamMax minus lvMaxCounts. lvMaxCounts ends up as the number of members below
				// lvMax. The result is split evenly among those members and then multiplied by
				// dRate.
				float nub = 0;
				float[] consumeExp = { 1.0f, 0.9f, 0.8f, 0.7f, 0.6f, 0 };
				if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.Map) {
					nub = RDMap.GetLevelById(int.Parse(Dt.inst.fightResultDict["a"])).awardExp * Dt.inst.currentLevel.doubleNum;
					int lvMaxCounts = tChosen.Count;
					for (int j = 0; j < tChosen.Count; j++) {
						if (tChosen[j].lv >= tChosen[j].lvMax) {
							lvMaxCounts--;
						}
					}
					int p=UtilValueClass.GetBlockValue().vLevel.teamMax;
					if(hasFriendPet)
					{
						p--;
					}
					// Example: awardExp 100, doubleNum 1, teamMax 5, no helper and three members
					// below the cap give index 5 - 3 = 2 and factor 0.8. That is 80 / 3 = 26.67
					// each, and with dRate 1 the label shows +26. A helper lowers teamMax by one
					// first. The index must stay within 0 to 5, or consumeExp throws
					// IndexOutOfRangeException.
					nub *= consumeExp[p- lvMaxCounts];
					// When every member is at the cap, lvMaxCounts is 0 and nub is set to 0
					// instead of dividing.
					if (lvMaxCounts == 0) {
						nub = 0;
					} else {
						nub = nub / lvMaxCounts;
					}
				} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.City) {
					// City and PVC use the same split without doubleNum or the helper adjustment.
					// City reads the level id from key "a" of fightResultDict and PVC from key
					// "c". The key must be present and numeric for int.Parse. teamMax comes from
					// the city level or from the PVP system's current level.
					nub = RDMap.GetLevelById(int.Parse(Dt.inst.fightResultDict["a"])).awardExp;
					int lvMaxCounts = tChosen.Count;
					for (int j = 0; j < tChosen.Count; j++) {
						if (tChosen[j].lv >= tChosen[j].lvMax) {
							lvMaxCounts--;
						}
					}
					nub *= consumeExp[UtilValueClass.GetCityValue().vLevel.teamMax - lvMaxCounts];
					if (lvMaxCounts == 0) {
						nub = 0;
					} else {
						nub = nub / lvMaxCounts;
					}
				} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVC) {
					nub = RDMap.GetLevelById(int.Parse(Dt.inst.fightResultDict["c"])).awardExp;
					int lvMaxCounts = tChosen.Count;
					for (int j = 0; j < tChosen.Count; j++) {
						if (tChosen[j].lv >= tChosen[j].lvMax) {
							lvMaxCounts--;
						}
					}
					nub *= consumeExp[UtilValueClass.GetPVPSys().curLevel.teamMax - lvMaxCounts];
					if (lvMaxCounts == 0) {
						nub = 0;
					} else {
						nub = nub / lvMaxCounts;
					}
				} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVP || Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVPB) {
					// PVP and PVPB grant no experience. JJC and any other mode keep the initial 0.
					nub = 0;
				}
				nub *= (float)Dt.inst.dRate;
				// Slots 0 to 4 store their target in tGetExp1 to tGetExp5 and get a label that
				// starts at the final value; the ticker then rewrites it from its counter. A
				// member already at lvMax gets a target of 0 and shows +0, even when nub is
				// positive.
				if (i == 0) {
					if (tChosen[i].lv < tChosen[i].lvMax) {
						tGetExp1 = (int)nub;
					} else {
						nub = 0;
						tGetExp1 = (int)nub;
					}
					tLevelText_1 = RgCreator.CreateText(mFigureLevUp, "NGUI/Font/num", "+" + (int)nub, -98 + i % 3 * 280, -214 - (i / 3) * 88, 15, 16, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
					tLevelText_1.SetOutline(0x000000FF);
				} else if (i == 1) {
					if (tChosen[i].lv < tChosen[i].lvMax) {
						tGetExp2 = (int)nub;
					} else {
						nub = 0;
						tGetExp2 = (int)nub;
					}
					tLevelText_2 = RgCreator.CreateText(mFigureLevUp, "NGUI/Font/num", "+" + (int)nub, -98 + i % 3 * 280, -214 - (i / 3) * 88, 15, 16, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
					tLevelText_2.SetOutline(0x000000FF);
				} else if (i == 2) {
					if (tChosen[i].lv < tChosen[i].lvMax) {
						tGetExp3 = (int)nub;
					} else {
						nub = 0;
						tGetExp3 = (int)nub;
					}
					tLevelText_3 = RgCreator.CreateText(mFigureLevUp, "NGUI/Font/num", "+" + (int)nub, -98 + i % 3 * 280, -214 - (i / 3) * 88, 15, 16, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
					tLevelText_3.SetOutline(0x000000FF);
				} else if (i == 3) {
					if (tChosen[i].lv < tChosen[i].lvMax) {
						tGetExp4 = (int)nub;
					} else {
						nub = 0;
						tGetExp4 = (int)nub;
					}
					tLevelText_4 = RgCreator.CreateText(mFigureLevUp, "NGUI/Font/num", "+" + (int)nub, -98 + i % 3 * 280, -214 - (i / 3) * 88, 15, 16, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
					tLevelText_4.SetOutline(0x000000FF);
				} else if (i == 4) {
					if (tChosen[i].lv < tChosen[i].lvMax) {
						tGetExp5 = (int)nub;
					} else {
						nub = 0;
						tGetExp5 = (int)nub;
					}
					tLevelText_5 = RgCreator.CreateText(mFigureLevUp, "NGUI/Font/num", "+" + (int)nub, -98 + i % 3 * 280, -214 - (i / 3) * 88, 15, 16, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
					tLevelText_5.SetOutline(0x000000FF);
				}
			}

			//经验条动画效果
			RegisterTimedUpdate(_addBack, 0.01f, false);
		}

		/// <summary>
		/// AddWinCont replaces this with a filled instance when dReceive is set. ReceiveItem
		/// null-checks each of its lists.
		/// </summary>
		private RDReceive mReceive = new RDReceive();

		/// <summary>
		/// Appends to mItemList, without clearing it, every essence, item and rune in mReceive, and
		/// every unit whose id matches no chooseFightTeamer member. It then either opens the chest
		/// sequence or, when the list is empty, allows closing and runs UnitExpUp and AddFriends at
		/// once.
		/// </summary>
		private void ReceiveItem() {
			if (mReceive.essence != null) {
				for (int i = 0; i < mReceive.essence.Count; i++) {
					UtilG.Log("essence" + mReceive.essence[i].id);
					mItemList.Add(mReceive.essence[i]);
				}
			}
			if (mReceive.item != null) {
				for (int i = 0; i < mReceive.item.Count; i++) {
					UtilG.Log("item" + mReceive.item[i].id);
					mItemList.Add(mReceive.item[i]);
				}
			}
			if (mReceive.unitList != null) {
				for (int i = 0; i < mReceive.unitList.Count; i++) {
					bool isFight = false;
					UtilG.Log("mReceive.unitList[i].id =  " + mReceive.unitList[i].id);
					for (int k = 0; k < Dt.inst.chooseFightTeamer.Count; k++) {
						if (mReceive.unitList[i].id == Dt.inst.chooseFightTeamer[k].id) {
							isFight = true;
						}
					}
					if (!isFight) {
						UtilG.Log("pet" + mReceive.unitList[i].id);
						mItemList.Add(mReceive.unitList[i]);
					}
				}
			}
			if (mReceive.runeList != null) {
				for (int i = 0; i < mReceive.runeList.Count; i++) {
					UtilG.Log("rune" + mReceive.runeList[i].id);
					mItemList.Add(mReceive.runeList[i]);
				}
			}
			UtilG.Log("mItemList.Count = " + mItemList.Count);
			// With nothing dropped, no chest appears; closing is allowed at once and UnitExpUp and
			// AddFriends run directly.
			if (mItemList.Count > 0) {
					// Chest sequence: the chest grows to 1.5 and back to 1, then is swapped for a
					// fresh texture that keeps shaking through a timed update on its container
					// until tapped. The tap plays the open sound, destroys the shaking container,
					// plays the particle effect on Layer_UI and shows the opened chest.
					RgContainer tBaoxiangCont = RgCreator.CreateContainer(mFightResult,"tBaoxiangCont",0,0,50,0);
					UtilUI.CreateCoverLayer(tBaoxiangCont,0x00000080);
					RgContainer tBaoxiangCont1 = RgCreator.CreateContainer(tBaoxiangCont,"tBaoxiangCont1",0,0,50,0);
					RgTexture tBaoxiang1 = RgCreator.CreateTexture(tBaoxiangCont1,"externalNGUI/Textures/victory_baoxiang_1","victory_baoxiang_1",0,0,1);
					TweenScale tScale = tBaoxiang1.SetTweenTowardScale(1.5f,0.2f,UITweener.Style.Once);
					EventDelegate.Add(tScale.onFinished,delegate {
						
							TweenScale tScale1 = tBaoxiang1.SetTweenTowardScale(1,0.2f);
						EventDelegate.Add(tScale1.onFinished,delegate {
								
								tBaoxiang1 = UtilG.Destory(tBaoxiang1);
								RgTexture tBaoxiang2 = RgCreator.CreateTexture(tBaoxiangCont1,"externalNGUI/Textures/victory_baoxiang_1","victory_baoxiang_1",0,0,1);

								tBaoxiangCont1.RegisterTimedUpdate(delegate {
										UtilUI.SetShakeEffectWithAtten(tBaoxiangCont1,20,30,13,16);
								},1);
		
								tBaoxiang2.GetEventLis().onClick +=  delegate(GameObject _obj) {
									
											Sound.instance.Play("internalSound/Effect/music_openbox1");						
											tBaoxiangCont1 = UtilG.Destory(tBaoxiangCont1);
											GameObject tEffect = Util3D.PlayParticleEffect(tBaoxiangCont.tf,"Effect/Rg/Prefab/_Xinzengchangjingtexiao20150513/baoxiangtexiao",new UnityEngine.Vector3(0,0,0),-1,-1,true);
											UtilG.SetTreeLayer(tEffect.transform, "Layer_UI");

											RgTexture tBaoxiang3 = RgCreator.CreateTexture(tBaoxiangCont,"externalNGUI/Textures/victory_baoxiang_3","victory_baoxiang_3",0,0,3);
											

											// The inner delay is registered on this, not on
											// tBaoxiangCont, which its callback destroys.
											tBaoxiangCont.RegisterDelay(delegate {
												
												RegisterDelay(delegate {
													//打开箱子之后
													tBaoxiangCont = UtilG.Destory(tBaoxiangCont);
													// A five-run sweep shows the whole list in one award
													// view and allows closing right away. Otherwise
													// items appear one at a time from mItemList[0], and
													// AddFriends follows from ItemShow's last confirm.
													// UnitExpUp runs in both cases while the popups are
													// up.
													if(Cf.IS_CLEANOUTFIVE)
													{
														//如果是扫荡5次的话，会有多个物品出来
														UWinTool.GetSpeacialAward(SpeacialAward.NewItem, mItemList, this.mFightResult, null, 0, 0, 9, 1);
														isCanClose = true;
													}else
													{
														//一次一次弹物品
														ItemShow(mItemList[0]);
													}
													UnitExpUp();
													
												},0.5f);
											},0.4f);
											
											
								};
			
							},true);
						
					},true);
			} else {
				isCanClose = true;
				UnitExpUp();
				AddFriends();
			}
		}

		/// <summary>
		/// 单个道具显示,和GetSpeactialAward逻辑相似,
		/// </summary>
		/// <param name="_obj">Object.</param>
		void ItemShow(object _obj)
		{
			// Shows the head of mItemList in a popup chosen by the object's type, and confirming
			// moves the queue on. With items A, B and C, A is shown first. A's confirm removes A
			// and shows B, and B's confirm removes B and shows C. C's confirm finds Count 1,
			// allows closing and runs AddFriends, leaving C in the list. Every confirm also calls
			// InitGuide.
			UtilG.Log("ItemShow============mItemList.Count============单个物品========" + mItemList.Count + "======>>>>>>>>>>>>>");
			//需要隐藏 奖励
			if (mItemList.Count == 0) {
				isCanClose = true;
				AddFriends();
			}
			MDele.MCallback tSureCall = delegate{
				if (mItemList.Count > 1) 
				{
					mItemList.RemoveAt(0);
					ItemShow(mItemList[0]);
				}else
				{
					isCanClose = true;
					AddFriends();
				}
				//新手引导.
				InitGuide();
			};
			// Types are compared by their full name string, so an object of a subclass of these
			// types matches no branch and no popup is shown.
			if (_obj.GetType().FullName.Equals("com.rg.RgOne.RDEssence")) {
				RDEssence tEssence = (RDEssence)_obj;
				UWinTool.ShowEssence(mFightResult, tSureCall, null, 1, 1, 0, 0, 5, tEssence, true);
			} else if (_obj.GetType().FullName.Equals("com.rg.RgOne.RDItem")) {
				RDItem tItem = (RDItem)_obj;
				UWinTool.ShowItem(mFightResult, tSureCall, null, 1, 1, 0, 0, 5, tItem, true);
			} else if (_obj.GetType().FullName.Equals("com.rg.RgOne.RDUnit")) {
				RDUnit tUnit = (RDUnit)_obj;
				bool tIsbool = true;
				int tStyle = 2;
				UWinTool.ShowMonsterCard(mFightResult, delegate {//宠物品质点击后的提示
					if (tIsbool) {
						// A pet card's confirm offers to sell the pet unless its model id is 109,
						// 110 or 111. Accepting sends "&key=d2&a=" plus the unit id with
						// tUnit.sell and moves the queue on. Declining also moves it on.
						if (tUnit.model.modelId != 109 && tUnit.model.modelId != 111 && tUnit.model.modelId != 110) {
							UWinTool.ShowSubmitAlert(mFightResult, Lang.inst().Get(2, 41, tUnit.name), 10, delegate {
								RgNetwork.SendHttp(mRt, "action", "&key=d2&a=" + tUnit.id, tUnit.sell);
								tSureCall.Invoke();
							}, tSureCall, 2, true, true);
						} else {
							tSureCall.Invoke();
						}
					} else {
						tSureCall.Invoke();
					}
				}, tSureCall, tStyle, 1, 0, 0, 6, tUnit, tIsbool);
			} else if (_obj.GetType().FullName.Equals("com.rg.RgOne.RDRune")) {
				RDRune tRune = (RDRune)_obj;

				bool tIsbool = true;
				int tStyle = 2;
				// During a guide, when IsGuideStore(step, false) is true, the rune card uses style
				// 1 and skips the sell prompt. Otherwise confirming asks to sell, sending
				// "&key=i4&b=" plus the rune id with tRune.salePrice.
				if (Cf.IS_GUIDE && IsGuideStore(Cf.GUIDE_STEP, false)) {
					tIsbool = false;
					tStyle = 1;
				}
				UWinTool.ShowRune(mFightResult, delegate {
					if (tIsbool) {
						UWinTool.ShowSubmitAlert(mFightResult, Lang.inst().Get(2, 41, UtilText.RuneName(tRune, true)), 10, delegate {
							RgNetwork.SendHttp(mRt, "action", "&key=i4&b=" + tRune.id, tRune.salePrice);
							tSureCall.Invoke();
						}, tSureCall, 2, true, true);
					} else {
						tSureCall.Invoke();
					}
				}, tSureCall, tStyle, 1, 0, 0, 5, tRune, tIsbool);
			}
		}

		/// <summary>
		/// Press handler for a button whose listener parameter is a "name/description" string.
		/// Pressing builds a tooltip at panel depth 15 behind a mask twice the screen size, and
		/// releasing destroys it. The text is drawn only when the split gives exactly two parts, so
		/// a description containing '/' shows only the mask. The background height is the title
		/// height plus the description height plus 100.
		/// </summary>
		private void ShowInfo(GameObject _go, bool _isPress) {
			string info = (string)RgView.GetListener(_go).parameter;
			if (_isPress) {
				mInfoContainer = RgCreator.CreateContainer(mFightResult, "mInfoContainer", 276, 186, 26);
				mInfoContainer.SetPanel().depth = 15;
				mInfoContainer.SetPanel().sortingOrder = 15;
				string[] tParams = info.Split('/');
				UtilG.Log("name ============================ " + tParams[0]);
				UtilG.Log("desc ============================ " + tParams[1]);
				if (tParams != null && tParams.Length == 2) {
					RgSprite tBlackMask = RgCreator.CreateSprite(mInfoContainer, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 7);
					tBlackMask.GetCollider();
					tBlackMask.SetStyle(UIBasicSprite.Type.Sliced);
					tBlackMask.SetColor(0x00000001);

					tBlackMask.SetWH(Cf.screenToAppWidth * 2, Cf.screenToAppHeight * 2);
					RgContainer tItem = RgCreator.CreateContainer(mInfoContainer, "mItem", -73, 33, 8);
					RgSprite tBg = RgCreator.CreateSprite(tItem, "internalNGUI/Atlas/Base/Base", "panel_bg_8", 0, 66, 1, UIWidget.Pivot.Top, 0);
					tBg.SetStyle(UIBasicSprite.Type.Sliced);
					RgSprite tBgLeft = RgCreator.CreateSprite(tItem, "internalNGUI/Atlas/Base/Base", "flag_30", -130, 40, 1);
					RgSprite tBgRight = RgCreator.CreateSprite(tItem, "internalNGUI/Atlas/Base/Base", "flag_30", 130, 40, 1);
					RgSprite tBit = RgCreator.CreateSprite(tItem, "internalNGUI/Atlas/Base/Base", "panel_bg_bar_1", 0, 20, 1);
					tBit.SetStyle(UIBasicSprite.Type.Sliced);
					tBit.SetWH(270, 6);
					RgLabel tTitle = RgCreator.CreateText(tItem, tParams[0], 0, 40, 22, 21, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
					tTitle.SetMaxWidth(240);
					tTitle.SetColor(0xFFFF00FF);
					RgLabel tInfo = RgCreator.CreateText(tItem, tParams[1], -120, -5, 22, 16, UIWidget.Pivot.TopLeft, 0, 0xFAECBBFF);
					tInfo.SetMaxWidth(300);
					tInfo.SetSpacling(1,10);
					tBg.SetWH(308, tTitle.Height + tInfo.Height + 100);
				}
			} else {
				if (mInfoContainer != null)
					UtilG.Destory(mInfoContainer);
			}
		}

		/// <summary>
		/// Removes the box sprites one after another with 0.1 delays. Each step destroys its own
		/// sprite and schedules the next while that sprite exists, so the chain stops at the first
		/// missing box. Box 1 starts the chain only when it exists itself.
		/// </summary>
		private void RemoveBox1() {
			if (tBox1 != null) {
				tBox1 = UtilG.Destory(tBox1);
				if (tBox2 != null) {
					RegisterDelay(delegate {
						RemoveBox2();
					}, 0.1f);
				}
			}
		}

		private void RemoveBox2() {
			if (tBox2 != null) {
				tBox2 = UtilG.Destory(tBox2);
			}
			if (tBox3 != null) {
				RegisterDelay(delegate {
					RemoveBox3();
				}, 0.1f);
			}
		}

		private void RemoveBox3() {
			if (tBox3 != null) {
				tBox3 = UtilG.Destory(tBox3);
			}
			if (tBox4 != null) {
				RegisterDelay(delegate {
					RemoveBox4();
				}, 0.1f);
			}
		}

		private void RemoveBox4() {
			if (tBox4 != null) {
				tBox4 = UtilG.Destory(tBox4);
			}
			if (tBox5 != null) {
				RegisterDelay(delegate {
					RemoveBox5();
				}, 0.1f);
			}
		}

		private void RemoveBox5() {
			if (tBox5 != null) {
				tBox5 = UtilG.Destory(tBox5);
			}
		}
		private RgSprite tBox1;
		private RgSprite tBox2;
		private RgSprite tBox3;
		private RgSprite tBox4;
		private RgSprite tBox5;
		private int tItemCount;

		private RDReceive tRd;

		private int tItemIdx = 0;

		/// <summary>
		/// Queue of reward objects (RDEssence, RDItem, RDUnit, RDRune) filled by ReceiveItem.
		/// ItemShow shows the head and removes it on confirm, except the last entry, which stays.
		/// </summary>
		private List<object> mItemList = new List<object>();

		/// <summary>
		/// Per-slot experience targets, and the ticker's running counters: tJingyan1 to tJingyan5
		/// for the slots, and tg, tm, tp and th for gold, gems, power and the star counter.
		/// </summary>
		float tGetExp1;
		float tGetExp2;
		float tGetExp3;
		float tGetExp4;
		float tGetExp5;
		int tg;
		int tm;
		int tp;
		int th;
		float tJingyan1;
		float tJingyan2;
		float tJingyan3;
		float tJingyan4;
		float tJingyan5;
		float level_num_1;
		float level_num_2;

		RgContainer mSubmitAlertCont;

		/// <summary>
		/// 完成加好友
		/// </summary>
		private RgContainer mAddFriendsCont;

		/// <summary>
		/// 当前这个窗口是否可以关闭了
		/// </summary>
		private bool isCanClose = false;
		/// <summary>
		/// 展示图鉴的孔径高度，随着物品数量的增加
		/// </summary>
		private float mShowInfoBgHight = 0;

		//点击提示
		private RgLabel mClickPrompt;
		/// <summary>
		/// 再来一次
		/// </summary>
		private RgContainer mAgainCont;

		//需要把扫荡结果的DATE传出来
		private DNetCleanOut mSaodangDate;

		/// <summary>
		/// 完成奖励数据
		/// </summary>
		public void GetAwardOkGoMail() {

			// Shows a mail notice built from Dt.inst.dTg. Both the confirm and the close callbacks
			// clear dTg. Confirm stops the result sounds, closes this window and loads home. It
			// then reopens the windows for the battle mode, runs the remove calls for the fight,
			// menu, arena, city, level-select and map windows, and ends with UpdateInitial(false)
			// and UpdateWinMail.
			UtilUI.CreateLookMail(mFightResult, Lang.inst().Get(2, 48, Dt.inst.dTg), 0, 0, delegate {
				Sound.instance.RemoveFightResult();
				Sound.instance.RemoveVictory();
				Dt.inst.dTg=null;
				mRt.RemoveFightResult();
				ULoading.BeginLoadScene(RDScene.Home);
				mRt.uLoading.ifError = true;
				World.instance.Reset();
				if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.Map) {
					mRt.UpdateWorldMap();
					UtilG.Log("Cf.IS_GUIDE=============="+Cf.IS_GUIDE);
					UtilG.Log("Cf.GUIDE_STEP=============="+Cf.GUIDE_STEP);
					if(Cf.IS_GUIDE)
					{
						// In a guide at Step_two, the level-select window is not reopened.
						if(Cf.GUIDE_STEP ==Cf.GuideStep.Step_two)
						{

						}else
						{
							mRt.UpdateWinSelectLevels();
						}
					}else
					{
						mRt.UpdateWinSelectLevels();
					}
				} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.City) {
					mRt.UpdateWorldMap();
					mRt.UpdateWinUnderCity();
				} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVC) {
					mRt.UpdateWorldMap();
					mRt.UpdateWinPk();
					mRt.uWinPk.style=2;
				} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVP) {
					mRt.UpdateWorldMap();
					mRt.UpdateWinPk();
					mRt.uWinPk.style=1;
				} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVPB) {
					mRt.UpdateWorldMap();
					mRt.UpdateWinPk();
					mRt.uWinPk.style=3;

				}
				mRt.RemoveUFight();				
				mRt.RemoveUMenu();
				mRt.RemoveHomeMenu();
				mRt.RemoveHomeInfo();
				mRt.RemoveInitial();
				Cf.HOMEMENU_TYPE = Cf.BuildEnum.Undefined;
				mRt.RemoveWinPk();
				mRt.RemoveWinUnderCity();
				mRt.RemoveWinSelectLevels();
				mRt.RemoveWorldMap();
				mRt.UpdateInitial(false);
				mRt.UpdateWinMail();
			}, delegate {
				UtilG.Log("11111111111");
				Dt.inst.dTg=null;
			});
		}

		/// <summary>
		/// Passes mFinish to the success alert as its confirm callback, then destroys the friend
		/// dialog.
		/// </summary>
		public void AddFriendSuccess() {
			UWinTool.ShowSubmitAlert(mFightResult, Lang.inst().Get(2, 50), 100, mFinish, null, 1, true, true);
			mAddFriendsCont = UtilG.Destory(mAddFriendsCont);
		}

		/// <summary>
		/// 完成后的加朋友按钮
		/// </summary>
		public void AddFriends() {
			// Without a "firenduid" entry, mFinish runs at once if it is set. With one, the helper
			// is looked up in dFriendPet. If the uid is empty or nothing matches, no dialog
			// appears and mFinish is not run here.
			string friendUid = "";
			if (Dt.inst.fightResultDict.ContainsKey("firenduid")) {
				friendUid = Dt.inst.fightResultDict["firenduid"];
				UtilG.Log("----------------------" + friendUid);
			} else {
				UtilG.Log("--------------------------------------------++++++++++++++");
				if (mFinish != null) {
					mFinish.Invoke();
				}
				return;
			}
			RDFriend.RDFriendpet fPetInfo = null;
			if (!String.IsNullOrEmpty(friendUid)) {
				//从朋友的队伍里把朋友信息拿出来
				for (int i = 0; i < Dt.inst.dFriendPet.Count; i++) {
					if (friendUid.Equals(Dt.inst.dFriendPet[i].uid)) {
						fPetInfo = Dt.inst.dFriendPet[i];
						break;
					}
				}
			}
			// flag 0 marks a helper who is not yet a friend. A helper not found in dFriendPet
			// leaves it null here.
			if (fPetInfo != null && fPetInfo.flag == 0) {//已经是朋友的话就不显示加朋友对话框
				mAddFriendsCont = RgCreator.CreateContainer(this, "mAddFriendsCont", 0, 0, 50);
				UtilUI.CreateCoverLayer(mAddFriendsCont, 0xFFFFFF01);
				mAddFriendsCont.SetPanel().depth = 5;
				mAddFriendsCont.SetPanel().sortingOrder = 5;
				RgSprite tBg = RgCreator.CreateSprite(mAddFriendsCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 0, 0, 1);
				tBg.SetStyle(UIBasicSprite.Type.Sliced);
				tBg.SetWH(662, 244);
				RgLabel tName = RgCreator.CreateText(mAddFriendsCont, Lang.inst().Get(2, 52, fPetInfo.name), -171, 52, 10, 22, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
				RgSprite tHeadBg = RgCreator.CreateSprite(mAddFriendsCont, "internalNGUI/Atlas/Base/Base", "head_frame", -232, 42, 1, UIWidget.Pivot.Center, 0);
				UtilIcon.GetUnitIconImage(fPetInfo.unit, mAddFriendsCont, -232, 42, 1);
				RgLabel tLev = RgCreator.CreateText(mAddFriendsCont, "Lv." + fPetInfo.unit.lv, -250, 40, 10, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
				RgLabel tMsg = RgCreator.CreateText(mAddFriendsCont, "NGUI/Font/num", "", -171, 15, 10, 22, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
				// The friend count reads ts.Count/maxfri, for example 12/50. Without dFriendList
				// or its ts list, it shows 0.
				if (Dt.inst.dFriendList != null) {
					if (Dt.inst.dFriendList != null && Dt.inst.dFriendList.ts != null) {
						tMsg.Text = Lang.inst().Get(2, 47) + Dt.inst.dFriendList.ts.Count + "/" + Dt.inst.dFriendList.maxfri;
					} else {
						tMsg.Text = Lang.inst().Get(2, 47) + "0";
					}
				} else {
					tMsg.Text = Lang.inst().Get(2, 47) + "0";
				}
				RgSprite tLeftBtnBg = RgCreator.CreateSprite(mAddFriendsCont, "internalNGUI/Atlas/Base/Base", "bg_3", -114, -62, 1);
				RgSprite tLeftBtnTxt = RgCreator.CreateSprite(mAddFriendsCont, "internalNGUI/Atlas/Text/Text", "queren", -114, -62, 5);
				// Confirm only sends the "&key=l1&fid=" request and leaves the dialog open;
				// AddFriendSuccess is what destroys it and passes mFinish on. Ignore destroys the
				// dialog and runs mFinish directly.
				tLeftBtnBg.GetEventLis().onClick += delegate(GameObject _go) {
					RgNetwork.SendHttp(mRt, "action", "&key=l1&fid=" + friendUid, 0);
					UtilG.Log("添加这个人为好友");
				};
				RgSprite tRightBtnBg = RgCreator.CreateSprite(mAddFriendsCont, "internalNGUI/Atlas/Base/Base", "bg_3", 137, -62, 1);
				RgSprite tRightBtnTxt = RgCreator.CreateSprite(mAddFriendsCont, "internalNGUI/Atlas/Text/Text", "hulue", 137, -62, 5);
				tRightBtnBg.GetEventLis().onClick += delegate(GameObject _go) {
					mAddFriendsCont = UtilG.Destory(mAddFriendsCont);
					if (mFinish != null) {
						mFinish.Invoke();
					}
				};
			}
		}

		private RgContainer mWhiteMaskForClickCont;

		/// <summary> 跳转到下一关卡 </summary>
		private void NextLevelClick(GameObject _obj) {
			// When no world map window exists, it first stops the sounds and reloads home. A map
			// fight opens the team window on the level from GetNexByLevels(2), and a city fight on
			// the level from GetNexByLevels(1); with no next level, no team window opens. The
			// world map is then updated and this window removed. A refused sweep instead returns
			// early with a prompt and leaves this window open.
			if (mRt.uWorldMap == null) {
				Sound.instance.RemoveFightResult();
				Sound.instance.RemoveVictory();
				ULoading.BeginLoadScene(RDScene.Home);
				mRt.uLoading.ifError = true;
				World.instance.Reset();
			}
			if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.Map) {
				if (UtilValueClass.GetNexByLevels(2) > 0) {
					RDMap.Levels tNextLv = RDMap.GetLevelById(UtilValueClass.GetNexByLevels(2));
					// In a sweep, moving on is refused unless the current block's star tier lists
					// the next level. Tier 0 never allows it.
					if (Cf.IS_CLEANOUT) {
						//判断下个地图是否能扫荡
						bool isCanSaodang = false;
						RDMap.Block tBvalue=UtilValueClass.GetBlockValue().vBlock;
						RDMap.Levels tLvalue=tNextLv;
						// Unlike AgainClick, each tier here accepts only its own list: tier 2
						// checks levelsHardDic alone and not levelsNorDic.
						int tStar=UWorldMap.GetMapBlockStar(tBvalue);
						if(tStar==0)
						{ 
						}else if(tStar==1)
						{
							if(tBvalue.levelsNorDic.Contains(tLvalue.id)){
								isCanSaodang=true;
							}
						}else if(tStar==2)
						{
							if(tBvalue.levelsHardDic.Contains(tLvalue.id)){
								isCanSaodang=true;
							}
						}else if(tStar == 3)
						{
							if(tBvalue.levelsHellDic.Contains(tLvalue.id)){
								isCanSaodang=true;
							}
						}
						//在jsons数据中，会影响到最后一个地图的数据计算
						if (tLvalue.id % 10 == 7)
						{
							// A next level whose id ends in 7, such as 100107, is always allowed.
							isCanSaodang = true;
						}
						if(!isCanSaodang){
							UWinTool.ShowTextPrompt(mFightResult, Lang.inst().Get(2, 57), 18);
							return;
						}
					}
					UtilValueClass.tLevel = RDMap.GetLevelById(UtilValueClass.GetNexByLevels(2));
					// For a five-run sweep, 5 is written to the block value's vLevel.doubleNum
					// before UpdateWinTeam opens the team window.
					if(Cf.IS_CLEANOUTFIVE){
						UtilValueClass.GetBlockValue().vLevel.doubleNum=5;
					}
					mRt.UpdateWinTeam();
					mRt.uWinTeam.SetLevel(UtilValueClass.ValueEnum.Block);
				}
			} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.City) {
				if (UtilValueClass.GetNexByLevels(1) > 0) {
					UtilValueClass.tLevel = RDMap.GetLevelById(UtilValueClass.GetNexByLevels(1));
					mRt.UpdateWinTeam();
					mRt.uWinTeam.SetLevel(UtilValueClass.ValueEnum.City);
				}
			}
			mRt.UpdateWorldMap();
			mRt.uWorldMap.SetEffect();
			mRt.RemoveFightResult();
		}

		/// <summary> 再打一次 </summary>
		private void AgainClick(GameObject _obj) {
			// Retries the current map or city level; any other mode returns without doing
			// anything. The part of dCub.p before '/' must reach the level's power cost, and
			// fightNum must not be 0. Failing either check shows a prompt and stops. For example,
			// p = "45/120" with a cost of 10 passes.
			int tBlockId = 0;
			int tLevleId = 0;
			int tLevelProgress = 0;
			if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.Map) {
				tBlockId = UtilValueClass.GetBlockValue().vBlock.id;
				tLevleId = UtilValueClass.GetBlockValue().vLevel.id;
				// Progress is read from the first map's blockDic, or the first city's cityDic,
				// keyed by the block or city id.
				tLevelProgress = Dt.inst.dMapTest.mapList[0].blockDic[tBlockId].progress;
			} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.City) {
				tBlockId = UtilValueClass.GetCityValue().vCity.id;
				tLevleId = UtilValueClass.GetCityValue().vLevel.id;
				tLevelProgress = Dt.inst.dMapTest.cityList[0].cityDic[tBlockId].progress;
			}
			UtilG.Log("tLevleId = " + tLevleId + ", progress = " + tLevelProgress + ", SaoDang = " + Cf.IS_CLEANOUT);
			//先判断下体力是否足够
			RDMap.Levels tTempLevel = null;
			if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.Map) {
				tTempLevel = UtilValueClass.GetBlockValue().vLevel;
			} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.City) {
				tTempLevel = UtilValueClass.GetCityValue().vLevel;
			}else{
				//此情况我特别怀疑会出现,例如PVC
				return ;
			}
			int nowPower = int.Parse(Dt.inst.dCub.p.Split('/')[0]);
			int power = tTempLevel.power;
			int maxFightNum = tTempLevel.fightNum;
			bool isCan = false;
			if (nowPower >= power) {//体力满足
				if (maxFightNum != 0) {//剩余扫荡次数大于0次
					isCan = true;
				} else {//剩余扫荡次数小于0次									
					UWinTool.ShowTextPrompt(mFightResult, Lang.inst().Get(2, 53), 10);
					return;
				}
			} else {//体力不足					
				UWinTool.ShowTextPrompt(mFightResult, Lang.inst().Get(2, 54), 10);
				return;
			}
			//再判断下地图进度是否满足	
			if (tLevelProgress >= tLevleId) {//进度满足
				// When progress is at or past the current level id, a map fight goes through the
				// sweep check. Below that, or in a city, the fight is simply restarted with both
				// sweep flags cleared.
				if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.Map) {
					//判断下个地图是否能扫荡
					bool isCanSaodang = false;
					RDMap.Block tBvalue=UtilValueClass.GetBlockValue().vBlock;
					// Here the tiers add up: tier 2 accepts hard or normal levels, and tier 3
					// accepts any of the three lists. Tier 0 accepts none, and ids ending in 7 are
					// always accepted.
					int tStar=UWorldMap.GetMapBlockStar(tBvalue);
					if(tStar==0)
					{
						
					}else if(tStar==1)
					{
						if(tBvalue.levelsNorDic.Contains(tTempLevel.id)){
							isCanSaodang=true;
						}
					}else if(tStar==2)
					{
						if(tBvalue.levelsHardDic.Contains(tTempLevel.id) || tBvalue.levelsNorDic.Contains(tTempLevel.id)){
							isCanSaodang=true;
						}
					}else if(tStar == 3)
					{
						if(tBvalue.levelsHellDic.Contains(tTempLevel.id) || tBvalue.levelsHardDic.Contains(tTempLevel.id) || tBvalue.levelsNorDic.Contains(tTempLevel.id)){
							isCanSaodang=true;
						}
					}
					//在json数据中，会影响到最后一个地图的数据计算
					if (tTempLevel.id % 10 == 7)
					{
						isCanSaodang = true;
					}
					// A sweepable retry keeps the five-run choice by setting doubleNum to 5 or 1,
					// turns off the single sweep flag and opens the team window. It reloads home
					// only when no world map window exists.
					if (isCanSaodang) {
						if (isCan) {
							mRt.RemoveFightResult();
							if (mRt.uWorldMap == null) {
								//如果不在地图页面，就切到地图页面
								Sound.instance.RemoveFightResult();
								Sound.instance.RemoveVictory();
								ULoading.BeginLoadScene(RDScene.Home);
								mRt.uLoading.ifError = true;
								World.instance.Reset();
								mRt.UpdateWorldMap();
							}
							//转换战斗状态
							Cf.IS_CLEANOUT = false;
							if(Cf.IS_CLEANOUTFIVE)
							{
								Cf.IS_CLEANOUTFIVE = true;
								UtilValueClass.GetBlockValue().vLevel.doubleNum = 5;
							}else
							{
								Cf.IS_CLEANOUTFIVE = false;
								UtilValueClass.GetBlockValue().vLevel.doubleNum = 1;
							}
							UtilG.Log(UtilValueClass.GetBlockValue().vBlock.name + "     " + UtilValueClass.GetBlockValue().vLevel.name);
							mRt.UpdateWinTeam();
							mRt.uWinTeam.SetLevel(UtilValueClass.ValueEnum.Block);
						}
					} else {
						if (isCan) {
							//重新挑战地图
							Cf.IS_CLEANOUT = false;
							Cf.IS_CLEANOUTFIVE = false;
							Sound.instance.RemoveFightResult();
							Sound.instance.RemoveVictory();
							mRt.RemoveFightResult();
							ULoading.BeginLoadScene(RDScene.Home);
							mRt.uLoading.ifError = true;
							World.instance.Reset();
							mRt.UpdateWorldMap();
							if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.Map) {
								mRt.UpdateWinTeam();
								mRt.uWinTeam.SetLevel(UtilValueClass.ValueEnum.Block);
							} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.City) {
								mRt.UpdateWinTeam();
								mRt.uWinTeam.SetLevel(UtilValueClass.ValueEnum.City);
							}
						}
					}
				} else {
					if (isCan) {
						//重新挑战地图
						Cf.IS_CLEANOUT = false;
						Cf.IS_CLEANOUTFIVE = false;
						Sound.instance.RemoveFightResult();
						Sound.instance.RemoveVictory();
						mRt.RemoveFightResult();
						ULoading.BeginLoadScene(RDScene.Home);
						mRt.uLoading.ifError = true;
						World.instance.Reset();
						mRt.UpdateWorldMap();
						if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.Map) {
							mRt.UpdateWinTeam();
							mRt.uWinTeam.SetLevel(UtilValueClass.ValueEnum.Block);
						} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.City) {
							mRt.UpdateWinTeam();
							mRt.uWinTeam.SetLevel(UtilValueClass.ValueEnum.City);
						}
					}
				}
			} else {//进度不满足
				if (isCan) {
					//重新挑战地图
					Cf.IS_CLEANOUT = false;
					Cf.IS_CLEANOUTFIVE = false;
					Sound.instance.RemoveFightResult();
					Sound.instance.RemoveVictory();
					mRt.RemoveFightResult();
					ULoading.BeginLoadScene(RDScene.Home);
					mRt.uLoading.ifError = true;
					World.instance.Reset();
					mRt.UpdateWorldMap();
					if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.Map) {
						mRt.UpdateWinTeam();
						mRt.uWinTeam.SetLevel(UtilValueClass.ValueEnum.Block);
					} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.City) {
						mRt.UpdateWinTeam();
						mRt.uWinTeam.SetLevel(UtilValueClass.ValueEnum.City);
					}
				}
			}
		}

		/// <summary>
		/// Builds an action button labelled with its cost. Style 1 is a challenge showing
		/// current/required power, and style 2 a sweep showing the remaining fightNum. Style 3 is a
		/// five-run sweep costing five times the level power, with no count label. Any other style
		/// returns. The button is masked when power is short or fightNum is 0, and styles 2 and 3
		/// are always masked in a city.
		/// </summary>
		private void BtnInfoCont(RgContainer _parent, int style, float _x, float _y, int _depth = 0, UIEventListener.VoidDelegate _func = null) {
			string[] tParams = Dt.inst.dCub.p.Split('/');
			int nowPower = UtilG.Int(tParams[0]);//当前玩家体力
			int power = 0;//这关需要
			int maxFightNum = UtilValueClass.GetBlockValue().vLevel.fightNum;
			string tName = "";
			if (style == 1) {
				power = UtilValueClass.GetBlockValue().vLevel.power;
				tName = "tiaozhan_3";
			} else if (style == 2) {
				power = UtilValueClass.GetBlockValue().vLevel.power;
				tName = "saodang_3";
			} else if (style == 3) {
				power = UtilValueClass.GetBlockValue().vLevel.power * 5;
				tName = "wucisaodang_1";
			} else {
				return ;
			}
			RgContainer tTiaoZhanCont = RgCreator.CreateContainer(_parent, "tTiaoZhan", _x, _y, _depth);
			BtnCont(tTiaoZhanCont, tName, 180, 0, 2, _func);
			RgLabel tCountText = null;
			if (style == 1) {
				RgLabel text = RgCreator.CreateText(tTiaoZhanCont, Lang.inst().Get(2, 51), -227, 0, 1, 22, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
				RgSprite tPower = RgCreator.CreateSprite(tTiaoZhanCont, "internalNGUI/Atlas/Base/Base", "physical_icon", -135, 0, 1);
				tPower.SetScale(0.6f);
				tCountText = RgCreator.CreateText(tTiaoZhanCont, "NGUI/Font/num", "", -45, 0, 1, 22, UIWidget.Pivot.Right, 0, 0xFAECBBFF);
			} else if (style == 2 && maxFightNum >= 0) {
				RgLabel text = RgCreator.CreateText(tTiaoZhanCont, Lang.inst().Get(2, 55), -227, 0, 1, 22, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
				RgSprite tmox = RgCreator.CreateSprite(tTiaoZhanCont, "internalNGUI/Atlas/Base/Base", "pvp_flag", -87, 6, 1);
				tmox.SetScale(0.8f);
				tCountText = RgCreator.CreateText(tTiaoZhanCont, "", -50, 0, 1, 22, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
			} 
			bool isCan = false;
			// The fightNum prompt appears only when power is sufficient, so short power alone
			// gives just the mask.
			if (nowPower >= power) {//体力满足
				if (maxFightNum != 0) {//剩余扫荡次数大于0次
					isCan = true;
				} else {//剩余扫荡次数小于0次									
					UWinTool.ShowTextPrompt(mFightResult, Lang.inst().Get(2, 53), 10);
				}
			}
			if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.City) {
				if (style == 2 || style == 3) {
					RgSprite tMask = RgCreator.CreateSprite(tTiaoZhanCont,"internalNGUI/Atlas/Base/Base","bg_3",180,0,8);
					tMask.SetColor(Color.black);
					tMask.SetAlpha(0.6f);
					tMask.GetCollider();					
				}
			}
			if (!isCan) {
				RgSprite tNowPowerMask = RgCreator.CreateSprite(tTiaoZhanCont, "internalNGUI/Atlas/Base/Base", "bg_3", 180, 0, 7);
				tNowPowerMask.SetColor(Color.black);
				tNowPowerMask.SetAlpha(0.6f);
				tNowPowerMask.GetCollider();
				if (style == 1) {
					if (tCountText != null) {
						tCountText.Text = "[ff0000]" + nowPower + "[-]/" + power;
					}
				} else if (style == 2) {
					if (tCountText != null) {
						tCountText.Text = "[ff0000]" + maxFightNum + "[-]";
					} 
				}
			}
			// This colouring overwrites the style 1 and style 2 text set in the block above, using
			// the NGUI colour tag [80c269] when enough and [ff0000] when not.
			if (style == 1) {//如果是挑战，给体力数值
				if (tCountText != null) {
					if (nowPower >= power) {
						tCountText.Text = "[80c269]" + nowPower + "[-]/" + power;
					} else {
						tCountText.Text = "[ff0000]" + nowPower + "[-]/" + power;
					}
				}
			} else if (style == 2 && tCountText != null) {//如果是扫荡，给次数数值
				if (maxFightNum > 0) {
					tCountText.Text = "[80c269]" + maxFightNum + "[-]";
				} else {
					tCountText.Text = "[ff0000]" + maxFightNum + "[-]";
				}
			}
		}

		/// <summary>
		/// Arena fights may always leave. Other modes wait until the reward flow or the lose panel
		/// sets isCanClose. Leaving removes the fight, menu, result, world-map and level-select
		/// windows, loads home and opens the pet window.
		/// </summary>
		private void XiangqianRune(GameObject _obj) {
			UtilG.Log("isCanClose=============" + isCanClose);
			if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVP || Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVC || Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVPB)
			{
				isCanClose = true;
			}

			if(!isCanClose)
			{
				return ;
			}

			mRt.RemoveUFight();
			mRt.RemoveUMenu();
			mRt.RemoveFightResult();
			mRt.RemoveWorldMap();
			mRt.RemoveWinSelectLevels();
			Cf.HOMEMENU_TYPE=Cf.BuildEnum.Undefined;
			ULoading.BeginLoadScene(RDScene.Home);
			mRt.uLoading.ifError = true;
			World.instance.Reset();
			mRt.UpdateWinPet();
		}

		/// <summary> 返回上一级界面 </summary>
		private void BackClick(GameObject _go) {
			// PVP, PVC, PVPB, City, SLT and JJC fights may always go back. Map and other modes
			// wait for isCanClose. SLT goes straight home, reopens its own window and clears the
			// sweep flags.
			if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVP || Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVC || Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVPB || Dt.inst.mapOrCity == Cf.MapOrCityEnum.City || Dt.inst.mapOrCity == Cf.MapOrCityEnum.SLT || Dt.inst.mapOrCity == Cf.MapOrCityEnum.JJC) {

			} else if(!isCanClose) {
				return ;
			}
			//试炼塔返回点击直接返回
			if(Dt.inst.mapOrCity == Cf.MapOrCityEnum.SLT)
			{
				mRt.RemoveUFight();				
				mRt.RemoveUMenu();
				Cf.HOMEMENU_TYPE = Cf.BuildEnum.Undefined;
				ULoading.BeginLoadScene(RDScene.Home);
				mRt.uLoading.ifError = true;
				World.instance.Reset();
				mRt.RemoveFightResult();
				mRt.UpdateInitial(false);
				mRt.UpdateWinShiLianTa();
				Cf.IS_CLEANOUT = false;
				Cf.IS_CLEANOUTFIVE = false;
				return;
			}

			// At guide Step_one_two with index 5, the result window is replaced by a join notice
			// for the unit of kind 200019, whose confirm advances the guide. This path returns
			// before the sweep flags at the end are cleared.
			if (Cf.IS_GUIDE && Cf.GUIDE_STEP == Cf.GuideStep.Step_one_two && Cf.GUIDE_STEP_IDX == 5) {
				//玩家满意，小弟返回，小弟加入队伍

				UWinTool.ShowSubmitAlertPetItem(UI.instance.uMain,RDUnit.GetBaseByKindId(200019),"[fa3100]【瑠璃】[-]加入队伍",20, delegate {
					UI.instance.uMain.UpdateGuide();
				});

				Sound.instance.RemoveFightResult();
				Sound.instance.RemoveVictory();
				
				mRt.RemoveFightResult();
				return;
			} else {
				mRt.RemoveFightResult();
				
				//如果不在地图页面，就切到地图页面
				if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.Map) {
					// A map fight reloads home only when no world map window exists. Every other
					// mode always reloads.
					if (mRt.uWorldMap == null) {
						UtilG.Log("返回地图");
						Sound.instance.RemoveFightResult();
						Sound.instance.RemoveVictory();
						ULoading.BeginLoadScene(RDScene.Home);
						mRt.uLoading.ifError = true;
						World.instance.Reset();
					}	
				} else {
					UtilG.Log("返回地图");
					Sound.instance.RemoveFightResult();
					Sound.instance.RemoveVictory();
					ULoading.BeginLoadScene(RDScene.Home);
					mRt.uLoading.ifError = true;
					World.instance.Reset();
				}
			
				if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.Map) {
					mRt.UpdateWorldMap();
					UtilG.Log("Cf.IS_GUIDE=============="+Cf.IS_GUIDE);
					UtilG.Log("Cf.GUIDE_STEP=============="+Cf.GUIDE_STEP);
					/**
					 * 是否需要更新出选关窗口，
					 * 胜利--是；失败--是；引导--特殊处理
					 */
					bool tIsUpdate = true;
					// In a guide after a win, the level-select window is skipped when the newest
					// region is 3 or higher and its block progress is still 0. Regions below 3
					// never skip it.
					if(Cf.IS_GUIDE && Dt.inst.isWinOrLoser==World.Result.Win && UI.instance.uMain.uWorldMap!=null)
					{
						int newest=UI.instance.uMain.uWorldMap.NewsetRegion();
						if(newest!=1 && Dt.inst.dMapTest.mapList[0].blockDic[UI.instance.uMain.uWorldMap.NewsetRegion()].progress==0 && newest>=3 )
						{
							tIsUpdate = false;
						}
					}
					
					if(tIsUpdate)
					{
						mRt.UpdateWinSelectLevels();
					}
				} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.MoShen ||Dt.inst.mapOrCity ==Cf.MapOrCityEnum.MoShenWake) {
					//封印魔神退出
					mRt.UpdateWorldMap();
				} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.City) {
					mRt.UpdateWorldMap();
					mRt.UpdateWinUnderCity();
				} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVC) {
					mRt.UpdateWorldMap();
					mRt.UpdateWinPk();
					mRt.uWinPk.style=2;
					mRt.uWinPk.OpenPVPPart(mRt.uWinPk.style);
				} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVP) {
					mRt.UpdateWorldMap();
					mRt.UpdateWinPk();
					mRt.uWinPk.style=1;
				} else if (Dt.inst.mapOrCity == Cf.MapOrCityEnum.PVPB) {
					mRt.UpdateWorldMap();
					mRt.UpdateWinPk();
					mRt.uWinPk.style=3;
					
				}
				mRt.RemoveUFight();				
				mRt.RemoveUMenu();
				mRt.RemoveHomeMenu();
				mRt.RemoveHomeInfo();
				mRt.RemoveInitial();
				// Mirrors AddStatic, which called HidePanel(false) when the window opened. This
				// calls HidePanel(true) on whichever world map exists after the windows above are
				// rebuilt.
				if (mRt.uWorldMap != null) {
					mRt.uWorldMap.HidePanel(true);
				}
			}
			Cf.IS_CLEANOUT = false;
			Cf.IS_CLEANOUTFIVE = false;
		}

		#region 战斗失败

		/// <summary>
		/// Builds the loss panel: title, painted pet, a side caption, a smoke effect on Layer_UI, a
		/// half-transparent black backdrop and three tip cards at x = -57, 143 and 343. It then
		/// allows closing and creates the buttons right away, without the delays of the win path.
		/// </summary>
		private void AddLoseCont() {
			RgTexture tCenterBg = RgCreator.CreateTexture(mFightResult, "internalNGUI/Textures/panel_0", "panel_0", 0, 22, 0);
			tCenterBg.SetStyle(UIBasicSprite.Type.Sliced, new Vector4(53, 35, 53, 125));
			tCenterBg.SetWH(1400, 470);
			RgSprite tNameTopBg = RgCreator.CreateSprite(mFightResult, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 0, 233, 1);
			RgSprite tNameBottomBg = RgCreator.CreateSprite(mFightResult, "internalNGUI/Atlas/Base/Base", "panel_name_bg_1", 0, 251, 2);
			RgContainer tNameCont = RgCreator.CreateContainer(mFightResult, "tNameCont", 0, 0, 0);
			tNameCont.SetPanel().depth = 12;
			tNameCont.SetPanel().sortingOrder = 12;
			RgSprite tNameTxt = RgCreator.CreateSprite(tNameCont, "internalNGUI/Atlas/Text/Text", "shibai_2", 16, 252, 4);

			RgSprite tRewardBg = RgCreator.CreateSprite(mFightResult, "internalNGUI/Atlas/Base/Base", "panel_bg_2", 0, 38, 1);
			tRewardBg.SetStyle(UIBasicSprite.Type.Sliced);
			tRewardBg.SetWH(1400, 308);

			UWinTool.CreatPetPainted(mFightResult, -326.2f, -98.9f, 5, 15, 2, false, 2, false);
			RgSprite tWordStrip = RgCreator.CreateSprite(mFightResult, "internalNGUI/Atlas/Base/Base", "bg_55", -400, 147, 10);
			tWordStrip.SetStyle(UIBasicSprite.Type.Sliced);
			tWordStrip.SetWH(104, 326);
			RgLabel tWordInfo = RgCreator.CreateText(mFightResult, Lang.inst().Get(2, 42), -417, 144, 20, 22, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
			tWordInfo.SetMaxWidth(25);

			GameObject tEffect = Util3D.PlayParticleEffect(mFightResult.tf,"Effect/Rg/Prefab/false_smoke",new Vector3(3.6f,255.6f,0),-1,-1,true);
			UtilG.SetTreeLayer(tEffect.transform, "Layer_UI");

			RgSprite tBlackBg = RgCreator.CreateSprite(mFightResult, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 2);
			tBlackBg.SetColor(Color.black);
			tBlackBg.SetAlpha(0.5f);
			tBlackBg.SetWH(1280, 800);

			for (int i = 0; i < 3; i++) {
				RgContainer tCont = RgCreator.CreateContainer(mFightResult, "mCont", -57 + i * 200, 36, 5);
				RgTexture tBg = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/panel_item_bg", "panel_item_bg", 0, 0, 1);
				string tStr = "";
				if (i == 0) {
					RgTexture tImg = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/panel_item_role", "panel_item_role", 0, 34, 1);
					tStr = Lang.inst().Get(2, 43);
				} else if (i == 1) {
					RgSprite tBg1 = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "effect_12", 0, 30, 2);
					tBg1.SetColor(0x000000FF);
					tBg1.SetScale(0.7f);					
					// This rune is built here only for the card icon; it is not taken from the
					// player's data.
					RDRune rune = new RDRune();
					rune.quality = RDRune.RuneQuality.Hero;
					rune.runeIdx = RDRune.RuneIdx.UpRight;
					rune.runeSet = RDRune.RuneSet.ShiXue;
					UtilIcon.GetRuneItem2(tCont, rune, 0, 32, 8, null, null, true);
					tStr = Lang.inst().Get(2, 44);
				} else if (i == 2) {
					RgSprite tBg1 = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "effect_12", 0, 30, 2);
					tBg1.SetColor(0x000000FF);
					tBg1.SetScale(0.7f);
					RgSprite tHeadBg = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "head_bg", 0, 32, 3);

					RgTexture tESS = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Skill/icon_5000262", "icon_5000262", 0, 32, 4);
					tStr = Lang.inst().Get(2, 45);
					RgSprite tHeadIcon = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "frame_1", 0, 32, 5);
				}
				RgLabel tText = RgCreator.CreateText(tCont, tStr, 0, -92, 10, 18, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
				tText.SetMaxWidth(170);
			}
			isCanClose = true;
			ResultBtn(mFightResult);
		}

		#endregion
	}
}
