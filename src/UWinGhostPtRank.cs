/*
 * Shows two player rankings on switchable tabs, points (type 1) and hurt (type 2), with the
 * current player's own entry in a fixed bar above a scrolling list of the other entries. The first
 * time a tab's list is empty, HandleData fills it by copying Dt.inst.dPtRanking.ts or hs. It then
 * pulls the entry whose name equals Dt.inst.dCub.n out into mSelfPtRank or mSelfHurtRank and sorts
 * the rest by rank, ascending. AddListBar calls HandleData and rebuilds the mask, the own-entry
 * bar and the rows, filling each row in a frame-delayed callback. Lists longer than 120 entries
 * instead get five cells handed to an RgWrapContent that calls UpdateBarCon.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.RgOne
{
    public class UWinGhostPtRank : UWin
    {     
        public UMain mRt;
        public  RgContainer mWinMoShenPtRank;
        private RgContainer mRankCont;
        private RgContainer mListCont;
        private RgContainer mMask;
        private RgContainer mTypeCont;
        private RgContainer mPtBtnCont;
        private RgContainer mTopHurtBtnCont;
        private RgLabel mMidTitle;
        /// <summary>
        /// float.MaxValue means unset. AddListBar replaces it with 0, and OnClickTypeBtn restores
        /// it so each tab's list starts at y 0.
        /// </summary>
        private float mMaskPosY = float.MaxValue;
        private float mMaskOffsetPosY = float.MaxValue;
        /// <summary>
        /// 1 selects the points data and any other value selects the hurt data; the tab listeners
        /// pass 1 or 2.
        /// </summary>
        private int mRankType = 1;
        /// <summary>
        /// Used both as row spacing and as the RgWrapContent item size, so the two stay equal.
        /// </summary>
        private int mCellHeight = 75;
        /// <summary>
        /// Own entries found by the screening methods; a screening that finds no match leaves the
        /// previous value in place.
        /// </summary>
        private DNetptRanking.PtRanking mSelfPtRank;
        private DNetptRanking.PtHurtRanking mSelfHurtRank;
        /// <summary>
        /// Cached per tab: HandleData reloads a list only while it is empty, so switching back to a
        /// tab reuses the earlier copy without re-reading Dt.inst.dPtRanking.
        /// </summary>
        List<DNetptRanking.PtRanking> mPtRanks = new List<DNetptRanking.PtRanking>();
        List<DNetptRanking.PtHurtRanking> mHurtRanks = new List<DNetptRanking.PtHurtRanking>();

        public UWinGhostPtRank()
        {

        }
        public override void Init(UMain _uMain)
        {
            this.mRt = _uMain;
            this.AddStatic();
            UtilUI.SetWinNewEffect2(this.mWinMoShenPtRank, null);
        }

         private void AddStatic()
        {
            mWinMoShenPtRank = RgCreator.CreateContainer(this, "mWinGhostPtRank", 0, 0, 0, -1000);
            UtilUI.CreateCoverLayer(this.mWinMoShenPtRank);
            // Depth and sorting order 7 for the window; the list panel in AddListBar uses 8 to
            // draw above it.
            this.mWinMoShenPtRank.SetPanel().depth = 7;
            this.mWinMoShenPtRank.SetPanel().sortingOrder = 7;//层级

            RgTexture bg=RgCreator.CreateTexture(this.mWinMoShenPtRank, "internalNGUI/Textures/panel_0", "panel_0",0,-5,0);
            bg.SetStyle(UIBasicSprite.Type.Sliced, new Vector4(53, 35, 53, 125));
            bg.SetWH(832, 575);
            bg.GetCollider();//阻挡背后碰撞

            RgSprite titleBg=RgCreator.CreateSprite(this.mWinMoShenPtRank, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 0, 257, 1);
            titleBg.SetStyle(UIBasicSprite.Type.Sliced);
            titleBg.SetWH(302, 48);
            RgSprite sideLeft = RgCreator.CreateSprite(this.mWinMoShenPtRank, "internalNGUI/Atlas/Text/Text", "paihangbang_1", 0, 260, 4);
            RgSprite goldBar = RgCreator.CreateSprite(this.mWinMoShenPtRank, "internalNGUI/Atlas/Base/Base", "panel_bg_6", 0, 188, 1);
            goldBar.SetStyle(UIBasicSprite.Type.Sliced);
            goldBar.SetWH(840,30);
            RgSprite barBg=RgCreator.CreateSprite(this.mWinMoShenPtRank, "internalNGUI/Atlas/Base/Base", "panel_titlebtn_bg", -200, 205, 2);
            barBg.SetStyle(UIBasicSprite.Type.Sliced);
            barBg.SetWH(390, 47);
            RgSprite barBg1 = RgCreator.CreateSprite(this.mWinMoShenPtRank, "internalNGUI/Atlas/Base/Base", "panel_titlebtn_bg", 202, 205, 2);
            barBg1.SetStyle(UIBasicSprite.Type.Sliced);
            barBg1.SetWH(390, 47);
            mRankCont = RgCreator.CreateContainer(this.mWinMoShenPtRank, "mRankCont", 0, 0);
            RgSprite barBg2 = RgCreator.CreateSprite(this.mWinMoShenPtRank, "internalNGUI/Atlas/Base/Base", "flag_61", -2, 127, 3);
            barBg2.SetStyle(UIBasicSprite.Type.Sliced);
            barBg2.SetWH(762,4);
            RgLabel titleLeft = RgCreator.CreateText(mRankCont, Lang.inst().Get(2, 67), -220, 148, 2, 25, UIWidget.Pivot.Center, 0, 0XF0E9E1FF);
            // Middle column title, kept as a field because HandleData switches its text with the
            // tab.
            mMidTitle = RgCreator.CreateText(mRankCont, Lang.inst().Get(2, 1412), 65, 148, 2, 25, UIWidget.Pivot.Center, 0, 0XF0E9E1FF);
            RgLabel titleRight = RgCreator.CreateText(mRankCont, Lang.inst().Get(2, 66), 309, 148, 2, 25, UIWidget.Pivot.Center, 0, 0XF0E9E1FF);

            RgSprite closeBtn = RgCreator.CreateSprite(this.mWinMoShenPtRank, "internalNGUI/Atlas/Base/Base", "close_btn", 359, 259, 2);
            UIEventListener closeE = closeBtn.GetEventLis(false, true, null);
            closeE.onClick += CloseWin;
            // AddTypeBtn and AddListBar both read mRankType, which starts at 1, so the window
            // opens on the points tab.
            this.AddTypeBtn();
            this.AddListBar();
        }
        //这里先筛选出自己的信息
        void ScreenPtRankData()
        {
            
            // When Dt.inst.dCub is null, nothing is copied or screened, so mPtRanks stays empty if
            // it was and HandleData returns 0.
            if (Dt.inst.dCub != null)
            {
                // A copy, so the Remove below leaves Dt.inst.dPtRanking.ts whole for a reopened
                // window.
                this.mPtRanks = new List<DNetptRanking.PtRanking>(Dt.inst.dPtRanking.ts);
                // The break stops at the first name match, so at most one entry moves out; with no
                // match, every entry stays in the list.
                for (int i = 0; i < this.mPtRanks.Count; i++)
                {
                    if (this.mPtRanks[i].name.Equals(Dt.inst.dCub.n))
                    {
                        this.mSelfPtRank = this.mPtRanks[i];
                        this.mPtRanks.Remove(mPtRanks[i]);
                        break;
                    }
                }
            }
            
        }
        /// <summary>
        /// Works like ScreenPtRankData on the hurt list, with the same null check and first-match
        /// rule.
        /// </summary>
        void ScreenPtHurtRankData()
        {
            
            if (Dt.inst.dCub != null)
            {
                // Same as the points list: this is a copy of Dt.inst.dPtRanking.hs, and the
                // first name match moves to mSelfHurtRank.
                this.mHurtRanks = new List<DNetptRanking.PtHurtRanking>(Dt.inst.dPtRanking.hs);
                for (int i = 0; i < this.mHurtRanks.Count; i++)
                {
                    if (this.mHurtRanks[i].name.Equals(Dt.inst.dCub.n))
                    {
                        this.mSelfHurtRank = this.mHurtRanks[i];
                        this.mHurtRanks.Remove(mHurtRanks[i]);
                        break;
                    }
                }
            }
            
        }

        /// <summary>
        /// Returns the row count for the current tab and sets the middle column title. For example,
        /// if ts holds 10 entries and one has the player's name, mPtRanks keeps 9, sorted by
        /// ranking, and 9 is returned. If the player is the only entry, the copy ends up empty and
        /// 0 is returned, and the next call screens again because the count is still 0.
        /// </summary>
        private int HandleData()
        {
            int lCount=0;
            if (this.mRankType == 1)
            {
                mMidTitle.Text = Lang.inst().Get(2, 1412);
                if (this.mPtRanks.Count == 0)
                {
                    ScreenPtRankData();
                    mPtRanks.Sort((a, b) => { return a.ranking.CompareTo(b.ranking); });
                }
                if (this.mPtRanks.Count == 0) return 0;
                lCount = this.mPtRanks.Count;

            }
            else
            {
                mMidTitle.Text = Lang.inst().Get(2, 1413);
                if (this.mHurtRanks.Count == 0)
                {
                    ScreenPtHurtRankData();
                    mHurtRanks.Sort((a, b) => { return a.hrank.CompareTo(b.hrank); });
                }
                if (this.mHurtRanks.Count == 0) return 0;
                lCount = this.mHurtRanks.Count;

            }
            return lCount;
        }

        #region 最终
        public void AddListBar()
        {
            // HandleData runs first because it sets mSelfPtRank or mSelfHurtRank, which the
            // own-entry bar below reads, and it gives the count that picks the row path.
            int _Count = HandleData();
            if (this.mListCont != null)
            {
                mListCont = UtilG.Destory(mListCont);
            }
            this.mListCont = RgCreator.CreateContainer(this.mRankCont, "mListCont", 0, -116);
            if (mMaskPosY == float.MaxValue) { mMaskPosY = 0; mMaskOffsetPosY = 0f; }
            // The mask clips rows to a 790 by 300 area at the remembered vertical position; its
            // parent's panel gets depth and sorting order 8.
            this.mMask = UtilUI.CreateMask(this.mListCont, new Vector3(0, mMaskPosY, 0), new Vector4(0, 0, 790, 300), 8);
            var panel = this.mMask.parent.SetPanel();
            panel.depth = 8;
            panel.sortingOrder = 8;//层级
            panel.clipOffset = new Vector2(panel.clipOffset.x, panel.clipOffset.y);
            this.SetDragScroll(this.mMask.parent.tf);
            //自己条形栏数据
            RgWrapContent wrapContent = this.mMask.go.AddComponent<RgWrapContent>();
            wrapContent.enabled = false;
            wrapContent.itemSize = mCellHeight;
            wrapContent.minIndex =-99; wrapContent.maxIndex = 0;
            // The own-entry bar is made under mListCont rather than mMask, at y 200, and is a
            // URankContainer like the large-list cells.
            RgContainer selfContainer = RgCreator.CreateContainer(this.mListCont, "tListBarCont", -3, 200,1);
            URankContainer bar = selfContainer.go.AddComponent<URankContainer>();
            bar.OnInitUi(selfContainer);
            bar.SetDragScroll(mMask.parent.tf);
            // When no own entry is held, the bar keeps the texts OnInitUi gave it.
            if (this.mRankType == 1)
            {
                if (this.mSelfPtRank != null) {
                    bar.SetContent(mSelfPtRank.name, mSelfPtRank.PT, mSelfPtRank.ranking);
                    
                }
                

            }
            else
            {
                if (this.mSelfHurtRank != null)
                {
                    bar.SetContent(this.mSelfHurtRank.name, this.mSelfHurtRank.hurt, this.mSelfHurtRank.hrank);
                }
            }
            // Swaps the bar's background sprite from panel_bg_1 to bg_52; no other row shown here
            // uses that sprite.
            bar.SetBg("bg_52");
            //_count没有数据，导致容器错位
            if (_Count == 0) return;
            int cellHeight = mCellHeight;
            int count = _Count;
            // In NGUI, disableDragIfFits stops dragging when the content fits the view; turning it
            // off keeps the five-cell list draggable.
            if (count > 120)
            {
                UIScrollView view = mMask.parent.go.GetComponent<UIScrollView>();
                if (view != null) view.disableDragIfFits = false; 
            }
                //帅选出排行榜前5条数据
              
                    if (count > 120)
                    {
                        // Only five cells are built, at y 114, 39, -36, -111 and -186 (114 - i *
                        // 75).
                        for (int i = 0; i < 5; i++)//按视野内只加载几个
                        {
                        RgContainer tListBarCont = RgCreator.CreateContainer(mMask, "tListBarCont", -3, 114 - i * cellHeight);
                        tListBarCont.RegisterFrameDelay(
                                        new MDele.MCallbackParams(
                                            (object[] _params) =>
                                            {
                                                int j = (int)_params[0];
                                                RgContainer tCon = (RgContainer)_params[1];
                                                // Each cell gets a URankContainer, and its
                                                // GameObject is renamed to its index, 0 to 4.
                                                URankContainer cellBar = tCon.go.AddComponent<URankContainer>();
                                                tCon.go.name = j.ToString();
                                                cellBar.OnInitUi(tListBarCont);
                                                cellBar.SetDragScroll(mMask.parent.tf);
                                                cellBar.SetContent("Player001", 100, j);
                                           // The wrap content is switched on only from the fifth
                                           // cell's callback, after UpdateBarCon has been set as
                                           // its item handler.
                                           if (j == 4)
                                           {
                                               wrapContent.onInitializeItem = UpdateBarCon;
                                               wrapContent.enabled = true;
                                           }
                                            }), i + 1, i, tListBarCont);//传参
                        }
                    }
                    else
                    {
                        for (int i = 0; i < count; i++)
                        {
                        // Rows sit at 114 - i * 75. The container is made before the null check,
                        // so a null entry leaves an empty slot at its position instead of moving
                        // later rows up.
                        RgContainer tListBarCont = RgCreator.CreateContainer(mMask, "tListBarCont", -3, 114 - i * cellHeight);
                        if (this.mRankType == 1)
                        {
                            if (mPtRanks[i] == null)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (mHurtRanks[i] == null)
                            {
                                continue;
                            }
                        }
                        // The values after i + 1 arrive as _params: index 0 is the row index and
                        // index 1 is the container.
                        tListBarCont.RegisterFrameDelay(
                                        new MDele.MCallbackParams(
                                            (object[] _params) =>
                                            {
                                                int j = (int)_params[0];
                                                RgContainer tCon = (RgContainer)_params[1];
                                                RgSprite barBg = RgCreator.CreateSprite(tCon, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 0, 0);
                                                barBg.SetStyle(UIBasicSprite.Type.Sliced);
                                                barBg.SetWH(756,66);
                                                barBg.SetDragScroll(mMask.parent.tf);
                                                // Label x positions -216, 70 and 310 match
                                                // URankContainer, so these rows line up with the
                                                // own-entry bar.
                                                RgLabel lblLv = RgCreator.CreateText(tCon, string.Empty, -216, 0, 3, 25, UIWidget.Pivot.Center, 0, 0XF0E9E1FF);
                                                lblLv.CancelOutline();
                                                lblLv.SetColor(0xEFD0BFFF);
                                                RgLabel lblPtHurt = RgCreator.CreateText(tCon, string.Empty, 70, 0, 3, 25, UIWidget.Pivot.Center, 0, 0XF0E9E1FF);
                                                lblPtHurt.CancelOutline();
                                                lblPtHurt.SetColor(0xEFD0BFFF);
                                                RgLabel lblRanking = RgCreator.CreateText(tCon, string.Empty, 310, 0, 3, 25, UIWidget.Pivot.Center, 0, 0XF0E9E1FF);
                                                lblRanking.CancelOutline();
                                                lblRanking.SetColor(0xEFD0BFFF);
                                                // Type 1 shows name, PT and ranking; otherwise the
                                                // row shows name, hurt and hrank.
                                                if (this.mRankType == 1)
                                                {
                                                    lblLv.Text = mPtRanks[j].name;
                                                    lblPtHurt.Text = mPtRanks[j].PT.ToString();
                                                    lblRanking.Text = mPtRanks[j].ranking.ToString();
                                                }
                                                else
                                                {
                                                    lblLv.Text = mHurtRanks[j].name;
                                                    lblPtHurt.Text = mHurtRanks[j].hurt.ToString();
                                                    lblRanking.Text = mHurtRanks[j].hrank.ToString();
                                                }
                                             
                                            }), i + 1, i, tListBarCont);//传参
                    }
                    }
        }
        /// <summary>
        /// Item handler for RgWrapContent. Negating realIndex turns the non-positive indexes
        /// allowed by the -99 to 0 range set in AddListBar into 0 to 99; for example, -3 becomes 3,
        /// which is shown as the cell's third value.
        /// </summary>
        void UpdateBarCon(GameObject go, int wrapIndex, int realIndex)
        {
            Debug.Log("realIndex = " + realIndex);
            realIndex = -realIndex;
            // The URankContainer was added to each cell in AddListBar's callbacks.
            URankContainer tContainer = go.GetComponent<URankContainer>();
            tContainer.SetContent("Player", 1200,realIndex );
        }
        #endregion
        /// <summary>
        /// Rebuilds both tab buttons. The tab matching mRankType uses bg_13 and the other uses
        /// bg_10, and each listener's parameter is the type, 1 or 2, that OnClickTypeBtn reads.
        /// </summary>
        private void AddTypeBtn()
        {
            //类型容器
            if (this.mTypeCont != null) { mTypeCont = UtilG.Destory(this.mTypeCont); }
            mTypeCont = RgCreator.CreateContainer(this.mWinMoShenPtRank, "mTypeCont", 0, 0);
            //排行榜积分按钮容器========================================================
            if (this.mPtBtnCont != null) { mPtBtnCont = UtilG.Destory(this.mPtBtnCont); }
            mPtBtnCont = RgCreator.CreateContainer(mTypeCont, "mPtBtnCont", -218, 201);
            RgSprite ptBtnBg;
            if (mRankType == 1)
            {
                ptBtnBg = RgCreator.CreateSprite(mPtBtnCont, "internalNGUI/Atlas/Base/Base", "bg_13", 18, 0, 3);
                
                ptBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
                ptBtnBg.SetWH(340,43);
            }
            else
            {
                ptBtnBg = RgCreator.CreateSprite(mPtBtnCont, "internalNGUI/Atlas/Base/Base", "bg_10", 18, 0, 3);
                ptBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
                ptBtnBg.SetWH(340, 43);
            }
            RgLabel lblPtBtn = RgCreator.CreateText(mPtBtnCont, Lang.inst().Get(2, 1417), 15, 0, 4, 20, UIWidget.Pivot.Center, 0, 0XF0E9E1FF);
            UIEventListener ptE = ptBtnBg.GetEventLis(false, false, null);
            ptE.parameter = 1;
            ptE.onClick += OnClickTypeBtn;
            //击伤容器=====================================================
            if (this.mTopHurtBtnCont != null) { mTopHurtBtnCont = UtilG.Destory(this.mTopHurtBtnCont); }
            mTopHurtBtnCont = RgCreator.CreateContainer(mTypeCont, "tTopHurtBtnCont", 148, 201);
            RgSprite hurtBtnBg;
            if (mRankType == 2)
            {
                hurtBtnBg = RgCreator.CreateSprite(mTopHurtBtnCont, "internalNGUI/Atlas/Base/Base", "bg_13", 55, 0, 3);

                hurtBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
                hurtBtnBg.SetWH(340,43);
            }
            else
            {
                hurtBtnBg = RgCreator.CreateSprite(mTopHurtBtnCont, "internalNGUI/Atlas/Base/Base", "bg_10", 55, 0, 3);
                hurtBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
                hurtBtnBg.SetWH(340, 43);
            }
            RgLabel lblHurtBtn = RgCreator.CreateText(mTopHurtBtnCont, Lang.inst().Get(2, 1418), 50, 0, 4, 20, UIWidget.Pivot.Center, 0, 0XF0E9E1FF);
            UIEventListener hurtE = hurtBtnBg.GetEventLis(false, false, null);
            hurtE.parameter = 2;
            hurtE.onClick += OnClickTypeBtn;
        }
        /// <summary>
        /// Acts only when the tab changes. It resets the mask position so the new list starts at y
        /// 0, redraws the tabs and rebuilds the list, which reuses a cached tab list when that list
        /// is not empty.
        /// </summary>
        private void OnClickTypeBtn(GameObject _go)
        {
            int lType = (int)RgView.GetListener(_go).parameter;
            if (this.mRankType != lType)
            {
                this.mRankType = lType;
                this.mMaskPosY = float.MaxValue;
                this.AddTypeBtn();//类型按钮
                
                this.AddListBar();
            }
        }

        /// <summary>
        /// The window is removed from mRt and closed only in the callback that ends the closing
        /// effect.
        /// </summary>
        public override void CloseWin(GameObject _go)
        {
            UtilUI.SetWinNewEffect3(this.mWinMoShenPtRank, () =>
            {
                this.mRt.RemoveWinGhostPtRank();
                base.CloseWin(_go);
            });
        }
    }
}
