/*
 * Builds and runs a treasure-draw window. Init stores the main controller and calls AddStatic,
 * which lays out the fixed frame, texts, artwork and the one- and ten-draw buttons inside
 * mWinCont. UpdateContents must run after Init, because it writes into mWinCont and into the
 * labels that AddSummonBtn created. It reads Dt.inst.dPlusGacha to set the activity id that
 * OnClickSummonBtn needs before it sends any draw request, to fill a clipped, vertically dragged
 * award list, and to draw a countdown bar scaled to the activity's length. CloseWin plays the exit
 * effect, restores the light angle and asks the main controller to remove the window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MDele;
using ProtoCDM;

namespace com.rg.RgOne
{
	public class UWinSummonTreasure : UWin
	{
		/// <summary>
		/// Main controller passed to Init; used for draw requests, the rule board and removing this
		/// window on close.
		/// </summary>
		private UMain mMain;
		private RgContainer mUICont;
		private RgContainer mWinCont;
		/// <summary>
		/// Holds the award list; UpdateList destroys it and creates a new one on each refresh that
		/// has award data.
		/// </summary>
		private RgContainer mAwardPool;
		/// <summary>
		/// Holds the countdown widgets; UpdateTimeCount destroys it and creates a new one on every
		/// refresh, so each refresh starts from a new container.
		/// </summary>
		private RgContainer mTimeCountCont;
		/// <summary>
		/// Highlight frame on the last clicked award row; OnClickCell destroys the old one first,
		/// so at most one exists.
		/// </summary>
		private RgSprite mLightItem;
		/// <summary>
		/// This label and the next get their text from UpdateSummonBtnWord.
		/// </summary>
		private RgLabel mOneSummonWord;
		private RgLabel mTenSummonWord;
		// 本期抽卡csv编号
		private int mActId;
		// 当前时间
		private int mSecond = 120;
		
		public UWinSummonTreasure():base()
		{
		}
		
		public override void Init(UMain _uMain)
		{
			// The button and close handlers registered later use mMain, so it is set before
			// anything else.
			mMain = _uMain;
			// AddStatic creates mWinCont, so the entry effect can only be checked and applied
			// after it.
			AddStatic();
			if(mWinCont != null && mWinCont.tf != null)
				UtilUI.SetWinNewEffect2(mWinCont);
		}
		
		private void AddStatic()
		{
			// The light is turned to zero rotation while the window is open; CloseWin turns it
			// back to (0, 20, 0).
			World.mLight.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
			// Any earlier container is destroyed and the result replaces the field, so a second
			// Init does not leave two copies of the window.
			mWinCont = UtilG.Destory(mWinCont);
			mWinCont = RgCreator.CreateContainer(this, "mWinCont", 0f, 0f, 0, 0f);
			// The window gets its own panel at depth 6; the award list, the countdown and the
			// buttons are all children of this container.
			mWinCont.SetPanel(false).depth = 6;
			UtilUI.CreateColorCoverLayer(mWinCont);
			// 背景图片
			RgSprite bg = RgCreator.CreateSprite(
			                                     mWinCont,
			                                     "internalNGUI/Atlas/Base/Base",
			                                     "panel_bg_7",
			                                     242f, -6f,
			                                     1,
			                                     UIWidget.Pivot.Center);
			// Sliced style lets the background stretch to 458x626 without distorting its borders.
			bg.SetStyle(UIBasicSprite.Type.Sliced).SetWH(458, 626);
			
			// 标题区域
			RgSprite tBarBg = RgCreator.CreateSprite(
		    	                                     mWinCont,
		        	                                 "internalNGUI/Atlas/Base/Base",
		                	                         "panel_box_2",
		                    	                     238f, 188f,
		                        	                 2,
		                                             UIWidget.Pivot.Center);
			tBarBg.SetStyle(UIBasicSprite.Type.Sliced).SetWH(424f, 116f);
			
			RgSprite tTitle = RgCreator.CreateSprite (
					mWinCont,
					"internalNGUI/Atlas/Base/Base",
					"panel_name_bg",
					248f,
					290f,
					2,
					UIWidget.Pivot.Center
			);
			tTitle.SetStyle(UIBasicSprite.Type.Sliced).SetWH(294f,48f);
			// tTitle is reused for the title text image, drawn at depth 3 on top of the name plate
			// drawn at depth 2.
			tTitle = RgCreator.CreateSprite(
			                mWinCont,
			                "internalNGUI/Atlas/Text/Text",
			                "treasuretitle",
			                248f, 296f,
			                3,
			                UIWidget.Pivot.Center);
			tTitle.SetScale(0.6f);
			
			RgLabel tTitleLabel = RgCreator.CreateText(
				            mWinCont,
				            Lang.inst().Get(2, 1514),
				            239f, 246f,
				            12, 22,
				            UIWidget.Pivot.Center,
				            0f,
			                0xfafafaff);
			tTitleLabel.SetColor(Color.white);
			RgSprite tBar = RgCreator.CreateSprite(
			        mWinCont,
			        "internalNGUI/Atlas/Base/Base",
			        "panel_bg_1",
			        238f, 246f,
			        3,
			        UIWidget.Pivot.Center);
			tBar.SetStyle(UIBasicSprite.Type.Sliced).SetWH(208, 34);
			// The three labels sit in one row at y 76, at x 100, 236 and 376.
			RgLabel tOneBtnLabel = RgCreator.CreateText(
			                	mWinCont,
			                	Lang.inst().Get(2, 1515),
			                	100f, 76f,
			                	12, 22,
			                	UIWidget.Pivot.Center,
			                	0f,
		                     	0xfafafaff);
			tOneBtnLabel.SetColor(Color.white);
			
			RgLabel tBtnLabel = RgCreator.CreateText(
			        mWinCont,
			        Lang.inst().Get(2, 1516),
			        236f, 76f,
			        12, 22,
			        UIWidget.Pivot.Center,
			        0f,
		         	0xfafafaff);
			tBtnLabel.SetColor(Color.white);
			
			RgLabel tTenBtnLabel = RgCreator.CreateText(
				            mWinCont,
				            Lang.inst().Get(2, 1517),
				            376f, 76f,
				            12, 22,
				            UIWidget.Pivot.Center,
				            0f,
		                    0xfafafaff);
			tTenBtnLabel.SetColor(Color.white);
			
			// 具体描述
			RgSprite tBarBg2 = RgCreator.CreateSprite(
			        mWinCont,
			        "internalNGUI/Atlas/Base/Base",
			        "panel_box_2",
			        238f, -40f,
			        3,
			        UIWidget.Pivot.Center);
			tBarBg2.SetStyle(UIBasicSprite.Type.Sliced).SetWH(424, 292);
			// 显示卡池
			RgSprite tBarBg3 = RgCreator.CreateSprite(
			                                          mWinCont,
			                                          "internalNGUI/Atlas/Base/Base",
			                                          "panel_box_2",
			                                          238f, -65f,
			                                          3,
			                                          UIWidget.Pivot.Center);
			tBarBg3.SetStyle(UIBasicSprite.Type.Sliced).SetWH(424, 240);
				
			// The description shrinks its text to fit a 400x90 box instead of overflowing it.
			RgLabel tContentLabel = RgCreator.CreateText(
			         mWinCont,
			         Lang.inst().Get(2, 1518),
			         233f, 190f,
			        3, 22,
			        UIWidget.Pivot.Center,
			        0f,
		        	0xfafafaff);
			tContentLabel.Overflow	= UILabel.Overflow.ShrinkContent;
			tContentLabel.SetWH(400,90);
			tContentLabel.SetColor(Color.white);
			
			// 活动图片
			RgTexture tIcon = RgCreator.CreateTexture (
					mWinCont,
					"externalNGUI/Textures/summon_texture_200012",
					"summon_texture_200012",
					-235f, 0f,
					1,
					UIWidget.Pivot.Center 
			);
			tIcon.SetWH(472, 622);
		
			// 添加抽卡按钮
			AddSummonBtn();
			
			// 问号
			RgSprite tQuestSprite = RgCreator.CreateSprite (
			                mWinCont,
			                "internalNGUI/Atlas/Base/Base",
							"flag_123",
							-443f, 286f,
							2,
							UIWidget.Pivot.Center
						);
			// Both question-mark layers register the same handler, so a click on either one opens
			// the rules.
			tQuestSprite.GetEventLis().onClick += OnClickQuestion;
			tQuestSprite = RgCreator.CreateSprite(
			                              mWinCont,
			                              "internalNGUI/Atlas/Base/Base",
			                              "flag_118",
			                              -444, 287,
			                              3,
			                              UIWidget.Pivot.Center);
			tQuestSprite.SetScale(0.6f);
			tQuestSprite.GetEventLis().onClick += OnClickQuestion;
			
			RgSprite btnCloseWin = RgCreator.CreateSprite (
					mWinCont,
					"internalNGUI/Atlas/Base/Base",
					"back_btn_1",
					418f, 284f,
					2,
					UIWidget.Pivot.Center);

			// The back button closes the window through CloseWin, which runs the exit effect
			// first.
			btnCloseWin.GetEventLis ().onClick += CloseWin;
		}
		// 添加按钮
		private void AddSummonBtn()
		{
			// Both draw buttons share one parent container at the window origin.
			RgContainer tSummonBtnCont = RgCreator.CreateContainer(mWinCont, "tSummonBtnCont", 0f, 0f);
			
			// 一次抽卡按钮
			RgContainer tOneSummon = RgCreator.CreateContainer(
				                                                   tSummonBtnCont,
				                                                   "tOneSummonBtn",
				                                                   -7f, 0f,
				                                                   0, 0f
				);
			// The one-draw button and everything in it start hidden, so only the ten-draw button
			// is shown.
			tOneSummon.active = false;
			// The -74 offset moves the ten-draw button's centre from 317 to 243, near the window's
			// middle at about 240.
			RgContainer tTenSummon = RgCreator.CreateContainer(tSummonBtnCont, "tTenSummonBtn", -74f, 0f);
			
			
			RgSprite tHint = RgCreator.CreateSprite(tOneSummon,
			                                        "internalNGUI/Atlas/Base/Base", 
			                                        "bg_5",
			                                        104, -255,
			                                        3, UIWidget.Pivot.Center);
			
			RgSprite tPopText = RgCreator.CreateSprite(
				                             tOneSummon,
				                             "internalNGUI/Atlas/Text/Text", "zhaohuan",
				                             104, -236,
				                             5,
				                             UIWidget.Pivot.Center
				);
			
			// 金条图片
			RgSprite tBar = RgCreator.CreateSprite(
				                                tOneSummon,
				                                "internalNGUI/Atlas/Base/Base",
				                                "gem_icon",
				                                104 - 22, -272,
				                                5,
				                                UIWidget.Pivot.Center);
			tBar.SetStyle(UIBasicSprite.Type.Sliced).SetWH(45,45);
			// 金条数量
			RgLabel tGoldLabel = RgCreator.CreateText(tOneSummon, "200", 130, -272, 12, 27, UIWidget.Pivot.Center, 0f, 0xfafafaff);
			// 新金条按钮
			RgSprite tPress = RgCreator.CreateSprite(
				                                tOneSummon,
				                                "internalNGUI/Atlas/Base/Base",
				                                "bg_1",
				                                104, -255,
				                                4, UIWidget.Pivot.Center);
			// The pressed-state overlay stays hidden until the onPress handler below shows it.
			tPress.active = false;
			
			UIEventListener tListener = tHint.GetEventLis();
			// OnClickSummonBtn reads this parameter back as the number of draws, 1 here.
			tListener.parameter = 1;
			tListener.onClick += OnClickSummonBtn;
			// The overlay is shown while the finger is down and hidden when it is released.
			tListener.onPress += (GameObject _obj, bool _press) =>
			{
				tPress.active = _press;
			};
			
			mOneSummonWord = RgCreator.CreateText(tOneSummon,
			                          Lang.inst().Get(2, 1520),
			                          97, -200,
			                          6, 18, 
			                          UIWidget.Pivot.Center,
			                          0, 0xfafafaff);
			mOneSummonWord.SetColor(Color.white);
			//10次
			RgSprite tHintTen = RgCreator.CreateSprite(tTenSummon,
			                                           "internalNGUI/Atlas/Base/Base", 
			                                           "bg_5",
			                                           317, -255,
			                                           3, UIWidget.Pivot.Center);
			tHintTen.SetStyle(UIBasicSprite.Type.Sliced).SetWH(426,85);
			RgSprite tPopTextTen = RgCreator.CreateSprite(
			                                          tTenSummon,
			                                          "internalNGUI/Atlas/Text/Text", "shilianzhaohuan",
			                                          317 + 6, -236,
			                                          5,
			                                          UIWidget.Pivot.Center
			                                          );
			// 金条图片
			RgSprite tBarTen = RgCreator.CreateSprite(
				                                    tTenSummon,
				                                    "internalNGUI/Atlas/Base/Base",
				                                    "gem_icon",
				                                    317 - 33, -272,
				                                    5,
				                                    UIWidget.Pivot.Center);
			tBarTen.SetStyle(UIBasicSprite.Type.Sliced).SetWH(45,45);
			// 金条数量
			RgLabel tGoldLabelTen = RgCreator.CreateText(tTenSummon, "1800", 317 + 23, -272, 12, 27, UIWidget.Pivot.Center, 0f, 0xfafafaff);
			// 新金条按钮
			RgSprite tPressTen = RgCreator.CreateSprite(
				                                       tTenSummon,
				                                       "internalNGUI/Atlas/Base/Base",
				                                       "btn_3",
				                                       317, -255,
				                                       4, UIWidget.Pivot.Center);
			tPressTen.SetStyle(UIBasicSprite.Type.Sliced).SetWH(426f,90);
			tPressTen.active = false;
			
			UIEventListener tListenerTen = tHintTen.GetEventLis();
			// Parameter 10 makes a click send a ten-draw request.
			tListenerTen.parameter = 10;
			tListenerTen.onClick += OnClickSummonBtn;
			tListenerTen.onPress += (GameObject _obj, bool _press)
			=>
			{
				tPressTen.active = _press;
				mTenSummonWord.active = true;
			};
			
			mTenSummonWord = RgCreator.CreateText(tTenSummon,
			                                   Lang.inst().Get(2, 1520),
			                                   320, -200,
			                                   6, 18, 
			                                   UIWidget.Pivot.Center,
			                                   0, 0xfafafaff);
			mTenSummonWord.SetColor(Color.white);
			// The ten-draw caption stays hidden until the button is pressed or Dt.isClickMakeCard
			// is set.
			mTenSummonWord.active = false;
			
			if(Dt.isClickMakeCard)
				mTenSummonWord.active = true;
		}
		
		private void OnClickSummonBtn(GameObject _go)
		{
			// mActId is zero until UpdateList has read the activity data, and no request is sent
			// in that case.
			if(mActId == 0)
			{
				return;
			}
			// The parameter is a boxed int, 1 or 10, set in AddSummonBtn.
			int tTimes = (int)_go.GetListener().parameter;
			// For a ten-draw with mActId 5 this gives "&key=u4&a=10&c=5".
			string tStr = string.Format("&key=u4&a={0}&c={1}", tTimes, mActId);
			RgNetwork.SendHttp(mMain, "action", tStr, 0);
		}
		
		public void UpdateContents()
		{
			// UpdateList runs first because it sets mActId; the countdown and captions do not
			// depend on it.
			UpdateList();
			UpdateTimeCount();
			UpdateSummonBtnWord();
		}
		
		private void UpdateSummonBtnWord()
		{
			// The one-draw and ten-draw captions use the same format string, each filled with its
			// own count from dPlusGacha.
			string tStrOne = string.Format(//"每日一次免费抽取宝藏{0}个"
			                            Lang.inst().Get(2, 1513),
			                            Dt.inst.dPlusGacha.once
			                            );
			mOneSummonWord.Text = tStrOne;

			string tStrTen = string.Format(
					Lang.inst().Get(2, 1513),
					Dt.inst.dPlusGacha.ten
			);
			mTenSummonWord.Text = tStrTen;
			
		}
		
		// 抽卡列表
		private void UpdateList()
		{
			// mActId is set before the empty check, so draw requests are allowed even when the
			// award list is empty.
			mActId = Dt.inst.dPlusGacha.gachaid;//csv编号
			
			List<DNetPlusGacha.ExtraAward> awards = Dt.inst.dPlusGacha.rts;
			
			// With no awards the method returns early and leaves any earlier award pool on screen.
			if(awards == null || awards.Count == 0)
			{
				UtilG.Log("宝藏抽卡列表数据为null------->");
				return;
			}

			if(mAwardPool != null)
			{
				UtilG.Destory(mAwardPool);
			}
			
			// Sorting in place reorders the list held by Dt.inst.dPlusGacha itself, so rows appear
			// in ascending seq order.
			awards.Sort((ProtoCDM.DNetPlusGacha.ExtraAward a, ProtoCDM.DNetPlusGacha.ExtraAward b) => {
				return a.seq.CompareTo(b.seq);
			});
			
			mAwardPool = RgCreator.CreateContainer(mWinCont, "mAwardPool", 240f, -18);
			// The mask clips the list to a 412x220 area centred at y -45 inside mAwardPool.
			RgContainer tScrollMask = UtilUI.CreateMask(
			                      mAwardPool,
			                      Vector3.zero,
			                      new Vector4(0f, -45, 412, 220),
			                      7, 7, true);
			// The panel sits on the mask's parent; its transform is also the scroll target handed
			// to SetDragScroll below.
			UIPanel tScrollPanel = tScrollMask.parent.SetPanel(false);
			tScrollPanel.clipOffset = new Vector2(tScrollPanel.clipOffset.x, tScrollPanel.clipOffset.y);
			
			// Rows are 88 apart, so row 0 is at y 20, row 1 at -68 and row 2 at -156.
			int tRepeat = 88;
			for(int i = 0, imax = awards.Count; i < imax; i++)
			{
				RgContainer tBarCont = RgCreator.CreateContainer(
				                                         tScrollMask,
				                                         "tBarCont",
				                                         -2f, 20 - i * tRepeat);
				
				// Each row is built later, after i + 1 frames, to spread the work across frames;
				// the index and container are passed in the array rather than taken from the loop
				// variable.
				tBarCont.RegisterFrameDelay(
				        delegate(object[] _param)
				        {int index = (int)_param[0];
						RgContainer barCont = (RgContainer)_param[1];
					
						// Bounds are checked against the list's count when the callback runs, not
						// when it was registered.
						if(index <= awards.Count - 1)
						{
							RgSprite tSprite = RgCreator.CreateSprite
							(
							 barCont,
							 "internalNGUI/Atlas/Base/Base",
							 "panel_bg_11",
							 0f, 0f,
							 1,
							 UIWidget.Pivot.Center
							 );
							// The 402x78 row background leaves a 10-pixel gap between rows placed
							// 88 apart.
							tSprite.SetStyle(UIBasicSprite.Type.Sliced).SetWH(420 - 18, 80 - 2);
						
							// Dragging on the row scrolls the list vertically instead of being
							// taken by the row alone.
							tSprite.SetDragScroll(tScrollMask.parent.tf, UIScrollView.Movement.Vertical, 100f);
							UIEventListener tListenerSprite = tSprite.GetEventLis(true, true, barCont);
							// The row container is stored as the parameter so OnClickCell knows
							// which row to highlight; '=' replaces any earlier click handler.
							tListenerSprite.parameter = barCont;
							tListenerSprite.onClick = OnClickCell;
							
							// The label shows the award's seq followed by the character 等.
							RgLabel tLable = RgCreator.CreateText(
								                          barCont,
								                          awards[index].seq + "等",
								                          -140f, 4,
								                          2, 25,
								                          UIWidget.Pivot.Center,
								                          0f,
								                          0xfafafaff);
		
							int atype = ( int)awards[index].type;
							int iid = ( int) awards[index].iid;
							int num = ( int) awards[index].num;

							RgSprite tCt = UWinTool.CreateGachaItemIcon(barCont, awards[index].type, awards[index].iid, awards[index].num, awards[index].num, 1f, 0, 2);
							tCt.SetDragScroll(tScrollMask.parent.tf, UIScrollView.Movement.Vertical, 100f);
							
							// A long press on the icon opens the gacha-armor detail page for this
							// item's id, type and amount.
							UWinLongPress.Instance.SetLongPress(mAwardPool, tCt, 0, (int)WinLongPress.PageOption.GachaArmor, iid, atype,num, num);
							
							// The counter shows rest over count, for example "3/10".
							string tStr = string.Format(
							                            "{0}/{1}",
							                            awards[index].rest,
							                            awards[index].count);
							RgLabel tLableNum = RgCreator.CreateText(
							                          barCont,
							                          tStr,
							                          194, 4,
							                          2, 24,
							                          UIWidget.Pivot.Center,
							                          0f,
							                          0xfafafaff);
							// After right alignment the label is placed again at x 194, so its
							// right edge sits at that point.
							tLableNum.SetAlign(UIWidget.Pivot.Right);
							tLableNum.SetColor(Color.white);
							tLableNum.SetPos(new Vector3(194f, 4));
						}}, i + 1, new object[]{ i, tBarCont });
			}
		}
		
		private void OnClickCell(GameObject _go)
		{
			// The parameter is the row container stored when the row was built.
			RgContainer tParentCont = (RgContainer)(_go.GetListener()).parameter;
			
			// The old highlight is destroyed first, so only one row is highlighted at a time.
			mLightItem = UtilG.Destory(mLightItem);
			mLightItem = RgCreator.CreateSprite(
				                                       tParentCont,
				                                       "internalNGUI/Atlas/Base/Base",
				                                       "frame_15",
				                                       0, 0,
				                                       8,
				                                       UIWidget.Pivot.Center);
			// The frame is 420x120 at depth 8, drawn over the row's background and contents.
			mLightItem.SetStyle(UIBasicSprite.Type.Sliced).SetWH(420, 120);
			// The frame keeps pulsing its scale between 1.0 and 1.02.
			mLightItem.SetTweenTowardScale(1.02f, 1.0f, UITweener.Style.PingPong);
		}
		
		// 刷新倒计时
		private void UpdateTimeCount()
		{
			if(mTimeCountCont != null)
			{
				UtilG.Destory(mTimeCountCont);
			}
			
			mTimeCountCont = RgCreator.CreateContainer(mWinCont, "mTimeCountCont");
			float tX = -235;
			// mSecond is set to the activity's remaining seconds, taken from etime.
			mSecond = Dt.inst.dPlusGacha.etime;
			// 最大时间
			int tMax = Dt.inst.dPlusGacha.end - Dt.inst.dPlusGacha.start;
			// 比值
			float tRate = 0;
			// tRate is pixels per second on the 426-pixel track; if tMax is zero or less the rate
			// stays 0 and the bar has no width. For example, with tMax 4260 the rate is 0.1, so
			// 2130 seconds left gives a 213-pixel bar.
			if(tMax > 0){
				tRate = 426f/ tMax;
			}
			
			// 时间底背景
			RgSprite tTimeBarBg = RgCreator.CreateSprite (
					mTimeCountCont,
					"internalNGUI/Atlas/Base/Base",
					"panel_box_3",
					tX, -258f,
					2,
			   		UIWidget.Pivot.Center
					);
			tTimeBarBg.SetStyle(UIBasicSprite.Type.Sliced).SetWH(450, 80);
			tTimeBarBg.SetAlpha(0.8f);
			
			// 时间底条
			RgSprite tTimeBarSunk = RgCreator.CreateSprite
			(
				mTimeCountCont,
				"internalNGUI/Atlas/Base/Base",
				"flag_94",
				tX, -276f,
				3,
				UIWidget.Pivot.Center
				);
			tTimeBarSunk.SetStyle(UIBasicSprite.Type.Sliced).SetWH(426, 26);
			// 时间条
			RgSprite tTimeBase = RgCreator.CreateSprite(
				mTimeCountCont,
				"internalNGUI/Atlas/Base/Base",
				"flag_92",
				tX, - 276,
				5,
				UIWidget.Pivot.Center);
			tTimeBase.SetStyle(UIBasicSprite.Type.Sliced).SetWH(426, 26);
			
			// The bar is left-pivoted at -448, which is -235 minus 213, the track's left edge, so
			// a shorter width shrinks it toward the right end.
			RgSprite tTimeBar = RgCreator.CreateSprite
			(
				mTimeCountCont,
				"internalNGUI/Atlas/Base/Base",
				"flag_93",
				-448, -276f,
				4,
				UIWidget.Pivot.Left
			 );
			tTimeBar.SetStyle(UIBasicSprite.Type.Sliced).SetWH(426, 26);
			//倒计时文字
			RgLabel tTimeLabel = RgCreator.CreateText(
				mTimeCountCont,
			    Lang.inst().Get(2, 1509),
				-447, -245f,
				3, 25,
				UIWidget.Pivot.Left,
				0f,
				0xfafafaff);
			tTimeLabel.SetColor(Color.yellow);
			
			// The remaining-time text starts empty and is filled in by one of the branches below.
			RgLabel tTimeText = RgCreator.CreateText(
				mTimeCountCont,
				string.Empty,
				-235, -276,
				6, 25,
				UIWidget.Pivot.Center,
				0f,
				0xfafafaff
				);

			// 一天的时间
			if(mSecond / 86400 >= 1)
			{
				// With a day or more left, days and hours are written once and not refreshed;
				// 90000 seconds shows 1 day 1 hour.
				TimeSpan ts = new System.TimeSpan(0, 0, mSecond);
				tTimeText.Text = "" + ts.Days + Lang.inst().Get(2, 87) + ts.Hours + Lang.inst().Get(2, 157);
				tTimeBar.Width = tRate * mSecond;
			}
			else
			{
				// With less than a day left, two once-a-second callbacks run: one counts mSecond
				// down, the other redraws the text and bar.
				MCallback tUpdateTime = delegate {
					mSecond--;
				};
				MCallback tUpdateTimeText = delegate {
					// For example, 3725 seconds is shown as 1 hour 2 minutes 5 seconds.
					TimeSpan ts = new System.TimeSpan(0, 0, mSecond);
					
					// time
					tTimeText.Text = "" + ts.Hours + Lang.inst().Get(2, 157)
						+ ts.Minutes + Lang.inst().Get(2, 158)
							+ ts.Seconds + Lang.inst().Get(2, 159);
						// The bar's width follows the remaining seconds at the same rate used for
						// the day branch.
						tTimeBar.Width = tRate * mSecond;
				};
				
				// Both callbacks belong to mTimeCountCont, so destroying it on the next refresh
				// ends them with it.
				mTimeCountCont.RegisterTimedUpdate(tUpdateTime, 1f);
				mTimeCountCont.RegisterTimedUpdate(tUpdateTimeText, 1f);
				
				// This check runs once, at build time; if no time is left, the text callback is
				// removed and a fixed message is shown.
				if(mSecond <= 0)
				{
					mTimeCountCont.UnRegisterTimedUpdate(tUpdateTimeText);
					tTimeText.Text = Lang.inst().Get(2, 1510);
				}
			}
		}
		
		private void OnClickQuestion(GameObject _go)
		{
			// The rule window is refreshed first, then board 3 is shown on it.
			mMain.UpdateWinAWardRule();
			mMain.uWinAwardRule.ShowRuleBoard(3);
		}
		
		public override void CloseWin(GameObject _go)
		{
			// The light reset, the base close and the removal all run only after the exit effect
			// ends.
			UtilUI.SetWinNewEffect3(mWinCont, delegate() { 
				World.mLight.transform.localEulerAngles = new Vector3(0f, 20f, 0f);
				base.CloseWin(_go); 
				mMain.RemoveWinSummonTreasure();
	       });
		}
	}
}
