/*
 * Shows the reward tiers of two ranking types on switchable tabs: type 1 reads the k index and pts
 * list of Dt.inst.dGhostRankReward, and type 2 reads h and hts. Init stores the owning UMain,
 * builds the frame through AddStatic, which calls AddTypeBtn and then AddListBar, and plays the
 * opening effect. AddListBar makes one row container per tier at once but fills each row in a
 * frame-delayed callback. That callback also records the row in mListConts and, for the tier at
 * the chosen index, adds the marker through AddCurArrow. A tab click swaps mRankType and rebuilds
 * both the tabs and the list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.RgOne
{
    public class UWinGhostAwardRank : UWin
    {     
        /// <summary>
        /// Owner of the window; CloseWin asks it to remove this window once the closing effect
        /// ends.
        /// </summary>
        public UMain mRt;
        public  RgContainer mWinGhostAwardRank;
        private RgContainer mRankCont;
        private RgContainer mListCont;
        private RgContainer mMask;
        private RgContainer mTypeCont;
        private RgContainer mPtBtnCont;
        private RgContainer mTopHurtBtnCont;
        /// <summary>
        /// The single marker container. AddCurArrow and UpdateCurArrow destroy it before making
        /// another, so at most one row carries it.
        /// </summary>
        private RgContainer mCurLv;
        /// <summary>
        /// float.MaxValue marks the mask position as unset. AddListBar turns it into 0 and
        /// OnClickTypeBtn sets it back, so each new tab's list starts at y 0.
        /// </summary>
        private float mMaskPosY = float.MaxValue;
        private float mMaskOffsetPosY = float.MaxValue;
        /// <summary>
        /// 1 shows the list read from pts with index k, and any other value shows the list read
        /// from hts with index h; the tab listeners set 1 or 2.
        /// </summary>
        private int mRankType = 1;
        /// <summary>
        /// Row containers in the order their delayed callbacks ran, which UpdateCurArrow indexes by
        /// tier position; AddListBar clears it before rebuilding.
        /// </summary>
        private List<RgContainer> mListConts = new List<RgContainer>();
        public UWinGhostAwardRank()
        {

        }
        public override void Init(UMain _uMain)
        {
            this.mRt = _uMain;
            this.AddStatic();
            UtilUI.SetWinNewEffect2(this.mWinGhostAwardRank, null);
        }

         private void AddStatic()
        {
            mWinGhostAwardRank = RgCreator.CreateContainer(this, "mWinGhostAwardRank", 0, 0, 0, -1000);
            UtilUI.CreateCoverLayer(this.mWinGhostAwardRank);
            // The window panel uses depth and sorting order 7, while the list panel made in
            // AddListBar uses 8, so the rows draw above this frame.
            this.mWinGhostAwardRank.SetPanel().depth = 7;
            this.mWinGhostAwardRank.SetPanel().sortingOrder = 7;//层级

            RgTexture bg=RgCreator.CreateTexture(this.mWinGhostAwardRank, "internalNGUI/Textures/panel_0", "panel_0",0,-5,0);
            bg.SetStyle(UIBasicSprite.Type.Sliced, new Vector4(53, 35, 53, 125));
            bg.SetWH(832, 575);
            bg.GetCollider();//阻挡背后碰撞

            RgSprite titleBg=RgCreator.CreateSprite(this.mWinGhostAwardRank, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 0, 257, 1);
            titleBg.SetStyle(UIBasicSprite.Type.Sliced);
            titleBg.SetWH(380, 48);
            RgSprite sideLeft = RgCreator.CreateSprite(this.mWinGhostAwardRank, "internalNGUI/Atlas/Text/Text", "paimingjiangli_1", 0, 260, 2);
            RgSprite goldBar = RgCreator.CreateSprite(this.mWinGhostAwardRank, "internalNGUI/Atlas/Base/Base", "panel_bg_6", 0, 188, 1);
            goldBar.SetStyle(UIBasicSprite.Type.Sliced);
            goldBar.SetWH(840,30);
            RgSprite barBg=RgCreator.CreateSprite(this.mWinGhostAwardRank, "internalNGUI/Atlas/Base/Base", "panel_titlebtn_bg", -200, 205, 2);
            barBg.SetStyle(UIBasicSprite.Type.Sliced);
            barBg.SetWH(390, 47);
            RgSprite barBg1 = RgCreator.CreateSprite(this.mWinGhostAwardRank, "internalNGUI/Atlas/Base/Base", "panel_titlebtn_bg", 202, 205, 2);
            barBg1.SetStyle(UIBasicSprite.Type.Sliced);
            barBg1.SetWH(390, 47);
            // Holds the column titles and, later, mListCont, so AddListBar can replace the list
            // without touching the rest of the frame.
            mRankCont = RgCreator.CreateContainer(this.mWinGhostAwardRank, "mRankCont", 0, 0);
            RgSprite barBg2 = RgCreator.CreateSprite(this.mWinGhostAwardRank, "internalNGUI/Atlas/Base/Base", "flag_61", -2, 127, 3);
            barBg2.SetStyle(UIBasicSprite.Type.Sliced);
            barBg2.SetWH(762,4);
            RgLabel titleLeft = RgCreator.CreateText(mRankCont, Lang.inst().Get(2, 66), -220, 148, 2, 25, UIWidget.Pivot.Center, 0, 0XF0E9E1FF);
            RgLabel titleRight = RgCreator.CreateText(mRankCont, Lang.inst().Get(2, 1416), 208, 148, 2, 25, UIWidget.Pivot.Center, 0, 0XF0E9E1FF);

            RgSprite closeBtn = RgCreator.CreateSprite(this.mWinGhostAwardRank, "internalNGUI/Atlas/Base/Base", "close_btn", 359, 259, 2);
            UIEventListener closeE = closeBtn.GetEventLis(false, true, null);
            closeE.onClick += CloseWin;
            // Both builders read mRankType, which starts at 1, so the window opens on the first
            // tab.
            this.AddTypeBtn();
            this.AddListBar();
        }
  
        /// <summary>
        /// Destroys the previous list container, with its mask and rows, and empties mListConts
        /// before building rows for the current mRankType; it runs again on every tab change.
        /// </summary>
        public  void AddListBar()
        {
            if (this.mListCont != null)
            {
                mListCont = UtilG.Destory(mListCont);
            }
            mListConts.Clear();
            this.mListCont = RgCreator.CreateContainer(this.mRankCont, "mListCont", 0, -78);
            if (mMaskPosY == float.MaxValue) { mMaskPosY = 0; mMaskOffsetPosY = 0; }
            // The mask clips the list to a 790 by 396 area at the remembered vertical position,
            // and its parent's panel gets depth and sorting order 8.
            this.mMask = UtilUI.CreateMask(this.mListCont, new Vector3(0, mMaskPosY, 0), new Vector4(0, 0, 790, 396), 8);
            var panel = this.mMask.parent.SetPanel();
            panel.depth = 8;
            panel.sortingOrder = 8;//层级
            panel.clipOffset = new Vector2(panel.clipOffset.x, panel.clipOffset.y);
            int tArrow=-1;
            List<DNetRankReward.AwardRanking> ranks = null;
            if (this.mRankType == 1)
            {
                 tArrow = Dt.inst.dGhostRankReward.k;
                ranks = Dt.inst.dGhostRankReward.pts;
            }
            else
            {
                 tArrow = Dt.inst.dGhostRankReward.h;
                ranks = Dt.inst.dGhostRankReward.hts;
            }
            // With no tiers the method logs and stops, leaving an empty masked area and an empty
            // mListConts.
            if(ranks == null || ranks.Count <= 0)
            {
                UtilG.Log("没有奖励排名数据");
                return;
            }
            // Rows are spaced 73 units apart from y 164 downward: row 0 sits at 164, row 1 at 91
            // and row 2 at 18.
            int cellHeight = 73;
            for (int i = ranks.Count, j = 0; j < i; j++)
            {
                RgContainer tListBarCont = RgCreator.CreateContainer(mMask, "tListBarCont", -3, 164 - j * cellHeight);
                
                // Only the empty container is made now. Its contents come from the callback below,
                // which receives the values after j + 1 as _params: index 0 is the row index and
                // index 1 is the container.
                tListBarCont.RegisterFrameDelay(
                    new MDele.MCallbackParams(
                        (object[] _params) =>
                        {
                            
                            int k = (int)_params[0];
                            RgContainer tCon = (RgContainer)_params[1];
                            RgSprite barBg = RgCreator.CreateSprite(tCon, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 0, 0);
                            barBg.SetStyle(UIBasicSprite.Type.Sliced);
                            barBg.SetWH(756,66);
                            barBg.SetDragScroll(mMask.parent.tf);
                            RgLabel lblLv = RgCreator.CreateText(tCon, ranks[k].r, -216, 0, 3, 25, UIWidget.Pivot.Center, 0, 0XF0E9E1FF);
                            lblLv.CancelOutline();
                            lblLv.SetColor(0xEFD0BFFF);
                            // The tier whose index equals k or h gets the marker as soon as its
                            // row is filled.
                            if (k == tArrow)
                            {
                                AddCurArrow(tCon);
                            }
                            //boss伤害奖励物品列表数据
                            for (int m = ranks[k].rs.Count, x = 0; x < m; x++)
                            {
                                int tIId = ranks[k].rs[x].iid;
                                int tValue = ranks[k].rs[x].value;
                                int tType = ranks[k].rs[x].type;
                                int tStar = ranks[k].rs[x].star;
                                // Item icons run rightwards from x 156 in 62-unit steps, so the
                                // third item of a tier sits at 156 + 2 * 62 = 280.
                                RgSprite goods = UWinTool.CreateItemIconSmall(tCon, tType, tIId, tValue, tStar, 156 + x * 62);
                                float tPosY = this.mMask.GetPos().y;
                                // Long presses on an icon are handled by the shared UWinLongPress
                                // instance, anchored on mListCont and given the item's id, type,
                                // value and star.
                                UWinLongPress.Instance.SetLongPress(this.mListCont, goods, -70, -18, tIId, tType, tValue, tStar);
                                UWinLongPress.Instance.SetHadPanel = true;
                            }
                            // Rows join mListConts only here, so the list grows as callbacks run
                            // and stays short until all of them have run.
                            mListConts.Add(tCon);
                        }), j + 1, j, tListBarCont);//传参
            }
        }
        /// <summary>
        /// Replaces any existing marker with a new container inside the given row. The container
        /// holds a 180 by 43 background, a sprite turned 90 degrees about the z axis, and a text
        /// label.
        /// </summary>
        private void AddCurArrow(RgContainer _con)
        {
            if (this.mCurLv != null) { this.mCurLv = UtilG.Destory(this.mCurLv); }

            this.mCurLv = RgCreator.CreateContainer(_con, "mCurLv", -80, -26);
            RgSprite curLvBg = RgCreator.CreateSprite(this.mCurLv, "internalNGUI/Atlas/Base/Base", "panel_bg_4", 85, 30, 5);
            curLvBg.SetStyle(UIBasicSprite.Type.Sliced);
            curLvBg.SetWH(180,43);
            RgSprite cArrow=RgCreator.CreateSprite(mCurLv, "internalNGUI/Atlas/Base/Base", "panel_btn_1", 19, 30, 6);
            cArrow.tf.localEulerAngles = new Vector3(0, 0, 90);
            RgLabel lblArrow = RgCreator.CreateText(mCurLv, Lang.inst().Get(2, 830), 99, 30, 7, 21, UIWidget.Pivot.Center, 0, 0XF0E9E1FF);
            lblArrow.SetColor(0xF0E8DFFF);
        }

        /// <summary>
        /// Finds the position in mListConts equal to k for type 1, or h otherwise, and moves the
        /// marker there. If no position matches, the old marker is still removed and none is added.
        /// </summary>
        private void UpdateCurArrow(int _type)
        {
            if (this.mCurLv != null) { this.mCurLv = UtilG.Destory(this.mCurLv); }
            int arrow;
            if (_type == 1)
            {
                arrow = Dt.inst.dGhostRankReward.k;
            }
            else
            {
                arrow = Dt.inst.dGhostRankReward.h;
                
            }
            for (int i = 0; i < mListConts.Count; i++)
            {
                if (arrow == i)
                {
                    AddCurArrow(mListConts[i]);
                }
            }

        }

        /// <summary>
        /// Rebuilds both tab buttons from scratch. The tab matching mRankType uses the bg_13 sprite
        /// and the other uses bg_10, both 340 by 43. Each listener's parameter carries the type, 1
        /// or 2, that OnClickTypeBtn reads back.
        /// </summary>
        private void AddTypeBtn()
        {
            //类型容器
            if (this.mTypeCont != null) { mTypeCont = UtilG.Destory(this.mTypeCont); }
            mTypeCont = RgCreator.CreateContainer(this.mWinGhostAwardRank, "mTypeCont", 0, 0);
            //排行榜积分按钮容器========================================================
            if (this.mPtBtnCont != null) { mPtBtnCont = UtilG.Destory(this.mPtBtnCont); }
            mPtBtnCont = RgCreator.CreateContainer(mTypeCont, "mPtBtnCont", -235, 201);
            RgSprite ptBtnBg;
            if (mRankType == 1)
            {
                ptBtnBg = RgCreator.CreateSprite(mPtBtnCont, "internalNGUI/Atlas/Base/Base", "bg_13", 34, 0, 3);
               
                ptBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
                ptBtnBg.SetWH(340,43);
            }
            else
            {
                ptBtnBg = RgCreator.CreateSprite(mPtBtnCont, "internalNGUI/Atlas/Base/Base", "bg_10", 34, 0, 3);
               
                ptBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
                ptBtnBg.SetWH(340, 43);
            }
            RgLabel lblPtBtn = RgCreator.CreateText(mPtBtnCont, Lang.inst().Get(2, 1702), 32, 0, 4, 20, UIWidget.Pivot.Center, 0, 0XF0E9E1FF);
            // The first tab's label shrinks its text to fit a 342 by 25 area.
            lblPtBtn.Overflow = UILabel.Overflow.ShrinkContent;
            lblPtBtn.SetWH(342,25);
            UIEventListener ptE = ptBtnBg.GetEventLis(false, false, null);
            ptE.parameter = 1;
            ptE.onClick += OnClickTypeBtn;
            //击伤容器=====================================================
            if (this.mTopHurtBtnCont != null) { mTopHurtBtnCont = UtilG.Destory(this.mTopHurtBtnCont); }
            mTopHurtBtnCont = RgCreator.CreateContainer(mTypeCont, "tTopHurtBtnCont", 142, 201);
            RgSprite hurtBtnBg;
            if (mRankType == 2)
            {
                hurtBtnBg = RgCreator.CreateSprite(mTopHurtBtnCont, "internalNGUI/Atlas/Base/Base", "bg_13", 60, 0, 3);
                hurtBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
                hurtBtnBg.SetWH(340, 43);
            }
            else
            {
                hurtBtnBg = RgCreator.CreateSprite(mTopHurtBtnCont, "internalNGUI/Atlas/Base/Base", "bg_10", 60, 0, 3);
                hurtBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
                hurtBtnBg.SetWH(340, 43);
            }
            RgLabel lblHurtBtn = RgCreator.CreateText(mTopHurtBtnCont, Lang.inst().Get(2, 1703), 62, 0, 4, 20, UIWidget.Pivot.Center, 0, 0XF0E9E1FF);
            UIEventListener hurtE = hurtBtnBg.GetEventLis(false, false, null);
            hurtE.parameter = 2;
            hurtE.onClick += OnClickTypeBtn;
        }
        /// <summary>
        /// Clicking the tab already shown does nothing. Otherwise the steps run in this order: set
        /// the new type, reset the mask position, rebuild the tabs, move the marker among the
        /// current mListConts, and finally rebuild the list, whose callbacks place the marker
        /// again.
        /// </summary>
        private void OnClickTypeBtn(GameObject _go)
        {
            int lType = (int)RgView.GetListener(_go).parameter;
            if (this.mRankType != lType)
            {
                this.mRankType = lType;
                this.mMaskPosY = float.MaxValue;
                this.AddTypeBtn();//类型按钮
                UpdateCurArrow(this.mRankType);
                this.AddListBar();
            }
        }

        /// <summary>
        /// Plays the closing effect; in its callback, removes the window from mRt and then runs the
        /// base close.
        /// </summary>
        public override void CloseWin(GameObject _go)
        {
            UtilUI.SetWinNewEffect3(this.mWinGhostAwardRank, () =>
            {
                this.mRt.RemoveWinGhostAwardRank();
                base.CloseWin(_go);
            });
        }
        
    }
}
