/*
 * Builds and drives a guild window made of a left-hand tab menu and one content panel, and turns
 * clicks into guild requests sent through RgNetwork. Init creates the root container, draws the
 * menu and requests the guild data. Each tab click sends a request or, for the search tab, builds
 * its panel at once. The public Add* builders destroy and recreate the shared mInfoCont from data
 * held on Dt.inst. Popups are laid over mInfoCont and share state with their click handlers
 * through captured locals and the deputy-selection fields. Buttons appear or stay hidden according
 * to the viewer's Dt.inst.dCtb.guildlvl.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//======公会==================
namespace com.rg.RgOne
{
	public class UWinGuildHad : UWin
	{
		/// <summary>
		/// Root UI object passed to Init. Every network call and window-level action (removing
		/// windows, opening the fight map) goes through it.
		/// </summary>
		public UMain mRt;
		/// <summary>
		/// Parent of both the tab menu and the content panel. Only AddCont assigns it, and only
		/// when the friend window's background container exists.
		/// </summary>
		public RgContainer mGuildMain;
		public RgContainer mMenuCont;
		/// <summary>
		/// The single content panel. Every tab builder destroys the previous one before creating a
		/// new one, so only one tab's content exists at a time. Popups are created under it as
		/// well.
		/// </summary>
		public RgContainer mInfoCont;
		/// <summary>
		/// Holds the scrolling shop goods. AddGuildShop replaces it on each rebuild.
		/// </summary>
		public RgContainer mGuildShopItemCont;

		/// <summary>
		/// Index into mMenuName of the highlighted tab. It starts at 0, so the first tab is
		/// highlighted before any click.
		/// </summary>
		private int mSelectMenuIndex;

		//===选中的菜单背景====
		private RgSprite mMenuSelectBg;

		/// <summary>
		/// Placeholder text for the search input. The search button compares the input against it
		/// to reject a search the user never typed.
		/// </summary>
		private string mSearchText= Lang.inst().Get(2,1001);

		/// <summary>
		/// Placeholder text for the name input in SetHuiZhang. A confirm is rejected while the
		/// input still equals it.
		/// </summary>
		private string mSetHuiZhangText=Lang.inst().Get(2,1121);
		/// <summary>
		/// Placeholder text for the text input in SetJianJieOrNotice, checked the same way when OK
		/// is pressed.
		/// </summary>
		private string mSetJianJieOrNoticText= Lang.inst().Get(2,1122);

		/// <summary>
		/// When true, AddGuildMember draws the wider rows with a darkened overlay and a kick
		/// button. The manage button flips it and redraws the list.
		/// </summary>
		private bool mMemberSetting;

		/// <summary>
		/// Maps a row index in the deputy popup to that row's tick sprite, so ChouseFuHui can show
		/// or hide the tick for a clicked row. It is cleared at the start of each SetFuHui.
		/// </summary>
		private Dictionary<int,RgSprite> mHookDic = new Dictionary<int, RgSprite>();
		private RgContainer mSetFuHuiCont;
		/// <summary>
		/// Row indexes of the two picked deputy slots in the SetFuHui popup. -1 marks an empty
		/// slot.
		/// </summary>
		private int mFuHuiIdx1 =-1;
		private int mFuHuiIdx2 =-1;
		/// <summary>
		/// The u values of the members who held m == 2 when the popup opened. OK compares them with
		/// the current picks to skip a request when nothing changed.
		/// </summary>
		private string mCacheOldFuHui1  = string.Empty;
		private string mCacheOldFuHui2  = string.Empty;
		/// <summary>
		/// Set to the member list itself in SetFuHui. Its indexes match the row indexes stored on
		/// each row's listener.
		/// </summary>
		private List<RDGuild.Ts> mNoHuiZhangList = new List<RDGuild.Ts> ();
		private RgInput mSearchGuildName;

		private RgInput mSetHuiZhangName ;
		private RgInput mSetJianJieOrNotic;

		/// <summary>
		/// Shop goods in display order: every entry of dGuildShop.ts, then every entry of
		/// dGuildShop.gs. Listener parameters hold indexes into this list.
		/// </summary>
		private List<RDGuildShop.Ts> mShopList = new List<RDGuildShop.Ts>();
		/// <summary>
		/// Sprite names of the menu tab labels. The array position is the tab index that ClickMenu
		/// dispatches on.
		/// </summary>
		private string[] mMenuName = new string[]{
			"gonghuixinxi2",
			"gonghuichengyuan",
			"gonghuishangdian",
			"sousuogonghui",
			"chengyuanshenqing"
		};

		/// <summary>
		/// Sets up the window in order: stores the root, runs the base window init, creates the
		/// root container, draws the menu, then requests the guild data.
		/// </summary>
		public void Init(UMain _uMain)
		{
			// Stored before base.Init and AddCont because AddCont reads mRt.uWinFriend.
			mRt = _uMain;

			base.Init(_uMain);

			AddCont();

			AddMenu();

			// Requests the guild data. This method does not draw any content panel itself.
			RgNetwork.SendHttp(mRt,"guild",string.Empty,0);

		}
		
		/// <summary>
		/// Creates mGuildMain inside the friend window's background container. When either object
		/// is missing, the field keeps its previous value.
		/// </summary>
		public void AddCont()
		{
			Debug.Log("aaaaaaaaaaaaaaaaaaaaaaaaaaaaa");
			// Both the window and its background container are checked, because the new container
			// is parented to the background container.
			if(mRt.uWinFriend!=null&&mRt.uWinFriend.bgContainer!=null)
			{
				Debug.Log("bbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbbb");


				mGuildMain = RgCreator.CreateContainer(mRt.uWinFriend.bgContainer,"mGuildMain",0,0);
				Debug.Log("mGuildMain======11111111=========="+mGuildMain);
				
			}
			
		}
		/// <summary>
		/// Redraws the whole tab menu from mSelectMenuIndex. ClickMenu calls it again after every
		/// change, so the highlight always follows the selection.
		/// </summary>
		public void AddMenu()
		{
			//=============菜单列表===========
			mMenuCont = UtilG.Destory<RgContainer>(mMenuCont);
			// The old menu is destroyed on the line above so repeated calls do not stack duplicate
			// menus.
			mMenuCont = RgCreator.CreateContainer(mGuildMain,"mMenuCont",0,0);

			for(int i=0;i<mMenuName.Length;i++)
			{
				// Tabs stack downward 62 units apart. Tab 0 sits at y=150 and tab 4 at
				// y=150-62*4=-98.
				RgContainer mItem = RgCreator.CreateContainer(mMenuCont,"mItem",-368,150-62*i,1);
				RgSprite tBg=null;

				// The selected tab gets an extra framing sprite and the bg_75 background. The
				// other tabs get bg_76.
				if(i==mSelectMenuIndex)
				{

					RgSprite mMenuSelectBg1 = RgCreator.CreateSprite(mItem,"internalNGUI/Atlas/Base/Base","panel_bg_5",-1,0,1);
					mMenuSelectBg1.SetStyle(UIBasicSprite.Type.Sliced);
					mMenuSelectBg1.SetWH(154,68);


					tBg = RgCreator.CreateSprite(mItem,"internalNGUI/Atlas/Base/Base","bg_75",0,0,2);
					tBg.SetStyle(UIBasicSprite.Type.Sliced);
					tBg.SetWH(146,47);
				}
				else
				{
					tBg = RgCreator.CreateSprite(mItem,"internalNGUI/Atlas/Base/Base","bg_76",0,0,2);
					tBg.SetStyle(UIBasicSprite.Type.Sliced);
					tBg.SetWH(146,47);
				}
				RgSprite tCnt = RgCreator.CreateSprite(mItem,"internalNGUI/Atlas/Text/Text",mMenuName[i],0,0,3);
				// The tab index travels as the listener parameter, and ClickMenu casts it back to
				// int.
				UIEventListener tLis = tBg.GetEventLis();
				tLis.parameter = i;

				tLis.onClick += ClickMenu;

				// When guildlvl is 1, the last tab (index 4) is created but deactivated.
				if(Dt.inst.dCtb.guildlvl==1&&i==mMenuName.Length-1)
				{
					mItem.active = false;
				}
			}

			// This button and the one below it run the same handler: remove the friend window
			// twice, remove the background, then open the guild fight map.
			RgSprite mBack = RgCreator.CreateSprite(mMenuCont,"internalNGUI/Atlas/Base/Base","flag_202",-370,-180,5);
			UIEventListener mBackLis= mBack.GetEventLis(isSimpleClick:true);
			mBackLis.onClick +=delegate (GameObject _go) {
				
				UtilG.Log("点击了工会战=================");
				mRt.RemoveUWinFriend();
				mRt.RemoveUWinFriend();
				mRt.RemoveUBg();
				
				mRt.UpdateUGuildFightMap();
			};

			// Second button with the same close-and-open-fight-map handler, drawn with a text
			// label over a bg_3 background.
			RgSprite mGuildZhan = RgCreator.CreateSprite(mMenuCont,"internalNGUI/Atlas/Base/Base","bg_3",-370,-240,4);
			RgSprite mGuildText =RgCreator.CreateSprite(mMenuCont,"internalNGUI/Atlas/Text/Text","gonghuizhan",-370,-245,5);
			UIEventListener mGuildZhanLis = mGuildZhan.GetEventLis(isSimpleClick:true);
			mGuildZhanLis.onClick +=delegate (GameObject _go) {
				
				UtilG.Log("点击了工会战=================");

				mRt.RemoveUWinFriend();
				mRt.RemoveUWinFriend();
				mRt.RemoveUBg();

				mRt.UpdateUGuildFightMap();
			};
		}

		/// <summary>
		/// Handles a tab click. It updates the selection, redraws the menu, then sends the request
		/// for that tab or builds the search panel directly.
		/// </summary>
		private void ClickMenu(GameObject _go)
		{
			int tIdx = (int)RgView.GetListener(_go).parameter;
			// Clicking the already selected tab does nothing, so no duplicate request is sent.
			if(this.mSelectMenuIndex == tIdx )
			{
				return ;
			}

			this.mSelectMenuIndex = tIdx;

			// The menu is redrawn before dispatch so the highlight moves at once, whether or not a
			// request follows.
			this.AddMenu();

			// Tab index mapping: 0 guild data, 1 member list, 2 shop, 4 applications, each sent as
			// a request. Tab 3 needs no server data.
			if(tIdx==0)
			{
				RgNetwork.SendHttp(mRt,"guild",string.Empty,2);
			}
			else if(tIdx==1)
			{
				RgNetwork.SendHttp(mRt,"guserslist",string.Empty,0);
			}
			else if(tIdx==2)
			{
				RgNetwork.SendHttp(mRt,"guildshop",string.Empty,2);

			}
			else if(tIdx==3)
			{
				// The search tab is the only one whose panel is built here without a request.
				AddGuildSearch();
			}
			else if(tIdx==4)
			{
				RgNetwork.SendHttp(mRt,"gapply",string.Empty,0);
			}

		}
		
		/// <summary>
		/// Builds the info tab from Dt.inst.dGuild: name, score, pn text, description and notice.
		/// When the viewer's guildlvl is 3, it also adds edit buttons for the description and the
		/// notice.
		/// </summary>
		public void AddGuildInfo()
		{
			Debug.Log("mGuildMain======22222222222222=========="+mGuildMain);
			// Destroying the previous panel first keeps only one tab's content under mGuildMain.
			mInfoCont = UtilG.Destory<RgContainer>(mInfoCont);
			mInfoCont = RgCreator.CreateContainer(mGuildMain,"mInfoCont",0,0,5);

			//=======公会人数框===========
			RgSprite mPopulationBg = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","panel_bg_1",74,136);
			mPopulationBg.SetStyle(UIBasicSprite.Type.Sliced);
			mPopulationBg.SetWH(714,90);

			//=======简介框框========
			RgSprite mJianJieBg = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","panel_bg_1",74,-100);
			mJianJieBg.SetStyle(UIBasicSprite.Type.Sliced);
			mJianJieBg.SetWH(714,360);

			//=======转生============
			RgSprite zhuanshengbg = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","flag_76",-232,136,8);
			zhuanshengbg.RZ =-90;
			zhuanshengbg.SetScale(0.8f);
			
			// The text is the fixed string "IV", not a value from the guild data.
			RgLabel mZhuanShengTxt= RgCreator.CreateText(mInfoCont,"NGUI/Font/num","IV",-232,136,20,40,UIWidget.Pivot.Center);
			
			//=======公会名字===========
			RgLabel mHuiZhangNameTxt= RgCreator.CreateText(mInfoCont,Dt.inst.dGuild.gn,-94,136,20,26,UIWidget.Pivot.Center);


			//=======积分框===========
			RgSprite mJiFenBg = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","jifen",30,136,4);

			RgLabel mJiFenTxt= RgCreator.CreateText(mInfoCont,"NGUI/Font/num",""+Dt.inst.dGuild.gscore,60,136,20,22,UIWidget.Pivot.Left);
			mJiFenTxt.SetColor(Color.white);

			//=======排名框===========
			RgSprite mRankBg = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","flag_24",214,136,4);

			RgLabel mRankTxt= RgCreator.CreateText(mInfoCont,Dt.inst.dGuild.pn,334,136);
			mRankTxt.SetColor(Color.white);

			//======工会简介标题============

			RgSprite mJianJieText = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Text/Text","gonghuijianjie",74,52,3);

			RgSprite mJianJieTiaoBg = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","panel_bar_2",74,24,2);
			mJianJieTiaoBg.SetStyle(UIBasicSprite.Type.Sliced);
			mJianJieTiaoBg.SetWH(3,696);
			mJianJieTiaoBg.tf.localEulerAngles = new Vector3(0 , 0 , 90);


			//======设置工会简介========
			RgContainer mJianJieContMask = UtilUI.CreateMask(mInfoCont,new Vector3(74,-41,0),new Vector4(0,0,700,114));

			// The label starts empty and gets its text after SetMaxWidth is set. Its height
			// therefore reflects the wrapped text that the drag surface below is sized from.
			RgLabel mJianJieTxt = RgCreator.CreateText(mJianJieContMask,string.Empty,-343,52,20,22,UIWidget.Pivot.TopLeft);

			mJianJieTxt.SetColor(Color.white);
			mJianJieTxt.SetMaxWidth(696);
			mJianJieTxt.Text = Dt.inst.dGuild.gd;

			RgSprite mJianJieHuadong = RgCreator.CreateSprite(mJianJieContMask,"internalNGUI/Atlas/Base/Base","white_bg",-343,52,3,UIWidget.Pivot.TopLeft);
			mJianJieHuadong.SetStyle(UIBasicSprite.Type.Sliced);
			// The invisible drag surface is sized to the label height plus 20. This lets the whole
			// description be dragged inside the 114-high mask, however long the text is.
			mJianJieHuadong.SetWH(690,mJianJieTxt.Height+20);

			// Dragging scrolls the mask's parent vertically. This matches the vertical-only text
			// layout.
			mJianJieHuadong.SetDragScroll(mJianJieContMask.parent.tf,UIScrollView.Movement.Vertical,100,UIScrollView.DragEffect.MomentumAndSpring);

			//======工会公告标题及公告========

			RgSprite mGonGaoText = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Text/Text","gonghuigonggao",74,-123,3);
			RgSprite mGonGaoTiaoBg = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","panel_bar_2",74,-158,2);
			mGonGaoTiaoBg.SetStyle(UIBasicSprite.Type.Sliced);
			mGonGaoTiaoBg.SetWH(3,696);
			mGonGaoTiaoBg.tf.localEulerAngles = new Vector3(0 , 0 , 90);

			RgLabel mGonGaoTxt = RgCreator.CreateText(mInfoCont,Dt.inst.dGuild.gnotice,-272,-170,20,22,UIWidget.Pivot.TopLeft);
			mGonGaoTxt.SetColor(Color.white);
			// The notice is shrunk to fit a fixed 696x100 box instead of scrolling like the
			// description.
			mGonGaoTxt.Overflow = UILabel.Overflow.ShrinkContent;
			mGonGaoTxt.SetWH(696,100);


			//========会长修改简介或公告按钮============
			if(Dt.inst.dCtb.guildlvl==3)
			{

				// Edit buttons only for guildlvl 3. The description button opens the editor with
				// type 1, the notice button with type 2.
				RgSprite mSetJianJieOrNotic = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","flag_32",392,52,3);
				UIEventListener mSetJianJieOrNoticLis = mSetJianJieOrNotic.GetEventLis(isSimpleClick:true);
				mSetJianJieOrNoticLis.onClick+= delegate (GameObject _go) {
					
					
					SetJianJieOrNotice(1);
				};
				
				
				
				RgSprite mSetGuildGonGaoText = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","flag_32",392,-126,3);
				UIEventListener mSetGonGaoLis = mSetGuildGonGaoText.GetEventLis(isSimpleClick:true);
				mSetGonGaoLis.onClick+= delegate (GameObject _go) {
					
					
					SetJianJieOrNotice(2);
				};
				
				

			}

		}

		/// <summary>
		/// Opens a modal editor over the info panel. _type 1 edits the description and _type 2
		/// edits the notice. OK validates the input, closes the popup and sends key m3; Cancel only
		/// closes it.
		/// </summary>
		private void SetJianJieOrNotice(int _type)
		{
			RgContainer tCont = RgCreator.CreateContainer (mInfoCont, "tCont", 0, 0, 6);
			// Lifts the popup's panel to depth 3 so it draws above the info panel it is parented
			// to.
			tCont.SetPanel (false).depth = 3;

			// Full-screen cover under the dialog, created before the dialog sprites.
			RgSprite tCover = UtilUI.CreateCoverLayer (tCont);

			RgSprite tSpriteBg = RgCreator.CreateSprite (tCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7");
			tSpriteBg.SetStyle (UIBasicSprite.Type.Sliced);
			tSpriteBg.SetWH (500, 460);
			RgSprite bgOut = RgCreator.CreateSprite (tCont, "internalNGUI/Atlas/Base/Base", "panel_bg_4",0,20);
			bgOut.SetStyle (UIBasicSprite.Type.Sliced);
			bgOut.SetWH (400, 300);

			RgLabel tTipTitle = RgCreator.CreateText (tCont, string.Empty, 0, 190, txtSize:25);
			if(_type==1)
			{
				tTipTitle.Text = Lang.inst().Get(2,1123);
			}
			else
			{
				tTipTitle.Text = Lang.inst().Get(2,1124);
			}

			//===设置====
			mSetJianJieOrNotic = RgCreator.CreateInput(tCont,string.Empty,-188,156,23,height:20,widthLimit:20,align:UIWidget.Pivot.TopLeft);
			// The description accepts up to 200 characters and the notice up to 50. Either one
			// must have at least 10 to pass the OK check.
			if(_type==1)
			{
				mSetJianJieOrNotic.SetMaxLimit(200);
			}
			else
			{
				mSetJianJieOrNotic.SetMaxLimit(50);
			}
			mSetJianJieOrNotic.SetSpacling(0,4);
			// Placeholder shown while the input is empty. Its text is what the OK handler compares
			// against.
			mSetJianJieOrNotic.SetDefalutInput(mSetJianJieOrNoticText);
			mSetJianJieOrNotic.SetColor(0xfadca6ff);
			mSetJianJieOrNotic.SetHotRect(390,300);
			mSetJianJieOrNotic.SetMaxLines(12);
			//=========确定按钮===========

			RgSprite tOk = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "bg_3", -120, -170, 3);

			RgSprite mOkText = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Text/Text","queren",-120,-170,5);

			UIEventListener tOkLis = tOk.GetEventLis (isSimpleClick: true);
			// The handler reads mSetJianJieOrNotic when clicked. Because that is a field, it uses
			// whichever input the most recent SetJianJieOrNotice call created.
			tOkLis.onClick += delegate (GameObject _go) {

				// Checks run in order. Text shorter than 10 characters shows the prompt for the
				// current type. Then text equal to the placeholder, or empty, shows prompt 1125.
				// Only text that passes both goes on to be sent.
				if(mSetJianJieOrNotic.Text.Length<10)
				{
					if(_type==1)
					{
						UWinTool.ShowTextPrompt(mInfoCont, Lang.inst().Get(2,1123));
					}
					else
					{
						UWinTool.ShowTextPrompt(mInfoCont, Lang.inst().Get(2,1124));
					}
					
					return;
					
				}
				else if(mSetJianJieOrNotic.Text==mSetJianJieOrNoticText||string.IsNullOrEmpty(mSetJianJieOrNotic.Text))
				{
					UWinTool.ShowTextPrompt(mInfoCont, Lang.inst().Get(2,1125));
					
					return;
				}
				
				// The popup is removed before the request is sent. The shared tCont captured by
				// both buttons is reassigned with the result.
				tCont = UtilG.Destory<RgContainer>(tCont);
				
				// The same key m3 carries both fields: type 1 fills d with the escaped text and
				// leaves b empty; type 2 fills b and leaves d empty.
				if(_type==1)
				{
					RgNetwork.SendHttp(mRt,"action","&key=m3&b=&d="+WWW.EscapeURL(mSetJianJieOrNotic.Text),22);
				}
				else
				{
					RgNetwork.SendHttp(mRt,"action","&key=m3&b="+WWW.EscapeURL(mSetJianJieOrNotic.Text)+"&d=",22);
				}
			};

			//==========取消按钮========

			RgSprite mQuXiao = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "bg_3", 120, -170, 3);

			RgSprite mQuXiaoText = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Text/Text","quxiao",120,-170,5);
			
			UIEventListener mQuXiaoLis = mQuXiao.GetEventLis(isSimpleClick:true);
			// Cancel only destroys the popup and sends nothing.
			mQuXiaoLis.onClick += delegate (GameObject _go) {
				tCont = UtilG.Destory<RgContainer>(tCont);
			};

			
		}
		
		/// <summary>
		/// Builds the members tab from Dt.inst.dGuserslist. It draws the count, role-based buttons
		/// and one 100-unit row per member. Rows take the wider managed layout with a kick button
		/// when mMemberSetting allows it for that member.
		/// </summary>
		public void AddGuildMember()
		{
			mInfoCont = UtilG.Destory<RgContainer>(mInfoCont);
			mInfoCont = RgCreator.CreateContainer(mGuildMain,"mInfoCont",0,0,5);
			
			
			//======成员数量标题============
			
			RgLabel mRenShuTxt = RgCreator.CreateText(mInfoCont,Lang.inst().Get(2,1126),-280,150,20,24,UIWidget.Pivot.Left);
			
			// Shown as "hc/tc", for example 12/30.
			RgLabel mRenShuFoNT_NUM = RgCreator.CreateText(mInfoCont,"NGUI/Font/num",Dt.inst.dGuserslist.hc+"/"+Dt.inst.dGuserslist.tc,-100,150,20,22,UIWidget.Pivot.Left);
			

			// The manage toggle appears only for guildlvl 2 or 3.
			if(Dt.inst.dCtb.guildlvl==3||Dt.inst.dCtb.guildlvl ==2)
			{
				//===========管理===========
				RgSprite mManageBg = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","bg_3",388,148);
				mManageBg.SetStyle(UIBasicSprite.Type.Sliced);
				mManageBg.SetWH(76,66);

				RgSprite mManageText = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","flag_32",388,148,3);

				UIEventListener mMemberLis = mManageBg.GetEventLis(isSimpleClick:true);
				// Flips the managed view and rebuilds the whole tab, which also recreates this
				// button.
				mMemberLis.onClick+= delegate (GameObject _go) {
					mMemberSetting =!mMemberSetting;
					
					AddGuildMember();
				};
				
				
			}


			//=========退出公会按钮===========
			if (Dt.inst.dCtb.guildlvl!=3)
			{
				// Viewers below guildlvl 3 get a leave button. Guildlvl 3 gets the appoint, deputy
				// and dissolve buttons of the else branch instead.
				RgSprite mTuiChuGuild = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","bg_3",358,-246);

				RgSprite mTuiChuGuildText = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Text/Text","tuichugonghui",358,-246,3);

				UIEventListener mTuiChuGuildLis = mTuiChuGuild.GetEventLis(isSimpleClick:true);
				mTuiChuGuildLis.onClick+= delegate (GameObject _go) {
					
					// Leaving is sent only after the confirm dialog is accepted. It sends key m9
					// with the guild id gi.
					UWinTool.ShowSubmitAlert(mInfoCont, Lang.inst().Get(2,1127), 10, delegate()
					                         {
						Debug.Log("退出公会=========");
						RgNetwork.SendHttp(mRt,"action","&key=m9&a="+Dt.inst.dGuild.gi,9);
					}, null, 2);

				};
			}
			else
			{
				//=======委任会长=======
				RgSprite mWeiRenHuiZhang = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","bg_3",16,-246);

				// Opens the SetHuiZhang name popup, which sends key m11 on confirm.
				RgSprite mWeiRenHuiZhangText = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Text/Text","weirenhuizhang",16,-246,3);

				UIEventListener mWeiRenLis=  mWeiRenHuiZhang.GetEventLis(isSimpleClick:true);
				mWeiRenLis.onClick+= delegate (GameObject _go) {
					Debug.Log("委任会长=========");
					
					SetHuiZhang();
				
					
				};


				//======任命副会长==========
				RgSprite mRenMingFuHui = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","bg_3",188,-246);
				mRenMingFuHui.SetWH(178,66);
				RgSprite mRenMingFuHuiText = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Text/Text","renmingfuhuizhang",188,-246,3);


				UIEventListener mRenMingFuHuiLis=  mRenMingFuHui.GetEventLis(isSimpleClick:true);
				mRenMingFuHuiLis.onClick+= delegate (GameObject _go) {
					Debug.Log("任命副会长=========");
					SetFuHui();
	
					
				};

				//======解散公会============

				RgSprite mJieSanGuild = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","bg_3",358,-246);

				RgSprite mJieSanGuildText = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Text/Text","jiesangonghui",358,-246,3);

				UIEventListener mJieSanLis=  mJieSanGuild.GetEventLis(isSimpleClick:true);
				mJieSanLis.onClick+= delegate (GameObject _go) {
					// Dissolving is allowed only when hc is at most 1. Any larger member count
					// shows prompt 1129 instead of the confirm dialog.
					if(Dt.inst.dGuserslist.hc<=1)
					{
						Debug.Log("解散公会=========");

						UWinTool.ShowSubmitAlert(mInfoCont, Lang.inst().Get(2,1128), 10, delegate()
						                         {

							RgNetwork.SendHttp(mRt,"action","&key=m12",9);
						}, null, 2);
					}
					else
					{
						UWinTool.ShowTextPrompt(mInfoCont, Lang.inst().Get(2,1129));
					}
				};
			}


			//======创建成员列表展示框==========
			
			RgContainer mMemModelMask = UtilUI.CreateMask(mInfoCont,new Vector3(73,-50,0),new Vector4(0,0,730,310));

			// One row per entry in ts, placed by list order. An empty list draws no rows.
			for(int i=0;i<Dt.inst.dGuserslist.ts.Count;i++)
			{

				// Rows go down 100 units each from y=106, for example i=2 at y=-94, inside the
				// 310-high mask.
				RgContainer mItemCont = RgCreator.CreateContainer(mMemModelMask,"tItemCont",0,106-i*100,5);
				
				//创建成员背景
				
				
				
				bool tShowSub=false;
				
				// Managed layout rules: off when mMemberSetting is false; m==3 never; m==2 only
				// when the viewer's guildlvl is 3; m==1 always. Any other m stays false.
				if(!mMemberSetting)
				{
					tShowSub = false;
					
				}
				else
				{
					
					if(Dt.inst.dGuserslist.ts[i].m==3)
					{
						tShowSub = false;
					}
					else if(Dt.inst.dGuserslist.ts[i].m==2)
					{
						if(Dt.inst.dCtb.guildlvl==3)
						{
							tShowSub =true;
						}
						else
						{
							tShowSub =false;
						}
					}
					else if(Dt.inst.dGuserslist.ts[i].m==1)
					{
						tShowSub =true;
					}
				}
				// The managed row shifts content right to make room for the kick icon at x=-340.
				// Its background is 670 wide instead of 714.
				if(tShowSub)
				{
					
					
					
					RgSprite mMemberBg = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","panel_bg_11",22,0);
					mMemberBg.SetStyle(UIBasicSprite.Type.Sliced);
					mMemberBg.SetWH(670,90);
					
					RgSprite mMemberHuaDongBg = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","panel_bg_11",20,0,9);
					mMemberHuaDongBg.SetStyle(UIBasicSprite.Type.Sliced);
					mMemberHuaDongBg.SetWH(674,90);
					mMemberHuaDongBg.SetColor(Color.black);
					mMemberHuaDongBg.SetAlpha(0.5f);

					// In the managed layout, the dark overlay at depth 9 carries the
					// drag-to-scroll.
					mMemberHuaDongBg.SetDragScroll(mMemModelMask.parent.tf,UIScrollView.Movement.Vertical,100,UIScrollView.DragEffect.MomentumAndSpring);
					
					//创建头像

					RgSprite mMemberIcon = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","panel_bg_2",-270,0,2);
					// The avatar comes from the member's unit kind id i, through its base unit's
					// icon info. Value is the atlas and Key is the sprite name.
					RDUnit tbase = RDUnit.GetBaseByKindId(Dt.inst.dGuserslist.ts[i].i);
					KeyValuePair<string,string> tKv_mIcon = UtilItem.GetUnitIconInfo(tbase);

					RgSprite mMemberFaceIcon = RgCreator.CreateSprite(mItemCont,tKv_mIcon.Value,tKv_mIcon.Key,-270,0,3);
					
					//创建等级

					RgLabel mMemberLv = RgCreator.CreateText(mItemCont,"LV."+Dt.inst.dGuserslist.ts[i].l,-206,18,20,20,UIWidget.Pivot.Left);
					//创建角色名
					RgLabel mMemberName = RgCreator.CreateText(mItemCont,Dt.inst.dGuserslist.ts[i].n,-128,18,20,18,UIWidget.Pivot.Left);
					RgLabel mMemberJoinTime = RgCreator.CreateText(mItemCont,Dt.inst.dGuserslist.ts[i].d,-206,-26,20,24,UIWidget.Pivot.Left);
					mMemberJoinTime.SetColor(Color.white);

					if(Dt.inst.dGuserslist.ts[i].m==3)
					{
						RgSprite mHuiZhangICon = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","flag_110",40,18,2);
					}
					if(Dt.inst.dGuserslist.ts[i].m==2)
					{
						RgSprite mHuiZhangICon = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","flag_201",40,18,2);
					}


					RgSprite mChengJiText = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","icon_fight",232,-15,2);
					mChengJiText.SetScale(0.8f);
					// StarCont draws the rank stars from the member's s value.
					StarCont(Dt.inst.dGuserslist.ts[i].s,mItemCont, 298, 18,8);

					RgLabel mChengJiTxt = RgCreator.CreateText(mItemCont,"NGUI/Font/num",Dt.inst.dGuserslist.ts[i].score+string.Empty,270,-16,20,22,UIWidget.Pivot.Left);
					
					
					
					//创建踢人按钮

					RgSprite mSubMemberIcon = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","flag_65",-340,0,4);
					UIEventListener mSubMemberLis = mSubMemberIcon.GetEventLis();
					// The member's u string is the parameter. RemMember casts it back to string
					// and sends it as fid.
					mSubMemberLis.parameter = Dt.inst.dGuserslist.ts[i].u;
					mSubMemberLis.onClick+= RemMember;
					
				}
				else
				{
					
					// Plain row without the kick button. Here the 714-wide background itself
					// carries the drag-to-scroll.
					RgSprite mMemberBg = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","panel_bg_11",0,0,1);
					mMemberBg.SetStyle(UIBasicSprite.Type.Sliced);
					mMemberBg.SetWH(714,90);

					mMemberBg.SetDragScroll(mMemModelMask.parent.tf,UIScrollView.Movement.Vertical,100,UIScrollView.DragEffect.MomentumAndSpring);
					
					//创建头像
					RgSprite mMemberIcon = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","panel_bg_2",-310,0,2);
					RDUnit tUnitbase = RDUnit.GetBaseByKindId(Dt.inst.dGuserslist.ts[i].i);
					KeyValuePair<string,string> tKv_mIcon = UtilItem.GetUnitIconInfo(tUnitbase);
					RgSprite mMemberFaceIcon = RgCreator.CreateSprite(mItemCont,tKv_mIcon.Value,tKv_mIcon.Key,-310,0,3);
					
					//创建等级
					RgLabel mMemberLv = RgCreator.CreateText(mItemCont,"LV."+Dt.inst.dGuserslist.ts[i].l,-246,18,20,20,UIWidget.Pivot.Left);
					//创建角色名
					RgLabel mMemberName = RgCreator.CreateText(mItemCont,Dt.inst.dGuserslist.ts[i].n,-168,18,20,18,UIWidget.Pivot.Left);
					RgLabel mMemberJoinTime = RgCreator.CreateText(mItemCont,Dt.inst.dGuserslist.ts[i].d,-246,-26,20,24,UIWidget.Pivot.Left);
					mMemberJoinTime.SetColor(Color.white);

					if(Dt.inst.dGuserslist.ts[i].m==3)
					{
						RgSprite mHuiZhangICon = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","flag_110",0,18,2);
					}
					if(Dt.inst.dGuserslist.ts[i].m==2)
					{
						RgSprite mHuiZhangICon = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","flag_201",0,18,2);
					}



					RgSprite mChengJiText = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","icon_fight",232,-15,2);
					mChengJiText.SetScale(0.8f);
					StarCont(Dt.inst.dGuserslist.ts[i].s,mItemCont, 298, 18,8);

					RgLabel mChengJiTxt = RgCreator.CreateText(mItemCont,"NGUI/Font/num",Dt.inst.dGuserslist.ts[i].score+string.Empty,270,-16,20,22,UIWidget.Pivot.Left);
					



				}
			}
		}

		/// <summary>
		/// Creates an empty child container named "tCont" under _parent and returns it.
		/// </summary>
		RgContainer RemPlayer(RgContainer _parent)
		{
			RgContainer tCont = RgCreator.CreateContainer(_parent,"tCont");
			
			
			return tCont;
			
		}
		
		/// <summary>
		/// Kicks a member: sends key m8 with the u string stored on the clicked listener.
		/// </summary>
		private void RemMember(GameObject go)
		{
			string tFid = (string) RgView.GetListener(go).parameter;
			Debug.Log("踢出了================"+tFid);
			RgNetwork.SendHttp(mRt,"action","&key=m8&fid="+tFid,8);
		}




		/// <summary>
		/// Opens the deputy popup over the member list. It resets the selection state, then
		/// pre-selects up to two members that have m == 2. OK sends key m10 only when the picks
		/// differ from the starting ones.
		/// </summary>
		private void SetFuHui()
		{
			RgContainer tCont = RgCreator.CreateContainer (mInfoCont, "tCont", 0, 0, 6);
			tCont.SetPanel (false).depth = 3;
			
			RgSprite tCover = UtilUI.CreateCoverLayer (tCont);

			// Reset first, because the loop below both seeds the slots and calls mHookDic.Add,
			// which would throw on a key left from a previous opening.
			mHookDic.Clear();
			mFuHuiIdx1 =-1;
			mFuHuiIdx2 =-1;
			mCacheOldFuHui1 = string.Empty;
			mCacheOldFuHui2 = string.Empty;
			// This is the same list object as Dt.inst.dGuserslist.ts. Indexes into it and into ts
			// refer to the same members.
			mNoHuiZhangList = Dt.inst.dGuserslist.ts;


			RgSprite tSpriteBg = RgCreator.CreateSprite (tCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7",0,-10);
			tSpriteBg.SetStyle (UIBasicSprite.Type.Sliced);
			tSpriteBg.SetWH (610, 520);
			
			


			//=========确定按钮===========
			
			RgSprite tOk = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, -264, 3);
			
			RgSprite mOkText = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Text/Text","queding",0,-264,4);
			
			UIEventListener tOkLis = tOk.GetEventLis (isSimpleClick: true);
			tOkLis.onClick += delegate (GameObject _go) {
				
				string mFuHuiA = string.Empty;
				string mFuHuiB = string.Empty;

				// Each slot resolves to a u only if its index is in range and the entry is not
				// null. An empty slot stays an empty string.
				if(mFuHuiIdx1>=0&&mFuHuiIdx1<=mNoHuiZhangList.Count-1)
				{
					if(mNoHuiZhangList[mFuHuiIdx1]!=null)
					{
						mFuHuiA = mNoHuiZhangList[mFuHuiIdx1].u;

					}
				}
				if(mFuHuiIdx2>=0&&mFuHuiIdx2<=mNoHuiZhangList.Count-1)
				{
					if(mNoHuiZhangList[mFuHuiIdx2]!=null)
					{
						mFuHuiB = mNoHuiZhangList[mFuHuiIdx2].u;
						
					}
				}

				Debug.Log(mFuHuiA+mFuHuiB+"====================================="+mCacheOldFuHui1+mCacheOldFuHui2);
				
				// The picks are compared to the starting pair as concatenated strings. For
				// example, starting with "a" and "b" and ending with the same picks gives "ab" ==
				// "ab", so the popup just closes and no request is sent.
				if(mFuHuiA + mFuHuiB == mCacheOldFuHui1+mCacheOldFuHui2)
				{
					Debug.Log("无操作或 操作后 副会长不变=========");
					
					tCont =UtilG.Destory<RgContainer>(tCont);
					mCacheOldFuHui1 = string.Empty;
					mCacheOldFuHui2 = string.Empty;
					
					mFuHuiIdx1 =-1;
					mFuHuiIdx2 =-1;
					return;
				}
				
				
				// Sends both slots as b and d. A cleared slot goes as an empty value.
				RgNetwork.SendHttp(mRt,"action","&key=m10&b="+mFuHuiA+"&d="+mFuHuiB,10);


				mFuHuiIdx1 =-1;
				mFuHuiIdx2 =-1;
				mCacheOldFuHui1 = string.Empty;
				mCacheOldFuHui2 = string.Empty;
				
				tCont =UtilG.Destory<RgContainer>(tCont);
			};
			
			
			//=========关闭按钮===========
			RgSprite mClosed = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base/Base","close_btn",240,231,5);
			UIEventListener mClosedLis = mClosed.GetEventLis(isSimpleClick:true);
			// Close resets the indexes only. The cached u values are reset the next time SetFuHui
			// opens.
			mClosedLis.onClick+= delegate (GameObject _go) {
				
				tCont =UtilG.Destory<RgContainer>(tCont);

				mFuHuiIdx1 =-1;
				mFuHuiIdx2 =-1;
			};
			RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base/Base","panel_name_bg",0,240,4);
			RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Text/Text","renmingfuhuizhang",0,243,7);
			
			
			
			
			//创建成员列表
			RgContainer mMemModelMask = UtilUI.CreateMask(tCont,new Vector3(0,-16,0),new Vector4(0,0,600,420),4);

			// Rows go down 100 units from y=160. Each row's tick is registered in mHookDic under
			// its index.
			for(int i=0;i<mNoHuiZhangList.Count;i++)
			{
				
				RgContainer mItemCont = RgCreator.CreateContainer(mMemModelMask,"tItemCont",0,160-i*100,5);
				
				//创建成员背景
				
				
				RgSprite mMemberBg = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","panel_bg_11",0,0,1);
				mMemberBg.SetStyle(UIBasicSprite.Type.Sliced);
				mMemberBg.SetWH(570,90);
				mMemberBg.SetDragScroll(mMemModelMask.parent.tf,UIScrollView.Movement.Vertical,100,UIScrollView.DragEffect.MomentumAndSpring);
				
				UIEventListener mMemberLis = mMemberBg.GetEventLis();
				// Stores the row index, which ChouseFuHui uses to look up both the member and its
				// tick.
				mMemberLis.parameter = i;
				mMemberLis.onClick+= ChouseFuHui;
				
				//创建头像
				RgSprite mMemberIcon = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","panel_bg_2",-238,0,2);
				RDUnit tbase = RDUnit.GetBaseByKindId(mNoHuiZhangList[i].i);
				KeyValuePair<string,string> tKv_mIcon = UtilItem.GetUnitIconInfo(tbase);
				RgSprite mMemberFaceIcon = RgCreator.CreateSprite(mItemCont,tKv_mIcon.Value,tKv_mIcon.Key,-238,0,3);

				
				RgSprite mHook = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","hook_1",-238,0,9);

				// Pre-selection: the first member with m == 2 fills slot 1. Any later one is
				// written into slot 2, so with three such members slot 2 ends on the last of them.
				if(Dt.inst.dGuserslist.ts[i].m==2)
				{
					mHook.active = true;
					if(mFuHuiIdx1==-1)
					{
						mFuHuiIdx1 = i;
						mCacheOldFuHui1  = Dt.inst.dGuserslist.ts[i].u;
					}
					else
					{
						mFuHuiIdx2 = i;
						mCacheOldFuHui2  = Dt.inst.dGuserslist.ts[i].u;
					}
				}
				else
				{
					mHook.active = false;
				}
				
				// Every row adds its tick, shown or hidden, so ChouseFuHui can look up any clicked
				// index.
				mHookDic.Add(i,mHook);

				if(Dt.inst.dGuserslist.ts[i].m==3)
				{
					RgSprite mHuiZhangICon = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","flag_110",70,18,2);
				}
				if(Dt.inst.dGuserslist.ts[i].m==2)
				{
					RgSprite mHuiZhangICon = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","flag_201",70,18,2);
				}


				//创建等级
				RgLabel mMemberLv = RgCreator.CreateText(mItemCont,"LV."+mNoHuiZhangList[i].l,-174,18,20,20,UIWidget.Pivot.Left);
				//创建角色名
				RgLabel mMemberName = RgCreator.CreateText(mItemCont,mNoHuiZhangList[i].n,-96,18,20,20,UIWidget.Pivot.Left);

				RgLabel mMemberJoinTime = RgCreator.CreateText(mItemCont,mNoHuiZhangList[i].d,-174,-26,20,24,UIWidget.Pivot.Left);
				mMemberJoinTime.SetColor(Color.white);

				RgSprite mChengJiText = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","icon_fight",132,-15,2);
				mChengJiText.SetScale(0.8f);
				StarCont(mNoHuiZhangList[i].s,mItemCont, 200, 18,8);

				RgLabel mChengJiTxt = RgCreator.CreateText(mItemCont,"NGUI/Font/num",mNoHuiZhangList[i].score+string.Empty,170,-16,20,22,UIWidget.Pivot.Left);
				
			}
			
		}
		
		
		/// <summary>
		/// Toggles a member in the deputy popup. Clicking a picked row clears its slot. Clicking an
		/// unpicked row fills the first empty slot, or shows prompt 1131 when both slots are taken.
		/// </summary>
		private void ChouseFuHui(GameObject go)
		{
			int tIdx = (int) RgView.GetListener(go).parameter;
			Debug.Log("Dt.inst.dGuserslist.ts[tIdx]================"+Dt.inst.dGuserslist.ts[tIdx].n);

			// Members with m == 3 cannot be picked and the click is ignored.
			if(Dt.inst.dGuserslist.ts[tIdx].m == 3)
			{
				return;
			}
			
			// Clearing a slot leaves the other slot as it is. For example, with slots (2,5),
			// clicking row 2 gives (-1,5), and the next pick fills slot 1.
			if(tIdx==mFuHuiIdx1)
			{
				mHookDic[tIdx].active = false;
				mFuHuiIdx1 = -1;
				
			}
			else if(tIdx == mFuHuiIdx2)
			{
				mHookDic[tIdx].active = false;

				mFuHuiIdx2 = -1;

			}
			else
			{
				
				// Both slots are taken, so a third pick is refused with a prompt and the ticks
				// stay as they are.
				if(mFuHuiIdx1 !=-1 && mFuHuiIdx2 !=-1)
				{
					UWinTool.ShowTextPrompt(mInfoCont, Lang.inst().Get(2,1131));
					return;
				}
				
				if(mFuHuiIdx1 ==-1 )
				{

					mFuHuiIdx1 = tIdx;
					mHookDic[tIdx].active = true;
				}
				else
				{
					mFuHuiIdx2 = tIdx;
					mHookDic[tIdx].active = true;
				}
			}
			
			
		}

		/// <summary>
		/// Opens a popup with a single-line name input. A valid name closes the popup and sends key
		/// m11 with the escaped name; Cancel only closes it.
		/// </summary>
		private void SetHuiZhang()
		{

			RgContainer tCont = RgCreator.CreateContainer (mInfoCont, "tCont", 0, 0, 6);
			tCont.SetPanel (false).depth = 3;
			
			RgSprite tCover = UtilUI.CreateCoverLayer (tCont);
			
			RgSprite tSpriteBg = RgCreator.CreateSprite (tCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7");
			tSpriteBg.SetStyle (UIBasicSprite.Type.Sliced);
			tSpriteBg.SetWH (500, 300);
			
			RgSprite bgOut = RgCreator.CreateSprite (tCont, "internalNGUI/Atlas/Base/Base", "panel_bg_4",0,10);
			bgOut.SetStyle (UIBasicSprite.Type.Sliced);
			bgOut.SetWH (300, 50);
			
			RgLabel tTipTitle = RgCreator.CreateText (tCont, Lang.inst().Get(2,1132), 0, 80, txtSize:20);
			tTipTitle.SpacingY = 4;
			tTipTitle.SetMaxWidth(350);
			
			//===设置====
			mSetHuiZhangName = RgCreator.CreateInput(tCont,string.Empty,0,10,23,height:25,widthLimit:24,align:UIWidget.Pivot.Center);
			// Names are limited to 16 characters on one line.
			mSetHuiZhangName.SetMaxLimit(16);
			mSetHuiZhangName.SetDefalutInput(mSetHuiZhangText);
			mSetHuiZhangName.SetColor(0xfadca6ff);
			mSetHuiZhangName.SetHotRect(280,50);
			mSetHuiZhangName.SetMaxLines(1);

			//=========确定按钮===========
			
			RgSprite tOk = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "bg_3", -110, -80, 3);
			
			RgSprite mOkText = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Text/Text","queren",-110,-80,5);
			
			UIEventListener tOkLis = tOk.GetEventLis (isSimpleClick: true);
			tOkLis.onClick += delegate (GameObject _go) {
				
				
				// Rejects an empty input or the unchanged placeholder, showing prompt 1132. Then
				// the popup is destroyed and the request sent.
				if(mSetHuiZhangName.Text==mSetHuiZhangText||string.IsNullOrEmpty(mSetHuiZhangName.Text))
				{
					UWinTool.ShowTextPrompt(mInfoCont, Lang.inst().Get(2,1132));
					
					return;
				}
				
				tCont = UtilG.Destory<RgContainer>(tCont);
				RgNetwork.SendHttp(mRt,"action","&key=m11&b="+WWW.EscapeURL(mSetHuiZhangName.Text),11);
			};
			//==========取消按钮========
			
			RgSprite mQuXiao = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "bg_3", 110, -80, 3);
			
			RgSprite mQuXiaoText = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Text/Text","quxiao",110,-80,5);
			
			UIEventListener mQuXiaoLis = mQuXiao.GetEventLis(isSimpleClick:true);
			mQuXiaoLis.onClick += delegate (GameObject _go) {
				
				
				tCont = UtilG.Destory<RgContainer>(tCont);
			};
		}
		
		/// <summary>
		/// Builds the shop tab from Dt.inst.dGuildShop. It shows the currency amount f and a
		/// horizontal list of goods. Each card's icon, name and click behaviour depend on the
		/// good's iid range and stock.
		/// </summary>
		public void AddGuildShop()
		{
			mInfoCont = UtilG.Destory<RgContainer>(mInfoCont);
			mInfoCont = RgCreator.CreateContainer(mGuildMain,"mInfoCont",0,0,5);
			//=============公会宝贝=================
			RgSprite mShopMoneyBg = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","status_bg",-194,156);

			RgSprite mShopMoney = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","guildmoney_icon",-245,164);
			mShopMoney.SetScale(0.6f);

			// f is the amount compared with each good's price when buying.
			RgLabel mShopMoneyTxt = RgCreator.CreateText(mInfoCont,Dt.inst.dGuildShop.f+string.Empty,-130,157,20,25,UIWidget.Pivot.Right);

			//==========商品背景==========
			RgSprite mShopBg = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","panel_bg_1",74,-78);
			mShopBg.SetStyle(UIBasicSprite.Type.Sliced);
			mShopBg.SetWH(714,402);

			//==========商品列表背景
			mGuildShopItemCont = UtilG.Destory<RgContainer>(mGuildShopItemCont);
			// The shop list container is replaced separately from mInfoCont, which was already
			// recreated above.
			mGuildShopItemCont = RgCreator.CreateContainer(mInfoCont,"mGuildShopItemCont",0,0,5);

			// Mask for the horizontally scrolling row of cards, 690x360.
			RgContainer mShopItemMask = UtilUI.CreateMask(mGuildShopItemCont,new Vector3(72,-80,0),new Vector4(0,0,690,360),2,0,false);

			// Rebuilt from scratch each time: ts entries first, then gs entries. The card index i
			// therefore counts across both lists.
			mShopList.Clear();
			for(int i=0;i<Dt.inst.dGuildShop.ts.Count;i++)
			{
				mShopList.Add(Dt.inst.dGuildShop.ts[i]);
			}

			for(int i=0;i<Dt.inst.dGuildShop.gs.Count;i++)
			{
				mShopList.Add(Dt.inst.dGuildShop.gs[i]);
			}


			for(int i=0;i<mShopList.Count;i++)
			{
				// Cards go right 246 units each from x=-224: i=0 at -224, i=1 at 22, i=2 at 268.
				RgContainer mShopItem = RgCreator.CreateContainer(mShopItemMask,"tItemCont",-224+i*246,0,5);	

				RgTexture mShopItemBg = RgCreator.CreateTexture(mShopItem,"externalNGUI/Textures/panel_12","tItemBg",0,0,1);
				mShopItemBg.SetDragScroll(mShopItemMask.parent.tf,UIScrollView.Movement.Horizontal,100,UIScrollView.DragEffect.MomentumAndSpring); 
				
				Debug.Log("mShopList[i].maxlvl================"+mShopList[i].maxlvl);
				// A good with leftcnt 0 and maxlvl 0 gets a lock sprite and no click listener.
				// Such cards cannot open the purchase view.
				if(mShopList[i].leftcnt == 0 && mShopList[i].maxlvl == 0)
				{
					RgSprite mSuoImag = RgCreator.CreateSprite(mShopItem,"internalNGUI/Atlas/Base/Base","lock_10",0,0,15);
				}
				else
				{
					UIEventListener mShopItemLis =mShopItemBg.GetEventLis();
					mShopItemLis.parameter = i;
					mShopItemLis.onClick+= ClickShopItem;
				}

				RgLabel mShopItemName=  RgCreator.CreateText(mShopItem,string.Empty,0,136,20,22,UIWidget.Pivot.Center);
				
				
				//================
				
				RgSprite mMoneyIcon = RgCreator.CreateSprite(mShopItem,"internalNGUI/Atlas/Base/Base","guildmoney_icon",-30,-120,6);
				mMoneyIcon.SetScale(0.5f);

				RgLabel mMoneyNum = RgCreator.CreateText(mShopItem,mShopList[i].price+string.Empty,4,-120,20,22,UIWidget.Pivot.Left);

				// Localized text 1014 formatted with cdday and buymax.
				RgLabel tCdDay = RgCreator.CreateText(mShopItem,Lang.inst().Get(2,1014,(object)mShopList[i].cdday,(object)mShopList[i].buymax),0,80,20,16,UIWidget.Pivot.Center);
				tCdDay.SetColor(0xffa400ff);
				
				RgLabel mLimitNum = RgCreator.CreateText(mShopItem,mShopList[i].leftcnt+"/"+mShopList[i].buymax,0,-30,20,22,UIWidget.Pivot.Center);
				mLimitNum.SetColor(0xff6400ff);

				// The same locked condition also hides the "leftcnt/buymax" label.
				if(mShopList[i].leftcnt == 0 && mShopList[i].maxlvl == 0)
				{
					mLimitNum.active = false;
				}
				
				RgLabel mTime = RgCreator.CreateText(mShopItem,"NGUI/Font/num","",0,-58,20,22,UIWidget.Pivot.Center);
				mTime.SetColor(0xffa400ff);
				// When no stock is left, a countdown to btime runs in mTime. Its completion
				// callback only logs.
				if(mShopList[i].leftcnt==0)
				{
					UtilUI.CountDown(mShopItem,mShopList[i].btime,mTime,delegate () {
						//刷新
						UtilG.Log("倒计时结束，可以刷新了！");
					});
				}
				
				
				
				// iid ranges choose the icon kind: 10000–89999 items, 90000–99999 runes,
				// 100000–999999 units. Any iid outside these gets no icon, and its name stays
				// empty.
				if(mShopList[i].iid>=10000&&mShopList[i].iid<=89999)
				{
					
					RDItem item = new RDItem();
					item = RDItem.GetById(mShopList[i].iid);
					item.count = mShopList[i].num;
					
					RgContainer mIconCont = UtilIcon.GetItemIcon(mShopItem,item,0,0,10,false,1);
					mShopItemName.Text = item.name;
					// Items from 60000 up have their icon drawn at half scale.
					if(mShopList[i].iid>=60000)
					{
						mIconCont.SetScale(0.5f);
					}
					// For GuildWarPower items, the countdown and stock labels are hidden and the
					// cdday text is replaced by label 830 with nowlvl.
					if( item.kind == Cf.ItemKindEnum.GuildWarPower )
					{
						mTime.active = false;
						mLimitNum.active = false;
						tCdDay.Text = Lang.inst().Get(2,830)+"："+mShopList[i].nowlvl;
					}
				}
				else if(mShopList[i].iid>=90000&&mShopList[i].iid<=99999)
				{

					RDRune r = new RDRune();
					// The rune is built from the digits of iid: runeIdx = iid % 100 and runeSet =
					// (iid / 100) % 100, with num used as the quality. For example, iid 91203
					// gives runeIdx 3 and runeSet 12.
					r.runeIdx = (RDRune.RuneIdx) (mShopList[i].iid%100);
					r.runeSet = (RDRune.RuneSet) (mShopList[i].iid/100 % 100);
					r.quality = (RDRune.RuneQuality)(mShopList[i].num);

					UtilIcon.GetRuneItem2(mShopItem,r,0,0,10);
					mShopItemName.Text = RDRune.GetById(mShopList[i].iid).name;
				}
				else if(mShopList[i].iid>=100000 && mShopList[i].iid<=999999)
				{
					// Units use iid directly as the kind id for both the icon and the name.
					RDUnit tUnitBase = RDUnit.GetBaseByKindId(mShopList[i].iid);
					
					UtilIcon.GetUnitIconImage(tUnitBase,mShopItem,0,0,10,1,0);
					mShopItemName.Text = RDUnit.GetBaseByKindId(mShopList[i].iid).name;
				}
				

			}
		}
		
		/// <summary>
		/// Handles a click on an unlocked card. For item-range goods it opens the item view, whose
		/// confirm callback checks the currency and then sends the purchase.
		/// </summary>
		private void ClickShopItem(GameObject go)
		{
			int tIdx= (int) RgView.GetListener(go).parameter;
			Debug.Log("点击了第============="+tIdx+"个商品");
			if(mShopList[tIdx].iid>=10000&&mShopList[tIdx].iid<=89999)
			{
				
				
				RDItem item = new RDItem();
				item = RDItem.GetById(mShopList[tIdx].iid);
				
				UWinTool.ShowItem(mInfoCont, delegate () {
					// Checked when the view's confirm runs, not when the card is clicked. A price
					// above f shows alert 1133 and sends nothing.
					if(mShopList[tIdx].price>Dt.inst.dGuildShop.f)
					{
						
						UWinTool.ShowSubmitAlert(mInfoCont, Lang.inst().Get(2,1133), 11);
						
					}
					else
					{
						Debug.Log("购买了这个商品");
						
						// The purchase sends the shop entry's id, not its iid, with key m13.
						RgNetwork.SendHttp(mRt,"action","&key=m13&a="+mShopList[tIdx].id,13);
					}
				},null,2
				              ,1,0,0,10,item,false);
				
			}
			else if(mShopList[tIdx].iid>=90000&&mShopList[tIdx].iid<=99999)
			{
				RDRune tRune = new RDRune();
				tRune = RDRune.GetById(mShopList[tIdx].iid);
				
			}
			else if(mShopList[tIdx].iid>=100000 && mShopList[tIdx].iid<=999999)
			{
				RDUnit tUnitBase = RDUnit.GetBaseByKindId(mShopList[tIdx].iid);
				
			}
			
		}
		
		//==============请求加入公会列表===============
		public void AddGuildSearch()
		{
			// Builds the search tab: an input limited to 16 characters and a button that sends key
			// m2 with the escaped guild name.
			mInfoCont = UtilG.Destory<RgContainer>(mInfoCont);
			mInfoCont = RgCreator.CreateContainer(mGuildMain,"mInfoCont",0,0,5);

			//==========搜索框
			RgSprite mSearchBg = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","panel_bg_2",74,140);
			mSearchBg.SetStyle(UIBasicSprite.Type.Sliced);
			mSearchBg.SetWH(716,90);

			RgSprite mSearchInputBg = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","panel_bg_9",-4,140);
			mSearchInputBg.SetStyle(UIBasicSprite.Type.Sliced);
			mSearchInputBg.SetWH(534,68);

			RgSprite mSearchIconBg = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","flag_62",-246,140);

			// Single line, 16 characters at most, with mSearchText as the placeholder.
			mSearchGuildName = RgCreator.CreateInput(mInfoCont,string.Empty,-220,140,23,height:25,widthLimit:25,align:UIWidget.Pivot.Left);
			mSearchGuildName.SetMaxLimit(16);
			mSearchGuildName.SetDefalutInput(mSearchText);
			mSearchGuildName.SetColor(0xfadca6ff);
			mSearchGuildName.SetHotRect(480,50);
			mSearchGuildName.SetMaxLines(1);
			
			

			//==========搜索按钮
			RgSprite mSearchButton = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","bg_3",344,140);
			
			RgSprite mSearchButtonText = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Text/Text","sousuo",344,140,3);
			
			UIEventListener mSearchButtonLis = mSearchButton.GetEventLis(isSimpleClick:true);
			mSearchButtonLis.onClick+= delegate (GameObject _go) {
				Debug.Log("搜索了  一个牛逼的工会");
				// An empty search or the untouched placeholder shows prompt 1007 and sends
				// nothing.
				if(mSearchGuildName.Text==mSearchText||string.IsNullOrEmpty(mSearchGuildName.Text))
				{
					UWinTool.ShowTextPrompt(mInfoCont, Lang.inst().Get(2,1007));
					return;
				}
				
				// The name is URL-escaped because it is put straight into the query string.
				RgNetwork.SendHttp(mRt,"action","&key=m2&b="+WWW.EscapeURL(mSearchGuildName.Text),22);
					
					
					
			};
			
			
			
			
		}
		
		/// <summary>
		/// Builds the applications tab from Dt.inst.dGuildApply. It shows the pending count, a
		/// button that sends key m14, and one row per applicant with accept and reject buttons.
		/// </summary>
		public void AddGuildApply()
		{
			mInfoCont = UtilG.Destory<RgContainer>(mInfoCont);
			mInfoCont = RgCreator.CreateContainer(mGuildMain,"mInfoCont",0,0,5);

			//======插入的人数==========
			RgLabel tRenShu = RgCreator.CreateText(mInfoCont,Lang.inst().Get(2,1134),-200,150,20,24,UIWidget.Pivot.Center);
			tRenShu.SetColor(Color.white);

			// Uses the num field for the count, not ts.Count.
			RgLabel tRenShuNum  = RgCreator.CreateText(mInfoCont,"NGUI/Font/num",Dt.inst.dGuildApply.num+string.Empty,-110,150,20,22,UIWidget.Pivot.Left);
			tRenShuNum.SetColor(Color.white);
			
			//=================
			RgSprite mAllMenBers = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base","bg_3",344,148);
			
			RgSprite mAllMenBersText = RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Text/Text","quanbushanchu",344,148,3);
			
			
			
			UIEventListener mAllMembersLis = mAllMenBers.GetEventLis(isSimpleClick:true);
			mAllMembersLis.onClick+= delegate (GameObject _go) {
				
				// Sends key m14 with no applicant id.
				RgNetwork.SendHttp(mRt,"action","&key=m14",14);
			};
			
			
			
			RgContainer mMemModelMask = UtilUI.CreateMask(mInfoCont,new Vector3(73,-86,0),new Vector4(0,0,730,380));
			
			//创建成员
			for(int i= 0;i<Dt.inst.dGuildApply.ts.Count;i++)
			{
				

				// Rows go down 100 units from y=138 inside the 380-high mask.
				RgContainer mItemCont = RgCreator.CreateContainer(mMemModelMask,"tItemCont",0,138-i*100,5);
				
				//创建成员背景
				
				RgSprite mMemberBg = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","panel_bg_11",0,0,1);
				mMemberBg.SetStyle(UIBasicSprite.Type.Sliced);
				mMemberBg.SetWH(714,90);
				mMemberBg.SetDragScroll(mMemModelMask.parent.tf,UIScrollView.Movement.Vertical,100,UIScrollView.DragEffect.MomentumAndSpring);
				//创建头像

				RgSprite mMemberIcon = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","panel_bg_2",-310,0,2);
				RDUnit tUnitBase = RDUnit.GetBaseByKindId(Dt.inst.dGuildApply.ts[i].i);
				KeyValuePair<string,string> tkv_Icon = UtilItem.GetUnitIconInfo(tUnitBase);


				RgSprite mMemberFaceIcon = RgCreator.CreateSprite(mItemCont,tkv_Icon.Value,tkv_Icon.Key,-310,0,3);
				
				//创建等级
				RgLabel mMemberLv = RgCreator.CreateText(mItemCont,"LV."+Dt.inst.dGuildApply.ts[i].l,-246,18,20,20,UIWidget.Pivot.Left);
				//创建角色名

				RgLabel mMemberName = RgCreator.CreateText(mItemCont,Dt.inst.dGuildApply.ts[i].n,-168,18,20,20,UIWidget.Pivot.Left);

				RgLabel mMemberJoinTime = RgCreator.CreateText(mItemCont,Dt.inst.dGuildApply.ts[i].d,-246,-26,20,24,UIWidget.Pivot.Left);
				mMemberJoinTime.SetColor(Color.white);
				
				RgSprite mChengJiText = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","icon_fight",16,-14,2);
				mChengJiText.SetScale(0.6f);
				StarCont(Dt.inst.dGuildApply.ts[i].s,mItemCont, 70, 18,8);

				RgLabel mChengJiTxt = RgCreator.CreateText(mItemCont,"NGUI/Font/num",Dt.inst.dGuildApply.ts[i].score+string.Empty,64,-16,20,22,UIWidget.Pivot.Left);
				
				//创建添加按钮

				RgSprite tAddPlayer =  RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","bg_3",200,0,3);
				RgSprite tAddText = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","flag_64",200,0,4);
				tAddPlayer.SetStyle(UIBasicSprite.Type.Sliced);
				tAddPlayer.SetWH(78,66);
				
				
				UIEventListener mAddPlayer = tAddPlayer.GetEventLis();
				// Both buttons carry the applicant's u string, which the handlers cast back to
				// string.
				mAddPlayer.parameter = Dt.inst.dGuildApply.ts[i].u;
				mAddPlayer.onClick+= AddPlayer;
				
				//创建移除按钮
				RgSprite tDelPlayer = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","bg_3",300,0,3);
				RgSprite tDelText = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","flag_65",300,0,4);
				tDelPlayer.SetStyle(UIBasicSprite.Type.Sliced);
				tDelPlayer.SetWH(78,66);
				
				
				UIEventListener mDelPlayer = tDelPlayer.GetEventLis();
				mDelPlayer.parameter = Dt.inst.dGuildApply.ts[i].u;
				// Binds to RemPlayer(GameObject), the overload that matches the click delegate's
				// GameObject parameter.
				mDelPlayer.onClick+= RemPlayer;
				
				
			}
		}
		
		/// <summary>
		/// Accepts an applicant: sends key m6 with the stored u as fid.
		/// </summary>
		private void AddPlayer(GameObject go)
		{
			string tFid = (string) RgView.GetListener(go).parameter;
			Debug.Log("批准了================"+tFid);
			RgNetwork.SendHttp(mRt,"action","&key=m6&fid="+tFid,6);
			
		}
		/// <summary>
		/// Rejects an applicant: sends key m7 with the stored u as fid.
		/// </summary>
		private void RemPlayer(GameObject go)
		{
			string tFid = (string) RgView.GetListener(go).parameter;
			Debug.Log("拒绝了================"+tFid);
			RgNetwork.SendHttp(mRt,"action","&key=m7&fid="+tFid,7);
		}

		/// <summary>
		/// Shows another guild's details from a DNetGuild in a modal over _parent. It does not
		/// touch mInfoCont. An apply button appears only when the viewer's guildlvl is none of 1, 2
		/// or 3.
		/// </summary>
		public void AddGuildInfo(RgContainer _parent, DNetGuild _data,float _x = 0 ,float _y = 0,int _depth = 5)
		{
			// Placed at _x,_y under _parent. Every element below is created inside it, so the
			// close button removes the whole popup.
			RgContainer tCont = RgCreator.CreateContainer (_parent, "tCont",_x,_y,_depth);
			tCont.SetPanel (false).depth = 3;
			
			RgSprite tCover = UtilUI.CreateCoverLayer (tCont);
			
			RgSprite bg = RgCreator.CreateSprite (tCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7");
			bg.SetStyle (UIBasicSprite.Type.Sliced);
			bg.SetWH (800, 504);
			
			
			RgSprite d = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "close_btn", 340, 232, 5);
			UIEventListener dLis = d.GetEventLis (isSimpleClick: true);
			// Close destroys the popup container and sends nothing.
			dLis.onClick += delegate (GameObject _go) {
				
				tCont =UtilG.Destory<RgContainer>(tCont);
			};
			RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base/Base","panel_name_bg",0,240,4);
			RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Text/Text","gonghuixinxi",0,243,7);

			RgSprite mTiaoText = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base/Base","panel_bg_bar_1",0,192);
			mTiaoText.SetStyle(UIBasicSprite.Type.Sliced);
			mTiaoText.SetWH(760,6);
			
			RgLabel inGuildNum = RgCreator.CreateText(tCont,Lang.inst().Get(2,1006),276,172,20,18,UIWidget.Pivot.Center);
			
			// The member count is shown as "hc/tc", taken from _data rather than Dt.inst.
			RgLabel guildMaxNum = RgCreator.CreateText(tCont,"NGUI/Font/num",_data.hc+"/"+_data.tc,372,172,20,18,UIWidget.Pivot.Right);
			RgSprite mLevelBgIcon = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base/Base","flag_76",-256,148,8);
			mLevelBgIcon.RZ =-90;
			mLevelBgIcon.SetScale(0.8f);
			
			RgLabel mLevelTxt= RgCreator.CreateText(tCont,"NGUI/Font/num","IV",-256,155,20,40,UIWidget.Pivot.Center);
			
			
			RgSprite mNameIconBg = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base/Base","panel_bg_2",-256,-24,2);
			mNameIconBg.SetStyle(UIBasicSprite.Type.Sliced);
			mNameIconBg.SetWH(250,410);

			RgSprite mNameIconBg2 = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base/Base","panel_bg_14",-256,155,2);
			mNameIconBg2.SetStyle(UIBasicSprite.Type.Sliced);
			mNameIconBg2.SetWH(238,43);
			mNameIconBg2.RZ =180;
			
			RgSprite mShu = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base/Base","flag_30",-346,155,4);
			RgSprite jifen = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base/Base","flag_30",-170,155,4);
			//===========工会名字背景==========
			RgSprite mNameBg = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base/Base","panel_bg_1",-256,66,2);
			mNameBg.SetStyle(UIBasicSprite.Type.Sliced);
			mNameBg.SetWH(226,46);
			
			RgLabel mNameTxt = RgCreator.CreateText(tCont,_data.gn,-256,66,20,26,UIWidget.Pivot.Center);
			
			//===========积分背景=================
			RgSprite mPhoneIconTxt = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base/Base","flag_24",-350,24,4);

			RgLabel mPhoneTxt= RgCreator.CreateText(tCont,_data.pn,-240,24,20,22,UIWidget.Pivot.Center);
			mPhoneTxt.SetColor(Color.white);
			
			
			
			
			//==========工会简介和公告背景=============
			
			RgSprite mGongHuiJianJieBg = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base/Base","panel_bg_3",-256,-108,2);
			mGongHuiJianJieBg.SetStyle(UIBasicSprite.Type.Sliced);
			mGongHuiJianJieBg.SetWH(226,222);
			
			RgContainer mMaskTxtCont = UtilUI.CreateMask(tCont,new Vector3(-256,-70,0),new Vector4(0,0,260,128),4);
			

			// A near-transparent (alpha 0.02) sprite that gives the notice area a surface to drag
			// for vertical scrolling.
			RgSprite mGongHuiJianJieBg2 = RgCreator.CreateSprite(mMaskTxtCont,"internalNGUI/Atlas/Base/Base","bg_white",0,-38,2);
			mGongHuiJianJieBg2.SetStyle(UIBasicSprite.Type.Sliced);
			mGongHuiJianJieBg2.SetWH(210,200);
			mGongHuiJianJieBg2.SetDragScroll(mMaskTxtCont.parent.tf,UIScrollView.Movement.Vertical,100,UIScrollView.DragEffect.MomentumAndSpring);
			mGongHuiJianJieBg2.SetAlpha(0.02f);
			
			RgLabel mGualdGongGaoTxt = RgCreator.CreateText(mMaskTxtCont,_data.gnotice,-100,60,20,22,UIWidget.Pivot.TopLeft);
			mGualdGongGaoTxt.SpacingY = 4;
			mGualdGongGaoTxt.SetMaxWidth(210);
			mGualdGongGaoTxt.SetColor(Color.white);
			


			//==========右边部分 是否可以申请按钮=============
			if(Dt.inst.dCtb.guildlvl == 1||Dt.inst.dCtb.guildlvl == 2||Dt.inst.dCtb.guildlvl == 3)
			{

			}
			else
			{

				// Shown only when guildlvl is outside 1–3, for example 0. The empty if-branch
				// above leaves other viewers with no button.
				RgSprite mApplyButton = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Base/Base","bg_3",-256,-170,2);
				RgSprite mApplyButtonText = RgCreator.CreateSprite(tCont,"internalNGUI/Atlas/Text/Text","shenqingjiaru",-256,-170,7);

				UIEventListener mApplyButtonLis = mApplyButton.GetEventLis(isSimpleClick:true);
				mApplyButtonLis.onClick += delegate (GameObject _go) {
					
					Debug.Log("申请了这个工会！！！！！！！！！！！！！！！！！！！");
					// Closes the popup, then sends key m4 with the guild id gi.
					tCont = UtilG.Destory<RgContainer>(tCont);
					RgNetwork.SendHttp(mRt,"action","&key=m4&a="+_data.gi,0);
					
				}; 
				
			}


			// Member list on the right half, in a 520x386 mask. Rows go down 100 units from y=142.
			RgContainer mMemModelMask = UtilUI.CreateMask(tCont,new Vector3(132,-36,0),new Vector4(0,0,520,386),4);
			
			//创建成员
			for(int i= 0;i<_data.ts.Count;i++)
			{

				
				RgContainer mItemCont = RgCreator.CreateContainer(mMemModelMask,"tItemCont",0,142-i*100,5);
				
				//创建成员背景
				
				RgSprite mMemberBg = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","panel_bg_11",0,0,1);
				mMemberBg.SetStyle(UIBasicSprite.Type.Sliced);
				mMemberBg.SetWH(504,90);

				mMemberBg.SetDragScroll(mMemModelMask.parent.tf,UIScrollView.Movement.Vertical,100,UIScrollView.DragEffect.MomentumAndSpring);
				
				//创建头像
				RgSprite mMemberIcon = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","panel_bg_2",-204,0,2);
				RDUnit tUnitBase = RDUnit.GetBaseByKindId(_data.ts[i].i);
				KeyValuePair<string,string> tkvIcon = UtilItem.GetUnitIconInfo(tUnitBase);

				RgSprite mMemberFaceIcon = RgCreator.CreateSprite(mItemCont,tkvIcon.Value,tkvIcon.Key,-204,0,3);
				
				//创建等级
				RgLabel mMemberLv = RgCreator.CreateText(mItemCont,"LV."+_data.ts[i].l,-148,18,20,20,UIWidget.Pivot.Left);
				//创建角色名
				RgLabel mMemberName = RgCreator.CreateText(mItemCont,_data.ts[i].n,-78,18,20,20,UIWidget.Pivot.Left);

				RgLabel mMemberJoinTime = RgCreator.CreateText(mItemCont,_data.ts[i].d,-148,-16,20,24,UIWidget.Pivot.Left);
				mMemberJoinTime.SetColor(Color.white);
				
				if(_data.ts[i].m==3)
				{

					RgSprite mMemberNameImag = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","flag_110",80,18,2);
				}
				if(_data.ts[i].m==2)
				{
					RgSprite mMemberNameImag = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","flag_201",80,18,2);
				}

				RgSprite mChengJiText = RgCreator.CreateSprite(mItemCont,"internalNGUI/Atlas/Base/Base","icon_fight",132,-15,2);
				mChengJiText.SetScale(0.8f);
				// Stars are placed at x=298, as in the member tab, while the score label sits at
				// x=170.
				StarCont(_data.ts[i].s,mItemCont, 298, 18,8);

				RgLabel mChengJiTxt = RgCreator.CreateText(mItemCont,"NGUI/Font/num",_data.ts[i].score+string.Empty,170,-16,20,22,UIWidget.Pivot.Left);

				
			}
		}

		/// <summary>
		/// Draws a rank badge for a rank value id. It looks up the award row numbered 15 - id, so
		/// id 3 reads row 12. The row's titleId and star count pick either a medal or three star
		/// slots.
		/// </summary>
		RgContainer StarCont(int id, RgContainer _parent, float _x, float _y,int _dep)
		{
			RgContainer mStarCont = RgCreator.CreateContainer(_parent,"mStarCont",_x,_y,_dep);
			
			// The row found by this lookup drives everything below, so the titleId and star values
			// come from it.
			RDPVPWeeklyAward.RDPVPWeeklyAwardItem tRDReward = RDPVPWeeklyAward.GetById(15-id);

			// titleId 1 shows a medal at half scale and returns without drawing any stars.
			if(tRDReward.titleId==1)
			{
				RgSprite mMedalIcon = RgCreator.CreateSprite(mStarCont,"internalNGUI/Atlas/Base/Base","medal_1",0,0);
				mMedalIcon.SetScale(0.5f);

				return mStarCont;
			}
			
			int tStarNum =tRDReward.star;
			
			// titleId picks the filled-star sprite: 5 gives star_5, 4 star_4, 3 star_6, 2 star_3.
			// titleId 6 keeps the star count at zero.
			string tAwardType = string.Empty;
			if(tRDReward.titleId==5)
			{
				tAwardType = "star_5";
			}
			else if(tRDReward.titleId==4)
			{
				tAwardType = "star_4";
			}
			else if(tRDReward.titleId==3)
			{
				tAwardType="star_6";
			}
			else if(tRDReward.titleId==2)
			{
				tAwardType="star_3";
			}
			else if(tRDReward.titleId==6)
			{
				// With zero stars, all three slots are drawn with the empty star_7 sprite.
				tStarNum = 0;
			}
			
			RgSprite rankStar_1 = null;
			RgSprite rankStar_2 = null;
			RgSprite rankStar_3 = null;
			
			// Slots are filled from the left. For example, 2 stars draw two filled sprites at
			// x=-20 and 0, and star_7 at x=20.
			switch (tStarNum)
			{
			case 0:
				rankStar_1 = RgCreator.CreateSprite(mStarCont,"internalNGUI/Atlas/Base/Base","star_7",-20,0,4);
				rankStar_2 = RgCreator.CreateSprite(mStarCont,"internalNGUI/Atlas/Base/Base","star_7",0,0,4);
				rankStar_3 = RgCreator.CreateSprite(mStarCont,"internalNGUI/Atlas/Base/Base","star_7",20,0,4);
				break;
				
			case 1:
				rankStar_1 = RgCreator.CreateSprite(mStarCont,"internalNGUI/Atlas/Base/Base",tAwardType,-20,0,4);
				rankStar_2 = RgCreator.CreateSprite(mStarCont,"internalNGUI/Atlas/Base/Base","star_7",0,0,4);
				rankStar_3 = RgCreator.CreateSprite(mStarCont,"internalNGUI/Atlas/Base/Base","star_7",20,0,4);
				break;
				
			case 2:
				rankStar_1 = RgCreator.CreateSprite(mStarCont,"internalNGUI/Atlas/Base/Base",tAwardType,-20,0,4);
				rankStar_2 = RgCreator.CreateSprite(mStarCont,"internalNGUI/Atlas/Base/Base",tAwardType,0,0,4);
				rankStar_3 = RgCreator.CreateSprite(mStarCont,"internalNGUI/Atlas/Base/Base","star_7",20,0,4);
				break;
				
			case 3:
				rankStar_1 = RgCreator.CreateSprite(mStarCont,"internalNGUI/Atlas/Base/Base",tAwardType,-20,0,4);
				rankStar_2 = RgCreator.CreateSprite(mStarCont,"internalNGUI/Atlas/Base/Base",tAwardType,0,0,4);
				rankStar_3 = RgCreator.CreateSprite(mStarCont,"internalNGUI/Atlas/Base/Base",tAwardType,20,0,4);
				break;
			// Star counts outside 0–3 draw no stars, leaving only the empty container.
			default:
				break;
			}
			
			
			return mStarCont;
		}
		

		
		/// <summary>
		/// Removes the level-up window through the root before running the base close.
		/// </summary>
		public override void CloseWin(GameObject _go)
		{
			mRt.RemoveWinLvUp();

			base.CloseWin(_go);

		}


	}
}
