/*
 * Builds and runs a tabbed task board: a fixed frame with three tabs (daily, challenge,
 * achievement), a scrolling list of task rows for the selected tab, a detail popup per task, and
 * badges that count claimable tasks. Task data is read from Dt.inst.dAllTask, which this class
 * never writes, and mTaskType chooses which of its three lists is shown. A tab click rebuilds the
 * tabs and the list; a row click opens the popup through AddSonWin, and its button leads to
 * ClickSonWinBtn. A claim sends an action request and stores the task in mGetAward, which
 * AddSonWinGet later turns into staggered award grants. The list's scroll state is saved before a
 * popup action and restored when AddTaskBar next rebuilds the list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using MDele;

namespace com.rg.RgOne
{
	/// <summary>
	/// Init must run before the other members are used, because it sets mRt and creates mCont,
	/// which the tab and list builders attach to.
	/// </summary>
	public class UWinTask : UWin 
	{
		/// <summary>
		/// Owner window passed into Init; it is the context for network requests and, on close, is
		/// told to drop this window and refresh.
		/// </summary>
		public UMain mRt;
		
		/// <summary>
		/// Root of the whole board above the cover layer; the open and close effects animate it,
		/// and the tab and list containers are created under it.
		/// </summary>
		RgContainer mCont;
		
		/// <summary>
		/// Holds the board graphics and also the three count badges that FinishNum builds.
		/// </summary>
		public RgContainer mTaskMain;
		
		/// <summary>
		/// Destroyed and rebuilt by AddTypeBtn on every tab change, so the highlighted tab sprite
		/// can swap.
		/// </summary>
		public RgContainer mTypeCont;
		
		//任务详情：背包
		public RgContainer mEveryTaskCont;
		
		/// <summary>
		/// Clipped scroll content created by AddTaskBar; the task rows are its children, and its
		/// parent holds the UIPanel and UIScrollView whose position is saved and restored.
		/// </summary>
		public RgContainer mMask;

		//任务详情：子窗口界面
		public RgContainer mSonWinCont;
		
		//任务详情：子窗口界面，获得窗口界面
		public RgContainer mSonWinGetCont;
		
		//底部按钮
		RgSprite mTaskDayBtn;
		RgSprite mChallengeBtn;
		RgSprite mAchievementBtn;
		
		//红点提示
		RgContainer mDailyCont;  //每日气泡根节点
		RgContainer mChallengeCont; //挑战气泡根节点
		RgContainer mHonorCont; //成长气泡根节点
		
		//完成任务数量
		int dailyNum;
		/// <summary>
		/// Count of tasks with flag 1 in each category, reset and recounted by every FinishNum
		/// call.
		/// </summary>
		int challengeNum;
		int honorNum;
		
		//马上获得奖励的任务项
		RDTaskItem mGetAward;

		//根据刷新滚动条位置需要
		float mMaskPosY = float.MaxValue;
		//根据刷新遮罩偏移量需要
		float mMaskOffsetPosY = float.MaxValue;

		//判断任务类型需要
		public int mTaskType = 1;
					
		public UWinTask(){}
		
		public override void Init(UMain _uMain)
		{
			// mRt must be set before AddStatic, which passes it to the task list request.
			mRt = _uMain;
			AddStatic();
			// AddTypeBtn first destroys any existing mTypeCont, so this call after AddStatic
			// replaces the tabs instead of stacking a second set.
			AddTypeBtn();
			//特效
			if(mCont != null && mCont.tf != null)
			{
				// The open effect runs only if mCont and its transform exist, and AddStatic has
				// just created them.
				UtilUI.SetWinNewEffect2(mCont, null);
			}
		}
		
		/// <summary>
		/// Builds the parts that stay the same on every tab: cover layer, frame, title, the three
		/// unselected tab bases and the close button. It then adds the selectable tabs and requests
		/// the task list.
		/// </summary>
		void AddStatic()
		{
			//屏蔽层
			UtilUI.CreateColorCoverLayer(this,1);
			
			//窗口父节点
			mCont = RgCreator.CreateContainer(this,"Cont",0,0);
			//整个任务板
			mTaskMain = RgCreator.CreateContainer(mCont,"mTaskMain",0,0);
			UtilG.Log("打开了挑战任务板！！！！");
			//添加背景
			RgSprite sBitian = RgCreator.CreateSprite(mTaskMain,"internalNGUI/Atlas/Text/Text","tiaozhan_1",0,298, 2);
			sBitian.SetScale(0.8f );
			
			RgTexture tBgTask = RgCreator.CreateTexture(mTaskMain,"internalNGUI/Textures/panel_0","panel_0",0,-5f);
			// The sliced style with this border keeps the panel corners unscaled when SetWH
			// stretches it to 952 by 627.
			tBgTask.SetStyle(UIBasicSprite.Type.Sliced, new Vector4(53, 35, 53, 125));
			tBgTask.SetWH(952, 627);
			tBgTask.GetCollider();
			UtilUI.WinScaleEffect(mTaskMain,tBgTask);
			//窗口顶部的花纹
			RgSprite sTop = RgCreator.CreateSprite(mTaskMain,Base.atlasName, "panel_name_bg",0,293, 1);
			RgSprite sTaskLing = RgCreator.CreateSprite(mTaskMain,Base.atlasName, "panel_bg_6",0,222, 1);
			sTaskLing.SetStyle(UIBasicSprite.Type.Sliced);
			sTaskLing.SetWH(960, 30);
			
			//任务板按钮
			RgSprite tTaskDayBtnBase = RgCreator.CreateSprite(mTaskMain, Base.atlasName, "panel_titlebtn_bg", -364, 239, 2);
			// The tab bases sit at the same x as the tabs AddTypeBtn draws (-364, -192, -21). They
			// are 3 units higher and larger (165 by 47 against 144 by 43), so each one frames the
			// tab drawn over it.
			tTaskDayBtnBase.SetStyle(UIBasicSprite.Type.Sliced);
			tTaskDayBtnBase.SetWH(165,47);
			
			//挑战任务按钮
			RgSprite mChallengeBtnBase = RgCreator.CreateSprite(mTaskMain, Base.atlasName, "panel_titlebtn_bg", -192, 239, 2);
			mChallengeBtnBase.SetStyle(UIBasicSprite.Type.Sliced);
			mChallengeBtnBase.SetWH(165,47);
			
			//成就奖励按钮
			RgSprite mAchievementBtnBase = RgCreator.CreateSprite(mTaskMain, Base.atlasName, "panel_titlebtn_bg", -21, 239, 2);
			mAchievementBtnBase.SetStyle(UIBasicSprite.Type.Sliced);
			mAchievementBtnBase.SetWH(165,47);
			
			//关闭
			RgSprite sClose = RgCreator.CreateSprite(mTaskMain, Base.atlasName,"close_btn", 419, 287, 2);
			UIEventListener mc = sClose.GetEventLis(false,true, null);
			// The close button goes through CloseWin, which delays teardown until the close effect
			// has finished.
			mc.onClick += CloseWin;


			// Builds the tabs for the starting mTaskType of 1.
			AddTypeBtn();

			//提交任务列表协议
			RgNetwork.SendHttp(
				mRt, 
				"task", 
				//请求任务列表
				string.Empty,
				0
				);
		}

		/// <summary>
		/// Draws the three tab buttons. The tab whose number equals mTaskType uses bg_13 and the
		/// others use bg_10, so calling this again after mTaskType changes moves the highlight.
		/// Each listener carries its tab number (1, 2 or 3) as the parameter ClickTypeBtn reads.
		/// </summary>
		void AddTypeBtn()
		{
			// The old container is destroyed first, so repeated calls leave no stale tabs or
			// listeners behind.
			mTypeCont = UtilG.Destory<RgContainer>(mTypeCont);

			mTypeCont = RgCreator.CreateContainer(mCont,"mTypeCont",0,0);

			//任务板按钮
			if(mTaskType == 1)
			{
				mTaskDayBtn = RgCreator.CreateSprite(mTypeCont, Base.atlasName, "bg_13", -364, 236, 2);
				mTaskDayBtn.SetStyle(UIBasicSprite.Type.Sliced);
				mTaskDayBtn.SetWH(144,43);
			}
			else
			{
				mTaskDayBtn = RgCreator.CreateSprite(mTypeCont, Base.atlasName, "bg_10", -364, 236, 2);
				mTaskDayBtn.SetStyle(UIBasicSprite.Type.Sliced);
				mTaskDayBtn.SetWH(144,43);
			}
			UIEventListener tTaskDayBtn = mTaskDayBtn.GetEventLis(false,false, null);
			tTaskDayBtn.parameter = 1;
			tTaskDayBtn.onClick += ClickTypeBtn;
			
			// Tab labels are drawn at depth 4, above the depth-2 tab backgrounds, so they stay on
			// top in either state.
			RgSprite l_0 = RgCreator.CreateSprite(mTypeCont, Text.atlasName, "meirirenwu", -364, 236, 4);
			
			//挑战任务按钮
			if(mTaskType == 2)
			{
				mChallengeBtn = RgCreator.CreateSprite(mTypeCont, Base.atlasName, "bg_13", -192, 236, 2);
				mChallengeBtn.SetStyle(UIBasicSprite.Type.Sliced);
				mChallengeBtn.SetWH(144,43);
			}
			else
			{
				mChallengeBtn = RgCreator.CreateSprite(mTypeCont, Base.atlasName, "bg_10", -192, 236, 2);
				mChallengeBtn.SetStyle(UIBasicSprite.Type.Sliced);
				mChallengeBtn.SetWH(144,43);
			}
			UIEventListener tChallengeBtn = mChallengeBtn.GetEventLis(false,false, null);
			tChallengeBtn.parameter = 2;
			tChallengeBtn.onClick += ClickTypeBtn;
			
			RgSprite l_1 = RgCreator.CreateSprite(mTypeCont, Text.atlasName, "tiaozhan_2", -192, 236, 4);
			
			//成就奖励按钮
			if(mTaskType == 3)
			{
				mAchievementBtn = RgCreator.CreateSprite(mTypeCont, Base.atlasName, "bg_13", -21, 236, 2);
				mAchievementBtn.SetStyle(UIBasicSprite.Type.Sliced);
				mAchievementBtn.SetWH(144,43);
			}
			else
			{
				mAchievementBtn = RgCreator.CreateSprite(mTypeCont, Base.atlasName, "bg_10", -21, 236, 2);
				mAchievementBtn.SetStyle(UIBasicSprite.Type.Sliced);
				mAchievementBtn.SetWH(144,43);
			}
			UIEventListener tAchievementBtn = mAchievementBtn.GetEventLis(false,false, null);
			tAchievementBtn.parameter = 3;
			tAchievementBtn.onClick += ClickTypeBtn;
			
			RgSprite l_3 = RgCreator.CreateSprite(mTypeCont, Text.atlasName, "chengjiu", -21, 236, 4);
		}

		//完成任务数量
		public void FinishNum()
		{
			//起始为0
			dailyNum = 0;
			honorNum = 0;
			challengeNum = 0;
			
			//得到任务列表
			List<RDTaskItem> tDailyList = new List<RDTaskItem>();
			List<RDTaskItem> tChallengeList = new List<RDTaskItem>();
			List<RDTaskItem> tHonorList = new List<RDTaskItem>();
			
			// The empty lists allocated just above are replaced at once by the ones in
			// Dt.inst.dAllTask. Precondition: dAllTask and its daily, challenge and honor entries
			// must exist here. Only the inner lists may be null, and a null list counts as 0.
			tDailyList = Dt.inst.dAllTask.daily.list;
			tChallengeList = Dt.inst.dAllTask.challenge.list;
			tHonorList = Dt.inst.dAllTask.honor.list;
			if(tDailyList!=null)
			{
				for(int i=0;i<tDailyList.Count;i++)
				{
					// Only flag 1, the claimable state, counts toward a badge; in-progress (0) and
					// finished (2) tasks do not.
					if(tDailyList[i].flag == 1)
					{
						dailyNum += 1;
					}
				}
			}
			if(tChallengeList!=null)
			{
				for(int i=0;i<tChallengeList.Count;i++)
				{
					if(tChallengeList[i].flag == 1)
					{
						challengeNum += 1;
					}
				}
			}
			if(tHonorList!=null)
			{
				for(int i=0;i<tHonorList.Count;i++)
				{
					if(tHonorList[i].flag == 1)
					{
						honorNum += 1;
					}
				}
			}
			
			// Each badge is destroyed and recreated 72 units to the right of its tab's centre: the
			// daily tab at -364 gives -292, challenge at -192 gives -120, and achievement at -21
			// gives 51.
			mDailyCont = UtilG.Destory<RgContainer>(mDailyCont);
			mDailyCont = Qipao(dailyNum, mTaskMain, -292, 248, 5);
			
			mChallengeCont = UtilG.Destory<RgContainer>(mChallengeCont);
			mChallengeCont = Qipao(challengeNum, mTaskMain, -120, 248, 5);
			
			mHonorCont = UtilG.Destory<RgContainer>(mHonorCont);
			mHonorCont = Qipao(honorNum, mTaskMain, 51, 248, 5);
		}

		//气泡显示完成任务数量
		RgContainer Qipao(int _num, RgContainer _parent, float _x, float _y, int _depth = 0)
		{
			// Always returns a container, so the field holds something to destroy on the next
			// call. With _num 0 the container stays empty, so a category that drops to zero
			// claimable tasks loses its badge. With _num 3 it holds the flag_7 sprite and the
			// label 3.
			RgContainer tQiPao = RgCreator.CreateContainer(_parent, "QiPao", _x, _y, _depth);

			if(_num > 0)
			{
				RgSprite sXinxin = RgCreator.CreateSprite(tQiPao, Base.atlasName, "flag_7", 0, 0 );
				RgLabel nXinxin = RgCreator.CreateText(tQiPao,"NGUI/Font/num","" + _num, -1, 1, 1, 18);
			}

			return tQiPao;
		}

		/// <summary>
		/// Rebuilds the scrolling list for mTaskType. It tears down the previous list, recreates
		/// the clip mask at the saved scroll position, then adds one row per task and builds each
		/// row's contents later. Tab 1 reads daily, 2 reads challenge and 3 reads honor; any other
		/// value, or missing data, leaves an empty mask.
		/// </summary>
		public void AddTaskBar()
		{
			//析构领奖以及任务处面板；
			mEveryTaskCont = UtilG.Destory<RgContainer>(mEveryTaskCont);
			
			mEveryTaskCont = RgCreator.CreateContainer(mCont,"mEveryTaskCont",0,0);

			// float.MaxValue means no saved position. It holds at start and after a tab switch, so
			// the list opens at the top. Once ClickSonWinBtn has stored real values, they are
			// reused here and the rebuilt list returns to where it was.
			if(mMaskPosY == float.MaxValue)
			{
				mMaskPosY = 0;
				mMaskOffsetPosY = 0;
			}
			mMask = UtilUI.CreateMask(mEveryTaskCont, new Vector3(0, mMaskPosY, 0),
			                          new Vector4(0, -45, 960, 505), 4);
			//获得面板脚本
			UIPanel tPanel = mMask.parent.SetPanel(false);
			// Panel Y and clipOffset.y are restored together: NGUI scrolling moves the panel and
			// its clip offset by opposite amounts, so restoring only one would misalign the
			// content with the clip area.
			tPanel.clipOffset = new Vector2(tPanel.clipOffset.x, mMaskOffsetPosY);

			//节点类型为字段类型
			RDTask tList = null;
			//设置数据
			if(mTaskType == 1)
			{
				if(Dt.inst.dAllTask != null
				   && Dt.inst.dAllTask.daily!=null)
				{
					tList = Dt.inst.dAllTask.daily;
				}
			}
			else if(mTaskType == 2)
			{
				if(Dt.inst.dAllTask != null
				   && Dt.inst.dAllTask.challenge!=null)
				{
					tList = Dt.inst.dAllTask.challenge;
				}
			}
			else if(mTaskType == 3)
			{
				if(Dt.inst.dAllTask != null
				   && Dt.inst.dAllTask.honor!=null)
				{
					tList = Dt.inst.dAllTask.honor;
				}
			}

			// Returning here skips both the row loop and RestrictWithinBounds, leaving an empty
			// mask.
			if(tList == null || tList.list == null || tList.list.Count <= 0)
			{
				return ;
			}

			// Rows are 92 units apart, going down from y 160: row 0 at 160, row 1 at 68, row 3 at
			// -116.
			int tOffy = 92;
			for(int i = 0, imax=tList.list.Count; i<imax; ++i)
			{
				RgContainer tTaskBarCont = RgCreator.CreateContainer(mMask,"mTaskBarCont",0,160-i*tOffy);

				// Row contents are built later through RegisterFrameDelay. It gets i+1 ahead of
				// the index and the row container, which the callback reads back from _params.
				tTaskBarCont.RegisterFrameDelay(
					(object[] _params)=>
					{
						int pInd = (int)_params[0];
						RgContainer pParent = (RgContainer)_params[1];

						// The row's task is looked up by the index passed in rather than the loop
						// variable, because the loop has finished by the time the callback runs.
						RDTaskItem tList1 = tList.list[pInd];

					RgSprite sBitian = null;

					RgSprite mTaskState = null;

					// Flag 2 draws a finished row: dark name, finished stamp and icon, with no
					// rewards and no claim button. Every other flag draws the reward strip and a
					// state button.
					RgLabel nTaskName = null;
					//由于任务完成，所以写得比较多的判断条件
					if(tList1.flag == 2)
					{
						sBitian = RgCreator.CreateSprite(pParent, Base.atlasName, "panel_bg_2",
						                                 0,2, 0);
						sBitian.SetStyle(UIBasicSprite.Type.Sliced);
						sBitian.SetWH(908, 90);
						//任务背景拖动监听
						sBitian.SetDragScroll(mMask.parent.tf,UIScrollView.Movement.Vertical,100,UIScrollView.DragEffect.MomentumAndSpring,null);
						//任务名
						nTaskName = RgCreator.CreateText(pParent, tList1.name,-370,0,10,
						                                 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
						// The name is created with one colour and then recoloured, with its
						// outline removed, for finished rows.
						nTaskName.SetColor(0x4D3F3FFF);
						nTaskName.CancelOutline();
						
						RgSprite tState = RgCreator.CreateSprite(pParent, Text.atlasName, "wancheng_2", 370, 2, 5);
						
						//完成的图标
						RgSprite Task_state = RgCreator.CreateSprite(pParent, Base.atlasName, "flag_79", -409, 2,4);
					}
					else
					{
						sBitian = RgCreator.CreateSprite(pParent, Base.atlasName, "panel_bg_2",
						                                 0,2, 0);
						sBitian.SetStyle(UIBasicSprite.Type.Sliced);
						// The row background passes drags on to the scroll view on mMask's parent,
						// so dragging on a row scrolls the list.
						sBitian.SetWH(908, 90);
						//任务背景拖动监听
						sBitian.SetDragScroll(mMask.parent.tf,UIScrollView.Movement.Vertical,100,UIScrollView.DragEffect.MomentumAndSpring,null);
						
						//已达成
						if(tList1.flag == 1)
						{
							// Claimable rows get an extra translucent tint layer over the same 908
							// by 90 area.
							RgSprite tDaChengBg = RgCreator.CreateSprite(pParent, "internalNGUI/Atlas/Base/Base", "bg_white",
							                                             0,2,0);
							tDaChengBg.SetStyle(UIBasicSprite.Type.Sliced);
							tDaChengBg.SetWH(908,90);
							tDaChengBg.SetColor(0x9A8671FF);
							tDaChengBg.SetAlpha(0.3f);
						}
						
						//任务项背景
						mTaskState = RgCreator.CreateSprite(pParent, Base.atlasName, "panel_bg_3", 290, 3, 0, UIWidget.Pivot.Right);
						mTaskState.SetStyle(UIBasicSprite.Type.Sliced);
						// The reward strip is anchored on its right edge at x 290, so a later
						// widening extends it to the left.
						mTaskState.SetWH(362, 66);
						
						//任务名
						nTaskName = RgCreator.CreateText(pParent, tList1.name,-370,0,10,
						                                 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
						nTaskName.SetShadow(Color.black);

						//任务奖励数量记录
						int tX = 180;
						// Reward slots start at x 180 and move 160 to the left for each reward
						// shown. With experience and silver, experience sits at 180 and silver at
						// 20. The slots are also collected in tAwardContList.
						List<RgContainer> tAwardContList = new List<RgContainer>();

						if(tList1.awardXp > 0)
						{
							//经验奖励
							RgContainer tXpCont = RgCreator.CreateContainer(pParent, "tAwardCont",
								tX, 0);
							RgSprite sXp = RgCreator.CreateSprite(tXpCont, Base.atlasName, "exp" ,0, 0, 5);
							RgLabel nXp = RgCreator.CreateText(tXpCont, "NGUI/Font/num", tList1.awardXp + "", 70);
							
							tX -= 160;
							tAwardContList.Add(tXpCont);
						}
						
						if(tList1.awardVipXp > 0)
						{
							//vip经验奖励
							RgContainer tVipXpCont = RgCreator.CreateContainer(pParent, "tAwardCont",
								tX, 0);
							RgSprite sVipXp = RgCreator.CreateSprite(tVipXpCont, Text.atlasName, "vip" ,0, 0, 5);
							RgLabel nVipXp = RgCreator.CreateText(tVipXpCont, "NGUI/Font/num", tList1.awardVipXp + "", 70);
							
							tX -= 160;
							tAwardContList.Add(tVipXpCont);
						}
						
						if(tList1.awardSilver > 0)
						{
							//金币奖励
							RgContainer tSliverCont = RgCreator.CreateContainer(pParent, "tAwardCont",
							                                             tX, 0);
							RgSprite sSilver = RgCreator.CreateSprite(tSliverCont, Base.atlasName, "gold_icon" ,-10, 0, 4);
							sSilver.SetScale(0.6f);
							RgLabel nSilver = RgCreator.CreateText(tSliverCont, "NGUI/Font/num", tList1.awardSilver + "", 55);
							
							tX -= 160;
							tAwardContList.Add(tSliverCont);
						}
						
						if(tList1.awardGold > 0)
						{
							//钻石奖励
							RgContainer tGoldCont = RgCreator.CreateContainer(pParent, "tAwardCont",
							                                           tX, 0);
							RgSprite sGold = RgCreator.CreateSprite(tGoldCont, Base.atlasName, "gem_icon" ,-10, 0, 4);
							sGold.SetWHScale(0.6f);
							RgLabel nGold = RgCreator.CreateText(tGoldCont, "NGUI/Font/num", tList1.awardGold + "", 55);
							
							tX -= 160;
							tAwardContList.Add(tGoldCont);
						}
						if(tList1.awardPower > 0)
						{
							//体力奖励
							RgContainer tPowerCont = RgCreator.CreateContainer(pParent, "tAwardCont",
							                                            tX, 0);
							RgSprite sPower = RgCreator.CreateSprite(tPowerCont, Base.atlasName, "physical_icon" ,-10, 0, 4);
							sPower.SetWHScale(0.6f);
							RgLabel nPower = RgCreator.CreateText(tPowerCont, "NGUI/Font/num", tList1.awardPower + "", 55);
							
							tX -= 160;
							tAwardContList.Add(tPowerCont);
						}
						
						if(tList1.awardItem != null && tList1.awardItem != string.Empty)
						{
							//物品奖励
							RgContainer tItemCont = RgCreator.CreateContainer(pParent, "tAwardCont",
							                                           tX, 0);
							// awardItem is read as id,count: the first part picks the icon_shop_
							// sprite and the second is shown after an x. For example, 12,3 shows
							// icon_shop_12 with the label x3.
							string[] tItemArz = tList1.awardItem.Split(',');
							RgSprite sItem = RgCreator.CreateSprite(tItemCont,IconItem.iconItemAtlasName,"icon_shop_"+tItemArz[0],0, 0, 4);
							sItem.SetWHScale(0.6f);
							RgLabel nItemNum = RgCreator.CreateText(tItemCont, "NGUI/Font/num", "x"+tItemArz[1], 55);
							
							tX -= 160;
							tAwardContList.Add(tItemCont);
						}
						if(tList1.awardJJCPower > 0)
						{
							//竞技场奖励
							RgContainer tJJCCont = RgCreator.CreateContainer(pParent, "tAwardCont",
							                                          tX, 0);
							RgCreator.CreateSprite(tJJCCont, Base.atlasName, "pk_icon" ,0, 0, 4);
							RgCreator.CreateText(tJJCCont, "NGUI/Font/num", tList1.awardJJCPower + "", 55);
							
							tX -= 160;
							tAwardContList.Add(tJJCCont);
						}
						
						if(tList1.kind == TaskType.DayTask)//任务类型为每日任务时
						{
							//进度条的宽度增加
							mTaskState.SetWH(480,66);
							// Daily rows use a wider strip (480). With exactly two rewards, the
							// second moves from its default 20 to -150.
							if(tAwardContList.Count == 2)
							{
								tAwardContList[1].X = -150;
							}
						}
						RgSprite Task_state = null;
						RgSprite Task_Complete = null;
						// Flag 0 shows the in-progress button with no listener. Flag 1 shows the
						// claim button, whose click goes straight to ClickSonWinBtn with the task
						// and skips the popup.
						RgSprite Task_flag = null;
						//进行中
						if(tList1.flag == 0)
						{
							Task_state = RgCreator.CreateSprite(pParent, Base.atlasName, "bg_65", 370, 2, 4);
							Task_Complete = RgCreator.CreateSprite(pParent, Text.atlasName, "jinxingzhong" ,370, 2, 5);
							
							nTaskName.SetColor(Color.white);
							nTaskName.SetShadow(Color.black);
							Task_flag = RgCreator.CreateSprite(pParent, Base.atlasName, "flag_80", -409, 2,4);
						}
						//可领取
						else if(tList1.flag == 1)
						{
							Task_state = RgCreator.CreateSprite(pParent, Base.atlasName, "bg_3", 370, 2, 4);
							
							nTaskName.SetColor(0xFFFFFFFF);
							nTaskName.SetShadow(Color.black);
							
							Task_Complete = RgCreator.CreateSprite(pParent, Text.atlasName, "lingqujiangli_2" ,370, 2, 5);
							
							Task_flag = RgCreator.CreateSprite(pParent, Base.atlasName, "flag_18", -409, 2,4);
							
							//领取任务面板
							UIEventListener tGetAward = Task_state.GetEventLis(true, true, null);
							tGetAward.parameter = tList1;
							tGetAward.onClick += ClickSonWinBtn;
						}
					}

					// Every row background, in any state, opens the detail popup through AddSonWin
					// with the task as the parameter.
					UIEventListener tTaskCont = sBitian.GetEventLis(false,true,pParent);
					tTaskCont.parameter = tList1;
					tTaskCont.onClick += AddSonWin;
				}, i+1, i, tTaskBarCont);
			}
			
			//刷新裁剪区域
			UIScrollView tSV = mMask.parent.go.GetComponent<UIScrollView>();
			
			// RestrictWithinBounds pulls the restored scroll position back inside the content if
			// the saved offset no longer fits, for example when the list now has fewer rows.
			if(tSV!=null)
			{
				tSV.RestrictWithinBounds(false);
			}
		}

		//子窗口界面
		void AddSonWin(GameObject _obj)
		{
			// Builds the detail popup for one task as its own panel: name, description with
			// progress, reward strip and one button. Only one popup exists at a time, because the
			// previous mSonWinCont is destroyed first. The task comes from the listener parameter
			// set in AddTaskBar.
			RDTaskItem tList = (RDTaskItem)RgView.GetListener(_obj).parameter;

			//析构任务以及领奖板面板；
			mSonWinCont = UtilG.Destory<RgContainer>(mSonWinCont);
			mSonWinCont = RgCreator.CreateContainer(this,"mSonWinCont",0,0);
			mSonWinCont.SetPanel(false).depth = 5;//确保其深度
			mSonWinCont.SetPanel(false).sortingOrder = 5;//确保其深度

			//开启子界面特效
			UtilUI.WinScaleEffect2(mSonWinCont,mSonWinCont, null);

			RgContainer tCont = RgCreator.CreateContainer(mSonWinCont,"mSonWinCont",0,0);

			//加个子界面屏蔽层
			UtilUI.CreateCoverLayer(tCont);
			//背景板
			RgSprite tBg = RgCreator.CreateSprite(tCont,Base.atlasName, "panel_bg_7",0,7, 6);
			tBg.SetStyle(UIBasicSprite.Type.Sliced);
			tBg.SetWH(690,366);
			
			//任务名
			RgLabel nName = RgCreator.CreateText(tCont, tList.name, 0, 138.2f, 10, 30, UIWidget.Pivot.Center);
			
			//描述
			RgLabel nDesc = null;
			// With a target count, progress is added as (num/needNum) inside an NGUI colour tag:
			// the f39800ff tag below the target and the white tag at or above it. For example, num
			// 3 and needNum 5 give desc [f39800ff]（3/5）[-].
			if(tList.needNum > 0)
			{
				if(tList.needNum > tList.num)
				{
					nDesc = RgCreator.CreateText(tCont, "[-]" + tList.desc + " [f39800ff]（" + tList.num + "/" 
								                                             + tList.needNum + "）[-]",-313.6f,
					                             87, 10, 24, UIWidget.Pivot.TopLeft);
				}
				else 
				{
					nDesc = RgCreator.CreateText(tCont, "[-]" + tList.desc + " [ffffffff]（" + tList.num + "/" 
					                             + tList.needNum + "）[-]",-313.6f,
					                             87, 10, 24, UIWidget.Pivot.TopLeft);
				}
			}
			else
			{
				 nDesc = RgCreator.CreateText(tCont, tList.desc, -313.6f, 87, 10, 24, UIWidget.Pivot.TopLeft);
			}
			// A width of 628 wraps long descriptions to the width of the 628-wide divider.
			nDesc.SetMaxWidth(628);

			//分割线
			RgSprite fgLine = RgCreator.CreateSprite(tCont,Base.atlasName, "panel_bg_bar_1",0,108.4f,6);
			fgLine.SetStyle(UIBasicSprite.Type.Sliced);
			fgLine.SetWH(628,6);


			//标记
			RgSprite tBiaojie = RgCreator.CreateSprite(tCont,Text.atlasName, "huodejiangli",
			                                           -243, 0,8,UIWidget.Pivot.Center);

			//灰条背景
			RgSprite sAwardBg = RgCreator.CreateSprite(tCont,Base.atlasName, "panel_bg_16",
			                                       0,-29, 6);
			
			sAwardBg.SetStyle(UIBasicSprite.Type.Sliced);
			
			sAwardBg.SetWH(633,112);
			
			//奖励数量记录
			int tX = -300;

			// Popup reward slots start at x -300 and step 210 to the right. The label offset
			// depends on the type: 90 for silver, 115 for gold, power, items and arena, and 145
			// for both experience kinds. Silver then gold puts the icons at -300 and -90 and the
			// labels at -210 and 25.
			if(tList.awardSilver > 0)
			{
				//金币奖励
				RgSprite sSilver = RgCreator.CreateSprite(tCont,Base.atlasName, "gold_icon" ,
				                                          tX, -50, 7,UIWidget.Pivot.Left);
				sSilver.SetScale(0.6f);
				RgLabel nSliver = RgCreator.CreateText(tCont, "NGUI/Font/num", tList.awardSilver + "", 
				                                       tX+90, -50, 10, 24, UIWidget.Pivot.Left);
				tX += 210;
			}

			if(tList.awardGold > 0)
			{
				//钻石奖励
				RgSprite sGold = RgCreator.CreateSprite(tCont,Base.atlasName, "gem_icon", 
				                                        tX, -50, 7,UIWidget.Pivot.Left);
				sGold.SetScale(0.6f);
				RgLabel nGold = RgCreator.CreateText(tCont, "NGUI/Font/num", tList.awardGold + "",
				                                     tX+115, -50, 10, 24, UIWidget.Pivot.Left);
				tX += 210;
			}
			if(tList.awardPower > 0)
			{
				//体力奖励
				RgSprite sPower = RgCreator.CreateSprite(tCont,Base.atlasName, "physical_icon", 
				                                         tX, -50, 7,UIWidget.Pivot.Left);
				sPower.SetScale(0.6f);
				RgLabel nPower = RgCreator.CreateText(tCont, "NGUI/Font/num", tList.awardPower + "", 
				                                      tX+115, -50, 10, 24, UIWidget.Pivot.Left);
				tX += 210;
			}
			if(tList.awardItem != null && tList.awardItem != string.Empty)
			{
				//物品奖励
				string[] tItemArz = tList.awardItem.Split(',');
				RgSprite sItem = RgCreator.CreateSprite(tCont,IconItem.iconItemAtlasName,"icon_shop_"+tItemArz[0],
				                                        tX, -50, 7,UIWidget.Pivot.Left);
				sItem.SetScale(0.7f);
				RgLabel nItemNum = RgCreator.CreateText(tCont, "NGUI/Font/num", tItemArz[1] + "", 
				                                        tX+115, -50, 10, 24, UIWidget.Pivot.Left);
				tX += 210;
			}
			if(tList.awardJJCPower > 0)
			{
				//竞技场奖励
				RgSprite sJJC= RgCreator.CreateSprite(tCont,Base.atlasName, "pk_icon", 
				                                      tX, -50, 7,UIWidget.Pivot.Left);
				RgLabel nJJC = RgCreator.CreateText(tCont, "NGUI/Font/num", tList.awardJJCPower + "", 
				                                    tX+115, -50, 10, 24, UIWidget.Pivot.Left);
				tX += 210;
			}
			if(tList.awardXp > 0)
			{
				//经验奖励
				RgSprite sXp = RgCreator.CreateSprite(tCont,Base.atlasName, "exp",
				                                      tX, -50, 8,UIWidget.Pivot.Left);
				RgLabel nXp = RgCreator.CreateText(tCont, "NGUI/Font/num", tList.awardXp + "", 
				                                   tX+145, -50, 10, 24, UIWidget.Pivot.Left);
				tX += 210;
			}
			if(tList.awardVipXp > 0)
			{
				//vip经验奖励
				RgSprite sVipXp = RgCreator.CreateSprite(tCont,Text.atlasName, "vip",
				                                           tX, -50, 8,UIWidget.Pivot.Left);
				RgLabel nVipXp = RgCreator.CreateText(tCont, "NGUI/Font/num", tList.awardVipXp + "",
				                                      tX+145, -50, 10, 24, UIWidget.Pivot.Left);
				tX += 210;
			}
			
			RgSprite tAwardBg = null;
			RgSprite tAwardText = null;
			RgSprite tPress = null;

			// Only a claimable task or a link achievement gets a close button. Otherwise the
			// confirm button is the way out, since ClickSonWinBtn then just closes the popup.
			if(tList.flag == 1)
			{
				//底下的按钮可用显示检测
				tAwardBg = RgCreator.CreateSprite(tCont,Base.atlasName,
				                                   "bg_3", 0, -123.3f,6);
				tAwardText = RgCreator.CreateSprite(tCont,Text.atlasName, "lingqujiangli_2", 
				                                    0, -123.3f,8);
				tPress = RgCreator.CreateSprite(tCont,Base.atlasName, 
				                                "btn_3", 0, -123.3f,7);
				// tPress is a pressed-state overlay at depth 7, between the button background (6)
				// and its text (8). It starts hidden, and the onPress handler below shows it while
				// the button is held.
				tPress.active = false;

				//添加子界面关闭按钮
				RgSprite sClose = RgCreator.CreateSprite(tCont,Base.atlasName, "close_btn", 290.7f, 172, 10);
				UIEventListener tClose = sClose.GetEventLis(false,true,null);
				tClose.onClick += (GameObject _go)=>{CloseSonWin(null);};
			}
			else
			{
				tAwardBg = RgCreator.CreateSprite(tCont,Base.atlasName,
				                                   "bg_3", 0, -123.3f,6);
				tAwardText = RgCreator.CreateSprite(tCont,Text.atlasName, "queren", 
				                                    0, -123.3f,8);
				tPress = RgCreator.CreateSprite(tCont,Base.atlasName, 
				                                "btn_3", 0, -123.3f,7);
				tPress.active = false;

				// An in-progress achievement with a url turns the button into a link: the text
				// sprite becomes website, and MakePixelPerfect resizes it to that sprite's size.
				if(tList.kind == TaskType.Achievement && tList.flag == 0
				   && !string.IsNullOrEmpty(tList.url))
				{
					//访问网址无奖励的成就任务
					tAwardText.mUISprite.spriteName = "website";
					tAwardText.mUISprite.MakePixelPerfect();

					//添加子界面关闭按钮
					RgSprite sClose = RgCreator.CreateSprite(tCont,Base.atlasName, "close_btn", 290.7f, 172, 10);
					UIEventListener tClose = sClose.GetEventLis(false,true,null);
					tClose.onClick += (GameObject _go)=>{CloseSonWin(null);};
				}
			}

			//确认按钮
			UIEventListener tAwardCont = tAwardBg.GetEventLis(false,true,null);
			tAwardCont.parameter = tList;
			tAwardCont.onPress += (GameObject _go,bool _press)=>
			{
				if(_press)
				{
					tPress.active = true;
				}else
				{
					tPress.active = false;
				}
			};
			// The same handler serves the row claim buttons and this popup button; in both cases
			// the listener parameter carries the task.
			tAwardCont.onClick += ClickSonWinBtn;
		}

		//挑战板确认以及追踪按钮事件
		void ClickSonWinBtn(GameObject _obj)
		{
			// Runs for the popup button and for row claim buttons. Before choosing a branch, it
			// saves the list's scroll state so the next AddTaskBar rebuild can restore it.
			RDTaskItem tList = (RDTaskItem)RgView.GetListener(_obj).parameter;

			//打开的子界面之前记录下母界面列表信息
			if(mMask != null && mMask.parent != null && mMask.parent.tf != null)
			{
				// These are the two values AddTaskBar writes back. If the list has never been
				// built, the earlier values, float.MaxValue at start, stay in place.
				mMaskPosY = mMask.parent.Y;
				UIPanel tPanel = mMask.parent.SetPanel(false);
				mMaskOffsetPosY = tPanel.clipOffset.y;
			}

			// A claim posts action with key k followed by the numeric task kind, plus the task id;
			// a kind value of 2 and id 15 give &key=k2&a=15.
			if(tList.flag == 1)
			{
				//领取任务
				RgNetwork.SendHttp(
					mRt, 
					"action", 
					//序号以及领取的任务id
					"&key=k" + (int)tList.kind + 
					"&a=" + tList.id,
					6
					);
				
				// Stored for AddSonWinGet, which builds the award grants from it; CloseSonWin then
				// destroys any open popup.
				mGetAward = tList;
				
				CloseSonWin(_obj);
			}
			else if(tList.kind == TaskType.Achievement && tList.flag == 0
			        && !string.IsNullOrEmpty(tList.url))
			{
				//访问网页
				Application.OpenURL(tList.url);

				// The link visit is reported as an action with the fixed key w2 and the task id.
				RgNetwork.SendHttp(
					mRt,
					"action",
					"&key=" + "w" + "2"+ 
					"&a=" + tList.id
					);

				CloseSonWin(_obj);
			}
			else
			{
				//关闭子界面
				CloseSonWin(_obj);
			}
		}
		/// <summary>
		/// Turns the stored claimed task into award entries and hands each one to
		/// UWinTool.GetSingleAward. It does nothing until a claim has set mGetAward.
		/// </summary>
		public void AddSonWinGet()
		{
			if(mGetAward == null)
			{
				return;
			}

			RDTaskItem tList = mGetAward;

			//领取奖励任务

			//需要的数据
			List<RDMail.Award> tAwardList = new List<RDMail.Award>();
			// Each reward type present becomes one RDMail.Award with a fixed flag code per type.
			// The order is gold, item, arena, power, silver, VIP experience, experience, and it
			// sets the order of the grants.
			if(tList.awardGold > 0)
			{
				RDMail.Award tAward = new RDMail.Award();
				tAwardList.Add(tAward);

				tAward.flag = 5;
				tAward.num = tList.awardGold;
			}
			if(!string.IsNullOrEmpty(tList.awardItem))//物品条件
			{
				//添加奖励
				RDMail.Award tItem = new RDMail.Award();
				tAwardList.Add(tItem);
				
				tItem.flag = 8;
				
				string[] tItemArr = tList.awardItem.Split(',');
				// The item entry takes its id and count from the two parts of awardItem; int.Parse
				// throws on a part that is not an integer.
				tItem.cid = int.Parse(tItemArr[0]);
				tItem.num = int.Parse(tItemArr[1]);
			}
			if(tList.awardJJCPower > 0)
			{
				RDMail.Award tAward = new RDMail.Award();
				tAwardList.Add(tAward);
				
				tAward.flag = 2;
				tAward.num = tList.awardJJCPower;
			}
			if(tList.awardPower > 0)
			{
				RDMail.Award tAward = new RDMail.Award();
				tAwardList.Add(tAward);
				
				tAward.flag = 4;
				tAward.num = tList.awardPower;
			}
			if(tList.awardSilver > 0)
			{
				RDMail.Award tAward = new RDMail.Award();
				tAwardList.Add(tAward);
				
				tAward.flag = 6;
				tAward.num = tList.awardSilver;
			}
			if(tList.awardVipXp > 0)
			{
				RDMail.Award tAward = new RDMail.Award();
				tAwardList.Add(tAward);
				
				tAward.flag = 11;
				tAward.num = tList.awardVipXp;
			}
			if(tList.awardXp > 0)
			{
				RDMail.Award tAward = new RDMail.Award();
				tAwardList.Add(tAward);
				
				tAward.flag = 10;
				tAward.num = tList.awardXp;
			}

			//处理经验、金币奖励
			for(int i=0;i<tAwardList.Count;++i)
			{
				// Grants are spaced by RegisterDelay at i*0.1, so three awards get delays 0, 0.1
				// and 0.2. Each callback finds its award by the index passed in _params, since a
				// lambda capturing the for variable would see its final value.
				RegisterDelay
				(
					(object[] _params)=>
					{
						int pInd = (int)_params[0];
						UWinTool.GetSingleAward(tAwardList[pInd],this);
					}, 
					i*0.1f, 
					i
				);
			}
		}

		//关闭子界面
		public void CloseSonWin(GameObject _go)
		{
			//析构掉子界面
			mSonWinCont = UtilG.Destory<RgContainer>(mSonWinCont);
		}

		/// <summary>
		/// The debug check guards only the log line after it; the destroy always runs.
		/// </summary>
		public void CloseSonWinGet(GameObject _go)
		{
			if(Cf.IS_DEBUG_LOG)
			UtilG.Log("Dt.inst.dCub.l==========新手引导执行============" + Dt.inst.dCub.l);
			
			//析构掉子界面
			mSonWinGetCont = UtilG.Destory<RgContainer>(mSonWinGetCont);
		}
				
		///关闭任务板窗口
		public override void CloseWin (GameObject _go)
		{
			//调用关闭窗口特效
			UtilUI.SetWinNewEffect3(mCont, ()=>
				                        {
					// Teardown waits for the close effect. base.CloseWin runs first; the owner
					// then drops its reference, refreshes and removes the background.
					base.CloseWin(_go);
					//复位内存引用
					mRt.RemoveWinTask ();
					//刷新气泡特效
					mRt.UpdateInitial(false);
					//删除背景
					mRt.RemoveUBg();
				}
			);
		}

		//点击窗口类型变更
		void ClickTypeBtn(GameObject _obj)
		{
			// The parameter is the tab number set in AddTypeBtn. Clicking the current tab does
			// nothing. A new tab resets the saved scroll position to float.MaxValue, so AddTaskBar
			// starts the new list at the top rather than at the old tab's offset.
			int tTaskType = (int)RgView.GetListener(_obj).parameter;
			if(mTaskType != tTaskType)
			{
				mTaskType = tTaskType;
				mMaskPosY = float.MaxValue;
				//添加底部按钮
				AddTypeBtn();

				//添加滑动条
				AddTaskBar();

			}
		}
	}
}
