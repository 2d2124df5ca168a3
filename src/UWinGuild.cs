/*
 * Builds a guild window inside the friend window's background container, with a three-entry side
 * menu that switches the right-hand panel between guild search, guild creation and the guild shop.
 * Every panel is drawn into mInfoCont, which is destroyed and rebuilt on each switch, so only one
 * panel exists at a time. The panels read shared data from Dt.inst (dGuildSearch, dGuildShop,
 * dCub) and send HTTP requests through RgNetwork on button clicks. Init must run first, because it
 * stores mRt and creates mGuildMain, the parent every other container hangs under. SameNameBtn and
 * AddGuildShop are public, so other code can redraw parts of the window after a reply arrives.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace com.rg.RgOne
{
    public class UWinGuild : UWin
    {
        /// <summary>
        /// Root UI object passed to Init. It supplies the friend window used as the parent, and it
        /// is the first argument of every network request sent from this window.
        /// </summary>
        public UMain mRt;
        /// <summary>
        /// Parent of both the menu and the info panel. It stays null if the friend window or its
        /// background container was missing when AddCont ran.
        /// </summary>
        public RgContainer mGuildMain;

        /// <summary>
        /// Holds the three menu buttons. AddMenu destroys and rebuilds it on every selection
        /// change.
        /// </summary>
        public RgContainer mMenuCont;

        /// <summary>
        /// The single panel for the current menu tab. Each Add*Info or AddGuildShop call destroys
        /// the old one first, so sprites and inputs from the previous tab never stay behind.
        /// </summary>
        public RgContainer mInfoCont;

        /// <summary>
        /// Scrollable shop item area, parented to mInfoCont and rebuilt by AddGuildShop.
        /// </summary>
        public RgContainer mGuildShopItemCont;

        /// <summary>
        /// Index into mMenuName of the highlighted tab. It starts at 0, which matches the search
        /// request Init sends.
        /// </summary>
        int mSelectMenuIndex = 0;

		/// <summary>
		/// Flattened shop entries: dGuildShop.ts first, then dGuildShop.gs. A shop tile's click
		/// parameter is its position in this list, so ClickShopItem depends on the list staying the
		/// same between drawing and clicking.
		/// </summary>
		List<RDGuildShop.Ts> mShopList = new List<RDGuildShop.Ts>();

        /// <summary>
        /// Atlas sprite names for the menu labels, in tab order. Index 0, 1 and 2 match the search,
        /// create and shop branches in ClickMenu, and the array length sets how many menu buttons
        /// are drawn.
        /// </summary>
        private string[] mMenuName = new string[]{
			"sousuogonghui",
			"chuangjiangonghui2",
			"gonghuishangdian"
		};

        /// <summary>
        /// Declared but not set anywhere in this class; the highlight is drawn as a local sprite in
        /// AddMenu.
        /// </summary>
        private RgSprite mMenuSelectBg;

        private RgInput mSearchGuildName;
        /// <summary>
        /// Placeholder text shown in the empty search box. The search click compares the input's
        /// Text with this value, so a box still showing the placeholder counts as empty.
        /// </summary>
        private string mSearchText =Lang.inst().Get(2,1001);

        private RgInput mCreateGuildName;
        private RgInput mCreateGuildDesc;
        /// <summary>
        /// Placeholder for the create-name input. The validation in both create-page click handlers
        /// treats this value like an empty string.
        /// </summary>
        private string mCreateNameText =Lang.inst().Get(2,1002);
        /// <summary>
        /// Placeholder for the description input. Create validation rejects a description equal to
        /// it.
        /// </summary>
        private string mCreateDescText =Lang.inst().Get(2,1003);

        /// <summary>
        /// Sprite on the name-check button of the create page. SameNameBtn swaps it between a hook
        /// sprite and the text sprite at the same position.
        /// </summary>
        private RgSprite mSameName;

        public void Init(UMain _uMain)
        {
            // mRt has to be set before AddCont runs, because AddCont reaches the parent through
            // mRt.uWinFriend.
            mRt = _uMain;
            base.Init(_uMain);
            AddCont();
            // The menu is built before any content, and the search tab is selected by default. The
            // search panel itself is not drawn here; AddSearchGuildInfo returns early until
            // dGuildSearch has data.
            AddMenu();
            //默认展示搜索工会
            RgNetwork.SendHttp(mRt, "searchguild", "", 0);
        }

        public void AddCont()
        {
            // The container is created only when both the friend window and its background exist.
            // Otherwise mGuildMain keeps its earlier value, and the containers AddMenu and the
            // panels create get that value as their parent.
            if(mRt.uWinFriend != null && mRt.uWinFriend.bgContainer != null)
            {
                mGuildMain = RgCreator.CreateContainer(mRt.uWinFriend.bgContainer, "mGuildMain", 0, 0, 0);
            }
        }

        //初始化引导菜单
        public void AddMenu()
        {
			// Destroying the old menu first lets AddMenu run again after a selection change
			// without leaving duplicate buttons behind.
			mMenuCont = UtilG.Destory<RgContainer>(mMenuCont);
			mMenuCont = RgCreator.CreateContainer(mGuildMain, "mMenuCont", 0, 0, 0);
			if(1==1)
			{
				for(int i = 0;i<mMenuName.Length;i++)
				{
					// Buttons stack downward 80 px apart from y=118. For the three entries the y
					// values are 118, 38 and -42.
					RgContainer _item =RgCreator.CreateContainer(mMenuCont,"mItem",-368,118-80*i,1);

					RgSprite _bg = null;
					// The selected tab gets an extra sliced frame (154x68) behind a differently
					// skinned 146x47 button. Unselected tabs get only the plain 146x47 button.
					if(i == mSelectMenuIndex)
					{
						RgSprite _selectBg =RgCreator.CreateSprite(_item,UWin.atlasBase,"panel_bg_5",-1);
                        _selectBg.SetStyle(UIBasicSprite.Type.Sliced);
                        _selectBg.SetWH(154,68);
						_bg = RgCreator.CreateSprite(_item,UWin.atlasBase,"bg_75",0,0,2);
                        _bg.SetStyle(UIBasicSprite.Type.Sliced);
                        _bg.SetWH(146,47);
					}
					else
					{
						_bg = RgCreator.CreateSprite(_item,UWin.atlasBase,"bg_76",0,0,2);
                        
                        _bg.SetStyle(UIBasicSprite.Type.Sliced);
                        _bg.SetWH(146,47);
					}

					RgSprite _name = RgCreator.CreateSprite(_item,UWin.atlasText,mMenuName[i],0,0,3);

					// The click goes on the button background, and the menu index is stored as the
					// listener parameter so ClickMenu can tell which tab was pressed.
					UIEventListener _lis = _bg.GetEventLis(false,true);
					_lis.parameter = i;
					_lis.onClick += ClickMenu;
				}
			}
		}
		void ClickMenu(GameObject _go)
		{
			// The parameter is the boxed int set in AddMenu. Clicking the tab that is already
			// selected does nothing, so its panel is not rebuilt.
			int _selectIdex = (int)RgView.GetListener(_go).parameter;
			if(mSelectMenuIndex == _selectIdex)
				return;
			mSelectMenuIndex = _selectIdex;
			// The menu is rebuilt to move the highlight before the panel for the new tab is drawn.
			AddMenu();
            if(_selectIdex == 0)
            {
				AddSearchGuildInfo();
			}
			else if(_selectIdex == 1)
			{
				AddCreateGuildInfo();
			}else if(_selectIdex==2)
			{
				// The shop tab only sends a request here. It does not draw the shop panel in this
				// handler.
				RgNetwork.SendHttp(mRt, "guildshop", "", 0);
			}
		}

        //绘制搜索工会界面
        public void AddSearchGuildInfo()
        {
            // With no search data yet nothing is drawn, and the previous mInfoCont is left in
            // place.
            if(Dt.inst.dGuildSearch == null)
                return;
            mInfoCont = UtilG.Destory<RgContainer>(mInfoCont);
            mInfoCont = RgCreator.CreateContainer(mGuildMain, "mInfoCont", 0, 0, 5);

            RgSprite _topBg = RgCreator.CreateSprite(mInfoCont,UWin.atlasBase,"panel_bg_2",74,140,1);
            _topBg.SetStyle(UIBasicSprite.Type.Sliced);
            _topBg.SetWH(716,90);

            RgSprite _topInputBg = RgCreator.CreateSprite(mInfoCont,UWin.atlasBase,"panel_bg_9",-4,140,1);
            _topInputBg.SetStyle(UIBasicSprite.Type.Sliced);
            _topInputBg.SetWH(534,68);

            RgSprite _inputicon = RgCreator.CreateSprite(mInfoCont,UWin.atlasBase,"flag_62",-246,140,1);

            // The search input takes at most 16 characters on one line. Its 480x50 hot rect covers
            // most of the 534-wide input background.
            mSearchGuildName = RgCreator.CreateInput(mInfoCont,"",-220,140,23,20,20);
            mSearchGuildName.SetMaxLimit(16);
            mSearchGuildName.SetDefalutInput(mSearchText);
            mSearchGuildName.SetColor(0xFADCA6FF);
            mSearchGuildName.SetHotRect(480,50);
            mSearchGuildName.SetMaxLines(1);

            RgSprite _searchIcon = RgCreator.CreateSprite(mInfoCont,UWin.atlasBase,"bg_3",344,140);
            RgSprite _searchText = RgCreator.CreateSprite(mInfoCont,UWin.atlasText,"sousuo",344,140,3);

			UIEventListener _searchLis = _searchIcon.GetEventLis(true);
            _searchLis.onClick +=(GameObject _go)=>
            {
                Debug.Log("搜索了  一个牛逼的工会");
                // A box still showing the placeholder, or an empty box, shows a prompt instead of
                // sending a search.
                if(mSearchGuildName.Text == mSearchText || mSearchGuildName.Text == "")
                {
                    UWinTool.ShowTextPrompt(mInfoCont,Lang.inst().Get(2,1007),20);
                }
                else
                {
                    // The typed name is URL-escaped before it is appended to the query. XinXi
                    // sends the same key with a guild name and differs only in the final argument.
                    RgNetwork.SendHttp(mRt, "action", "&key=m2&b="+ WWW.EscapeURL(mSearchGuildName.Text), 2);
                }
			};

            RgSprite _searchResultBg = RgCreator.CreateSprite(mInfoCont,UWin.atlasBase,"panel_bg_11",74,-97,1);
            _searchResultBg.SetStyle(UIBasicSprite.Type.Sliced);
            _searchResultBg.SetWH(714,362);

            RgSprite _searchTitle = RgCreator.CreateSprite(mInfoCont,UWin.atlasText,"gonghuishenqing",74,64,3);
            RgSprite _searchLine1 = RgCreator.CreateSprite(mInfoCont,UWin.atlasBase,"panel_bar_2",74,38,2);
            _searchLine1.SetStyle(UIBasicSprite.Type.Sliced);
            _searchLine1.SetWH(3,696);
            // The divider is a 3x696 bar rotated 90 degrees so it lies horizontally across the
            // result panel.
            _searchLine1.tf.localEulerAngles = new Vector3(0,0,90);

            // ns holds the pending application section. When it is empty a text line is shown
            // instead; otherwise only ns[0] is drawn.
            if(Dt.inst.dGuildSearch.ns.Count <= 0)
            {
                RgLabel _noCry = RgCreator.CreateText(mInfoCont,Lang.inst().Get(2,1004),74,-16,20,30);
            }
            else
            {
                RgContainer _topTItemCont = RgCreator.CreateContainer(mInfoCont,"tCont",74,-22);

                RgSprite _bg = RgCreator.CreateSprite(_topTItemCont,UWin.atlasBase,"panel_bg_10",0,0);
                _bg.SetStyle(UIBasicSprite.Type.Sliced);
                _bg.SetWH(696,90);

                RgLabel _name = RgCreator.CreateText(_topTItemCont,Dt.inst.dGuildSearch.ns[0].gn,-342,24,20,22,UIWidget.Pivot.Left);
                // Shown as "(hc/tc)". For example hc=12 and tc=30 displays "(12/30)".
                RgLabel _number = RgCreator.CreateText(_topTItemCont,"("+Dt.inst.dGuildSearch.ns[0].hc+"/"+Dt.inst.dGuildSearch.ns[0].tc+")",-164,24,20,18,UIWidget.Pivot.Left);
                _number.SetColor(Color.white);
                RgSprite _headIcon = RgCreator.CreateSprite(_topTItemCont,UWin.atlasBase,"flag_24",-70,24,4);
                RgLabel _level = RgCreator.CreateText(_topTItemCont,"LV."+Dt.inst.dGuildSearch.ns[0].plv,-52,24,20,18,UIWidget.Pivot.Left);
                _level.SetColor(Color.white);
                RgLabel _masterName = RgCreator.CreateText(_topTItemCont,Dt.inst.dGuildSearch.ns[0].pn,11,24,20,20,UIWidget.Pivot.Left);
                _masterName.SetColor(Color.white);


                RgSprite _descBg = RgCreator.CreateSprite(_topTItemCont,UWin.atlasBase,"panel_bg_3",-88,-20,1);
                _descBg.SetStyle(UIBasicSprite.Type.Sliced);
                _descBg.SetWH(510,42);
                RgLabel _desc = RgCreator.CreateText(_topTItemCont,Dt.inst.dGuildSearch.ns[0].gd,-334,-20,20,22,UIWidget.Pivot.Left);
                // The description is cut to one line of at most 490 px, so a long description does
                // not grow the 90 px row.
                _desc.SetMaxWidth(490);
                _desc.SetMaxLines(1);
                _desc.SetColor(Color.white);

                RgSprite _shenqingbtn = RgCreator.CreateSprite(_topTItemCont,UWin.atlasBase, "bg_3",  300, 0);
                _shenqingbtn.SetStyle(UIBasicSprite.Type.Sliced);
                _shenqingbtn.SetWH(80,66);
                RgSprite _shenqingText = RgCreator.CreateSprite(_topTItemCont,UWin.atlasBase, "flag_65",  300, 0);

                UIEventListener _shenqingLis = _shenqingbtn.GetEventLis(false);
                // The guild's gi goes into the listener parameter, and CancelShenQing casts it
                // back to int. That cast only succeeds if gi is stored as a boxed int.
                _shenqingLis.parameter = Dt.inst.dGuildSearch.ns[0].gi;
                _shenqingLis.onClick += CancelShenQing;
            }
            RgSprite _searchTitle1 = RgCreator.CreateSprite(mInfoCont,UWin.atlasText,"tuijiangonghui",74,-106,3);
            RgSprite _searchLine = RgCreator.CreateSprite(mInfoCont,UWin.atlasBase,"panel_bar_2",74,-130,2);
            _searchLine.SetStyle(UIBasicSprite.Type.Sliced);
            _searchLine.SetWH(3,696);
            _searchLine.tf.localEulerAngles = new Vector3(0,0,90);

			// The listed guilds scroll inside a 730x130 clipped area centred at (74, -204).
			RgContainer itemContMask = UtilUI.CreateMask(mInfoCont,new Vector3(74,-204,0),new Vector4(0,0,730,130));


            for(int i = 0;i<Dt.inst.dGuildSearch.ts.Count;i++)
            {
                // Rows are 100 px apart starting at y=14, so row 0 is at 14, row 1 at -86 and row
                // 2 at -186. Rows past the mask height can only be reached by scrolling.
                RgContainer _tItemCont = RgCreator.CreateContainer(itemContMask,"tCont",0,14-i*100);

				RgSprite _bg = RgCreator.CreateSprite(_tItemCont,UWin.atlasBase,"panel_bg_10",0,0);
                _bg.SetStyle(UIBasicSprite.Type.Sliced);
                _bg.SetWH(696,90);

                // Dragging a row background scrolls the mask's parent, which makes the whole row
                // surface usable for vertical scrolling.
                _bg.SetDragScroll(itemContMask.parent.tf, UIScrollView.Movement.Vertical);

                RgLabel _name = RgCreator.CreateText(_tItemCont,Dt.inst.dGuildSearch.ts[i].gn,-342,24,20,22,UIWidget.Pivot.Left);
                RgLabel _number = RgCreator.CreateText(_tItemCont,"("+Dt.inst.dGuildSearch.ts[i].hc+"/"+Dt.inst.dGuildSearch.ts[i].tc+")",-164,24,20,18,UIWidget.Pivot.Left);
                _number.SetColor(Color.white);
                RgSprite _headIcon = RgCreator.CreateSprite(_tItemCont,UWin.atlasBase,"flag_24",-70,24,4);
                RgLabel _level = RgCreator.CreateText(_tItemCont,"LV."+Dt.inst.dGuildSearch.ts[i].plv,-52,24,20,18,UIWidget.Pivot.Left);
                _level.SetColor(Color.white);
                RgLabel _masterName = RgCreator.CreateText(_tItemCont,Dt.inst.dGuildSearch.ts[i].pn,11,24,20,20,UIWidget.Pivot.Left);
                _masterName.SetColor(Color.white);


                RgSprite _descBg = RgCreator.CreateSprite(_tItemCont,UWin.atlasBase,"panel_bg_3",-88,-20,1);
                _descBg.SetStyle(UIBasicSprite.Type.Sliced);
                _descBg.SetWH(510,42);
                RgLabel _desc = RgCreator.CreateText(_tItemCont,Dt.inst.dGuildSearch.ts[i].gd,-334,-20,20,22,UIWidget.Pivot.Left);
                _desc.SetMaxWidth(490);
                _desc.SetMaxLines(1);
                _desc.SetColor(Color.white);


                RgSprite _shenqingbtn = RgCreator.CreateSprite(_tItemCont,UWin.atlasBase, "bg_3",  214, 0,5);
                _shenqingbtn.SetStyle(UIBasicSprite.Type.Sliced);
                _shenqingbtn.SetWH(80,66);
                RgSprite _shenqingText = RgCreator.CreateSprite(_tItemCont,UWin.atlasText, "shenqing",  214, 0,6);

                // Each row gets two buttons at x=214 and x=300. Apply carries the guild's gi, and
                // info carries the guild name gn, which XinXi sends as a search.
                UIEventListener _shenqingLis = _shenqingbtn.GetEventLis(true);
                _shenqingLis.parameter = Dt.inst.dGuildSearch.ts[i].gi;
                _shenqingLis.onClick += ShenQing;

                RgSprite _infobtn = RgCreator.CreateSprite(_tItemCont,UWin.atlasBase, "bg_3",  300, 0,5);
                _infobtn.SetStyle(UIBasicSprite.Type.Sliced);
                _infobtn.SetWH(80,66);
                RgSprite _infoText = RgCreator.CreateSprite(_tItemCont,UWin.atlasText, "xinxi",  300, 0,6);

                UIEventListener _infoLis = _infobtn.GetEventLis(true);
                _infoLis.parameter = Dt.inst.dGuildSearch.ts[i].gn;
                _infoLis.onClick += XinXi;
            }

        }

        private void CancelShenQing(GameObject _go)
        {
            // Reads back the gi stored on the pending-application button and sends it with key m5.
            int i = (int)RgView.GetListener(_go).parameter;
            Debug.Log("取消申请了================"+i);
            RgNetwork.SendHttp(mRt, "action", "&key=m5&a="+i, 5);
        }

        //申请加入工会！
        private void ShenQing(GameObject _go)
        {
            // If an application is already pending, a submit alert is shown. The m4 request is
            // sent in both cases.
            int i = (int)RgView.GetListener(_go).parameter;
            if(Dt.inst.dGuildSearch.ns.Count>0)
            {
                UWinTool.ShowSubmitAlert(mInfoCont,Lang.inst().Get(2,1015),10);
            }

            RgNetwork.SendHttp(mRt, "action", "&key=m4&a="+i, 14);
        }

        private void XinXi(GameObject _go)
        {
            // The parameter is the guild name gn. It is escaped again here because it goes into a
            // URL query.
            string _str =(string)RgView.GetListener(_go).parameter;
            Debug.Log("申请了================"+_str);
            RgNetwork.SendHttp(mRt, "action", "&key=m2&b="+ WWW.EscapeURL(_str), 12);
        }

        //绘制创建工会界面
        public void AddCreateGuildInfo()
        {
            // Rebuilds the panel from scratch each time, so any text typed earlier in the create
            // inputs is dropped.
            mInfoCont = UtilG.Destory<RgContainer>(mInfoCont);
            mInfoCont = RgCreator.CreateContainer(mGuildMain, "mInfoCont", 0, 0, 5);

            RgSprite _topBg = RgCreator.CreateSprite(mInfoCont,UWin.atlasBase,"panel_bg_2",74,140,1);
            _topBg.SetStyle(UIBasicSprite.Type.Sliced);
            _topBg.SetWH(716,90);

            RgSprite _topInputBg = RgCreator.CreateSprite(mInfoCont,UWin.atlasBase,"panel_bg_9",-36,140,1);
            _topInputBg.SetStyle(UIBasicSprite.Type.Sliced);
            _topInputBg.SetWH(470,68);

            // The guild name is limited to 14 characters on one line, and its hot rect is 430x50.
            mCreateGuildName = RgCreator.CreateInput(mInfoCont,"",-246,140,23,20,20);
            mCreateGuildName.SetMaxLimit(14);
            mCreateGuildName.SetDefalutInput(mCreateNameText);
            mCreateGuildName.SetColor(0xFADCA6FF);
            mCreateGuildName.SetHotRect(430,50);
            mCreateGuildName.SetMaxLines(1);

            RgSprite _helpIcon = RgCreator.CreateSprite(mInfoCont,UWin.atlasBase,"bg_3",312,140);
            _helpIcon.SetStyle(UIBasicSprite.Type.Sliced);
            _helpIcon.SetWH(210,66);
            // Placed over the check button at the same position. SameNameBtn later replaces this
            // sprite to show the result of the check.
            mSameName = RgCreator.CreateSprite(mInfoCont, UWin.atlasText, "chongfumingcheng",  312, 140,3);
            UIEventListener _helpLis = _helpIcon.GetEventLis(true);
            _helpLis.onClick +=(GameObject _go)=>
            {
                Debug.Log("名字可用吗？？？？？？？");
                // The lambda reads mCreateGuildDesc at click time, not when it is attached. The
                // field is assigned later in this method, before any click can happen, so the
                // description exists when the check runs.
                if(mCreateGuildName.Text == mCreateNameText || mCreateGuildName.Text == "")
                {
                    UWinTool.ShowTextPrompt(mInfoCont,Lang.inst().Get(2,1008),20);
                }
                else
                {
                    // Sends both the escaped name and the escaped description with key m15.
                    RgNetwork.SendHttp(mRt, "action", "&key=m15&b="+ WWW.EscapeURL(mCreateGuildName.Text) +"&d="+WWW.EscapeURL(mCreateGuildDesc.Text), 15);
                }
			};

            RgSprite _introBg = RgCreator.CreateSprite(mInfoCont,UWin.atlasBase,"panel_bg_1",74,-39,1);
            _introBg.SetStyle(UIBasicSprite.Type.Sliced);
            _introBg.SetWH(714,252);
            RgSprite _introTitle = RgCreator.CreateSprite(mInfoCont,UWin.atlasText,"gonghuijianjie",74,64,3);
            RgSprite _introLine1 = RgCreator.CreateSprite(mInfoCont,UWin.atlasBase,"panel_bar_2",74,40,2);
            _introLine1.SetStyle(UIBasicSprite.Type.Sliced);
            _introLine1.SetWH(3,696);
            _introLine1.tf.localEulerAngles = new Vector3(0,0,90);
            // Description input anchored top-left at (-276, 30). It allows up to 200 characters
            // over at most 8 lines, with 3 px extra line spacing.
            mCreateGuildDesc = RgCreator.CreateInput(mInfoCont,"",-276,30,23,22,22,UIWidget.Pivot.TopLeft);
            mCreateGuildDesc.SetMaxLimit(200);
            mCreateGuildDesc.SetSpacling(0,3); 
            mCreateGuildDesc.SetDefalutInput(mCreateDescText);
            mCreateGuildDesc.SetColor(0xFADCA6FF);
            mCreateGuildDesc.SetHotRect(700,170);
            mCreateGuildDesc.SetMaxLines(8);

            RgLabel _noticeText = RgCreator.CreateText(mInfoCont,Lang.inst().Get(2,1016),348,-146,20,20);

            RgSprite _botBg = RgCreator.CreateSprite(mInfoCont,UWin.atlasBase,"panel_bg_1",74,-228,1);
            _botBg.SetStyle(UIBasicSprite.Type.Sliced);
            _botBg.SetWH(714,104);

            RgLabel _moneyText = RgCreator.CreateText(mInfoCont,Lang.inst().Get(2,1009),-260,-216,20,22,UIWidget.Pivot.Left);

            RgLabel _noticeText2 = RgCreator.CreateText(mInfoCont,Lang.inst().Get(2,1011),-260,-250,20,22,UIWidget.Pivot.Left);


            RgSprite _createIcon = RgCreator.CreateSprite(mInfoCont,UWin.atlasBase,"bg_5",345,-228);
            RgSprite _createText = RgCreator.CreateSprite(mInfoCont,UWin.atlasText,"chuangjiangonghui",345,-228,3);


            UIEventListener _createLis = _createIcon.GetEventLis(true);
            _createLis.onClick +=(GameObject _go)=>
            {
                Debug.Log("创建了  工会？？？？？？？");
                // Checks run in order and the first failure shows its prompt. The order is: name
                // missing or placeholder, description shorter than 10 characters, description
                // equal to the placeholder, dCub.s below 300000, dCub.l below 10.
                if(mCreateGuildName.Text == mCreateNameText || mCreateGuildName.Text == "")
                {
                    UWinTool.ShowTextPrompt(mInfoCont,Lang.inst().Get(2,1018),20);
                }
                else if(mCreateGuildDesc.Text.Length < 10)
                {
                    UWinTool.ShowTextPrompt(mInfoCont,Lang.inst().Get(2,1012),20);
                }
                else if(mCreateGuildDesc.Text == mCreateDescText || mCreateGuildDesc.Text == "")
                {
                    UWinTool.ShowTextPrompt(mInfoCont,Lang.inst().Get(2,1013),20);
                }
                else if(Dt.inst.dCub.s < 300000)
                {
                    UWinTool.ShowTextPrompt(mInfoCont,Lang.inst().Get(2,212),20);
                }
                else if(Dt.inst.dCub.l < 10)
                {
                    UWinTool.ShowTextPrompt(mInfoCont,Lang.inst().Get(2,1017),20);
                }
                else
                {
                    // Only reached when every check passes. It sends the escaped name and
                    // description with key m1.
                    RgNetwork.SendHttp(mRt, "action", "&key=m1&b="+ WWW.EscapeURL(mCreateGuildName.Text) +"&d="+WWW.EscapeURL(mCreateGuildDesc.Text), 0);
                }
            };
        }

        public void SameNameBtn(bool _bool)
        {
            // The old sprite is destroyed before the new one is made, so repeated calls never
            // stack sprites at (312, 140).
            mSameName = UtilG.Destory<RgSprite>(mSameName);
            if(_bool)
            {
                // true shows a hook sprite from the base atlas. false restores the text sprite
                // from the text atlas, the same one AddCreateGuildInfo draws.
                mSameName = RgCreator.CreateSprite(mInfoCont, UWin.atlasBase, "hook_1",  312, 140,3);
            }
            else
            {
                mSameName = RgCreator.CreateSprite(mInfoCont, UWin.atlasText, "chongfumingcheng",  312, 140,3);

            }
        }


        //绘制工会商店页面
        public void AddGuildShop()
        {
            mInfoCont = UtilG.Destory<RgContainer>(mInfoCont);
            mInfoCont = RgCreator.CreateContainer(mGuildMain, "mInfoCont", 0, 0, 5);
            RgSprite _coin = RgCreator.CreateSprite(mInfoCont,UWin.atlasBase,"status_bg",-194,156,1);
            RgSprite _icon = RgCreator.CreateSprite(mInfoCont, UWin.atlasBase, "guildmoney_icon",  -245, 164,1);
            _icon.SetScale(0.6f);
            // Shows the guild currency balance dGuildShop.f, right-aligned at x=-130.
            // ClickShopItem compares prices against the same value.
            RgLabel _count = RgCreator.CreateText(mInfoCont,Dt.inst.dGuildShop.f+"",-130,157,20,25,UIWidget.Pivot.Right);

            RgSprite _bg = RgCreator.CreateSprite(mInfoCont,UWin.atlasBase,"panel_bg_1",74,-78,1);
            _bg.SetStyle(UIBasicSprite.Type.Sliced);
            _bg.SetWH(714,402);

            // Rebuilt under the new mInfoCont so the shop tiles always belong to the panel that
            // was just created.
            mGuildShopItemCont = UtilG.Destory<RgContainer>(mGuildShopItemCont);
            mGuildShopItemCont = RgCreator.CreateContainer(mInfoCont,"mGuildShopItemCont",0,0,5);

			// Tiles sit inside a 690x360 clipped area and scroll horizontally.
			RgContainer itemContMask = UtilUI.CreateMask(mGuildShopItemCont,new Vector3(72,-80,0),new Vector4(0,0,690,360));

            // Clearing first keeps tile indices matching list indices. Entries from ts come before
            // those from gs.
            mShopList.Clear();
            for(int i = 0;i<Dt.inst.dGuildShop.ts.Count;i++)
            {
                mShopList.Add(Dt.inst.dGuildShop.ts[i]);
            }
            for(int i = 0;i<Dt.inst.dGuildShop.gs.Count;i++)
            {
                mShopList.Add(Dt.inst.dGuildShop.gs[i]);
            }

            for(int i = 0;i<mShopList.Count;i++)
            {
                // Tiles are placed 246 px apart from x=-224. Tile 0 is at -224, tile 1 at 22 and
                // tile 2 at 268.
                RgContainer _item = RgCreator.CreateContainer(itemContMask,"tItemCont",-224+i*246,0,5);
                RgTexture _itemBg = RgCreator.CreateTexture(_item,"externalNGUI/Textures/panel_12","tItemBg",0,0);

                _itemBg.SetDragScroll(itemContMask.parent.tf, UIScrollView.Movement.Horizontal);

                Debug.Log("mShopList[i].maxlvl================"+mShopList[i].maxlvl);

                // An entry with leftcnt and maxlvl both 0 gets a lock sprite and no click handler.
                // Every other tile stores its list index for ClickShopItem.
                if(mShopList[i].leftcnt == 0 && mShopList[i].maxlvl == 0)
                {
                    RgSprite _none = RgCreator.CreateSprite(_item, "internalNGUI/Atlas/Base/Base", "lock_10",  0, 0,15);
                }
                else
                {
                    UIEventListener _itemLis = _itemBg.GetEventLis(false);
                    _itemLis.parameter = i;
                    _itemLis.onClick += ClickShopItem;
                }
                // The name starts empty and is filled in below only when iid falls in one of the
                // three ranges handled.
                RgLabel _itemName = RgCreator.CreateText(_item,"",0,136,20,22,UIWidget.Pivot.Center);


                
                RgSprite _itemCost = RgCreator.CreateSprite(_item,UWin.atlasBase,"guildmoney_icon",-30,-120,6);
                _itemCost.SetScale(0.5f);
                RgLabel _counntText = RgCreator.CreateText(_item,mShopList[i].price+"",4,-120,20,22,UIWidget.Pivot.Left);

                RgLabel _maxBuyNum = RgCreator.CreateText(_item,Lang.inst().Get(2,1014,mShopList[i].cdday,mShopList[i].buymax),0,80,20,16,UIWidget.Pivot.Center);//重置时间 + 最大购买数量
                _maxBuyNum.SetColor(0xFFA400FF);

                RgLabel _buyMax = RgCreator.CreateText(_item,mShopList[i].leftcnt+"/"+mShopList[i].buymax,0,-30,20,22,UIWidget.Pivot.Center);
                _buyMax.SetColor(0xFF6400FF);

                // Locked tiles, using the same test as above, also hide the remaining/maximum
                // counter.
                if(mShopList[i].leftcnt == 0 && mShopList[i].maxlvl == 0)
                {
                    _buyMax.active = false;
                }

                RgLabel _djsText = RgCreator.CreateText(_item,"NGUI/Font/num","",0,-58,20,22,UIWidget.Pivot.Center);
                _djsText.SetColor(0xFFA400FF);

                // A countdown from btime is attached only when nothing is left to buy. Its
                // completion callback only logs.
                if(mShopList[i].leftcnt == 0)
                {
                    UtilUI.CountDown(_item,mShopList[i].btime,_djsText,()=>
                    {
                        UtilG.Log("倒计时结束，可以刷新了！");
                    },true);
                }

                //显示图片
                if(mShopList[i].iid >= 10000 && mShopList[i].iid <=89999)
                {
                    RDItem _itemInfo = new RDItem();
                    _itemInfo = RDItem.GetById(mShopList[i].iid);
                    // The shop's num becomes the count shown on the item icon.
                    _itemInfo.count = mShopList[i].num;
                    RgContainer _itemIcon = UtilIcon.GetItemIcon(_item, _itemInfo, 0, 0);
					
                    _itemName.Text = _itemInfo.name;
					// Within the item range, icons with iid 60000 and above are drawn at half
					// scale.
					if(mShopList[i].iid >=60000)
					{
						_itemIcon.SetScale(0.5f);
					}

                    // For this item kind the limit label is replaced with the current level
                    // nowlvl, and both the counter and the countdown label are hidden.
                    if(_itemInfo.kind == Cf.ItemKindEnum.GuildWarPower)
                    {
                        _maxBuyNum.Text = Lang.inst().Get(2,830)+"："+mShopList[i].nowlvl;
                        _buyMax.active = false;
                        _djsText.active = false;
                    }
                    
                    
                }
                else if(mShopList[i].iid >=90000 && mShopList[i].iid <=99999)
                {
                    RDRune _itemInfo = new RDRune();
                    // The rune is rebuilt from digits of iid: runeIdx is iid % 100 and runeSet is
                    // (iid / 100) % 100. For example, iid 91203 gives idx 3 and set 12, and num
                    // supplies the quality.
                    _itemInfo.runeIdx = (RDRune.RuneIdx)(mShopList[i].iid % 100);
                    _itemInfo.runeSet = (RDRune.RuneSet)((mShopList[i].iid / 100 ) % 100);
                    _itemInfo.quality = (RDRune.RuneQuality)mShopList[i].num;
                    UtilIcon.GetRuneItem2(_item,_itemInfo,0,0);
                    _itemName.Text = RDRune.GetById(mShopList[i].iid).name;
                }
                else if(mShopList[i].iid >=100000 && mShopList[i].iid <=999999)
                {
                    RDUnit _item1 = RDUnit.GetBaseByKindId(mShopList[i].iid);
                    UtilIcon.GetUnitIconImage(_item1,_item,0,0);
                    _itemName.Text = RDUnit.GetBaseByKindId(mShopList[i].iid).name;
                }
            }
        }

        private void ClickShopItem(GameObject _go)
        {
            // The parameter is the tile's index into mShopList, set in AddGuildShop.
            int tIdx = (int)RgView.GetListener(_go).parameter;
            Debug.Log("点击了第============="+tIdx+"个商品");

            if(mShopList[tIdx].iid >= 10000 && mShopList[tIdx].iid <= 89999)
            {
				RDItem _item = new RDItem();
				_item = RDItem.GetById(mShopList[tIdx].iid);

                // The item popup receives a confirm callback. It compares the price with the
                // balance only when the player confirms, not when the popup opens.
                UWinTool.ShowItem(mInfoCont,()=>
                {
                    // A price above the balance f shows an alert. Otherwise the entry's id, not
                    // its iid, is sent with key m13.
                    if(mShopList[tIdx].price > Dt.inst.dGuildShop.f)
                    {
                        UWinTool.ShowSubmitAlert(mInfoCont,Lang.inst().Get(2,1005),11);
                    }
                    else
                    {
                        Debug.Log("购买了这个商品");
                        RgNetwork.SendHttp(mRt, "action", "&key=m13&a="+mShopList[tIdx].id, 14);
                    }
                },null,2,1,0,0,10,_item);
            }
            else if(mShopList[tIdx].iid >= 90000 && mShopList[tIdx].iid <= 99999)
            {
                RDRune _item = new RDRune();
                _item = RDRune.GetById(mShopList[tIdx].iid);
            }
            else if(mShopList[tIdx].iid >= 100000 && mShopList[tIdx].iid <= 999999)
            {
                RDUnit _item = RDUnit.GetBaseByKindId(mShopList[tIdx].iid);
            }
        }

        //公会详情
        public void AddGuildInfo(RgContainer _parent, DNetGuild _data,float _x = 0,float _y = 0,int _depth = 5)
        {
            // Builds a guild detail popup under any given parent, using DNetGuild data. It does
            // not depend on mInfoCont.
            var tCont = RgCreator.CreateContainer(_parent, "tCont", _x, _y, _depth);
            // The popup gets its own panel at depth 3, and a translucent cover layer goes over
            // what lies beneath it.
            tCont.SetPanel(false).depth = 3;
            var coverLayer = UtilUI.CreateCoverLayer(tCont, 0x00000099);

            RgSprite bg = RgCreator.CreateSprite(tCont,UWin.atlasBase,"panel_bg_7",0,0);
            bg.SetStyle(UIBasicSprite.Type.Sliced);
            bg.SetWH(800,504);

            RgSprite guanBi = RgCreator.CreateSprite(tCont,UWin.atlasBase,"close_btn",340,232,5);
            UIEventListener _guanBi = guanBi.GetEventLis(true);
            _guanBi.onClick +=(GameObject _go)=>
            {
                // Destroying tCont removes the whole popup, including this close button.
                tCont = UtilG.Destory<RgContainer>(tCont);
			};

            RgSprite _nameBg = RgCreator.CreateSprite(tCont,UWin.atlasBase,"panel_name_bg",0,240,4);
            RgSprite _noticeTitle = RgCreator.CreateSprite(tCont,UWin.atlasText,"gonghuixinxi",0,243,7);
            RgSprite _noticeLine = RgCreator.CreateSprite(tCont,UWin.atlasBase,"panel_bg_bar_1",0,192);
            _noticeLine.SetStyle(UIBasicSprite.Type.Sliced);
            _noticeLine.SetWH(760,6);

            RgLabel _numberDesc = RgCreator.CreateText(tCont,Lang.inst().Get(2,1006),260,172,20,18);
            // Member count shown as "hc/tc", right-aligned in the numeric font.
            RgLabel _number = RgCreator.CreateText(tCont,"NGUI/Font/num",_data.hc+"/"+_data.tc,372,172,20,18,UIWidget.Pivot.Right);
            
            RgSprite _headBg = RgCreator.CreateSprite(tCont,UWin.atlasBase,"flag_76",-256,148,8);
            _headBg.RZ = -90;
            _headBg.SetScale(0.8f);
            RgLabel _headIcon = RgCreator.CreateText(tCont,"NGUI/Font/num","IV",-256,155,20,40);
            
            RgSprite _masterBg = RgCreator.CreateSprite(tCont,UWin.atlasBase,"panel_bg_2",-256,-24,2);
            _masterBg.SetStyle(UIBasicSprite.Type.Sliced);
            _masterBg.SetWH(250,410);

            RgSprite _masterNameBg = RgCreator.CreateSprite(tCont,UWin.atlasBase,"panel_bg_14",-256,155,2);
            _masterNameBg.SetStyle(UIBasicSprite.Type.Sliced);
            _masterNameBg.SetWH(238,43);
            _masterNameBg.RZ=180;

            RgSprite _masterNameBg1 = RgCreator.CreateSprite(tCont,UWin.atlasBase,"flag_30",-346,155,4);

            RgSprite _masterNameBg2 = RgCreator.CreateSprite(tCont,UWin.atlasBase,"flag_30",-170,155,4);


            RgSprite _masterNameBg3 = RgCreator.CreateSprite(tCont,UWin.atlasBase,"panel_bg_1",-256,66,2);
            _masterNameBg3.SetStyle(UIBasicSprite.Type.Sliced);
            _masterNameBg3.SetWH(226,46);

            // This label is filled with the guild name gn. The label below shows pn, even though
            // the variable names say otherwise.
            RgLabel _masterName = RgCreator.CreateText(tCont,_data.gn,-256,66,20,26);

            RgSprite _masterLevelIcon = RgCreator.CreateSprite(tCont,UWin.atlasBase,"flag_24",-350,24,4);
            RgLabel _masterLevel = RgCreator.CreateText(tCont,_data.pn,-240,24,20,22);
            _masterLevel.SetColor(Color.white);

            RgSprite _noticeBgBg = RgCreator.CreateSprite(tCont,UWin.atlasBase,"panel_bg_3",-256,-108,2);

            _noticeBgBg.SetStyle(UIBasicSprite.Type.Sliced);
            _noticeBgBg.SetWH(226,222);
			// The notice text scrolls vertically inside a 260x128 mask. A nearly transparent
			// 210x200 sprite gives the drag a surface to grab.
			RgContainer itemContMask = UtilUI.CreateMask(tCont,new Vector3(-256,-70,0),new Vector4(0,0,260,128),4);

            RgSprite _noticeBg = RgCreator.CreateSprite(itemContMask,UWin.atlasBase,"bg_white",0,-38,2);

            _noticeBg.SetStyle(UIBasicSprite.Type.Sliced);
            _noticeBg.SetWH(210,200);
            _noticeBg.SetAlpha(0.02f);
            _noticeBg.SetDragScroll(itemContMask.parent.tf, UIScrollView.Movement.Vertical);

            RgLabel _noticeText = RgCreator.CreateText(itemContMask,_data.gnotice,-100,60,20,22,UIWidget.Pivot.TopLeft);
            _noticeText.SetColor(Color.white);
            _noticeText.SpacingY = 4;
            _noticeText.SetMaxWidth(210);

            // No join button is drawn when dCub.guildlvl is 1, 2 or 3. For any other value a join
            // button appears.
            if(Dt.inst.dCub.guildlvl == 1 || Dt.inst.dCub.guildlvl == 2 || Dt.inst.dCub.guildlvl == 3)
            {
            }
            else
            {
                RgSprite _okBtn = RgCreator.CreateSprite(tCont,UWin.atlasBase,"bg_3",-256,-170,2);
                RgSprite _okText = RgCreator.CreateSprite(tCont,UWin.atlasText,"shenqingjiaru",-256,-170,7);
                UIEventListener _okBtnLis = _okBtn.GetEventLis(true);
                _okBtnLis.onClick +=(GameObject _go)=>
                {
                    Debug.Log("申请了这个工会！！！！！！！！！！！！！！！！！！！");
                    // The popup is closed before the m4 join request with the guild's gi is sent.
                    tCont = UtilG.Destory<RgContainer>(tCont);
                    RgNetwork.SendHttp(mRt, "action", "&key=m4&a="+_data.gi, 4);
				};
            }

            // The member list scrolls in a 520x386 mask. Rows start at y=142 and are spaced 100 px
            // apart, so the third row sits at -58.
            RgContainer itemContMask1 = UtilUI.CreateMask(tCont,new Vector3(132,-36,0),new Vector4(0,0,520,386),4);

            for(int i = 0;i<_data.ts.Count;i++)
            {
                RgContainer _tItemCont = RgCreator.CreateContainer(itemContMask1,"tItemCont",0,142-i*100,5);
                
                RgSprite _bg = RgCreator.CreateSprite(_tItemCont,UWin.atlasBase,"panel_bg_11",0,0,1);
                _bg.SetStyle(UIBasicSprite.Type.Sliced);
                _bg.SetWH(504,90);

                _bg.SetDragScroll(itemContMask1.parent.tf, UIScrollView.Movement.Vertical);
                

                RgSprite _infoBg = RgCreator.CreateSprite(_tItemCont,UWin.atlasBase,"panel_bg_2",-204,0,2);

                
                // The member's unit kind id i picks the icon. The atlas and sprite come back as
                // the Value and Key of a pair.
                RDUnit _itemInfo = RDUnit.GetBaseByKindId(_data.ts[i].i);
                KeyValuePair<string, string> icon = UtilItem.GetUnitIconInfo(_itemInfo);
                RgSprite _infoIcon = RgCreator.CreateSprite(_tItemCont,icon.Value, icon.Key,-204,0,3);

                RgLabel _levelText = RgCreator.CreateText(_tItemCont,"LV."+_data.ts[i].l,-148,18,20,20,UIWidget.Pivot.Left);

                RgLabel _nameText = RgCreator.CreateText(_tItemCont,_data.ts[i].n,-78,18,20,20,UIWidget.Pivot.Left);

                RgLabel _descText = RgCreator.CreateText(_tItemCont,_data.ts[i].d,-148,-16,20,24,UIWidget.Pivot.Left);
                _descText.SetColor(Color.white);


                // m equal to 3 or 2 draws one of two badges at (131, 28). Any other value draws no
                // badge.
                if(_data.ts[i].m == 3)
                {
                    RgSprite _vip = RgCreator.CreateSprite(_tItemCont, UWin.atlasBase, "flag_110", 131, 28,2);
                }
                if(_data.ts[i].m == 2)
                {
                    RgSprite _vip = RgCreator.CreateSprite(_tItemCont, UWin.atlasBase, "flag_201", 131, 28,2);
                }

                RgSprite _jifenIcon = RgCreator.CreateSprite(_tItemCont, UWin.atlasBase, "jifen", 132, -15,2);
                _jifenIcon.SetScale(0.8f);

                // The member's s value drives the star row drawn by StarCont.
                StarCont(_data.ts[i].s,_tItemCont,200,18,8);


                RgLabel _scoreText = RgCreator.CreateText(_tItemCont,"NGUI/Font/num",_data.ts[i].score+"",170,-16,20,22,UIWidget.Pivot.Left);

            }
        }

        /// <summary>
        /// Draws a rank badge or a row of three stars and returns the container. The id is turned
        /// into a table key as 15 - id, so id 12 looks up entry 3.
        /// </summary>
        private RgContainer StarCont(int id, RgContainer _parent,float _x,float _y,int _dep)
        {
            RgContainer _starCont = RgCreator.CreateContainer(_parent,"mStarCont",_x,_y,_dep);
            RDPVPWeeklyAward.RDPVPWeeklyAwardItem _idinfo = RDPVPWeeklyAward.GetById(15-id);

            // titleId 1 shows only a half-scale medal and returns early, skipping the star row.
            if(_idinfo.titleId == 1)
            {
                RgSprite _tongshuai = RgCreator.CreateSprite(_starCont, UWin.atlasBase, "medal_1", 0, 0);
                _tongshuai.SetScale(0.5f);
                return _starCont;
            }

            int _star = _idinfo.star;
            string _starType = "";
            //判断星星的颜色 5 4 6 3
            if(_idinfo.titleId == 5)
            {
                _starType = "star_5";
            }
            else if(_idinfo.titleId == 4)
            {
                _starType = "star_4";
            }
            else if(_idinfo.titleId == 3)
            {
                _starType = "star_6";
            }
            else if(_idinfo.titleId == 2)
            {
                _starType = "star_3";
            }
            else if(_idinfo.titleId == 6)
            {
                _star = 0;
            }

            RgSprite _s1 = null;
            RgSprite _s2 = null;
            RgSprite _s3 = null;

            // star 0–3 fills that many slots from the left with _starType and the rest with
            // star_7. For example, star=2 gives two coloured stars and one star_7. Any other count
            // draws no stars.
            switch(_star)
            {
                case 0:
                    _s1 = RgCreator.CreateSprite(_starCont, UWin.atlasBase, "star_7", -20, 0, 4);
                    _s2 = RgCreator.CreateSprite(_starCont, UWin.atlasBase, "star_7", 0, 0, 4);
                    _s3 = RgCreator.CreateSprite(_starCont, UWin.atlasBase, "star_7", 20, 0, 4);
                    break;
                case 1:
                    _s1 = RgCreator.CreateSprite(_starCont, UWin.atlasBase, _starType, -20, 0, 4);
                    _s2 = RgCreator.CreateSprite(_starCont, UWin.atlasBase, "star_7", 0, 0, 4);
                    _s3 = RgCreator.CreateSprite(_starCont, UWin.atlasBase, "star_7", 20, 0, 4);
                    break;
                case 2:
                    _s1 = RgCreator.CreateSprite(_starCont, UWin.atlasBase, _starType, -20, 0, 4);
                    _s2 = RgCreator.CreateSprite(_starCont, UWin.atlasBase, _starType, 0, 0, 4);
                    _s3 = RgCreator.CreateSprite(_starCont, UWin.atlasBase, "star_7", 20, 0, 4);
                    break;
                case 3:
                    _s1 = RgCreator.CreateSprite(_starCont, UWin.atlasBase, _starType, -20, 0, 4);
                    _s2 = RgCreator.CreateSprite(_starCont, UWin.atlasBase, _starType, 0, 0, 4);
                    _s3 = RgCreator.CreateSprite(_starCont, UWin.atlasBase, _starType, 20, 0, 4);
                    break;
                default:
                    break;
            }


            return _starCont;

        }

        public override void CloseWin(GameObject _go)
        {
            // The level-up window on mRt is removed before the base class closes this one.
            mRt.RemoveWinLvUp();
            base.CloseWin(_go);
        }
    }
}
