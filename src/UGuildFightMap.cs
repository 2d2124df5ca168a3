/*
 * Builds and refreshes a guild-war map screen: a horizontally draggable three-part background, a
 * bottom-right return button and menu row, a help button and a chat panel, plus sections rebuilt
 * from server data. Init must run first, because it creates the containers the later sections
 * attach to and sends the first "guildwar" request. UpdateData then reads Dt.inst.dGuildWar and
 * rebuilds the resource counters, the top progress area, the defense towers and the extra menu
 * icon, in that order. Each rebuild passes the previous container to UtilG.Destory and stores the
 * result before creating a new one. mTowerRegionCont is shared: GuildWarInfo may fill it with a
 * notice overlay, and TowerRegion then replaces it whenever the tower list is non-empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.RgOne
{
	/// <summary>
	/// Screen container that owns every widget of the map; the fields keep the sections that
	/// UpdateData destroys and rebuilds.
	/// </summary>
	public class UGuildFightMap : RgContainer
	{
		private UMain mRt;
		private RgContainer mUGuildFightMap = null;
		private RgContainer mMask = null;
		private RgContainer mBottomLeftCont;//底左
		private RgContainer mBottomRightCont;//底右
		private RgContainer mTopCont;//顶部中
		private RgContainer mTowerRegionCont;//中塔子容器
		private RgContainer mChatCont;//聊天容器
		private RDGuildWar.DNetGuildWar mGuildWarData;
		//资源
		private RgLabel mGuildAwardPiontLabel;
		private RgLabel mPowerLabel;
		private RgLabel mGuildWarPowerLabel;
		private RgContainer mMenuCont;//右底菜单容器
		private RgSprite mMenuIcon;

		//赛前时间倒计时数
		private int mGuildWarTimeDown = 12 * 60 * 60;
		/// <summary>
		/// 12*60*60 = 43200 seconds; passed as the maximum time to the guild-war power countdown in
		/// ResourceCont.
		/// </summary>
		private int mGuildPowerMaxTime = 12 * 60 * 60;
		//资源体力倒计时
		private RgLabel mPowerTimeLabel;
		private RgLabel mGuildPowerTimeLabel;

		public UGuildFightMap ()
		{

		}

		/// <summary>
		/// Stores the UMain root, which every click handler and network request below uses. If a
		/// run-horse is active, it turns off the map run-horse flag and removes it before building
		/// the static widgets.
		/// </summary>
		public void Init (UMain _uMain)
		{
			mRt = _uMain;
			if (mRt.uRunHorse != null) {
				Cf.IS_SHOWRUNHORSE_FORMAP = false;
				mRt.RemoveRunHorse ();
			}
			AddStatic ();
		}

		//填充静态数据
		private void AddStatic()
		{
			mUGuildFightMap = RgCreator.CreateContainer (this, "mUGuildFightMap", 0, 0, 0, 0);
			//地图
			mBottomRightCont = RgCreator.CreateContainer (mUGuildFightMap, "mBottomRightCont", 0, 0, 0, 0);
			mBottomRightCont.RegulateAdapter (UIWidget.Pivot.BottomRight);
			// The mask covers the screen size plus 5 on each axis, and the three background
			// textures are parented to it.
			mMask = UtilUI.CreateMask (mUGuildFightMap, new Vector3 (0, 0, 0),
				new Vector4 (0, 0, Cf.screenToAppWidth+5, Cf.screenToAppHeight+5));

			// The textures are left-pivoted at x -481, 741 (1221-480) and 1648.5 (2128.5-480),
			// with depths 0, 1 and 2, so together they form one wide strip.
			RgTexture leftTex = RgCreator.CreateTexture (mMask, "externalNGUI/Textures/world_map_bg", 
				"world_map_bg", -481, 0, 0, UIWidget.Pivot.Left);
			RgTexture midTex = RgCreator.CreateTexture (mMask, "externalNGUI/Textures/world_map_bg_2", 
				"world_map_bg_2", 1221-480, 0, 1, UIWidget.Pivot.Left);
			RgTexture rightTex = RgCreator.CreateTexture (mMask, "externalNGUI/Textures/world_map_bg_3", 
				"world_map_bg_3", 2128.5f-480, 0, 2, UIWidget.Pivot.Left);
			//把整个地图容器居中显示
			leftTex.parent.X = (960 - Cf.screenToAppWidth)/2;
			// The line above shifts leftTex's parent by (960 - Cf.screenToAppWidth)/2; for
			// example, a width of 1136 gives -88. All three textures register the same horizontal
			// momentum drag on mMask.parent.tf, so a drag on any part of the background scrolls
			// the whole strip.
			leftTex.SetDragScroll (mMask.parent.tf, UIScrollView.Movement.Horizontal, 70, 
				UIScrollView.DragEffect.Momentum, null);
			midTex.SetDragScroll (mMask.parent.tf, UIScrollView.Movement.Horizontal, 70, 
				UIScrollView.DragEffect.Momentum, null);
			rightTex.SetDragScroll (mMask.parent.tf, UIScrollView.Movement.Horizontal, 70, 
				UIScrollView.DragEffect.Momentum, null);

			//right
			RgContainer tResourceCont = RgCreator.CreateContainer (mBottomRightCont,"tBackCont",380,-270,0,0);
			RgSprite resourceSprite = RgCreator.CreateSprite (tResourceCont, "internalNGUI/Atlas/Base/Base", "bg_3", 
				0, 0, 3, UIWidget.Pivot.Center);
			RgCreator.CreateSprite (tResourceCont, "internalNGUI/Atlas/Text/Text", "fanhui", 
				0, 0, 5, UIWidget.Pivot.Center);
			UIEventListener lis = resourceSprite.GetEventLis (true, true);
			// The return button sets the run-horse flag back on, removes this map through mRt,
			// sets the open-guild flag and refreshes the friend window.
			lis.onClick += delegate(GameObject _obj) {
				Cf.IS_SHOWRUNHORSE_FORMAP = true;
				mRt.RemoveUGuildFightMap();
				Cf.IS_OPEN_GUILD=true;
				mRt.UpdateUWinFriend();
			};
			mMenuCont = RgCreator.CreateContainer (mBottomRightCont, "tMenuCont", 0, -269, 0, 0);
			// The four icons sit at x = 250 - i*105, which is 250, 145, 40 and -65. The icon added
			// later by MenuRegion at -170 continues this row.
			string[] menuIconStrName = new string[]{"home_btn_guildshop","home_btn_guildfightinfo",
				"home_btn_guildpeople","home_btn_fangyu"
			};
			for (int i = 0; i < menuIconStrName.Length; i++) {
				RgSprite resourceSprit = RgCreator.CreateSprite (mMenuCont, "internalNGUI/Atlas/Base/Base", menuIconStrName[i], 
					250-i*105, 0, 5, UIWidget.Pivot.Center);
				resourceSprit.SetScale (0.8f);
				// Each index gets its own delegate, built inside its branch, so no handler reads
				// the loop variable. An index with no branch keeps del null and gets no listener.
				UIEventListener.VoidDelegate del = null;
				if (i == 0) {
					del = delegate(GameObject _obj) {
						RgNetwork.SendHttp(mRt,"guildshop",string.Empty,3);
					};
				} else if (i == 1) {
					del = delegate(GameObject _obj) {
						RgNetwork.SendHttp(mRt,"gwardek",string.Empty,0);
					};
				} else if (i == 2) {
					del = delegate(GameObject _obj) {
						mRt.UpdateWinGuildMember();
					};
				} else if (i == 3) {
					del = delegate(GameObject _obj) {
						Cf.GF_SETDEF_TYPE=1;
						// Sets defense type 1 and sends the player's own id from Dt.inst.dCub.i.
						// Tower clicks in GuildTower use type 2 with the tower's id instead.
						RgNetwork.SendHttp(mRt,"gdefense","&fid="+Dt.inst.dCub.i,0);
					};
				}
				if (del != null) {
					UIEventListener lis2 = resourceSprit.GetEventLis (true, true);
					lis2.onClick += del;
				}
			}

			//左保存聊天窗口
			RgContainer helpCont = RgCreator.CreateContainer (mUGuildFightMap, "tHelpCont", -422, -116, 5, 0);
			helpCont.RegulateAdapter (UIWidget.Pivot.BottomLeft);
			RgSprite helpSprite = RgCreator.CreateSprite (helpCont, "externalNGUI/Atlas/Fight/Fight",
				"fight_btn_bg", 0, 0, 1, UIWidget.Pivot.Center);
			RgSprite helpIcon = RgCreator.CreateSprite (helpCont, "externalNGUI/Atlas/Fight/Fight",
				"fight_btn_help", 0, 0, 2, UIWidget.Pivot.Center);
			helpSprite.GetEventLis (true, true).onClick += delegate(GameObject _obj) {
				mRt.UpdateWinGFHelp();
			};
			// The chat panel is anchored top-left, and its panel depth and sorting order are both
			// set to 1.
			mChatCont = UWinChat.CreateChat (mUGuildFightMap, -260, 190, 1, mRt, 558, true);
			mChatCont.RegulateAdapter (UIWidget.Pivot.TopLeft);
			mChatCont.SetPanel (false).depth = 1;
			mChatCont.SetPanel (false).sortingOrder = 1;
			// This first data request ends static setup. No data-driven section exists until
			// UpdateData runs.
			RgNetwork.SendHttp (mRt, "guildwar", string.Empty, 0);
		}
		//刷新
		public void UpdateData()
		{
			// Takes the current guild-war snapshot, which all four builders read. TowerRegion runs
			// after GuildWarInfo, so a non-empty tower list replaces any overlay GuildWarInfo put
			// into mTowerRegionCont.
			mGuildWarData = Dt.inst.dGuildWar;
			ResourceCont ();
			GuildWarInfo ();
			TowerRegion ();
			MenuRegion ();
		}

		private void MenuRegion()
		{
			// The old icon is discarded on every refresh, so at most one icon from this method
			// exists at a time.
			mMenuIcon = UtilG.Destory (mMenuIcon);

			// Only for guild levels 2 and 3, and only when applytime is 0 and isapply is 1. If
			// wtime is above 1200 seconds, a surrender icon with a confirm alert is created. For
			// example, wtime 1500 gives surrender, wtime 600 gives no icon, and wtime 0 gives the
			// fight icon.
			if (Dt.inst.dCub.guildlvl == 2 || Dt.inst.dCub.guildlvl == 3) {
				//是否应征
				if (mGuildWarData.applytime == 0&&mGuildWarData.isapply==1) {
					//主界面右下
					string iconName=string.Empty;
					UIEventListener.VoidDelegate iconEvent = null;
					if (mGuildWarData.wtime > 0) {
						if (mGuildWarData.wtime > 20*60) {
							//认输
							iconName = "home_btn_renshu";
							iconEvent = delegate(GameObject _obj) {
								UWinTool.ShowSubmitAlert(mUGuildFightMap, Lang.inst().Get (2, 1103), 10, delegate() {
									Debug.Log("認輸=========");
									RgNetwork.SendHttp(mRt, "action", "&key=s6&b=" + mGuildWarData.bid,0);});
							};
						}
					} else {
						iconName = "home_btn_fight";
						iconEvent = delegate(GameObject _obj) {
							mRt.UpdateWinGuildMember();
						};
					}
					// When iconEvent is null, no icon is created; this covers wtime from 1 to
					// 1200, where iconName also stays empty.
					if (mMenuCont != null && iconEvent != null) {
						mMenuIcon = RgCreator.CreateSprite (mMenuCont,
							"internalNGUI/Atlas/Base/Base", iconName, -170, 0, 5, 
							UIWidget.Pivot.Center);
						mMenuIcon.SetScale (0.8f);
						mMenuIcon.GetEventLis (true, true).onClick += iconEvent;
					}
				}
			}
		}
		//资源内容
		private void ResourceCont()
		{
			// Rebuilt on every refresh. The loop places three resource icons at x -370 and y =
			// -180 - i*50: award points at -180, power at -230 and guild-war power at -280.
			mBottomLeftCont = UtilG.Destory (mBottomLeftCont);
			mBottomLeftCont = RgCreator.CreateContainer (mUGuildFightMap, "mBottomLeftCont", 0, 0, 0, 0);
			mBottomLeftCont.RegulateAdapter (UIWidget.Pivot.BottomLeft);
			for (int i = 0; i < 3; i++) {
				Cf.ItemKindEnum itemKindEnum = Cf.ItemKindEnum.Power;
				if (i == 0) {
					itemKindEnum = Cf.ItemKindEnum.GuildAwardPoint;
					mGuildAwardPiontLabel = UtilIcon.GetResourceIcon (mBottomLeftCont, -370, -180 - i * 50, 
						10, itemKindEnum, 
						Vector3.zero, false);
				} else if (i == 1) {
					itemKindEnum = Cf.ItemKindEnum.Power;
					mPowerLabel = UtilIcon.GetResourceIcon (mBottomLeftCont, -370, -180 - i * 50, 
						10, itemKindEnum, 
						Vector3.zero, false);
				} else if (i == 2) {
					itemKindEnum = Cf.ItemKindEnum.GuildWarPower;
					mGuildWarPowerLabel = UtilIcon.GetResourceIcon (mBottomLeftCont, -370, -180 - i * 50, 
						10, itemKindEnum, 
						Vector3.zero, false);
				}
			}
			// The two timer labels at y -230 and -280 line up with the power and guild-war power
			// rows.
			mPowerTimeLabel = RgCreator.CreateText (mBottomLeftCont, "NGUI/Font/num", 
				"", -285, -230,
				10, 18,UIWidget.Pivot.Left);
			mPowerTimeLabel.SetMaxWidthAndHeight (70, 18);
			mGuildPowerTimeLabel = RgCreator.CreateText (mBottomLeftCont, "NGUI/Font/num", 
				"", -285, -280,
				10, 18,UIWidget.Pivot.Left);
			mGuildPowerTimeLabel.SetMaxWidthAndHeight (70, 18);
			// Both countdowns start only when gpknum is non-empty. dCub.p and gpknum are read as
			// "current/max"; for example, "3/5" gives 3 and 5. A string without '/' makes the [1]
			// index throw, and a non-numeric part makes int.Parse throw.
			if (!string.IsNullOrEmpty (mGuildWarData.gpknum)) {
				string[] powerStr = Dt.inst.dCub.p.Split ('/');
				int power = int.Parse (powerStr [0]);
				int maxPower = int.Parse (powerStr [1]);
				string[] guildStr = mGuildWarData.gpknum.Split ('/');
				int guildWarPower = int.Parse (guildStr [0]);
				int guildMaxPower = int.Parse (guildStr [1]);
				UtilIcon.CountDown (mBottomLeftCont, Dt.inst.dCub.t, 5, power, maxPower,
					mPowerTimeLabel, mPowerLabel, Cf.ItemKindEnum.Power);
				// The guild-war power timer uses gpktime with the 43200-second maximum held in
				// mGuildPowerMaxTime.
				UtilIcon.CountDown (mBottomLeftCont, mGuildWarData.gpktime, mGuildPowerMaxTime, guildWarPower, guildMaxPower,
					mGuildPowerTimeLabel,  mGuildWarPowerLabel);
			}
		}

		/// <summary>
		/// 进度
		/// </summary>
		private void GuildWarInfo()
		{
			// The top container is rebuilt on every refresh, and the left flag always shows the
			// player's own guild name and score.
			mTopCont = UtilG.Destory (mTopCont);
			mTopCont = RgCreator.CreateContainer (mUGuildFightMap, "mTopCont", 0, 0, 0, 0);
			mTopCont.RegulateAdapter (UIWidget.Pivot.Top);
			//左自己公会进度
			RgContainer tLeftGuildCont = RgCreator.CreateContainer (mTopCont, "tLeftGuildCont", -363, 275, 0, 0);
			tLeftGuildCont.RegulateAdapter (UIWidget.Pivot.Left);
			RgSprite leftBgSprite = RgCreator.CreateSprite (tLeftGuildCont, "internalNGUI/Atlas/Base/Base", "flag_76",
				0, 0, 1, UIWidget.Pivot.Center);
			leftBgSprite.SetStyle (UIBasicSprite.Type.Sliced);
			leftBgSprite.SetWH (237, 92);
			RgLabel leftGuildName = RgCreator.CreateText (tLeftGuildCont, Dt.inst.dGuild.gn, 
				-15, 15, 2, 25,UIWidget.Pivot.Center);
			RgSprite jifenSprite = RgCreator.CreateSprite (tLeftGuildCont, "internalNGUI/Atlas/Base/Base", "jifen",
				-60, -25, 2, UIWidget.Pivot.Center);
			jifenSprite.SetScale (0.8f);
			RgLabel leftGuildHonorPoint = RgCreator.CreateText (tLeftGuildCont, "NGUI/Font/num", Dt.inst.dGuild.gscore + "",
				5, -20, 2, 25,UIWidget.Pivot.Center);
			leftGuildHonorPoint.SetColor (Color.white);
			//战斗阶段

			if (mGuildWarData.applytime == 0) {
				if (mGuildWarData.isapply == 1) {
					if (mGuildWarData.wtime > 0) {
						RgContainer tRightGuildCont = RgCreator.CreateContainer (mTopCont, "tRightGuildCont", 363, 275, 0, 0);
						tRightGuildCont.RegulateAdapter (UIWidget.Pivot.Right);
						RgSprite rightBgSprite = RgCreator.CreateSprite (tRightGuildCont, "internalNGUI/Atlas/Base/Base", "flag_76",
							0, 0, 1, UIWidget.Pivot.Center);
						// Rotating 180 degrees about Y mirrors the flag so it faces the left one.
						rightBgSprite.tf.localEulerAngles = new Vector3 (0, 180, 0);
						rightBgSprite.SetStyle (UIBasicSprite.Type.Sliced);
						rightBgSprite.SetWH (237, 92);
						RgLabel rightGuildName = RgCreator.CreateText (tRightGuildCont, mGuildWarData.bname, 
							20, 15, 2, 25,UIWidget.Pivot.Center);
						jifenSprite = RgCreator.CreateSprite (tRightGuildCont, "internalNGUI/Atlas/Base/Base", "jifen",
							-30, -25, 2, UIWidget.Pivot.Center);
						jifenSprite.SetScale (0.8f);
						RgLabel rightGuildHonorPoint = RgCreator.CreateText (tRightGuildCont, "NGUI/Font/num", mGuildWarData.bgscore + "",
							40, -20, 2, 25,UIWidget.Pivot.Center);
						rightGuildHonorPoint.SetColor (Color.white);
						RgContainer tJinduCont = RgCreator.CreateContainer (mTopCont, "tJinduCont", 0, 275, 0, 0);
						RgSprite barSprite = RgCreator.CreateSprite (tJinduCont, "internalNGUI/Atlas/Base/Base", "panel_bg_3",
							0, 0, 1, UIWidget.Pivot.Center);
						barSprite.SetStyle (UIBasicSprite.Type.Sliced);
						barSprite.SetWH (430, 40);
						RgSprite hpBgSprite = RgCreator.CreateSprite (tJinduCont, "internalNGUI/Atlas/Base/Base", "exp_bg_3",
							0, 0, 2, UIWidget.Pivot.Center);
						hpBgSprite.SetStyle (UIBasicSprite.Type.Sliced);
						hpBgSprite.SetWH (420, 28);
						RgSprite hpSprite = RgCreator.CreateSprite (tJinduCont, "internalNGUI/Atlas/Base/Base", "exp_bar_3",
							-207, 0, 4, UIWidget.Pivot.Left);
						hpSprite.SetStyle (UIBasicSprite.Type.Sliced);
						// The left bar width is 415 * blot/blom; for example, blot 300 and blom
						// 600 give 0.5 and a width of 207.5. The casts make this float division,
						// so a blom of 0 yields Infinity or NaN rather than an exception.
						float leftHp = (float)mGuildWarData.blot / (float)mGuildWarData.blom;
						hpSprite.SetWH (leftHp*415, 24);
						RgSprite hpSprite2 = RgCreator.CreateSprite (tJinduCont, "internalNGUI/Atlas/Base/Base", "exp_bar_4",
							-207, 0, 3, UIWidget.Pivot.Left);
						hpSprite2.SetStyle (UIBasicSprite.Type.Sliced);
						// The right bar always has the full 415 width at depth 3, beneath the left
						// bar at depth 4. Only a ratio below 1 sets a partial horizontal fill.
						float rightHp = (float)mGuildWarData.blo / (float)mGuildWarData.blom;
						rightHp = UtilG.Float (rightHp, 2);
						hpSprite2.SetWH (415, 24);
						if (rightHp < 1) {
							hpSprite2.SetFillAmount (rightHp, UIBasicSprite.FillDirection.Horizontal, 0, rightHp);
						}
						// The percentages are the raw ratio times 100, so 0.5 shows "50%" but 1/3
						// on the left shows every float digit.
						RgLabel leftHpNum = RgCreator.CreateText (tJinduCont, "NGUI/Font/num", 
							leftHp * 100 + "%", -150, 0, 5, 20,UIWidget.Pivot.Center);
						RgLabel rightHpNum = RgCreator.CreateText (tJinduCont, "NGUI/Font/num", 
							rightHp * 100 + "%", 150, 0, 5, 20,UIWidget.Pivot.Center);
						RgLabel tJinduTimeDown = RgCreator.CreateText (tJinduCont, "NGUI/Font/num", 
							"00:00:00", 0, 00, 5, 20,UIWidget.Pivot.Center);
						leftHpNum.SetColor (Color.white);
						rightHpNum.SetColor (Color.white);
						tJinduTimeDown.SetColor (Color.white);
						// A local copy, so the countdown never changes mGuildWarData.wtime.
						int timeDownNum = mGuildWarData.wtime;
						tJinduCont.RegisterTimedUpdate (delegate() {
							if (timeDownNum > 0) {
								timeDownNum--;
								// Each component is zero-padded to two digits; for example, 3725
								// seconds gives 01:02:05. TimeSpan.Hours drops whole days, so
								// 90000 seconds shows 01:00:00.
								TimeSpan t =new TimeSpan(0,0,timeDownNum);
								string hourStr = t.Hours + string.Empty;
								string minutesStr = t.Minutes + string.Empty;
								string secondStr = t.Seconds + string.Empty;
								if(t.Hours <10)
								{
									hourStr = hourStr.Insert(0, "0");
								}
								if(t.Minutes<10)
								{
									minutesStr = minutesStr.Insert(0, "0");
								}
								if(t.Seconds<10)
								{
									secondStr = secondStr.Insert(0, "0");
								}
								tJinduTimeDown.Text = hourStr + ":" + minutesStr + ":" + secondStr;
								if (Dt.inst.dCub.guildlvl == 2 || Dt.inst.dCub.guildlvl == 3) {
									// This checks the snapshot wtime, not the running counter, and
									// recreates the surrender icon whenever mMenuIcon is null. Its
									// click sends the action directly, without the confirm alert
									// used in MenuRegion.
									if (mGuildWarData.wtime > 20*60&& mMenuIcon == null) {
										mMenuIcon = RgCreator.CreateSprite (mMenuCont,
											"internalNGUI/Atlas/Base/Base", "home_btn_renshu", -170, 0, 1, 
											UIWidget.Pivot.Center);
										mMenuIcon.SetScale (0.8f);
										mMenuIcon.GetEventLis (true, true).onClick += delegate(GameObject _obj) {
											RgNetwork.SendHttp(mRt, "action", "&key=s6&b=" + mGuildWarData.bid,0);
										};
									}
								}
							} else {
								// Once the counter reaches 0, every later callback sends a new
								// "guildwar" request.
								Debug.Log ("到时间了---------------------------请求数据");
								RgNetwork.SendHttp (mRt, "guildwar", string.Empty, 0);
							}
						}, 1, false);
						// The marker sits at the end of the left bar; for example, a width of
						// 207.5 puts it at x 0.5.
						RgSprite leftCenterSprite = RgCreator.CreateSprite (tJinduCont, "internalNGUI/Atlas/Base/Base", "flag_203",
							-207+hpSprite.Width, 15, 7, UIWidget.Pivot.Center);
						// pknum "current/max" draws max empty slots at x -60 + i*60 and covers the
						// first current ones with filled slots. For example, "2/3" draws slots at
						// -60, 0 and 60, with the first two filled.
						if (!string.IsNullOrEmpty (mGuildWarData.pknum)) {
							string[] str = mGuildWarData.pknum.Split ('/');
							int curNum = int.Parse (str [0]);
							int maxNum = int.Parse (str [1]);
							for (int i = 0; i < maxNum; i++) {
								RgSprite powerSprite = RgCreator.CreateSprite (tJinduCont, "internalNGUI/Atlas/Base/Base", 
									   "gf_flag_11", -60 + i * 60, -50, 8, UIWidget.Pivot.Center);
								if (i < curNum) {
									RgSprite powerSprite2 = RgCreator.CreateSprite (tJinduCont, "internalNGUI/Atlas/Base/Base", 
										"gf_flag_12", -60 + i * 60, -50, 9, UIWidget.Pivot.Center);
								}
							}
						}
					} else {
						// The overlay reuses mTowerRegionCont under the map root, with a cover
						// layer (96) behind a banner and a text.
						mTowerRegionCont = UtilG.Destory (mTowerRegionCont);
						mTowerRegionCont = RgCreator.CreateContainer (mUGuildFightMap, "mTowerRegionCont", 0, 0, 0, 0);
						UtilUI.CreateCoverLayer (mTowerRegionCont, 96);
						RgSprite sprite = RgCreator.CreateSprite (mTowerRegionCont, "internalNGUI/Atlas/Base/Base", "bg_18", 
							0, 0, 10, UIWidget.Pivot.Center);
						sprite.SetWH (700, 80);
						RgSprite logSprite = RgCreator.CreateSprite (mTowerRegionCont, "internalNGUI/Atlas/Base/Base", "flag_202", 
							0, 58, 11, UIWidget.Pivot.Center);
						RgLabel tips = RgCreator.CreateText (mTowerRegionCont, Lang.inst().Get (2, 1100), 
							0, 0, 12, 25,UIWidget.Pivot.Center);
					}
				} else {
					mTowerRegionCont = UtilG.Destory (mTowerRegionCont);
					mTowerRegionCont = RgCreator.CreateContainer (mUGuildFightMap, "mTowerRegionCont", 0, 0, 0, 0);
					UtilUI.CreateCoverLayer (mTowerRegionCont, 96);
					RgSprite sprite = RgCreator.CreateSprite (mTowerRegionCont, "internalNGUI/Atlas/Base/Base", "bg_18", 
						0, 0, 10, UIWidget.Pivot.Center);
					sprite.SetWH (700, 80);
					RgSprite logSprite = RgCreator.CreateSprite (mTowerRegionCont, "internalNGUI/Atlas/Base/Base", "flag_202", 
						0, 58, 11, UIWidget.Pivot.Center);
					RgLabel tips = RgCreator.CreateText (mTowerRegionCont, Lang.inst().Get (2, 1101), 
						0, 0, 12, 25,UIWidget.Pivot.Center);
				}
			} else {
				mTowerRegionCont = UtilG.Destory (mTowerRegionCont);
				mTowerRegionCont = RgCreator.CreateContainer (mUGuildFightMap, "mTowerRegionCont", 0, 0, 0, 0);
				UtilUI.CreateCoverLayer (mTowerRegionCont, 96);
				RgSprite sprite = RgCreator.CreateSprite (mTowerRegionCont, "internalNGUI/Atlas/Base/Base", "bg_18", 
					0, 0, 10, UIWidget.Pivot.Center);
				sprite.SetWH (700, 80);
				RgSprite logSprite = RgCreator.CreateSprite (mTowerRegionCont, "internalNGUI/Atlas/Base/Base", "flag_202", 
					0, 58, 11, UIWidget.Pivot.Center);
				RgLabel tips = RgCreator.CreateText (mTowerRegionCont, Lang.inst().Get (2, 1100), 
					0, 0, 12, 25,UIWidget.Pivot.Center);
				RgLabel timeName = RgCreator.CreateText (mTowerRegionCont, Lang.inst().Get (2, 1102), 
					-60, -55, 12, 20,UIWidget.Pivot.Center);
				RgLabel tTimeDown = RgCreator.CreateText (mTowerRegionCont, "NGUI/Font/num", 
					"00:00:00", 50, -55, 12, 20,UIWidget.Pivot.Center);
				// applytime is cast to int and counted down locally, one step per callback, in the
				// same HH:MM:SS format as the battle timer.
				int timeDownNum = (int)mGuildWarData.applytime;
				mTowerRegionCont.RegisterTimedUpdate (delegate() {
					if (timeDownNum > 0) {
						timeDownNum--;
						TimeSpan t =new TimeSpan(0, 0, timeDownNum);
						string hourStr = t.Hours + string.Empty;
						string minutesStr = t.Minutes + string.Empty;
						string secondStr = t.Seconds + string.Empty;
						if(t.Hours <10)
						{
							hourStr = hourStr.Insert(0, "0");
						}
						if(t.Minutes<10)
						{
							minutesStr = minutesStr.Insert(0, "0");
						}
						if(t.Seconds<10)
						{
							secondStr = secondStr.Insert(0, "0");
						}
						tTimeDown.Text = hourStr + ":" + minutesStr + ":" + secondStr;
					} else {
						// When the count is 0, callbacks send "gwarusers" instead of updating the
						// text.
						RgNetwork.SendHttp (mRt, "gwarusers", string.Empty, 0);
					}
				}, 1, false);
			}
		}

		/// <summary>
		/// 防守信息
		/// </summary>
		private void TowerRegion()
		{
			// Runs only with a non-empty tower list. The new container is parented to mMask, so
			// the towers scroll with the background. The table holds 25 positions, so a ts.Count
			// above 25 throws IndexOutOfRangeException. Towers are labeled from 1.
			if (mGuildWarData.ts != null && mGuildWarData.ts.Count > 0) {
				mTowerRegionCont = UtilG.Destory (mTowerRegionCont);
				mTowerRegionCont = RgCreator.CreateContainer (mMask, "mTowerRegionCont", 0, 0, 0, 0);
				Vector2[] vecArr = new Vector2[]{
					new Vector2(-319,  42),new Vector2(-190, 208),
					new Vector2( -21, 182),new Vector2( 282, 180),new Vector2( 427, -36),new Vector2( 569, 196),
					new Vector2( 687,  38),new Vector2( 853, 167),new Vector2( 830, -96),new Vector2( 990,  66),
					new Vector2(1165, -64),new Vector2(1169, 209),new Vector2(1317, 135),new Vector2(1463, 215),
					new Vector2(1800, 30),
				    new Vector2(1970, -100),new Vector2(1970, 196),new Vector2(2156, 126),
					new Vector2(2125,-147),new Vector2(2288,-56),new Vector2(2332, 226),
					new Vector2(2570,  163),new Vector2(2491,-130),new Vector2(2774, -6),new Vector2(3036, 42)
				};
				for (int i = 0; i < mGuildWarData.ts.Count; i++) {
					GuildTower (mGuildWarData.ts [i], (i+1), mTowerRegionCont, vecArr[i].x, vecArr[i].y, 5);
				}
			}
		}

		/// <summary>
		/// Builds one tower at (_x, _y): its body, index badge, health bar, "Lv.level name" label,
		/// unit head icon and title stars.
		/// </summary>
		private void GuildTower(RDGuildWar.DNetGuildWar.DNetGuildWarMapItem _data, int _index, RgContainer _parent, float _x, float _y, int _depth)
		{
			RgContainer towerCont = RgCreator.CreateContainer (_parent, "tTowerCont", 
				_x, _y, _depth, 0);
			RgSprite sprite = RgCreator.CreateSprite (towerCont, "internalNGUI/Atlas/Base/Base", "guild_tower",
				0, -56.4f, 1, UIWidget.Pivot.Center);
			//防守队标识
			RgSprite defSprite = RgCreator.CreateSprite (towerCont, "internalNGUI/Atlas/Base/Base", "flag_204",
				-60, -140, 5, UIWidget.Pivot.Center);
			//索引
			RgLabel indexLabel = RgCreator.CreateText (towerCont, "NGUI/Font/num", "" + _index,
				-60, -140, 6, 20,UIWidget.Pivot.Center);
			indexLabel.SetColor (Color.white);
			//血量
			RgSprite hpBg = RgCreator.CreateSprite (towerCont, "internalNGUI/Atlas/Base/Base", "exp_bg_3",
				17.2f, -140, 2, UIWidget.Pivot.Center);
			RgSprite hp = RgCreator.CreateSprite (towerCont, "internalNGUI/Atlas/Base/Base", "exp_bar_4",
				17.2f, -140, 3, UIWidget.Pivot.Center);
			// Health fill is ublo/ublom; for example, 40 out of 160 fills a quarter.
			float num = (float)_data.ublo / (float)_data.ublom;
			hp.SetFillAmount (num, UIBasicSprite.FillDirection.Horizontal, 0, num);
			//名字
			RgLabel towerLevelName = RgCreator.CreateText (towerCont, "Lv."+_data.l+" "+_data.n, 
				0, -15, 5, 20,UIWidget.Pivot.Center);
			towerLevelName.SetOutline (640034504, 1, 1);
			towerLevelName.SetColor (Color.white);
			//头像
			KeyValuePair<string,string> info = UtilItem.GetUnitIconInfo(RDUnit.GetBaseByKindId(_data.i));
			//背景
			RgSprite framSprite = RgCreator.CreateSprite (towerCont, "internalNGUI/Atlas/Base/Base", "head_frame",
				0, 38, 6, UIWidget.Pivot.Center);
			framSprite.SetScale (0.8f);
			// GetUnitIconInfo's Value is used as the atlas path and its Key as the sprite name.
			RgSprite iconSprite = RgCreator.CreateSprite (towerCont, info.Value, info.Key,
				0, 38, 5, UIWidget.Pivot.Center);
			iconSprite.SetScale (0.8f);
			//eliteTitle
			StarCont(towerCont,_data.s).SetScale(0.8f);
			// Only a tower with flag 0 and health above 0 is clickable. Any other tower gets the
			// gf_flag_36 marker and no click handler.
			if (_data.flag == 0) {
				if (_data.ublo <= 0) {
					RgSprite sprite2 = RgCreator.CreateSprite (towerCont, "internalNGUI/Atlas/Base/Base", "gf_flag_36",
						0, -88, 6, UIWidget.Pivot.Center);
				} else {
					UIEventListener lis = sprite.GetEventLis (true, true);
					lis.onClick += delegate(GameObject _obj) {
						// Sets defense type 2 and the fight target to the tower's id before
						// requesting "gdefense".
						Cf.GF_SETDEF_TYPE = 2;
						Cf.FIGHT_FID=_data.u;
						RgNetwork.SendHttp (mRt, "gdefense", "&fid="+_data.u+"", 0);
					};
				}
			} else {
				RgSprite sprite2 = RgCreator.CreateSprite (towerCont, "internalNGUI/Atlas/Base/Base", "gf_flag_36",
					0, -88, 6, UIWidget.Pivot.Center);
			}
		}

		/// <summary>
		/// Looks up the award row at 15 - id; for example, s = 3 reads row 12. titleId 1 shows only
		/// a half-scale medal and returns early.
		/// </summary>
		private RgContainer StarCont(RgContainer _parent,int id)
		{
			RgContainer tStarCont = RgCreator.CreateContainer(_parent,"mStarCont",0,68,20,0);
			RDPVPWeeklyAward.RDPVPWeeklyAwardItem _info=RDPVPWeeklyAward.GetById(15-id);
			if (_info.titleId == 1)
			{
				RgSprite spBg1 = RgCreator.CreateSprite(tStarCont, "internalNGUI/Atlas/Base/Base", "medal_1", 0, 0, 1, UIWidget.Pivot.Center);
				spBg1.SetScale (0.5f);
				return tStarCont;
			}
				int star=_info.star;
				string starStr=string.Empty;
				// titleId picks the filled star sprite: 5 gives star_5, 4 gives star_4, 3 gives
				// star_6 and 2 gives star_3. titleId 6 forces a star count of 0. Any other titleId
				// leaves starStr empty.
				if(_info.titleId==5)
				{
					starStr="star_5";
				}
				else if(_info.titleId==4)
				{
					starStr="star_4";
				}
				else if(_info.titleId==3)
				{
					starStr="star_6";
				}
				else if(_info.titleId==2)
				{
					starStr="star_3";
				}
				else if(_info.titleId==6)
				{
					star=0;
				}
			RgSprite resSprite=null;
			RgSprite resSprite1=null;
			RgSprite resSprite2=null;
				// A star count of 0 to 3 fills that many of the three slots at x -20, 0 and 20
				// from the left, and the rest show star_7. Any other count draws no stars.
				switch (star)
				{
				case 0:
					resSprite = RgCreator.CreateSprite(tStarCont, "internalNGUI/Atlas/Base/Base","star_7",-20,0,4);
				    resSprite1 = RgCreator.CreateSprite(tStarCont, "internalNGUI/Atlas/Base/Base","star_7",0,0,4);
				    resSprite2 = RgCreator.CreateSprite(tStarCont, "internalNGUI/Atlas/Base/Base","star_7",20,0,4);
					break;
				case 1:
					resSprite = RgCreator.CreateSprite(tStarCont, "internalNGUI/Atlas/Base/Base",starStr,-20,0,4);
					resSprite1 = RgCreator.CreateSprite(tStarCont, "internalNGUI/Atlas/Base/Base","star_7",0,0,4);
					resSprite2 = RgCreator.CreateSprite(tStarCont, "internalNGUI/Atlas/Base/Base","star_7",20,0,4);
					break;
				case 2:
					resSprite = RgCreator.CreateSprite(tStarCont, "internalNGUI/Atlas/Base/Base",starStr,-20,0,4);
					resSprite1 = RgCreator.CreateSprite(tStarCont, "internalNGUI/Atlas/Base/Base",starStr,0,0,4);
					resSprite2 = RgCreator.CreateSprite(tStarCont, "internalNGUI/Atlas/Base/Base","star_7",20,0,4);
					break;
				case 3:
					resSprite = RgCreator.CreateSprite(tStarCont, "internalNGUI/Atlas/Base/Base",starStr,-20,0,4);
					resSprite1 = RgCreator.CreateSprite(tStarCont, "internalNGUI/Atlas/Base/Base",starStr,0,0,4);
					resSprite2 = RgCreator.CreateSprite(tStarCont, "internalNGUI/Atlas/Base/Base",starStr,20,0,4);
					break;
				default:
					break;
				}
				return tStarCont;
		}
	}
}
