/*
 * Builds and runs a mail window: a framed panel with three tabs, a claim-all button, a scrolling
 * list of mail bars and a pop-up reader for text mails. Init stores the UMain root and calls
 * AddStatic, which draws the fixed frame, sends the first requests and draws the tabs. The list is
 * drawn only when one of the public Update methods runs; they read the current records from
 * Dt.inst. Clicks send HTTP requests through RgNetwork, or show a prompt, and record what was
 * clicked in mCurAward, mCurAwardList, mClickId and isGetAllBtn. The Update methods then compare
 * that record with the refreshed mail list to show the awards just gained, and either rebuild the
 * list or remove one bar from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace com.rg.RgOne {
    /// <summary>
    /// A UWin window that overrides Init and CloseWin; all of its drawing goes through RgCreator
    /// and the UtilUI and UWinTool helpers, parented to mMailMain or to the root.
    /// </summary>
    public class UWinMail : UWin {
        /// <summary>
        /// Root passed to Init. Every RgNetwork.SendHttp call and the text-mail reader overlay use
        /// it, so it must be set before AddStatic runs.
        /// </summary>
        public UMain mRt;

        /// <summary> 背景父物体 </summary>
        public RgContainer mMailMain;
        /// <summary>
        /// Holds the tab buttons and their count badges. AddTypeBtn destroys and recreates it, and
        /// that is the only place where old badges are removed.
        /// </summary>
        public RgContainer mTypeCont;
        /// <summary>
        /// Parent of the list mask and the scroll bar; AddMailBar replaces it wholesale on each
        /// rebuild.
        /// </summary>
        public RgContainer mItemCont;
        /// <summary>
        /// Clipped area that the bars or the empty-list text are created in. Its parent transform
        /// is the drag-scroll target for every bar.
        /// </summary>
        public RgContainer mMask;
        /// <summary>
        /// Selected tab. It chooses which Dt.inst record is read (dMailFrd for FRIEND, dMailAward
        /// for SYSTEM) and which tab button gets the highlighted bg_13 sprite. ClickTypeBtn and
        /// RequestTextMailList change it.
        /// </summary>
        public int mMailType = MAIL_TYPE.SYSTEM;
        /// <summary>
        /// Id of the mail last claimed on its own by ClickGetBtn, or 0 after a claim-all.
        /// RemoveMailBar uses it to choose between a full rebuild and removing a single bar.
        /// </summary>
        private int mClickId;

        /// <summary>
        /// Mail just claimed by ClickGetBtn. While it is set, the next Update call shows only its
        /// award. AddTypeBtn and ClickTypeBtn clear it.
        /// </summary>
        private RDMail.Award mCurAward;
        /// <summary>
        /// Snapshot of the listed mails, taken by ClickGetAllBtn. The Update methods look for ids
        /// in it that are gone from the refreshed list. ClickGetBtn and AddTypeBtn clear it.
        /// </summary>
        private List<RDMail.Award> mCurAwardList    = new List<RDMail.Award>();
        /// <summary>
        /// Maps a mail id to its bar container. Entries are added inside the delayed build
        /// delegates, so a bar is absent here until its delay has run, and Dictionary.Add throws if
        /// the same id comes twice.
        /// </summary>
        private Dictionary<int, RgContainer> mMainBarList   = new Dictionary<int, RgContainer>();
        /// <summary>
        /// Mail record that AddMailBar drew for FRIEND or SYSTEM. It is set to null on the TEXT
        /// tab, so GetMailListIndex and claim-all see no list.
        /// </summary>
        private RDMail  mMailData;

        /// <summary>
        /// Claim-all sprite and its listener. AddTypeBtn rewrites the listener's parameter to the
        /// selected tab's type, and ClickGetAllBtn reads that parameter.
        /// </summary>
        private RgSprite tGetAllBtn;
        private UIEventListener uGetAllBtn;
        /// <summary>
        /// Set by ClickGetAllBtn and reset at the end of UpdateMail and UpdateMailTwo. It selects
        /// the branch that reports every vanished mail, WASH awards included.
        /// </summary>
        private bool isGetAllBtn = false;

        /// <summary>
        /// Result of the last vanished-mail check, starting as true: true when at least one
        /// snapshot mail was missing from the refreshed list. After a claim-all, RemoveMailBar
        /// rebuilds only when it is true.
        /// </summary>
        private bool isUpdate = true;
        /// <summary>
        /// Stores the root first, because AddStatic sends requests through mRt. The opening effect
        /// runs only when the main container and its transform both exist.
        /// </summary>
        override public void Init(UMain _uMain){
            mRt = _uMain;
            AddStatic();
            
            if (mMailMain != null && mMailMain.tf != null) {
                UtilUI.SetWinNewEffect2(mMailMain);
            }
        }

        /// <summary>
        /// Reader overlay built by OnOpenTextMail on mRt rather than on this window. It is
        /// destroyed before each new one is built, and by its own close button.
        /// </summary>
        private RgContainer mTextMailContent;
        /// <summary>
        /// Builds the parts that never change: cover layer, main panel at depth 3, title, frame,
        /// tab backdrops, and the claim-all and close buttons. It must end with AddTypeBtn, which
        /// writes to uGetAllBtn, and uGetAllBtn is created only here.
        /// </summary>
        private void AddStatic(){
            UtilUI.CreateColorCoverLayer(this);
            mMailMain = RgCreator.CreateContainer(this, "mMailMain");
            mMailMain.SetPanel().depth = 3;
            UtilG.Log("邮件！！！！");

            RgSprite tTitleBtn = RgCreator.CreateSprite(
                mMailMain, 
                "internalNGUI/Atlas/Text/Text", 
                "shoujianxiang", 
                0, 
                272,
                4
                );
            
            RgLabel mTitleLabel = RgCreator.CreateText(
                mMailMain,
                Lang.inst().Get(2, 11),
                -263,
                256,
                10,
                18,
                UIWidget.Pivot.Center,
                0,
                0xFAECBBFF
            );
            mTitleLabel.SetColor(0xFFFF00FF);


            //边框
            RgTexture panel_0 = RgCreator.CreateTexture(
                mMailMain,
                "internalNGUI/Textures/panel_0",
                "panel_0",
                0,
                -5
                );
            // Sliced with a border vector, so the frame stretches to 832x575 while the border
            // regions keep their size.
            panel_0.SetStyle(UIBasicSprite.Type.Sliced, new Vector4(53, 35, 53, 125));
            panel_0.SetWH(832,575);
            panel_0.GetCollider();

            RgSprite panel_name_bg = RgCreator.CreateSprite(
                mMailMain, 
                "internalNGUI/Atlas/Base/Base", 
                "panel_name_bg", 
                0, 
                269,
                1
            );

            RgSprite panel_bg_6 = RgCreator.CreateSprite(
                mMailMain, 
                "internalNGUI/Atlas/Base/Base", 
                "panel_bg_6", 
                0, 
                196,
                1
            );
            panel_bg_6.SetStyle(UIBasicSprite.Type.Sliced);
            panel_bg_6.SetWH(840,30);
    
            // Three identical tab backdrops at x = -304, -132 and 44, the same x values that
            // AddTypeBtn uses for the tab buttons drawn over them.
            RgSprite panel_titlebtn_bg = RgCreator.CreateSprite( 
                mMailMain, 
                "internalNGUI/Atlas/Base/Base", 
                "panel_titlebtn_bg", 
                -304, 
                214,
                2
            );
            panel_titlebtn_bg.SetStyle(UIBasicSprite.Type.Sliced);
            panel_titlebtn_bg.SetWH(165,47);
            RgSprite panel_titlebtn_bg1 = RgCreator.CreateSprite( 
                mMailMain, 
                "internalNGUI/Atlas/Base/Base", 
                "panel_titlebtn_bg", 
                -132, 
                214,
                2
            );
            panel_titlebtn_bg1.SetStyle(UIBasicSprite.Type.Sliced);
            panel_titlebtn_bg1.SetWH(165,47);
            RgSprite panel_titlebtn_bg2 = RgCreator.CreateSprite( 
                mMailMain, 
                "internalNGUI/Atlas/Base/Base", 
                "panel_titlebtn_bg", 
                44, 
                214,
                2
                );
            panel_titlebtn_bg2.SetStyle(UIBasicSprite.Type.Sliced);
            panel_titlebtn_bg2.SetWH(165,47);


            // Claim-all button. Its listener is kept in uGetAllBtn so that AddTypeBtn can retarget
            // it per tab without recreating the sprite.
            tGetAllBtn      = RgCreator.CreateSprite(
                mMailMain, 
                "internalNGUI/Atlas/Base/Base", 
                "bg_13", 
                240, 
                218f, 
                2
            );
            tGetAllBtn.SetStyle(UIBasicSprite.Type.Sliced);
            tGetAllBtn.SetWH(144,43);
            uGetAllBtn      = tGetAllBtn.GetEventLis();

            RgSprite tTitle = RgCreator.CreateSprite(
                mMailMain, 
                "internalNGUI/Atlas/Text/Text", 
                "quanbushouqu", 
                240.3f, 
                219f, 
                3
            );
            tTitle.SetWH(124,36);

            // Close button. CloseWin plays the closing effect before anything is torn down.
            RgSprite tTitleBtn3 = RgCreator.CreateSprite(mMailMain, "internalNGUI/Atlas/Base/Base", "close_btn", 359f, 259f, 2);
                UIEventListener ul = tTitleBtn3.GetEventLis(false,true);
                ul.onClick += CloseWin;
            
            
            // First list request, for the default tab. The tab type is both the a= query value and
            // the last argument. The following k7 request is sent with 1 as its last argument.
            RgNetwork.SendHttp(mRt, "mail", "&a=" + mMailType, mMailType);
            RgNetwork.SendHttp(mRt, "action", "&key=k7", 1);//获取是否有离线消息
                    
            // Wired once here. Because this sprite survives tab rebuilds, the handler is never
            // added a second time.
            uGetAllBtn.onClick += ClickGetAllBtn;
            // Draws the tabs now. The list stays empty until an Update method runs.
            AddTypeBtn();
        }

        /// <summary>
        /// Full redraw for the text tab. Tabs come first because AddTypeBtn recreates mTypeCont,
        /// and AddQiPao draws its badges into that container; the list is rebuilt last.
        /// </summary>
        public void UpdateTextMail() {
            AddTypeBtn();
            AddQiPao();
            AddMailBar();
        }

        /// <summary>
        /// Adds badges into the current mTypeCont without recreating it; only AddTypeBtn clears
        /// earlier badges.
        /// </summary>
        public void UpdateBubble() {
            AddQiPao();
        }

        /// <summary>
        /// Shows the awards just gained, then rebuilds tabs, badges and the whole list. The source
        /// record follows mMailType; on the TEXT tab tMail stays null and no list comparison runs.
        /// </summary>
        public void UpdateMail() {
            UWinTool.ShowTextPromptContListClear();
            RDMail tMail = null;
            if (mMailType == MAIL_TYPE.FRIEND) {
                if (Dt.inst.dMailFrd != null) {
                    tMail = Dt.inst.dMailFrd;
                }
            } else if (mMailType == MAIL_TYPE.SYSTEM) {
                if (Dt.inst.dMailAward != null) {
                    tMail = Dt.inst.dMailAward;
                }
            }

            // Single claim: the mail recorded by ClickGetBtn is shown on its own unless its flag
            // is WASH, and no snapshot comparison is done.
            if (!this.isGetAllBtn) {
                if (mCurAward != null) {
                    //一键领取以及缴纳领取奖励不显示
                    if (mCurAward.flag != AWARD_FLAG.WASH) {
                        UWinTool.GetSingleAward(mCurAward, mMailMain);
                    }
                }
                else if (tMail != null && tMail.list != null && this.mCurAwardList != null) {
                    // Collects snapshot mails whose id no longer appears in the refreshed list,
                    // which are the ones just claimed. Example: snapshot ids 3, 5 and 8 with a new
                    // list holding only 5 give tempList 3 and 8. The nested loops cost snapshot
                    // size times list size.
                    List<RDMail.Award> tempList = new List<RDMail.Award>();
                    for (int i = 0; i < this.mCurAwardList.Count; i++) {
                        bool flag = true;
                        for (int j = 0; j < tMail.list.Count; j++) {
                            if (tMail.list[j].id == this.mCurAwardList[i].id) {
                                flag = false;
                                break;
                            }
                        }
                        if(flag) {
                            tempList.Add(this.mCurAwardList[i]);
                        }
                    }
                    // isUpdate records whether anything vanished; RemoveMailBar reads it after a
                    // claim-all.
                    if (tempList != null && tempList.Count > 0) {
                        this.isUpdate = true;
                        for (int i = 0; i < tempList.Count; i++) {
                            if (mCurAward.flag != AWARD_FLAG.WASH) {
                                UWinTool.GetSingleAward(tempList[i], mMailMain);
                            }  
                        }
                    }
                    else {
                        this.isUpdate = false;
                    }
                }
            } else {
                // Claim-all: the same comparison is made, but every vanished mail is shown, WASH
                // awards included.
                if (tMail != null && tMail.list != null && this.mCurAwardList != null) {
                    List<RDMail.Award> tempList = new List<RDMail.Award>();
                    for (int i = 0; i < this.mCurAwardList.Count; i++) {
                        bool flag = true;
                        for (int j = 0; j < tMail.list.Count; j++) {
                            if (tMail.list[j].id == this.mCurAwardList[i].id) {
                                flag = false;
                                break;
                            }
                        }
                        if(flag) {
                            tempList.Add(this.mCurAwardList[i]);
                        }
                    }
                    if (tempList != null && tempList.Count > 0) {
                        this.isUpdate = true;
                        for (int i = 0; i < tempList.Count; i++) {
                            UWinTool.GetSingleAward(tempList[i], mMailMain);
                        }
                    }
                    else {
                        this.isUpdate = false;
                    }
                }
            }

            // AddTypeBtn also empties mCurAward and mCurAwardList, so the recorded click is used
            // up here; isGetAllBtn is reset last.
            AddTypeBtn();
            AddQiPao();
            AddMailBar();
            this.isGetAllBtn = false;
        }

        /// <summary>
        /// Patches the list instead of rebuilding it: it shows the award or awards the same way as
        /// UpdateMail, then RemoveMailBar removes one bar or rebuilds. Here the tab type is
        /// compared with the literals 1 and 2, not with MAIL_TYPE.
        /// </summary>
        public void UpdateMailTwo() {
            UWinTool.ShowTextPromptContListClear();
            RDMail tMail = null;
            if (mMailType == 1) {
                if (Dt.inst.dMailFrd != null) {
                    tMail = Dt.inst.dMailFrd;
                }
            } else if (mMailType == 2) {
                if (Dt.inst.dMailAward != null) {
                    tMail = Dt.inst.dMailAward;
                }
            }
            // With no record it returns early, leaving isGetAllBtn, the tabs and the list as they
            // were.
            if (tMail == null) {
                return;
            }
            
            if (!this.isGetAllBtn) {
                if (mCurAward != null) {
                    //一键领取以及缴纳领取奖励不显示
                    if (mCurAward.flag != AWARD_FLAG.WASH) {
                        UWinTool.GetSingleAward(mCurAward, mMailMain);
                    }
                }
                else if (tMail.list != null) {
                    List<RDMail.Award> tempList = new List<RDMail.Award>();
                    for (int i = 0; i < this.mCurAwardList.Count; i++) {
                        bool flag = true;
                        for (int j = 0; j < tMail.list.Count; j++) {
                            if (tMail.list[j].id == this.mCurAwardList[i].id) {
                                flag = false;
                                break;
                            }
                        }
                        if(flag) {
                            tempList.Add(this.mCurAwardList[i]);
                        }
                    }
                    if (tempList != null && tempList.Count > 0) {
                        this.isUpdate = true;
                        for (int i = 0; i < tempList.Count; i++) {
                            if (mCurAward.flag != AWARD_FLAG.WASH) {
                                UWinTool.GetSingleAward(tempList[i], mMailMain);
                            }         
                        }
                    }
                    else {
                        this.isUpdate = false;
                    }
                }
            } else {
                if (tMail.list != null) {
                    List<RDMail.Award> tempList = new List<RDMail.Award>();
                    for (int i = 0; i < this.mCurAwardList.Count; i++) {
                        bool flag = true;
                        for (int j = 0; j < tMail.list.Count; j++) {
                            if (tMail.list[j].id == this.mCurAwardList[i].id) {
                                flag = false;
                                break;
                            }
                        }
                        if(flag) {
                            tempList.Add(this.mCurAwardList[i]);
                        }
                    }
                    if (tempList != null && tempList.Count > 0) {
                        this.isUpdate = true;
                        for (int i = 0; i < tempList.Count; i++) {
                            UWinTool.GetSingleAward(tempList[i], mMailMain);
                        }
                    }
                    else {
                        this.isUpdate = false;
                    }
                }
            }
            // Here the flag is reset before AddTypeBtn. AddTypeBtn clears the click record, but
            // mClickId and isUpdate survive for RemoveMailBar.
            this.isGetAllBtn = false;
            AddTypeBtn();
            AddQiPao();
            RemoveMailBar();
        }

        /// <summary>
        /// After a claim-all (mClickId 0), it rebuilds only if some mail vanished. After a single
        /// claim, it destroys that bar, slides neighbouring bars by one bar height (92) to close
        /// the gap, and drops the mail from mMailData.list so that later index lookups match the
        /// screen.
        /// </summary>
        private void RemoveMailBar() {
            if (mClickId == 0) {
                if (this.isUpdate == true) {
                    AddTypeBtn();
                    AddQiPao();
                    AddMailBar();
                }
            } else {

                // tnum is the list count taken before the claimed mail is removed from the list.
                int tnum = 0;
                if (mMailData != null) {
                    tnum = mMailData.list.Count;
                }


                // Only a bar whose delayed build has run is in mMainBarList. Otherwise nothing is
                // destroyed, moved or removed from the list.
                if (mMainBarList.ContainsKey(mClickId)) {
                    UtilG.Destory(mMainBarList[mClickId]);
                    mMainBarList.Remove(mClickId);
                    UtilG.Log("GetMailListIndex(mClickId)===================" + this.GetMailListIndex(mClickId));
                    if (this.GetMailListIndex(mClickId) != -1) {
                        // With five or more bars: when more bars sit above the claimed one than
                        // below it, the upper bars move down by 92; otherwise the lower bars move
                        // up. Example: tnum 8 and index 6 give 6 > 1, so bars 0 to 5 move down;
                        // index 2 gives 2 > 5, which is false, so bars 3 to 7 move up.
                        if (tnum >= 5) {
                            if (this.GetMailListIndex(mClickId) > tnum - (this.GetMailListIndex(mClickId) + 1))
                            {    
                                for (int i = 0; i < this.GetMailListIndex(mClickId); i++) {
                                    if (mMainBarList.ContainsKey(mMailData.list[i].id)) {
                                        RgContainer tBar    = mMainBarList[mMailData.list[i].id];
                                        Vector3 mLocalPos   = tBar.tf.localPosition;
                                        mLocalPos.y         -= 92;
                                        tBar.tf.localPosition = mLocalPos;
                                    }
                                }    
                            } else {
                                for (int i = this.GetMailListIndex(mClickId) + 1; i < tnum; i++)
                                {
                                    if (mMainBarList.ContainsKey(mMailData.list[i].id)) {
                                        RgContainer tBar    = mMainBarList[mMailData.list[i].id];
                                        Vector3 mLocalPos   = tBar.tf.localPosition;
                                        mLocalPos.y         += 92;
                                        tBar.tf.localPosition = mLocalPos;
                                    }
                                }
                            }

                        } else {
                            // With fewer than five bars, the lower bars always move up. This loop
                            // indexes mMainBarList without ContainsKey, so it expects every later
                            // bar to be built already.
                            for (int i = this.GetMailListIndex(mClickId) + 1; i < tnum; i++) {
                                RgContainer tBar    = mMainBarList[mMailData.list[i].id];
                                Vector3 mLocalPos   = tBar.tf.localPosition;
                                mLocalPos.y         += 92;
                                tBar.tf.localPosition = mLocalPos;
                            }
                        }
                        
                    }

                    // The index is looked up once more, and the list entry is removed last, so the
                    // shift loops above still see the original order.
                    mMailData.list.Remove(mMailData.list[this.GetMailListIndex(mClickId)]);
                    
                }    


                // Logs the mask's child count 0.1 s later; nothing else runs in this delegate.
                mMask.RegisterDelay(
                    delegate {
                        UtilG.Log("mMask.tf.childCount==================================" + mMask.tf.childCount);

                    }, 0.1f);
            }
            
        }

        /// <summary>
        /// Linear search of mMailData.list for the id. It returns -1 only when mMailData is null;
        /// otherwise it returns the first matching index, or 0 when no entry matches.
        /// </summary>
        private int GetMailListIndex(int id) {
            if (mMailData == null) {
                return -1;
            }
            int m = 0;
            for(int i = 0, len = mMailData.list.Count; i < len; i++) {
                RDMail.Award tValue = mMailData.list[i];
                if(id == tValue.id) {
                    m = i;
                    break;
                }
            }
            return m;
        }

        /// <summary>
        /// Clears the click record, rebuilds the three tab buttons in a fresh mTypeCont and points
        /// uGetAllBtn at the selected tab. The selected tab gets bg_13 and the others bg_10. Each
        /// button's parameter is its own type, which ClickTypeBtn reads. addY stays 0, so all tabs
        /// share one row.
        /// </summary>
        public void AddTypeBtn(){
            mCurAward = null;
            mCurAwardList.Clear();
            // The old container goes with its buttons, listeners and badges, so click handlers
            // never pile up across rebuilds.
            mTypeCont           = UtilG.Destory(mTypeCont);
            mTypeCont           = RgCreator.CreateContainer(mMailMain, "mTypeCont");
            int addY            = 0;
            RgSprite btnP1;
            RgSprite btnP2;
            if(mMailType == MAIL_TYPE.FRIEND){
                btnP1        = RgCreator.CreateSprite(  
                    mTypeCont, 
                    "internalNGUI/Atlas/Base/Base", 
                    "bg_13", 
                    -304, 
                    211 - addY, 
                    2
                );
                btnP1.SetStyle(UIBasicSprite.Type.Sliced);
                btnP1.SetWH(144,43);
                // The claim-all button carries the current tab type.
                uGetAllBtn.parameter = MAIL_TYPE.FRIEND;

            }else{
                btnP1        = RgCreator.CreateSprite(  
                    mTypeCont, 
                    "internalNGUI/Atlas/Base/Base", 
                    "bg_10", 
                    -304, 
                    211 - addY, 
                    2
                );
                btnP1.SetStyle(UIBasicSprite.Type.Sliced);
                btnP1.SetWH(144,43);
            }
            // The listener is attached whether or not the tab is selected; ClickTypeBtn ignores
            // clicks on the tab already shown.
            UIEventListener uClick      = btnP1.GetEventLis();
            uClick.parameter            = MAIL_TYPE.FRIEND;//call btn_type
            uClick.onClick              += ClickTypeBtn;

            RgSprite tSprite    = RgCreator.CreateSprite(
                mTypeCont, 
                "internalNGUI/Atlas/Text/Text", 
                "youqingdianshu", 
                -304, 
                213 - addY,
                4
            );

            if(mMailType == MAIL_TYPE.SYSTEM){
                 btnP2        = RgCreator.CreateSprite( 
                    mTypeCont, 
                    "internalNGUI/Atlas/Base/Base", 
                    "bg_13", 
                    -132, 
                    211 - addY, 
                    2
                );
                btnP2.SetStyle(UIBasicSprite.Type.Sliced);
                btnP2.SetWH(144,43);
                uGetAllBtn.parameter = MAIL_TYPE.SYSTEM;

            }else{
                btnP2        = RgCreator.CreateSprite( 
                    mTypeCont, 
                    "internalNGUI/Atlas/Base/Base", 
                    "bg_10", 
                    -132, 
                    211 - addY, 
                    2
                );
                btnP2.SetStyle(UIBasicSprite.Type.Sliced);
                btnP2.SetWH(144,43);
            }
            UIEventListener uClick2     = btnP2.GetEventLis();
            uClick2.parameter           = MAIL_TYPE.SYSTEM;//call btn_type
            uClick2.onClick             += ClickTypeBtn;

            RgSprite tSprite2        = RgCreator.CreateSprite(
                mTypeCont,
                "internalNGUI/Atlas/Text/Text", 
                "liwuxiang", 
                -132, 
                211 - addY,
                4
            );

            RgSprite tSprite3;
            // On the TEXT tab, uGetAllBtn gets TEXT, and ClickGetAllBtn sends no request for that
            // type.
            if (mMailType == MAIL_TYPE.TEXT) {
                tSprite3   = RgCreator.CreateSprite(
                    mTypeCont,  
                    "internalNGUI/Atlas/Base/Base", 
                    "bg_13", 
                    44, 
                    211 - addY, 
                    2
                );
                tSprite3.SetStyle(UIBasicSprite.Type.Sliced);
                tSprite3.SetWH(144,43);
                uGetAllBtn.parameter = MAIL_TYPE.TEXT;
            } else {
                tSprite3   = RgCreator.CreateSprite(
                    mTypeCont, 
                    "internalNGUI/Atlas/Base/Base", 
                    "bg_10", 
                    44, 
                    211 - addY, 
                    2
                );
                tSprite3.SetStyle(UIBasicSprite.Type.Sliced);
                tSprite3.SetWH(144,43);
            }
            

            UIEventListener uClick3     = tSprite3.GetEventLis();
            uClick3.parameter           = MAIL_TYPE.TEXT;
            uClick3.onClick             += ClickTypeBtn;

            RgSprite tSprite4        = RgCreator.CreateSprite(
                mTypeCont, 
                "internalNGUI/Atlas/Text/Text", 
                "textmail", 
                44, 
                211 - addY,
                4
            );

        }

        /// <summary>
        /// Draws count badges on the tabs: unread text mails (status 0) over the third tab at x =
        /// 118, the record's fn over the first at -232, and gn over the second at -60. A count of
        /// zero draws nothing.
        /// </summary>
        private void AddQiPao() {
            int addY = 0;
            RDMail tMail = null;
            if (mMailType == MAIL_TYPE.FRIEND) {
                if (Dt.inst.dMailFrd != null) {
                    tMail = Dt.inst.dMailFrd;
                }
            } else if(mMailType == MAIL_TYPE.SYSTEM){
                if (Dt.inst.dMailAward != null) {
                    tMail = Dt.inst.dMailAward;
                }
            } else if (mMailType == MAIL_TYPE.TEXT) {
                // On the TEXT tab, fn and gn both come from dMailFrd when it is present, or else
                // from dMailAward, so the friend and system badges read the same record.
                if (Dt.inst.dMailFrd != null) {
                    tMail = Dt.inst.dMailFrd;
                } else if (Dt.inst.dMailAward != null) {
                    tMail = Dt.inst.dMailAward;
                }
            }

            // Counted before the null check on tMail, so the text badge appears even when no mail
            // record is loaded. Example: statuses 0, 1, 0 give a count of 2.
            int tNewTextMailCount = 0;
            if (Dt.inst.dTextMailList != null) {
                List<DNetTextMailTitle> dtxtmails = Dt.inst.dTextMailList.ts;
                tNewTextMailCount += dtxtmails.Count(txt => txt.status == 0);
            }

            if (tNewTextMailCount > 0) {
                RgSprite panel_hongdian_0        = RgCreator.CreateSprite(
                                                                mTypeCont, 
                                                                "internalNGUI/Atlas/Base/Base", 
                                                                "flag_7", 
                                                                118,
                                                                220 - addY,
                                                                3
                                                            );
                RgLabel mNum = RgCreator.CreateText(
                                                                mTypeCont,
                                                                "NGUI/Font/num",
                                                                tNewTextMailCount + "", 
                                                                118, 
                                                                220 - addY, 
                                                                10, 
                                                                17,
                                                                UIWidget.Pivot.Center,
                                                                0,
                                                                0xFAECBBFF
                                                            );
            }
    
            if (tMail == null) {
                return;
            }
            if (tMail.fn > 0) {
                RgSprite panel_hongdian_0        = RgCreator.CreateSprite(
                                                                mTypeCont, 
                                                                "internalNGUI/Atlas/Base/Base", 
                                                                "flag_7", 
                                                                -232,
                                                                220 - addY,
                                                                3
                                                            );
                RgLabel mNum = RgCreator.CreateText(
                                                                mTypeCont,
                                                                "NGUI/Font/num",
                                                                tMail.fn + "", 
                                                                -232, 
                                                                220 - addY, 
                                                                10, 
                                                                17,
                                                                UIWidget.Pivot.Center,
                                                                0,
                                                                0xFAECBBFF
                                                            );
            }
            if (tMail.gn > 0) {
                RgSprite panel_hongdian_0        = RgCreator.CreateSprite(
                                                                mTypeCont, 
                                                                "internalNGUI/Atlas/Base/Base", 
                                                                "flag_7", 
                                                                -60,
                                                                220 - addY,
                                                                3
                                                            );
                RgLabel mNum = RgCreator.CreateText(
                                                                mTypeCont,
                                                                "NGUI/Font/num",
                                                                tMail.gn + "", 
                                                                -60, 
                                                                222 - addY, 
                                                                10, 
                                                                17,
                                                                UIWidget.Pivot.Center,
                                                                0,
                                                                0xFAECBBFF
                                                            );
            }
        }

        /// <summary>
        /// Opens a reader overlay for Dt.inst.dTextMailContent with title, sender, send time, a
        /// divider and the body inside a scrollable mask. The overlay hangs off mRt with panel
        /// depth and sorting order 20, and the body's panel uses 21 so it draws above the overlay
        /// background.
        /// </summary>
        public void OnOpenTextMail() {
            if (mTextMailContent != null) {
                UtilG.Destory(mTextMailContent);
            }
            // content is used without a null check, so it must be loaded before this method is
            // called.
            DNetTextMailContent content = Dt.inst.dTextMailContent;

            mTextMailContent = RgCreator.CreateContainer(mRt, "mMailContent", 0, 0, 0, -600);
            mTextMailContent.SetPanel().depth = 20;
            mTextMailContent.SetPanel().sortingOrder = 20;
            UtilUI.CreateCoverLayer(mTextMailContent);

            RgSprite bg = RgCreator.CreateSprite(
                mTextMailContent,
                "internalNGUI/Atlas/Base/Base",
                "panel_bg_7",
                0, 
                -10,
                2
                );
            bg.SetStyle(UIBasicSprite.Type.Sliced);
            bg.SetWH(680, 524);

            RgLabel title = RgCreator.CreateText(
                mTextMailContent,
                content.title,
                0,
                207,
                3,
                25,
                UIWidget.Pivot.Center,
                0,
                0xFAECBBFF
            );
            title.SetOutline(0x877456FF, 1, 1);
            title.SetColor(0xFFFFFFFF);
            title.SetAlign(UIWidget.Pivot.Left);
            title.SetPos(new Vector3(-308, 198));

            RgLabel from = RgCreator.CreateText(
                mTextMailContent,
                content.from,
                -100,
                107,
                3,
                25,
                UIWidget.Pivot.Center,
                0,
                0xFAECBBFF
            );
            from.SetAlign(UIWidget.Pivot.Left);
            from.SetPos(new Vector3(-308, 158, 0));

            // ctime is converted by UtilG.StampToDateTime, then shown in the device's local time
            // as year/month/day hours:minutes:seconds.
            DateTime startTime = UtilG.StampToDateTime(content.ctime);
            string date = startTime.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
            RgLabel send_time = RgCreator.CreateText(
                mTextMailContent,
                date,
                192,
                158,
                3,
                23,
                UIWidget.Pivot.Center,
                0,
                0xFAECBBFF
            );

            RgSprite line = RgCreator.CreateSprite(
                mTextMailContent,
                "internalNGUI/Atlas/Base/Base",
                "flag_61",
                0,
                125,
                3
                );
            line.SetStyle(UIBasicSprite.Type.Sliced);
            line.SetWH(630, 6);

            // Clipping area for the body. Its parent gets its own panel, which the label below
            // scrolls vertically.
            RgContainer mask = UtilUI.CreateMask(
                mTextMailContent,
                new Vector3(0, -24, 0),
                new Vector4(0, -45, 680, 360),
                2,
                0,
                true
                );
            UIPanel panel = mask.parent.SetPanel();
            panel.depth = 21;
            panel.sortingOrder = 21;
            panel.clipOffset = new Vector2(panel.clipOffset.x, panel.clipOffset.y);

            RgLabel label = RgCreator.CreateText(
                mask, 
                "Mail Content",
                -316,
                147, 
                4, 
                20,
                UIWidget.Pivot.Center,
                0,
                0xFAECBBFF
                );
            // The layout is set before the text. With ResizeHeight and a 640 maximum width, the
            // label grows downward from its top-left anchor to fit the body, and the vertical drag
            // scroll moves it.
            label.SpacingY = 10;
            label.CancelOutline();
            label.SetAlign(UIWidget.Pivot.TopLeft);
            label.Overflow = UILabel.Overflow.ResizeHeight;
            label.SetMaxWidth(640);
            label.SetPos(new Vector3(-316, 126, 0));
            label.Text = content.content;
            label.SetDragScroll(mask.parent.tf, UIScrollView.Movement.Vertical);

            RgSprite close_btn = RgCreator.CreateSprite(
                mTextMailContent, 
                "internalNGUI/Atlas/Base/Base", 
                "close_btn",
                290, 
                228f, 
                10);

            UIEventListener uTextMailClose = close_btn.GetEventLis(false, true);
            // Assigned with = rather than +=, so this delegate replaces any handler already on the
            // listener.
            uTextMailClose.onClick = (go) => {
                UtilG.Destory(mTextMailContent);
            };
        }

        /*
         * 文字邮件由网络回来直接走，而通过AddMailBar方法走以来Dt.inst.dTextMailList
         */
        private void AddTextMailBar() {
            // Lists text mails from Dt.inst.dTextMailList.ts, or shows an empty-list message when
            // that object or its list is null.
            if (Dt.inst.dTextMailList == null || Dt.inst.dTextMailList.ts == null) {
                RgCreator.CreateText(
                    mMask, 
                    Lang.inst().Get(2,17),
                    0,
                    0,
                    10,
                    26,
                    UIWidget.Pivot.Center,
                    0,
                    0xFAECBBFF);
                return;
            }

            List<DNetTextMailTitle> mailTitleList = Dt.inst.dTextMailList.ts;

            // Sorts in place, so the list held in Dt.inst is reordered too: lower status first,
            // then higher id first within the same status. Example: (status 0, id 5), (0, 9), (1,
            // 7) become ids 9, 5, 7.
            mailTitleList.Sort((DNetTextMailTitle a, DNetTextMailTitle b) => {
                if (a.status != b.status) {
                    return a.status.CompareTo(b.status);
                } else {
                    return b.id.CompareTo(a.id);
                }
            });

            int mBarSpace   = 92;
            // Each bar container is placed at once at y = 132 - i*92, but its contents are built
            // i*0.02 s later. For example, bar 3 sits at -144 and fills in after 0.06 s.
            for (int i = 0, len = mailTitleList.Count; i < len; i++) {
                DNetTextMailTitle mailTitle = mailTitleList[i];
                RgContainer mBar    = RgCreator.CreateContainer(
                    mMask,
                    "mMailBarCont" + i,
                    0,
                    132 - i * mBarSpace
                    );
                mMask.RegisterDelay(
                    delegate(object[] _params) {
                        DNetTextMailTitle bts = (DNetTextMailTitle)_params[0];
                        RgContainer tempMBar = (RgContainer)_params[1];
                        RgSprite panel_bg_2        = RgCreator.CreateSprite(
                            tempMBar, 
                            "internalNGUI/Atlas/Base/Base", 
                            "panel_bg_2", 
                            0, 
                            2,
                            0
                            );
                        panel_bg_2.SetStyle(UIBasicSprite.Type.Sliced);
                        panel_bg_2.SetWH(788,90);
                        UIEventListener uClickMail = panel_bg_2.GetEventLis(false, true);
                        panel_bg_2.SetDragScroll(mMask.parent.tf, UIScrollView.Movement.Vertical);
                        // The background and the read button both carry id and status; OnClickRead
                        // turns the status into the request's last argument.
                        uClickMail.parameter = new object[]{ bts.id, mailTitle.status };
                        uClickMail.onClick += OnClickRead;
                        RgSprite icon        = RgCreator.CreateSprite(
                            tempMBar, 
                            "internalNGUI/Atlas/Base/Base", 
                            "email_icon", 
                            -332, 
                            -10, 
                            3
                            );
                        RgLabel fromLabel = RgCreator.CreateText(
                            tempMBar,
                            mailTitle.@from,
                            116,
                            0,
                            3,
                            25,
                            UIWidget.Pivot.Center,
                            0,
                            0xFAECBBFF
                            );
                        fromLabel.SetAlign(UIWidget.Pivot.Left);
                        fromLabel.Overflow = UILabel.Overflow.ShrinkContent;
                        fromLabel.SetWH(100, 26);
                        fromLabel.SetPos(new Vector3(120, 0, 0));
                        
                        RgLabel titleLabel = RgCreator.CreateText(
                            tempMBar,
                            bts.title,
                            -280,
                            0,
                            3,
                            24,
                            UIWidget.Pivot.Center,
                            0,
                            0xFAECBBFF
                            );
                        titleLabel.SetAlign(UIWidget.Pivot.Left);
                        titleLabel.Overflow = UILabel.Overflow.ShrinkContent;
                        titleLabel.SetWH(390, 26);
                        titleLabel.SetPos(new Vector3(-280, 0, 0));
                        RgContainer mBarMask    = RgCreator.CreateContainer(
                            tempMBar,
                            "mBarMask",
                            0, 
                            0, 
                            20
                            );

                        // Unread mails get a read button whose pressed sprite tPress shows only
                        // while the button is held. Read mails get a text label instead.
                        if (mailTitle.status == 0) {
                            RgSprite tPress    = RgCreator.CreateSprite(
                                mBarMask, 
                                "internalNGUI/Atlas/Base/Base", 
                                "btn_3",
                                292,  
                                0, 
                                5);
                            tPress.active = false;

                            RgSprite tButton    = RgCreator.CreateSprite(
                                mBarMask, 
                                "internalNGUI/Atlas/Base/Base", 
                                "bg_3",
                                292,  
                                0, 
                                4
                                );
                            RgSprite tButtonText = RgCreator.CreateSprite(
                                mBarMask,
                                "internalNGUI/Atlas/Text/Text", 
                                "readmail",
                                292, 
                                0, 
                                6);

                            UIEventListener uButton = tButton.GetEventLis(false, true);
                            uButton.onPress += (go, press) => {
                                tPress.active = press;
                            };
                            uButton.parameter = new object[]{ bts.id, mailTitle.status };
                            uButton.onClick += OnClickRead;
                        } else {
                            RgLabel tButtonText = RgCreator.CreateText(
                                mBarMask,
                                Lang.inst().Get(2, 932),
                                292,
                                0,
                                4,
                                25,
                                UIWidget.Pivot.Center,
                                0,
                                0xFAECBBFF
                                );
                        }
                    }, i * 0.02f, new object[]{ mailTitle, mBar, i, len });
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch: a fresh container, a 788x450 clipping mask and a scroll
        /// bar, then the text-mail list, an empty message, or one bar per mail. mMainBarList is
        /// cleared first because the old bars are destroyed along with mItemCont.
        /// </summary>
        public void AddMailBar(){
            mMainBarList.Clear();
            mItemCont       = UtilG.Destory(mItemCont);
            mItemCont       = RgCreator.CreateContainer(mMailMain, "mItemCont");
            mMask           = UtilUI.CreateMask(mItemCont, new Vector3(0, 0, 0), new Vector4(0, -45, 788, 450), 4, 0);
    
            RgContainer mScrollBarCont      = UtilUI.SetScrollBar(mItemCont, 440, 10);
            mScrollBarCont.X                = 418f;
            mScrollBarCont.Y                = -52f;
            UIScrollBar tScrollBar          = mScrollBarCont.go.GetComponent<UIScrollBar>();

            // The text tab has its own builder. mMailData is nulled so that bar lookups and
            // claim-all see no list.
            if (mMailType == MAIL_TYPE.TEXT) {
                mMailData = null;
                AddTextMailBar();
                return;
            }
            

            mMailData = null;
            if (mMailType == MAIL_TYPE.FRIEND) {
                if (Dt.inst.dMailFrd != null) {
                    mMailData = Dt.inst.dMailFrd;
                }
            } else if(mMailType == MAIL_TYPE.SYSTEM){
                if (Dt.inst.dMailAward != null) {
                    mMailData = Dt.inst.dMailAward;
                }
            }

            // With no record, FRIEND and SYSTEM each get their own message. A record whose fn
            // (FRIEND) or gn (SYSTEM) is 0 gets the same message below, whatever its list holds.
            if(mMailData == null || mMailData.list == null){
                if(mMailType == MAIL_TYPE.FRIEND){
                    RgLabel tTextTitl    = RgCreator.CreateText(
                        mMask, 
                        Lang.inst().Get(2,12), 
                        0, 
                        0, 
                        10, 
                        26,
                        UIWidget.Pivot.Center,
                        0,
                        0xFAECBBFF
                    );
                    tTextTitl.SetMaxWidth(390);
                    tTextTitl.SetSpacling(2, 8);
                }else{
                    RgLabel tTextTitl    = RgCreator.CreateText(
                        mMask, 
                        Lang.inst().Get(2,13), 
                        0, 
                        0, 
                        10, 
                        26,
                        UIWidget.Pivot.Center,
                        0,
                        0xFAECBBFF
                    );
                }
                return;
            }

            if(mMailData.fn == 0 && mMailType == MAIL_TYPE.FRIEND){
                RgLabel tTextTitl    = RgCreator.CreateText(
                    mMask, 
                    Lang.inst().Get(2,12), 
                    0, 
                    0, 
                    10, 
                    26,
                    UIWidget.Pivot.Center,
                    0,
                    0xFAECBBFF
                    );
                tTextTitl.SetMaxWidth(390);
                tTextTitl.SetSpacling(2, 8);
                return;
            }

            if(mMailData.gn == 0 && mMailType == MAIL_TYPE.SYSTEM){
                RgLabel tTextTitl    = RgCreator.CreateText(
                    mMask, 
                    Lang.inst().Get(2,13), 
                    0, 
                    0, 
                    10,  
                    26,
                    UIWidget.Pivot.Center,
                    0,
                    0xFAECBBFF);
                return;
            }

            int mBarSpace   = 92;
            int mRewardSpace = 120;
            int mListCount    = mMailData.list.Count;
            // Fewer than five bars do not fill the mask: four bars span 4*92 = 368 units of the
            // 450-unit height. In that case a sprite sized to the whole mask area is added behind
            // them.
            if(mListCount< 5){

                RgSprite UWinArena3       = RgCreator.CreateSprite( 
                    mMask, 
                    "internalNGUI/Atlas/Base/Base", 
                    "bg_white", 
                    0, 
                    178,
                    1,
                    UIWidget.Pivot.Top
                    );
                UWinArena3.SetStyle(UIBasicSprite.Type.Sliced);
                UWinArena3.SetColor(0x00000001);
                UWinArena3.SetWH(788,450);
            }

            // One bar per mail, placed now and filled in after i*0.02 s. The mail and its bar
            // reach the delegate through the params array, while tAward, declared inside the loop,
            // keys mMainBarList.
            for (int i = 0; i < mListCount; i++) {
                RgContainer mBar    = RgCreator.CreateContainer(
                                                                mMask,
                                                                "mMailBarCont" + i,
                                                                0, 
                                                                132 - i*mBarSpace
                                                                );
                RDMail.Award tAward = mMailData.list[i];
                mMask.RegisterDelay(
                    delegate(object[] _params) {
                        RDMail.Award temp = (RDMail.Award)_params[0];
                        RgContainer tempMBar = (RgContainer)_params[1];
                        RgSprite panel_bg_2        = RgCreator.CreateSprite(
                            tempMBar, 
                            "internalNGUI/Atlas/Base/Base", 
                            "panel_bg_2", 
                            0, 
                            2,
                            0
                            );
                        panel_bg_2.SetStyle(UIBasicSprite.Type.Sliced);
                        panel_bg_2.SetWH(788,90);
                        /* 对背景内容进行裁剪 在mailbg头像上面显示 */
                        RgSprite hzTop        = RgCreator.CreateSprite(
                            tempMBar, 
                            "internalNGUI/Atlas/Base/Base", 
                            "panel_box_1", 
                            -347, 
                            2, 
                            21
                            );

                                
                        RgContainer tIconMask    = RgCreator.CreateContainer(
                            tempMBar, 
                            "mBarMask", 
                            0, 
                            0, 
                            20
                            );

                        RgSprite iconSprite;
                        // Friend mails show the sender's head from UtilItem.GetFriendHeadInfo,
                        // whose Value is passed as the atlas and Key as the sprite. Other mails
                        // use flag_38 when headid is 2 and flag_39 otherwise.
                        if (mMailType == MAIL_TYPE.FRIEND) {
                            KeyValuePair<string, string> info = UtilItem.GetFriendHeadInfo(temp.headid);
                            iconSprite   = RgCreator.CreateSprite(
                                tIconMask, 
                                info.Value, 
                                info.Key, 
                                -347, 
                                3, 
                                0);                        
                        } else if (temp.headid == 2) {
                            iconSprite   = RgCreator.CreateSprite(
                                tIconMask, 
                                "internalNGUI/Atlas/Base/Base", 
                                "flag_38", 
                                -347, 
                                3, 
                                0);
                        } else {
                            iconSprite   = RgCreator.CreateSprite(
                                tIconMask, 
                                "internalNGUI/Atlas/Base/Base", 
                                "flag_39", 
                                -347, 
                                3, 
                                0);
                        }

                        RgLabel titleLabel = RgCreator.CreateText(
                            tIconMask,
                            temp.title,
                            -285,
                            0,
                            10,
                            23,
                            UIWidget.Pivot.Left,
                            0, 
                            0xFAECBBFF
                            );
                        titleLabel.SetMaxWidth(244);
                        titleLabel.SpacingY = 5;
                        titleLabel.SetColor(0xFFA400FF);
                        titleLabel.SetShadow(0xff, 1.0f, 1.5f);

                        int addPosX = 0;

                        RgSprite tPress    = RgCreator.CreateSprite(
                                tIconMask, 
                                "internalNGUI/Atlas/Base/Base", 
                                "btn_3",
                                292,  
                                0, 
                                5);
                        tPress.active = false;

                        RgSprite tButton    = RgCreator.CreateSprite(
                            tIconMask, 
                            "internalNGUI/Atlas/Base/Base", 
                            "bg_3",
                            292,  
                            0, 
                            4
                            );
                        RgSprite tButtonText = RgCreator.CreateSprite(
                            tIconMask,
                            "internalNGUI/Atlas/Text/Text", 
                            "shouqu",
                            292, 
                            0, 
                            6);

                        UIEventListener uButton = tButton.GetEventLis(false, true);
                        uButton.onPress += (go, press) =>{
                            if(press){
                                tPress.active = true;
                            }else{
                                tPress.active = false;
                            }
                        };
                        // The claim button and a click on the bar background both pass the same
                        // mail to ClickGetBtn.
                        uButton.parameter = temp;
                        uButton.onClick += ClickGetBtn;


                        // Dragging the background scrolls the mask's parent vertically with
                        // momentum and spring, and drives tScrollBar.
                        panel_bg_2.SetDragScroll(mMask.parent.tf, UIScrollView.Movement.Vertical, 35, UIScrollView.DragEffect.MomentumAndSpring, tScrollBar);

                        UIEventListener uItemIconClick = panel_bg_2.GetEventLis(true, true, tempMBar);
                        uItemIconClick.parameter = temp;
                        uItemIconClick.onClick += ClickGetBtn;
                        RgSprite tCircle = null;

                        // Amounts of 10000 or more are divided by 10000 and followed by a unit
                        // text from Lang, so 25000 shows as 2.5 plus that text and 9999 shows as
                        // 9999. Rune mails always show 1, because their num holds the rune
                        // quality.
                        string num = string.Empty;
                        if (temp.num >= 10000) {
                            num = temp.num / 10000f + Lang.inst().Get(2, 931);
                        } else {
                            num = temp.num + string.Empty;
                        }

                        if (temp.flag == AWARD_FLAG.YX_RUNE) {
                            num = 1 + string.Empty;
                        }

                        RgLabel tNumLabel = RgCreator.CreateText(
                            tIconMask,
                            num,
                            0 + 55,
                            0,
                            10,
                            24,
                            UIWidget.Pivot.Center,
                            0,
                            0xFAECBBFF
                            );
                        

                        // Each recognised flag draws one icon at x = addPosX (0) and moves addPosX
                        // on by 120, so the marker and day text land at 120 and 175. A flag with
                        // no case leaves addPosX at 0, putting the marker at 0 and the day text at
                        // 55, where the count label is.
                        switch (temp.flag) {
                            case AWARD_FLAG.GOLD:
                                tCircle      = RgCreator.CreateSprite(
                                    tIconMask, 
                                    "internalNGUI/Atlas/Base/Base", 
                                    "flag_21", 
                                    0 + addPosX, 
                                    0 , 
                                    4
                                    );
                                tCircle.SetScale(0.6f);
                                addPosX += mRewardSpace;
                                break;
                            case AWARD_FLAG.DIAMOND:
                                tCircle      = RgCreator.CreateSprite(
                                    tIconMask, 
                                    "internalNGUI/Atlas/Base/Base", 
                                    UtilUI.GetPngByIdSmall(2004), 
                                    0 + addPosX, 
                                    0 , 
                                    4
                                    );
                                tCircle.SetScale(0.6f);
                                addPosX += mRewardSpace;
                                break;
                            case AWARD_FLAG.TOKEN:
                                tCircle      = RgCreator.CreateSprite(
                                    tIconMask, 
                                    "internalNGUI/Atlas/Base/Base", 
                                    "start_icon", 
                                    0 + addPosX, 
                                    0 , 
                                    4
                                    );
                                tCircle.SetScale(0.6f);
                                addPosX += mRewardSpace;
                                break;
                            case AWARD_FLAG.PHYSICAL_STRENGTH:
                                tCircle      = RgCreator.CreateSprite(
                                    tIconMask,
                                    "internalNGUI/Atlas/Base/Base",
                                    UtilUI.GetPngByIdSmall(2003),
                                    0 + addPosX,
                                    0,
                                    4
                                    );
                                tCircle.SetWHScale(0.6f);
                                addPosX += mRewardSpace;
                                break;
                            case AWARD_FLAG.ARENA_CURRENCY:
                                tCircle      = RgCreator.CreateSprite(
                                    tIconMask,
                                    "internalNGUI/Atlas/Base/Base",
                                    UtilUI.GetPngByIdSmall(2001),
                                    0 + addPosX,
                                    0,
                                    4
                                    );
                                tCircle.SetWHScale(0.6f);
                                addPosX += mRewardSpace;
                                break;
                            case AWARD_FLAG.UNION_CURRENCY:
                                tCircle      = RgCreator.CreateSprite(
                                    tIconMask,
                                    "internalNGUI/Atlas/Base/Base",
                                    UtilUI.GetPngByIdSmall(2002),
                                    0 + addPosX,
                                    0,
                                    4
                                    );
                                tCircle.SetWHScale(0.6f);
                                addPosX += mRewardSpace;
                                break;
                            case AWARD_FLAG.HORSE:
                                RDUnit tUnit = new RDUnit();
                                tUnit = RDUnit.GetBaseByKindId(temp.cid);
                                KeyValuePair<string, string> info = UtilItem.GetUnitIconInfo(tUnit);
                                tCircle     = RgCreator.CreateSprite(
                                                    tIconMask, 
                                                    info.Value, 
                                                    info.Key,
                                                    0 + addPosX, 
                                                    0 , 
                                                    4
                                                    );
                                tCircle.SetScale(0.6f);
                                RgSprite bg     = RgCreator.CreateSprite(
                                                    tIconMask, 
                                                    "internalNGUI/Atlas/Base/Base", 
                                                    "head_frame", 
                                                    0 + addPosX, 
                                                    0 , 
                                                    5
                                                    );
                                bg.SetScale(0.6f);
                                addPosX += mRewardSpace;
                                break;
                            case AWARD_FLAG.ITEM:
                            case AWARD_FLAG.WASH:
                                UtilIcon.GetItemIcon(
                                    tIconMask, 
                                    RDItem.GetById(temp.cid), 
                                    0 + addPosX, 
                                    0 , 
                                    4
                                    ).SetScale(0.6f);
                                addPosX += mRewardSpace;
                                break;
                            case AWARD_FLAG.YX_RUNE:
                                int runeId = temp.cid;
                                // cid packs the rune: its hundreds and thousands digits give the
                                // set, and its last two digits give the index. Example: cid 12345
                                // gives set 23 and index 45.
                                RDRune.RuneSet _set = (RDRune.RuneSet)((runeId / 100) % 100);
                                RDRune.RuneIdx _idx = (RDRune.RuneIdx)(runeId % 100);
                                RDRune rune = new RDRune();
                                rune.runeSet = _set;
                                rune.runeIdx = _idx;
                                rune.quality = (RDRune.RuneQuality)temp.num;
                                UtilIcon.GetRuneItem2(tIconMask, rune, 0 + addPosX, 0)
                                    .SetScale(0.5f);
                                addPosX += mRewardSpace;
                                break;
                        }

                        RgSprite panel_box_1 = RgCreator.CreateSprite( 
                            tIconMask,  
                            "internalNGUI/Atlas/Base/Base", 
                            "flag_8", 
                            0 + addPosX, 
                            0, 
                            4);
                        RgLabel tTime2 = RgCreator.CreateText(
                            tIconMask,
                            temp.day,
                            0 + addPosX + 55,
                            0,
                            10,
                            24,
                            UIWidget.Pivot.Center,
                            0, 
                            0xFAECBBFF);
                        // The entry is registered only when the delayed build runs; RemoveMailBar
                        // depends on these entries.
                        mMainBarList.Add(tAward.id, tempMBar);
                    }, i * 0.02f, new object[]{ tAward, mBar, i, mListCount });

            }
        }


        

        /// <summary>
        /// Switches tabs by request only: it stores the new type and asks for that tab's data, and
        /// nothing is redrawn here. A click on the current tab returns right after clearing
        /// mCurAward. FRIEND and SYSTEM send the mail request with a set to the type; TEXT sends
        /// the k7 action request.
        /// </summary>
        private void ClickTypeBtn(GameObject _obj){
            mCurAward = null;
            int mTypeTemp   = (int)(RgView.GetListener(_obj).parameter);
            if(mMailType == mTypeTemp){
                return;
            }
            if(mTypeTemp == MAIL_TYPE.FRIEND){
                mMailType = mTypeTemp;
                RgNetwork.SendHttp(mRt, "mail", "&a=" + mMailType, mMailType);
            }else if(mTypeTemp == MAIL_TYPE.SYSTEM){
                mMailType = mTypeTemp;
                RgNetwork.SendHttp(mRt, "mail", "&a=" + mMailType, mMailType);
            } else if(mTypeTemp == MAIL_TYPE.TEXT){
                mMailType = mTypeTemp;
                RgNetwork.SendHttp(mRt, "action", "&key=k7", mMailType);
            }
            
        }

        /// <summary>
        /// Selects the TEXT tab and sends the same request that ClickTypeBtn sends for it, without
        /// the same-tab check.
        /// </summary>
        public void RequestTextMailList() {
            mMailType = MAIL_TYPE.TEXT;
            RgNetwork.SendHttp(mRt, "action", "&key=k7", mMailType);
        }

        /// <summary>
        /// Builds a description only for rune awards: the set name from (cid / 100) % 100, then "
        /// x" and num. Any other flag gives an empty string. Example: cid 12345 and num 3 give the
        /// name of set 23 followed by " x3".
        /// </summary>
        private string SwitchStyle(RDMail.Award _award){
            string tDescToReturn = string.Empty;
            switch(_award.flag){
                case AWARD_FLAG.YX_RUNE:
                    int id = _award.cid;
                    int set = (id / 100) % 100;
                    string runeName = UtilText.RuneSetEnum((RDRune.RuneSet)set);
                    tDescToReturn = runeName + " x" + _award.num;
                    break;
            }
            return tDescToReturn;
        }

        /// <summary>
        /// Reads id and status from the listener parameter and sends the k8 request for that id.
        /// The last argument is 10 for status 0 and 0 for any other status.
        /// </summary>
        private void OnClickRead(GameObject go) {
            object[] param = (object[])RgView.GetListener(go).parameter;
            int id = (int)param[0];
            int status = (int)param[1];
            int type = status == 0 ? 10 : 0;
            RgNetwork.SendHttp(mRt, "action", "&key=k8&a=" + id, type);
        }

        /// <summary>
        /// Claims one mail. It records the mail in mCurAward and mClickId for the later Update call
        /// and clears the claim-all snapshot, then sends k4 for its id unless a limit blocks it.
        /// The last argument is 5 when mMailType is 1, 6 when it is 2, and 0 otherwise.
        /// </summary>
        private void ClickGetBtn(GameObject _obj){
            RDMail.Award tAward = (RDMail.Award)RgView.GetListener(_obj).parameter;
            if (tAward == null) {
                return;
            }
            mCurAwardList.Clear();
            mCurAward = tAward;

            mClickId =  tAward.id;

            int type = 0;
            if (mMailType == 1) {
                type = 5;
            } else if (mMailType == 2){
                type = 6;
            }

            // Horse awards are refused with a prompt when the unit list already fills every slot.
            if (tAward.flag == AWARD_FLAG.HORSE) {
                if(Dt.inst.dPetTest.unitList.Count >= Dt.inst.dPetTest.slot){
                    UWinTool.ShowTextPrompt(mMailMain, Lang.inst().Get(2, 15), 10);
                }else{
                    RgNetwork.SendHttp(mRt, "action", "&key=k4&a=" + tAward.id, type);
                }
            } else if (tAward.flag == AWARD_FLAG.YX_RUNE) {
                // The set compared here is taken from the digits of tAward.cid, (cid / 100) % 100,
                // the same way the icon code reads it.
                int runeSet = ((tAward.cid / 100) % 100);
                // Counts owned runes of the same set. At 30 or more, an alert is shown instead of
                // sending a request. Below that, CheckFightCondition decides, and the request is
                // sent only from its callback. With no rune data loaded, the request goes out
                // directly.
                int sameRuneCount = 0;
                if (Dt.inst.dRune != null) {
                    for (int i = 0, len = Dt.inst.dRune.runeList.Count; i < len; i++) {
                        if ((int) Dt.inst.dRune.runeList[i].runeSet == runeSet) {
                            sameRuneCount++;
                        }
                    }
                    if (sameRuneCount >= 30) {
                        UWinTool.ShowSubmitAlert(mMailMain, Lang.inst().Get(2, 16), 10, null, null, 1);
                    } else {
                        UWinTool.CheckFightCondition(mMailMain, 2, 10, 
                            delegate(){
                                RgNetwork.SendHttp(mRt, "action", "&key=k4&a=" + tAward.id, type);
                            });
                    }
                } else {
                    RgNetwork.SendHttp(mRt, "action", "&key=k4&a=" + tAward.id, type);
                }
            } else if (tAward.flag == AWARD_FLAG.WASH) {
                // WASH mails pass their cid as the last argument instead of the tab-based value.
                RgNetwork.SendHttp(mRt, "action", "&key=k4&a=" + tAward.id, tAward.cid);
            } else {
                RgNetwork.SendHttp(mRt, "action", "&key=k4&a=" + tAward.id, type);
            }
        }

        /// <summary>
        /// Plays UWinTool's chest-opening effect, parented to this window's main container.
        /// </summary>
        public void BaoxiangOpenEffect(object _item, int _id){
            UWinTool.BaoxiangOpenEffect(mMailMain, _item, _id);
        }

        /// <summary>
        /// Claims every mail on the current tab. The parameter is the tab type that AddTypeBtn last
        /// set. mClickId 0 marks a claim-all for RemoveMailBar. FRIEND sends k5 with a=1 and 5, and
        /// SYSTEM sends k5 with a=2 and 6. TEXT sends nothing but still sets isGetAllBtn.
        /// </summary>
        private void ClickGetAllBtn(GameObject _obj){
            int tWinMailType = (int)RgView.GetListener(_obj).parameter;
            mClickId = 0;
            
            mCurAward = null;

            // The current list is appended, not substituted, to form the snapshot the Update
            // methods compare against; the list was last emptied by AddTypeBtn or ClickGetBtn.
            if (mMailData != null && mMailData.list != null && mMailData.list.Count > 0) {
                for (int i = 0; i < mMailData.list.Count; i++) {
                    this.mCurAwardList.Add(mMailData.list[i]);
                }
            }
            if (tWinMailType == MAIL_TYPE.FRIEND) {
                RgNetwork.SendHttp(mRt, "action", "&key=k5&a=1", 5);
            } if (tWinMailType == MAIL_TYPE.SYSTEM) {
                RgNetwork.SendHttp(mRt, "action", "&key=k5&a=2", 6);
            }
            this.isGetAllBtn = true;
        }
        /// <summary>
        /// Plays the closing effect first. Only in its callback is the base window closed, then the
        /// window is removed from the root, UpdateInitial(false) is called and the background is
        /// removed, in that order.
        /// </summary>
        public override void CloseWin(GameObject _go){
            UtilUI.SetWinNewEffect3( mMailMain, delegate {
                base.CloseWin(_go);
                mRt.RemoveWinMail();
                mRt.UpdateInitial(false);
                mRt.RemoveUBg();
            });
		}
    }
}
