/*
 * Builds and refreshes a Unity NGUI window for a timed event: a state panel with countdown and
 * element icon, up to three 3D unit models, a scrollable list of point-exchange rewards, point
 * totals and footer buttons. Init builds the fixed frame once through AddStatic, and UpdateUI then
 * rebuilds every data-driven part from Dt.inst.dGhost in an order that matters: HandlePetIds fills
 * what CreateUnits reads, and UpdateSense sets mStateType, which later steps use to disable
 * buttons. Clicking an exchange row sends an HTTP action and records the row and scroll state.
 * UpdateRemainPT and OpenMysBox, called from outside, later show the reward either directly or
 * after a treasure-box animation. Long-pressing a reward icon shows a tip placed against the
 * current scroll offset, and the rule flags open a scrolling help board.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

namespace com.rg.RgOne
{
    /// <summary>
    /// Each rebuildable section lives in its own container field, so every update method can
    /// destroy the previous copy and create a fresh one instead of stacking content.
    /// </summary>
    public class UWinGhost : UWin
    {
        /// <summary>
        /// Owner passed to Init. It is the target of every HTTP request this window sends, and
        /// CloseWin uses it to tear the window down.
        /// </summary>
        public UMain mRt;
        private RgContainer mCont;
        public RgContainer mTaskMain;
        private RgContainer mSense;
        private RgContainer mSenseContent;
        private RgContainer mSetPet;
        private RgContainer mSetPetContent;
        private RgLabel mPetPropDecr;
        private RgContainer mExchange;
        private RgContainer mExchangeListCont;
        private RgContainer mBottomBtnCont;
        private RgContainer mBottomDataContent;
        private RgContainer mAwardInfoCont;
        /// <summary>
        /// Kept so UpdateRemainPT can change the remaining-points text without rebuilding the
        /// bottom section. It stays null until UpdateDown has run.
        /// </summary>
        private RgLabel mRemainPtPoints;
        private RgContainer mMask;
        private RgContainer mRuleBoard;
        private int mAddCount;
        /// <summary>
        /// Handshake between the treasure-box animation and OpenMysBox. 1 means OpenMysBox ran
        /// first, 3 means the animation finished first and is waiting, and 2 means the animation
        /// found a 1 and showed the award itself.
        /// </summary>
        private uint mReceived;
        private bool mIsActive;
        /// <summary>
        /// Long-press state. OnPressItem fills it from the icon's listener parameters,
        /// LongPressCount advances it each frame, and it is reset once the 0.2 second threshold
        /// fires.
        /// </summary>
        private float mLongClickDelta;
        private int mLongClickCount;
        private int mLongClickStar;
        private int mLongClickIndex;
        private bool mLongClickInvalid;
        private bool mLongClickDraged;
        /// <summary>
        /// Scroll view position taken when the exchange list is built. CalcuatePassCount measures
        /// scrolling relative to it.
        /// </summary>
        private Vector3 mScrollInitPos;
        private int mPassCount;
        /// <summary>
        /// Number of distinct ids among cid3, cid4 and cid5, so 1 to 3 after HandlePetIds. AddUnit
        /// uses it both as the number of models to load and to pick the ids.
        /// </summary>
        private int mPetIdCounts;
        /// <summary>
        /// Set only when exactly two ids are distinct: mDistinOne gets the first distinct id and
        /// mOneOfTwo the second.
        /// </summary>
        private int mOneOfTwo;
        private int mDistinOne;

        /// <summary>
        /// float.MaxValue means no scroll position has been saved. UpdateExchangeAwards turns it
        /// into 0 on the first build, and the exchange click overwrites both values so a rebuild
        /// keeps the list where the user left it.
        /// </summary>
        private float mMaskPosY = float.MaxValue;
        private float mMaskOffsetPosY = float.MaxValue;
        private bool mFirstLoad = true;
        /// <summary>
        /// mScale is passed to every EPreFightUnit. mBaseSize is the reference height: a model
        /// taller than it by more than 0.2 is forced to scale 0.6 in AddUnit.
        /// </summary>
        private float mScale = 0.6f;
        private float mBaseSize = 0.6f;
        /// <summary>
        /// Index into dGhost.ts of the last exchange row clicked. It stays -1 until a click, which
        /// makes ShowAwardItems log a warning and do nothing.
        /// </summary>
        private int mTempIdx = -1;
        private int mLongClickId = -1;
        private int mLongClickType = -1;
        /// <summary>
        /// Row spacing of the exchange list in pixels. CalcuatePassCount divides by the same value,
        /// so rows and scroll counting stay in step.
        /// </summary>
        private int mCellHeight = 70;
        /// <summary>
        /// After UpdateSense this is 0, 1 or 2, chosen by whichever of dtime, etime and stime is
        /// first positive. State 2 disables the exchange, rank and ranking-award buttons; the
        /// battle button works only in state 1.
        /// </summary>
        private int mStateType = -1;
        /// <summary>
        /// Both arrays are indexed by mStateType, so each needs exactly three entries in the same
        /// state order.
        /// </summary>
        private string[] mWordPic = { "moshenjianglin_0", "moshenjianglin_1", "moshenjianglin_2" };
        /// <summary>
        /// Read through Lang when the window object is constructed. UpdateSense either formats
        /// these texts with days and hours or cuts them at their first colon.
        /// </summary>
        private string[] mTimeWord = { Lang.inst().Get(2, 1420), Lang.inst().Get(2, 1404), Lang.inst().Get(2, 1405) };

        /// <summary>
        /// Reward id that PopAwardItem wraps as a unit record instead of an item.
        /// </summary>
        public int WenQuan = 400101;

        /// <summary>
        /// Reward id that ShowItemTips matches to show a localized name followed by '+' and the
        /// count.
        /// </summary>
        public int Huanshen = 1003;

        public UWinGhost()
        { }

        /// <summary>
        /// Must run before UpdateUI. AddStatic creates mCont, mTaskMain, mPetPropDecr and
        /// mExchange, which the update methods parent into or write to.
        /// </summary>
        public override void Init(UMain _uMain)
        {
            mRt = _uMain;

            AddStatic();

            if (mCont != null && mCont.tf != null)
            {
                UtilUI.SetWinNewEffect2(mCont);
            }
        }

        void AddStatic()
        {
            // Builds only the parts that never change: frames, section headings, rule flags and
            // the close button. All data-driven content is added later by UpdateUI into separate
            // containers.
            UtilUI.CreateColorCoverLayer(this, 1f);

            mCont = RgCreator.CreateContainer(this, "Cont", 0, 0, 0);
            mTaskMain = RgCreator.CreateContainer(mCont, "mTaskMain", 0, 0, 0);

            RgSprite tPanelName = RgCreator.CreateSprite(mTaskMain, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 0, 293, 1, UIWidget.Pivot.Center);
            RgSprite tName = RgCreator.CreateSprite(mTaskMain, "internalNGUI/Atlas/Text/Text", "moshenjianglin_3", 0, 298, 2, UIWidget.Pivot.Center);

            RgTexture tBg = RgCreator.CreateTexture(mTaskMain, "internalNGUI/Textures/panel_0", "panel_0", 0, -5, 0);
            tBg.SetStyle(UIBasicSprite.Type.Sliced, new Vector4(53, 35, 53, 125));
            tBg.SetWH(952, 627);
            tBg.GetCollider();
            UtilUI.WinScaleEffect(mTaskMain, tBg);

            mSense = RgCreator.CreateContainer(mTaskMain, "mSense", 0, 0, 0);
            // Heading and frames for the state section. UpdateSense puts the live content into
            // mSenseContent, which is a separate container under mCont.
            RgLabel tNowState = RgCreator.CreateText(mSense, Lang.inst().Get(2, 1400), -151, 243, 5, 25, UIWidget.Pivot.Center);
            tNowState.SetColor(0xEFE8DAff);
            RgSprite tPanelBK4 = RgCreator.CreateSprite(mSense, "internalNGUI/Atlas/Base/Base", "panel_bg_4", -150, 242, 4, UIWidget.Pivot.Center);
            tPanelBK4.SetStyle(UIBasicSprite.Type.Sliced);
            tPanelBK4.SetWH(176, 48);
            RgSprite tPanelBK2 = RgCreator.CreateSprite(mSense, "internalNGUI/Atlas/Base/Base", "panel_bg_2", -148, 173, 1, UIWidget.Pivot.Center);
            tPanelBK2.SetStyle(UIBasicSprite.Type.Sliced);
            tPanelBK2.SetWH(606, 158);
            RgSprite tPanelBK3 = RgCreator.CreateSprite(mSense, "internalNGUI/Atlas/Base/Base", "panel_box_3", -150, 172, 3, UIWidget.Pivot.Center);
            tPanelBK3.SetStyle(UIBasicSprite.Type.Sliced);
            tPanelBK3.SetWH(584, 138);

            mSetPet = RgCreator.CreateContainer(mTaskMain, "mSetPet", 0, 0, 0);
            RgLabel tFormateLabel = RgCreator.CreateText(mSetPet, Lang.inst().Get(2, 1401), -151, 68, 3, 25, UIWidget.Pivot.Center);
            tFormateLabel.SetColor(0xEFE8DAff);
            RgSprite tPanelBk4 = RgCreator.CreateSprite(mSetPet, "internalNGUI/Atlas/Base/Base", "panel_bg_4", -151, 66, 2, UIWidget.Pivot.Center);
            tPanelBk4.SetStyle(UIBasicSprite.Type.Sliced);
            tPanelBk4.SetWH(176, 48);
            RgSprite tPanelBG2 = RgCreator.CreateSprite(mSetPet, "internalNGUI/Atlas/Base/Base", "panel_bg_2", -150, -70, 1, UIWidget.Pivot.Center);
            tPanelBG2.SetStyle(UIBasicSprite.Type.Sliced);
            tPanelBG2.SetWH(604, 290);
            RgSprite tPanelBox2 = RgCreator.CreateSprite(mSetPet, "internalNGUI/Atlas/Base/Base", "panel_box_2", -150, -66, 2, UIWidget.Pivot.Center);
            tPanelBox2.SetStyle(UIBasicSprite.Type.Sliced);
            tPanelBox2.SetWH(579, 269);
            // The key 1402 text is a format string. UpdatePetInfo replaces it with the filled-in
            // version, so the raw text shows only until the first update.
            string tPetPropLimit = Lang.inst().Get(2, 1402);
            mPetPropDecr = RgCreator.CreateText(mSetPet, tPetPropLimit, -424, -175, 17, 20, UIWidget.Pivot.Center);
            mPetPropDecr.Overflow = UILabel.Overflow.ShrinkContent;
            mPetPropDecr.SetAlign(UIWidget.Pivot.TopLeft);
            // The alignment is switched to TopLeft before the move, so the text block starts at x
            // -424 and fills 556 by 46 downward, shrinking to fit.
            mPetPropDecr.SetPos(new Vector3(-424, -150, 0), false);
            mPetPropDecr.SpacingY = 2;
            mPetPropDecr.SetWH(556, 46);
            mPetPropDecr.SetColor(0x786241ff);
            mPetPropDecr.CancelOutline();

            LoadStaticExchangeAward();

            // Both flag sprites share one position and both open the help board, so a click on
            // either layer works.
            RgSprite tFlag = RgCreator.CreateSprite(mTaskMain, "internalNGUI/Atlas/Base/Base", "flag_123", 348, 287, 2);
            tFlag.GetEventLis(false, true).onClick += OnOpenRule;
            RgSprite tFlag2 = RgCreator.CreateSprite(mTaskMain, "internalNGUI/Atlas/Base/Base", "flag_118", 348, 287, 3);
            tFlag2.SetScale(0.6f);
            tFlag2.GetEventLis(false, true).onClick += OnOpenRule;
            RgSprite tCloseBtn = RgCreator.CreateSprite(mTaskMain, "internalNGUI/Atlas/Base/Base", "close_btn", 419, 287, 2);
            tCloseBtn.GetEventLis(false, true).onClick += CloseWin;
        }

        /// <summary>
        /// Rebuilds the model area. Three slot frames are always drawn, even when fewer distinct
        /// ids exist, and then the models are loaded one at a time starting from slot 0.
        /// </summary>
        void CreateUnits()
        {
            if (mSetPetContent != null)
            {
                UtilG.Destory(mSetPetContent);
            }

            mSetPetContent = RgCreator.CreateContainer(mCont, "mSetPetContent", 0, 0, 0);

            for (int i = 0; i < 3; i++)
            {
                // Slot x is -338 + i * 189, which gives -338, -149 and 40. AddUnit uses the same
                // formula, so each model lands in its frame.
                RgSprite tPanelBox2 = RgCreator.CreateSprite(mSetPetContent, "internalNGUI/Atlas/Base/Base", "panel_box_3", -338 + i * 189, -55, 3, UIWidget.Pivot.Center);
                tPanelBox2.SetStyle(UIBasicSprite.Type.Sliced);
                tPanelBox2.SetWH(174, 182);
                RgSprite tWhite = RgCreator.CreateSprite(mSetPetContent, "internalNGUI/Atlas/Base/Base", "bg_white", -338 + i * 189, -55, 3, UIWidget.Pivot.Center);
                tWhite.SetStyle(UIBasicSprite.Type.Sliced);
                tWhite.SetWH(170, 180);
                tWhite.SetAlpha(0.01f);
            }
            World.mLight.transform.localEulerAngles = Vector3.zero;
            // 依次加载模型
            mAddCount = 0;
            AddUnit(0);

        }

        // 添加怪物模型
        private void AddUnit(int _ind)
        {
            // tIdLen equals mPetIdCounts, which HandlePetIds leaves at 1, 2 or 3; any other value
            // would be treated as 3.
            int tIdLen;
            if (mPetIdCounts == 1)
            {
                tIdLen = 1;
            }
            else
            {
                if (mPetIdCounts == 2)
                {
                    tIdLen = 2;
                }
                else
                {
                    tIdLen = 3;
                }
            }

            // Stops the load chain once every distinct id has a model. CreateUnits resets
            // mAddCount before each new load chain.
            if (mAddCount >= tIdLen)
            {
                return;
            }
         
            // Slot-to-id mapping. One distinct id loads cid3 in slot 0. Two load mDistinOne then
            // mOneOfTwo. Three load cid3, cid4 and cid5 in slots 0 to 2.
            RDUnit tModel = null;

            if (mPetIdCounts == 1)
            {
                tModel = RDUnit.GetBaseByKindId(Dt.inst.dGhost.cid3);
            }
            else
            {
                if (mPetIdCounts == 2)
                {
                    if (_ind == 0)
                    {
                        tModel = RDUnit.GetBaseByKindId(mDistinOne);
                    }
                    else if (_ind == 1)
                    {
                        tModel = RDUnit.GetBaseByKindId(mOneOfTwo);
                    }
                }
                else
                {
                    if (_ind == 0)
                    {
                        tModel = RDUnit.GetBaseByKindId(Dt.inst.dGhost.cid3);
                    }
                    else if (_ind == 1)
                    {
                        tModel = RDUnit.GetBaseByKindId(Dt.inst.dGhost.cid4);
                    }
                    else
                    {
                        tModel = RDUnit.GetBaseByKindId(Dt.inst.dGhost.cid5);
                    }
                }
            }

            UtilG.Log("开始加载模型------>" + _ind);
            // A missing unit record ends the chain here, before mAddCount is incremented or a
            // callback attached, so the later slots stay empty.
            if (tModel == null)
            {
                UtilG.LogWarning("模型数据为null");
                return;
            }

            RgContainer tModelCont = RgCreator.CreateContainer(mSetPetContent, "tUnitModelCont", 0, 0, 0);
            // The model is placed at x -338 + _ind * 189 to match its slot frame, with mScale as
            // its starting scale.
            EPreFightUnit tUnit = EPreFightUnit.Get(new Vector3(0, -180, 0), this, tModelCont, tModel, true, -338 + _ind * 189, -114, -500, mScale, true);
            tUnit.delayFrameLoad = 2;
            // Common, and any element not listed below, leaves the icon sprite name empty.
            string tElement = string.Empty;
            switch (tModel.element)
            {
                case Cf.ElementEnum.Common:
                    break;
                case Cf.ElementEnum.Dark:
                    tElement = "element_dark";
                    break;
                case Cf.ElementEnum.Fire:
                    tElement = "element_fire";
                    break;
                case Cf.ElementEnum.Light:
                    tElement = "element_light";
                    break;
                case Cf.ElementEnum.Water:
                    tElement = "element_water";
                    break;
                case Cf.ElementEnum.Wind:
                    tElement = "element_wind";
                    break;
            }

            // The info row origin moves 190 per slot while its children sit at x -310. For slots 0
            // to 2 the element icon therefore lands at about -396, -206 and -16, at y -125.
            RgContainer tInfoProp = RgCreator.CreateContainer(mSetPetContent, "tPropCont", -86 + _ind * 190, 48, 0);
            RgSprite tElementIcon = RgCreator.CreateSprite(tInfoProp, "internalNGUI/Atlas/Base/Base", tElement, -310, -173, 3, UIWidget.Pivot.Center);
            RgLabel tLvName = RgCreator.CreateText(tInfoProp, string.Empty, -292, -174, 23, 16, UIWidget.Pivot.Left);
            tLvName.Overflow = UILabel.Overflow.ShrinkContent;
            tLvName.SetWH(120, 18);
            tLvName.Text = "lv." + tModel.lv + " " + tModel.name;
            tLvName.SetColor(0xffffffff);

            // Incremented before Load so that the callback's AddUnit(mAddCount) requests the next
            // slot. After slot 2 the value is 3, and the length check ends the chain.
            mAddCount++;

            tUnit.initCallBack += () =>
            {
                UtilG.Log("模型加载完毕------>" + _ind);

                // Height is compared with mBaseSize 0.6. A model 0.85 tall gives a delta of 0.25,
                // above 0.2, so its local scale is reset to 0.6; a 0.7 tall model keeps the scale
                // it was created with.
                Bounds tRenderBound = Util3D.GetModelLocalBounds(tUnit.mModelGo);
                UtilG.Log("Bound Size" + tRenderBound.size);
                float tDeltaY = tRenderBound.size.y - mBaseSize;
                if (tDeltaY > 0.2f)
                {
                    tUnit.mModelGo.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                }

                // The next model is requested only from this callback, which keeps loads
                // sequential. If a model never finishes loading, no later slot is filled.
                AddUnit(mAddCount);
            };

            // The callback is attached before Load, so it is already in place whenever loading
            // completes.
            tUnit.Load();
            tUnit.tf.localEulerAngles = new Vector3(-10, 0, 0);
        }

        /// <summary>
        /// Static frame and heading for the exchange column. UpdateExchangeAwards adds the rows
        /// inside mExchangeListCont, a child of mExchange.
        /// </summary>
        void LoadStaticExchangeAward()
        {
            mExchange = RgCreator.CreateContainer(mTaskMain, "mExchange", 0, 0, 0);

            RgSprite tPanelBG2 = RgCreator.CreateSprite(mExchange, "internalNGUI/Atlas/Base/Base", "panel_bg_2", 306, 20, 1, UIWidget.Pivot.Center);
            tPanelBG2.SetStyle(UIBasicSprite.Type.Sliced);
            tPanelBG2.SetWH(292, 464);
            RgSprite tPanelBox2 = RgCreator.CreateSprite(mExchange, "internalNGUI/Atlas/Base/Base", "panel_box_2", 307, 19, 2, UIWidget.Pivot.Center);
            tPanelBox2.SetStyle(UIBasicSprite.Type.Sliced);
            tPanelBox2.SetWH(268, 446);
            RgSprite tPanelBG1 = RgCreator.CreateSprite(mExchange, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 306, 213, 3, UIWidget.Pivot.Center);
            tPanelBG1.SetStyle(UIBasicSprite.Type.Sliced);
            tPanelBG1.SetWH(248, 36);
            RgLabel tExchangeWord = RgCreator.CreateText(mExchange, Lang.inst().Get(2, 1403), 306, 213, 4, 25, UIWidget.Pivot.Center);
            tExchangeWord.SetColor(0xEFE8DAff);
            tExchangeWord.CancelOutline();
            RgSprite tFlag30 = RgCreator.CreateSprite(mExchange, "internalNGUI/Atlas/Base/Base", "flag_30", 202, 213, 4, UIWidget.Pivot.Center);
            RgSprite tFlag31 = RgCreator.CreateSprite(mExchange, "internalNGUI/Atlas/Base/Base", "flag_30", 412, 213, 4, UIWidget.Pivot.Center);
        }

        // 更新界面
        public void UpdateUI()
        {
            // Each step destroys and recreates its own container, so calling UpdateUI again
            // replaces the content rather than stacking it.
            HandlePetIds();

            UpdateSense();

            UpdateDown();

            UpdateExchangeAwards();

            UpdatePetInfo(null);

            CreateUnits();

            LoadFootBtn();
        }

        // 处理Ids
        void HandlePetIds()
        {
            // Example: cid3 5, cid4 5 and cid5 7 give two distinct ids. mPetIdCounts becomes 2,
            // mDistinOne 5 and mOneOfTwo 7, following LINQ's first-seen order.
            List<int> tempList = new List<int>();
            tempList.Add(Dt.inst.dGhost.cid3);
            tempList.Add(Dt.inst.dGhost.cid4);
            tempList.Add(Dt.inst.dGhost.cid5);

            List<int> tempCounts = tempList.Distinct().ToList();
            mPetIdCounts = tempCounts.Count;
            // With one or three distinct ids the two fields keep their old values; AddUnit does
            // not read them in those cases.
            if (mPetIdCounts == 2)
            {
                mDistinOne = tempCounts[0];
                mOneOfTwo = tempCounts[1];
            }
        }

        /// <summary>
        /// Sets mStateType as a side effect, so it must run before any method that greys out
        /// buttons by state.
        /// </summary>
        void UpdateSense()
        {
            if (mSenseContent != null)
            {
                UtilG.Destory(mSenseContent);
            }
            mSenseContent = RgCreator.CreateContainer(mCont, "mSenseContent", 0, 0, 0);

            int tLeftSecond = 0;
            DNetGhost tNetGhost = Dt.inst.dGhost;
            // The first positive of dtime, etime and stime decides the state, so dtime wins when
            // several are positive. If none is positive, state 2 is used with a warning, no
            // countdown starts and the label stays 00:00:00.
            if (tNetGhost.dtime > 0)
            {
                mStateType = 0;
                tLeftSecond = tNetGhost.dtime;
            }
            else if (tNetGhost.etime > 0)
            {
                mStateType = 1;
                tLeftSecond = tNetGhost.etime;
            }
            else if (tNetGhost.stime > 0)
            {
                mStateType = 2;
                tLeftSecond = tNetGhost.stime;
            }
            else
            {
                mStateType = 2;
                UtilG.LogWarning("服务器返回魔神面板，降临状态时间错误，没有时间大于0的");
            }

            // mStateType is 0 to 2 here, which is the valid index range of mWordPic and mTimeWord.
            RgSprite tPanelIcon = RgCreator.CreateSprite(mSenseContent, "internalNGUI/Atlas/Text/Text", mWordPic[mStateType], -136, 183, 4, UIWidget.Pivot.Center);
            string tTimeSense = mTimeWord[mStateType];

            // Above one day the text shows fixed days and hours with no countdown; for example
            // 90000 seconds gives 1 day 1 hour. Exactly 86400 seconds still takes the countdown
            // branch.
            if (tLeftSecond > 86400)
            {
                // 天/时
                string tLeftDH = string.Format(tTimeSense, SecondToDH(tLeftSecond));
                RgLabel tSenseTime = RgCreator.CreateText(mSenseContent, tLeftDH, -310, 134, 4, 25, UIWidget.Pivot.Center);
                tSenseTime.SetAlign(UIWidget.Pivot.Left);
                tSenseTime.SetPos(new Vector3(-424, 134, 0), false);
            }
            else
            {
                // The caption shown is the text up to and including the first ASCII colon, or else
                // a full-width colon. With neither, IndexOf gives -1 and Substring(0, 0) gives an
                // empty caption.
                int tDecrPos = tTimeSense.IndexOf(":");
                if (tDecrPos == -1)
                {
                    tDecrPos = tTimeSense.IndexOf("：");
                }
                string tTimeDecr = tTimeSense.Substring(0, tDecrPos + 1);
                RgLabel tTopicDecr = RgCreator.CreateText(mSenseContent, tTimeDecr, -350, 134, 4, 24, UIWidget.Pivot.Center);
                RgLabel tSenseTime = RgCreator.CreateText(mSenseContent, "00:00:00", -230, 134, 4, 25, UIWidget.Pivot.Center);
                // 倒计时
                if (tLeftSecond > 0)
                {
                    // When the countdown reaches zero, the window sends a 'ghost' request for
                    // fresh event data. The two branches differ only in their log text.
                    UtilUI.CountDown(mSenseContent, tLeftSecond, tSenseTime, () =>
                    {
                        if (mStateType == 1)
                        {
                            UtilG.Log("降临结束，重新请求消息");
                        }
                        else
                        {
                            UtilG.Log("等待降临结束，重新请求消息");
                        }

                        RgNetwork.SendHttp(mRt, "ghost", string.Empty);
                    });
                }
            }

            RgLabel tPT = RgCreator.CreateText(mSenseContent, Lang.inst().Get(2, 1406), 45, 135, 4, 21, UIWidget.Pivot.Center);
            int tProp = Dt.inst.dGhost.gattr;
            // gattr is used as an index into tElementIcons. Values outside 0 to 5 are logged and
            // replaced by 1, and 0 gives an empty sprite name.
            if (tProp < 0 || tProp > 5)
            {
                UtilG.LogError("服务器下发的魔神属性值索引出错啦 ---> prop = " + tProp);
                tProp = 1;
            }
            string[] tElementIcons = { string.Empty, "element_water_big", "element_fire_big", "element_wind_big", "element_light_big", "element_dark_big" };
            RgSprite tSenseIcon = RgCreator.CreateSprite(mSenseContent, "internalNGUI/Atlas/Base/Base", tElementIcons[tProp], 113, 134, 4, UIWidget.Pivot.Center);
        }

        // 秒转天时
        public string SecondToDH(int nTime)
        {
            // Integer division truncates, so minutes and seconds are dropped: 3599 seconds shows 0
            // and 0. The text from keys 87 and 157 follows the day and hour numbers.
            int tDay = nTime / (24 * 3600);
            int tHour = (nTime % (24 * 3600)) / 3600;

            string tETime = "{0}" + Lang.inst().Get(2, 87) + "{1}" + Lang.inst().Get(2, 157);
            string tLeftDH = string.Format(tETime, tDay, tHour);
            return tLeftDH;
        }

        /// <summary>
        /// The GameObject argument is not read. The key 1402 format receives ph and ri from the
        /// event data.
        /// </summary>
        void UpdatePetInfo(GameObject _go)
        {
            string tPetPropDecr = string.Format(Lang.inst().Get(2, 1402), Dt.inst.dGhost.ph, Dt.inst.dGhost.ri);
            mPetPropDecr.Text = tPetPropDecr;
        }
        /// <summary>
        /// Both labels are created with a center pivot, then realigned left and moved, so their
        /// text starts at x -290 and -76.
        /// </summary>
        void UpdateDown()
        {
            if (mBottomDataContent != null)
            {
                UtilG.Destory(mBottomDataContent);
            }

            mBottomDataContent = RgCreator.CreateContainer(mCont, "mBottomDataContent", 0, 0, 0);

            string tTotalPT = Lang.inst().Get(2, 1407) + Dt.inst.dGhost.tPT;
            RgLabel tAddPoints = RgCreator.CreateText(mBottomDataContent, tTotalPT, -300, -264, 2, 22, UIWidget.Pivot.Center);
            tAddPoints.SetAlign(UIWidget.Pivot.Left);
            tAddPoints.SetPos(new Vector3(-290, -264, 0), false);
            tAddPoints.SetColor(0xEFE8DAff);

            string tRemainPT = Lang.inst().Get(2, 1408) + Dt.inst.dGhost.sPT;
            mRemainPtPoints = RgCreator.CreateText(mBottomDataContent, tRemainPT, -76, -264, 2, 22, UIWidget.Pivot.Center);
            mRemainPtPoints.SetAlign(UIWidget.Pivot.Left);
            mRemainPtPoints.SetPos(new Vector3(-76, -264, 0), false);
            mRemainPtPoints.SetColor(0xEFE8DAff);
        }

        /// <summary>
        /// Changes only the remaining-points label, then shows the reward of the row that the last
        /// exchange click recorded in mTempIdx.
        /// </summary>
        public void UpdateRemainPT(int _pt)
        {
            string tRemainPT = Lang.inst().Get(2, 1408) + _pt;
            mRemainPtPoints.Text = tRemainPT;

            ShowAwardItems();
        }

        void ShowAwardItems()
        {
            // Guards against the case where no row was clicked yet (-1) and against a list that
            // has shrunk since the click.
            if (mTempIdx < 0 || mTempIdx > Dt.inst.dGhost.ts.Count - 1)
            {
                UtilG.LogWarning("使用的兑换列表Index 数值不对" + mTempIdx);
                return;
            }
            int tId = Dt.inst.dGhost.ts[mTempIdx].pid;
            int tType = Dt.inst.dGhost.ts[mTempIdx].type;
            int tCount = Dt.inst.dGhost.ts[mTempIdx].num;

            // A pid of 0 marks a mystery-box row. It gets the box animation, and the real item is
            // shown later from dPackage.
            if (tId == 0)
            {
                CreateMysBox();
            }
            else
            {
                PopAwardItem(tId, tType, tCount);
            }
        }

        void CreateMysBox()
        {
            // Placed at z -600 with panel depth and sorting order 8, over a dimming cover layer,
            // so the box draws above the window content.
            RgContainer tBaoxiangCont = RgCreator.CreateContainer(mCont, "tBaoxiangCont", 0, 0, 50, -600);
            tBaoxiangCont.SetPanel(false).depth = 8;
            tBaoxiangCont.SetPanel(false).sortingOrder = 8;
            UtilUI.CreateCoverLayer(tBaoxiangCont, 0x80);

            RgContainer tMysBox = RgCreator.CreateContainer(tBaoxiangCont, "tBaoxiangCont1", 0, 0, 50);
            RgTexture tBaoxiang1 = RgCreator.CreateTexture(tMysBox, "externalNGUI/Textures/victory_baoxiang_1", "victory_baoxiang_1", 0, 0, 1, UIWidget.Pivot.Center);
            // The box scales up to 1.5 in 0.2 s and back to 1 in 0.2 s. The texture is then
            // replaced by a fresh copy that shakes on a timed update and waits for a click.
            TweenScale tweenScale1 = tBaoxiang1.SetTweenTowardScale(1.5f, 0.2f, UITweener.Style.Once);
            EventDelegate.Add(tweenScale1.onFinished, () =>
            {
                TweenScale tweenScale2 = tBaoxiang1.SetTweenTowardScale(1f, 0.2f, UITweener.Style.Once);
                EventDelegate.Add(tweenScale2.onFinished, () =>
                {
                    tBaoxiang1 = UtilG.Destory(tBaoxiang1);
                    RgTexture tBaoxiang2 = RgCreator.CreateTexture(tMysBox, "externalNGUI/Textures/victory_baoxiang_1", "victory_baoxiang_1", 0, 0, 1, UIWidget.Pivot.Center);
                    tMysBox.RegisterTimedUpdate(() =>
                    {
                        UtilUI.SetShakeEffectWithAtten(tMysBox, 20, 30, 13, 16);
                    }, 1, true);

                    tBaoxiang2.GetEventLis().onClick = (GameObject _go) =>
                    {
                        // The click sends the 'action' request with key t3 and plays the opening
                        // effect at once, without waiting for the reply.
                        RgNetwork.SendHttp(mRt, "action", "&key=t3", 2);
                        tMysBox = UtilG.Destory(tMysBox);
                        GameObject tEffect = Util3D.PlayParticleEffect(tBaoxiangCont.tf, "Effect/Rg/Prefab/_Xinzengchangjingtexiao20150513/baoxiangtexiao", new Vector3(0, 0, 0), -1, -1, true);
                        UtilG.SetTreeLayer(tEffect.transform, "Layer_UI");
                        RgTexture tBaoxiang3 = RgCreator.CreateTexture(tBaoxiangCont, "internalNGUI/Textures/victory_baoxiang_3", "victory_baoxiang_3", 0, 0, 3, UIWidget.Pivot.Center);

                        // The box layer is removed after 0.4 s and then 0.5 s more. The inner
                        // delay is registered on the window rather than on tBaoxiangCont, which
                        // that callback destroys.
                        tBaoxiangCont.RegisterDelay(() =>
                        {
                            RegisterDelay(() =>
                            {
                                tBaoxiangCont = UtilG.Destory(tBaoxiangCont);
                                // Whichever of this callback and OpenMysBox runs second shows the
                                // award. Seeing 1 means OpenMysBox already ran, so the award pops
                                // now; otherwise 3 is left for OpenMysBox.
                                if (mReceived == 1)
                                {
                                    mReceived = 2;
                                    PopAwardItem(Dt.inst.dPackage.iid, Dt.inst.dPackage.type, Dt.inst.dPackage.num);
                                }
                                else
                                {
                                    mReceived = 3;
                                }
                            }, 0.5f);
                        }, 0.4f);
                    };
                }, true);
            }, true);
        }

        /// <summary>
        /// The other half of the mReceived handshake. If the animation ends first, it sets 3, and
        /// then OpenMysBox pops dPackage and sets 1. If OpenMysBox runs first, it sets 1, and the
        /// animation later pops the award and sets 2.
        /// </summary>
        public void OpenMysBox()
        {
            if (mReceived == 3)
            {
                PopAwardItem(Dt.inst.dPackage.iid, Dt.inst.dPackage.type, Dt.inst.dPackage.num);
            }

            mReceived = 1;
        }

        // 更新兑换项
        public void UpdateExchangeAwards()
        {
            if (mExchangeListCont != null)
            {
                mExchangeListCont = UtilG.Destory(mExchangeListCont);
            }
            mExchangeListCont = RgCreator.CreateContainer(mExchange, "mExchangeListCont", 307, 40, 0);

            // On the first build, the list starts at the top.
            if (mMaskPosY == float.MaxValue)
            {
                mMaskPosY = 0;
                mMaskOffsetPosY = 0;
            }
            // The new scroll view gets the saved Y and clip offset, so a rebuild after an exchange
            // keeps the list scrolled to where the click happened.
            this.mMask = UtilUI.CreateMask(mExchangeListCont, new Vector3(0, mMaskPosY, 0), new Vector4(0, -45, 268, 390), 2, 0, true, new Vector2());
            mMask.parent.SetPanel(false).clipOffset = new Vector2(mMask.parent.SetPanel(false).clipOffset.x, mMaskOffsetPosY);

            // Captured after the saved offsets are applied; CalcuatePassCount measures from this
            // point.
            mScrollInitPos = mMask.parent.tf.localPosition;
            int tCellHeight = mCellHeight;

            List<RDGhost.ExchangeAward> awards = Dt.inst.dGhost.ts;
            int tAeaardLen = awards.Count;
            for (int i = 0; i < tAeaardLen; i++)
            {
                // Row i sits at y 110 - i * 70, giving 110, 40, -30 and so on. The row contents
                // are built later through RegisterFrameDelay, which receives i + 1 followed by the
                // index and container that the callback unpacks from _params.
                RgContainer tempBarCont = RgCreator.CreateContainer(mMask, "mListBarCont", 0, 110 - i * tCellHeight, 0);
                tempBarCont.RegisterFrameDelay((_params) =>
                {
                    int tIdx = (int)_params[0];
                    RgContainer tBarCont = (RgContainer)_params[1];
                    RgSprite tBg = RgCreator.CreateSprite(tBarCont, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 0, 0, 1, UIWidget.Pivot.Center);
                    tBg.SetStyle(UIBasicSprite.Type.Sliced);
                    tBg.SetWH(250, 64);
                    tBg.SetDragScroll(mMask.parent.tf, UIScrollView.Movement.Vertical, 100);
                    RgSprite tAwardIcon = UWinTool.CreateItemIconSmall(tBarCont, awards[tIdx].type, awards[tIdx].pid, awards[tIdx].num, awards[tIdx].star, -90);
                    UIEventListener tIconListener = tAwardIcon.GetEventLis();
                    // The order pid, type, index, num, star must match the casts in OnPressItem.
                    tIconListener.parameter = new object[5] { awards[tIdx].pid, awards[tIdx].type, tIdx, awards[tIdx].num, awards[tIdx].star };
                    tIconListener.onDrag = OnDragHandle;
                    tIconListener.onPress = OnPressItem;

                    string tPoints = string.Format(Lang.inst().Get(2, 1409), awards[tIdx].PT);
                    RgLabel tCostPoints = RgCreator.CreateText(tBarCont, tPoints, -3, 2, 2, 20, UIWidget.Pivot.Center);

                    if (awards[tIdx].pid != 0)
                    {
                        // Negative per values display as 0. Mystery-box rows (pid 0) show no such
                        // line.
                        int tPer = awards[tIdx].per;
                        if (tPer < 0)
                        {
                            tPer = 0;
                        }

                        string tReceive = string.Format(Lang.inst().Get(2, 1421), tPer);
                        RgLabel tReceiveTime = RgCreator.CreateText(tBarCont, tReceive, 0, -20, 2, 16, UIWidget.Pivot.Center);
                    }

                    RgContainer rgt = RgCreator.CreateContainer(tBarCont, "tBtnCont", 90, 0, 0);
                    RgSprite tExChangeBtnBg = RgCreator.CreateSprite(rgt, "internalNGUI/Atlas/Base/Base", "bg_75", 0, 0, 3);
                    tExChangeBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
                    RgSprite tPressBg = RgCreator.CreateSprite(rgt, "internalNGUI/Atlas/Base/Base", "bg_76", 0, 0, 4);
                    tPressBg.SetStyle(UIBasicSprite.Type.Sliced);
                    tPressBg.active = false;

                    RgLabel tExchangeLabel = RgCreator.CreateText(rgt, Lang.inst().Get(2, 1410), 0, 0, 5, 20, UIWidget.Pivot.Center);
                    tExchangeLabel.SetOutline(0x955E28ff, 1, 1);
                    tExchangeLabel.SetColor(Color.white);
                    // In state 2 a tinted copy covers the button and no listener is attached, so
                    // the row cannot be exchanged.
                    if (mStateType == 2)
                    {
                        // grey
                        RgSprite tGrey = RgCreator.CreateSprite(rgt, "internalNGUI/Atlas/Base/Base", "bg_75", 0, 0, 5, UIWidget.Pivot.Center);
                        tGrey.SetColor(0x60);
                    }
                    else
                    {
                        UIEventListener tBtnListener = tExChangeBtnBg.GetEventLis();
                        // The request string carries presentid and pid. It is stored as the
                        // listener parameter and read back in the click handler.
                        string tNetParam = string.Format("&key=t1&a={0}&c={1}", awards[tIdx].presentid, awards[tIdx].pid);
                        tBtnListener.parameter = tNetParam;
                        tBtnListener.onPress += (_obj, _press) =>
                        {
                            tPressBg.active = _press;
                        };
                        tBtnListener.onClick += (_go) =>
                        {
                            // Scroll Y, clip offset and row index are saved before the request is
                            // sent, because the next list rebuild and UpdateRemainPT read them.
                            mMaskPosY = mMask.parent.Y;
                            if (mMask.parent.uiPanel != null)
                            {
                                mMaskOffsetPosY = mMask.parent.uiPanel.clipOffset.y;
                            }
                            mTempIdx = tIdx;
                            string tTempParamStr = (string)RgView.GetListener(_go).parameter;
                            UtilG.Log("点击兑换啦,兑换的参数 = " + tTempParamStr);
                            RgNetwork.SendHttp(mRt, "action", tTempParamStr, 1);
                        };
                    }
                }, i + 1, i, tempBarCont);
            }
        }

        // 设置底部按钮
        void LoadFootBtn()
        {
            if (mBottomBtnCont != null)
            {
                UtilG.Destory(mBottomBtnCont);
            }

            mBottomBtnCont = RgCreator.CreateContainer(mTaskMain, "mBottomBtnCont", 0, 0, 0);

            RgSprite tBtnBg = RgCreator.CreateSprite(mBottomBtnCont, "internalNGUI/Atlas/Base/Base", "panel_box_2", 1, -259);
            tBtnBg.SetStyle(UIBasicSprite.Type.Sliced);
            tBtnBg.SetWH(906, 81);
            // 开始战斗
            RgContainer tBattleBtnCont = RgCreator.CreateContainer(mBottomBtnCont, "tFightBt", -372, -259, 0);
            RgSprite tBattleBtn = RgCreator.CreateSprite(tBattleBtnCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, 0, 2, UIWidget.Pivot.Center);
            tBattleBtn.SetStyle(UIBasicSprite.Type.Sliced);
            tBattleBtn.SetWH(130, 66);
            RgSprite tBtnBg3 = RgCreator.CreateSprite(tBattleBtnCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, 0, 3, UIWidget.Pivot.Center);
            tBtnBg3.SetStyle(UIBasicSprite.Type.Sliced);
            tBtnBg3.SetWH(130, 66);
            tBtnBg3.active = false;
            RgCreator.CreateSprite(tBattleBtnCont, "internalNGUI/Atlas/Text/Text", "kaishizhandou", 0, 0, 4, UIWidget.Pivot.Center);

            // Battle is enabled only in state 1. States 0 and 2 get a grey overlay and no click
            // handler.
            if (mStateType == 2 || mStateType == 0)
            {
                RgSprite tGrey = RgCreator.CreateSprite(tBattleBtnCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, 0, 5, UIWidget.Pivot.Center);
                tGrey.SetColor(0x60);
                tGrey.SetWH(130, 66);
            }
            else
            {
                UIEventListener tBattleBtnEvent = tBattleBtn.GetEventLis();
                tBattleBtnEvent.onClick += (GameObject go) =>
                {
                    mRt.UpdateUWinGhostRule();
                };
            }
            // 排行榜
            RgContainer tRankBtnCont = RgCreator.CreateContainer(mBottomBtnCont, "tRankBtn", 227, -259, 0);
            RgSprite tRankBtn = RgCreator.CreateSprite(tRankBtnCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, 0, 2, UIWidget.Pivot.Center);
            RgSprite tBtnBg6 = RgCreator.CreateSprite(tRankBtnCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, 0, 3, UIWidget.Pivot.Center);
            tBtnBg6.active = false;
            RgCreator.CreateSprite(tRankBtnCont, "internalNGUI/Atlas/Text/Text", "paihangbang_2", 0, 0, 4, UIWidget.Pivot.Center);

            // The rank and ranking-award buttons are disabled only in state 2.
            if (mStateType == 2)
            {
                RgSprite tGrey = RgCreator.CreateSprite(tRankBtnCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, 0, 5, UIWidget.Pivot.Center);
                tGrey.SetColor(0x60);
            }
            else
            {
                UIEventListener tRankBtnEvent = tRankBtn.GetEventLis();
                tRankBtnEvent.onClick += (_go) =>
                {
                    RgNetwork.SendHttp(mRt, "ptRanking", string.Empty);
                };
            }
            // 排名奖励
            RgContainer tAwardRankBtnCont = RgCreator.CreateContainer(mBottomBtnCont, "tAwardRankBt", 377, -259, 0);
            RgSprite tAwardRankBtn = RgCreator.CreateSprite(tAwardRankBtnCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, 0, 2, UIWidget.Pivot.Center);
            RgSprite tBtnBg7 = RgCreator.CreateSprite(tAwardRankBtnCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, 0, 3, UIWidget.Pivot.Center);
            tBtnBg7.active = false;
            RgCreator.CreateSprite(tAwardRankBtnCont, "internalNGUI/Atlas/Text/Text", "paimingjiangli_2", 0, 0, 4, UIWidget.Pivot.Center);

            if (mStateType == 2)
            {
                RgSprite tGrey = RgCreator.CreateSprite(tAwardRankBtnCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, 0, 5, UIWidget.Pivot.Center);
                tGrey.SetColor(0x60);
            }
            else
            {
                UIEventListener tAwardRank = tAwardRankBtn.GetEventLis();
                tAwardRank.onClick += (_go) =>
                {
                    RgNetwork.SendHttp(mRt, "rankreward", string.Empty);
                };
            }
        }
        // 打开规则板
        void OnOpenRule(GameObject _go)
        {
            AddRuleBoard();
        }

        void AddRuleBoard()
        {
            // Help data is loaded lazily: InitAll runs only when helpList exists and is empty. A
            // null list skips both this and the text below, leaving the board empty.
            if (RDGhostHelp.helpList != null && RDGhostHelp.helpList.Count == 0)
            {
                RDGhostHelp.InitAll();
            }

            string tTipsMainValue = string.Empty;

            if (RDGhostHelp.helpList != null && RDGhostHelp.helpList.Count > 0)
            {
                List<RDGhostHelpItem> tGhostHelpId = RDGhostHelp.helpList;
                // Every entry's desc is followed by a newline, so the text ends with one trailing
                // newline.
                for (int i = 0; i < tGhostHelpId.Count; i++)
                {
                    tTipsMainValue += tGhostHelpId[i].desc;
                    tTipsMainValue += "\n";
                }
            }

            if (mRuleBoard != null)
            {
                UtilG.Destory(mRuleBoard);
            }
            // The board panel at depth 20 and its scroll mask at 21 sit above the mystery-box
            // layer at 8.
            mRuleBoard = RgCreator.CreateContainer(mCont, "tRuleCont", 0, 0, 0, -600);
            mRuleBoard.SetPanel(false).depth = 20;
            mRuleBoard.SetPanel(false).sortingOrder = 20;
            UtilUI.CreateCoverLayer(mRuleBoard, 0x01);

            RgSprite tBg = RgCreator.CreateSprite(mRuleBoard, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 0, -10, 2);
            tBg.SetStyle(UIBasicSprite.Type.Sliced);
            tBg.SetWH(680, 524);
            RgCreator.CreateSprite(mRuleBoard, "internalNGUI/Atlas/Base/Base", "flag_30", -188, 204, 3);
            RgCreator.CreateSprite(mRuleBoard, "internalNGUI/Atlas/Base/Base", "flag_30", 188, 204, 3);
            RgLabel tTitle = RgCreator.CreateText(mRuleBoard, Lang.inst().Get(2, 1433), 0, 207, 3, 25);
            tTitle.SetOutline(0x877456ff, 1, 1);
            tTitle.SetColor(0xffffffff);

            // The scroll area is 420 high and the label uses ResizeHeight, so long help text
            // scrolls vertically when the label is dragged.
            RgContainer tScrollCont = UtilUI.CreateMask(mRuleBoard, new Vector3(0, mMaskPosY, 0), new Vector4(0, -45, 680, 420), 2, 0, true, new Vector2());
            tScrollCont.parent.SetPanel(false).depth = 21;
            tScrollCont.parent.SetPanel(false).sortingOrder = 21;
            tScrollCont.parent.SetPanel(false).clipOffset = new Vector2(tScrollCont.parent.SetPanel(false).clipOffset.x, tScrollCont.parent.SetPanel(false).clipOffset.y);
            RgLabel tContent = RgCreator.CreateText(tScrollCont, "hegeo", -316, 147, 4, 20, UIWidget.Pivot.Center);
            tContent.SpacingY = 10;
            tContent.SetAlign(UIWidget.Pivot.TopLeft);
            tContent.Overflow = UILabel.Overflow.ResizeHeight;
            tContent.SetMaxWidth(640);
            tContent.SetPos(new Vector3(-324, 152, 0), false);
            tContent.Text = tTipsMainValue;
            tContent.SetDragScroll(tScrollCont.parent.tf, UIScrollView.Movement.Vertical, 100);

            RgSprite tCloseBtn = RgCreator.CreateSprite(mRuleBoard, "internalNGUI/Atlas/Base/Base", "close_btn", 290, 228, 10);
            // Assigning onClick, rather than adding to it, replaces any earlier handler on the
            // close sprite.
            tCloseBtn.GetEventLis(false, true).onClick = (GameObject a) =>
            {
                UtilG.Destory(mRuleBoard);
            };
        }

        // 计算item偏移次数
        private int CalcuatePassCount()
        {
            // Counts rows scrolled past as floor((current Y - initial Y) / 70). Scrolling up 150
            // gives 2. A downward drag of 30 gives floor(-0.43) = -1, which moves the tip one row
            // lower.
            if (mMask != null)
            {
                Vector3 tPos = mMask.parent.tf.localPosition;
                float tDelta = tPos.y - mScrollInitPos.y;
                int tCounts = Mathf.FloorToInt(tDelta / (float)mCellHeight);
                UtilG.Log("The Pass Count = " + tCounts);
                return tCounts;
            }
            else
            {
                return 0;
            }
        }

        // 记录是否拖动
        private void OnDragHandle(GameObject _obj, Vector2 _delta)
        {
            // Any nonzero drag marks the press as a scroll, and LongPressCount then suppresses the
            // tip for normal items.
            if (_delta != Vector2.zero)
            {
                mLongClickDraged = true;
            }
        }

        // 长按查看Item
        void OnPressItem(GameObject _go, bool _pressed)
        {
            // Each press and each release reloads the fields from the icon's listener parameter
            // and clears the drag and timer state.
            object[] tParam = (object[])RgView.GetListener(_go).parameter;
            mLongClickId = (int)tParam[0];
            mLongClickType = (int)tParam[1];
            mLongClickIndex = (int)tParam[2];
            mLongClickCount = (int)tParam[3];
            mLongClickStar = (int)tParam[4];
            mLongClickInvalid = false;
            mLongClickDraged = false;
            mLongClickDelta = 0;

            if (_pressed)
            {
                // Unregistering first keeps LongPressCount from being registered twice if a second
                // press arrives without a release.
                UnRegisterUpdate(LongPressCount);
                RegisterUpdate(LongPressCount);
            }
            else
            {
                UnRegisterUpdate(LongPressCount);

                // A release always removes any open tip. The -1 index has no effect because the
                // hide path does not use the position.
                ShowItemTips(mLongClickId, -1, false);
            }
        }

        void LongPressCount()
        {
            mLongClickDelta += Time.deltaTime;
            // Fires once, after 0.2 s of accumulated frame time. mLongClickInvalid blocks repeats
            // until the next press resets it.
            if (mLongClickDelta >= 0.2f && !mLongClickInvalid)
            {
                mLongClickInvalid = true;

                // Normal items show a tip only if the press was not dragged. The mystery-box icon
                // (id 0) shows its tip even after a drag.
                if (mLongClickId != 0 && !mLongClickDraged)
                {
                    ShowItemTips(mLongClickId, mLongClickIndex, true);
                }
                if (mLongClickId == 0 && mLongClickType != -1)
                {
                    ShowItemTips(mLongClickId, mLongClickIndex, true);
                }

                // The reset comes after ShowItemTips because that method reads mLongClickId,
                // mLongClickCount and mLongClickStar.
                mLongClickId = -1;
                mLongClickType = -1;
                mLongClickIndex = 0;
                mLongClickDelta = 0;
                mLongClickCount = 0;
                mLongClickStar = 0;
                UnRegisterUpdate(LongPressCount);
            }
        }

        // 显示Item Tips
        void ShowItemTips(int _id, int _index, bool _press)
        {
            // Tip y is 170 - tIndex * 66, where tIndex is the row index minus rows scrolled. Row 3
            // after scrolling one row gives tIndex 2 and y 38, and a negative tIndex is clamped to
            // 0.
            int tPassCount = CalcuatePassCount();
            int tIndex = _index - tPassCount;
            if (tIndex < 0)
            {
                tIndex = 0;
            }
            // -1 is the reset value of mLongClickId, so such a call returns before touching any
            // tip.
            if (_id == -1)
            {
                UtilG.LogWarning("The Item Id is -1--------> ->_->");
                return;
            }
            if (_press)
            {
                // Only one tip exists at a time. The previous container is destroyed before the
                // new one is placed at z -600.
                mAwardInfoCont = UtilG.Destory(mAwardInfoCont);
                mAwardInfoCont = RgCreator.CreateContainer(mCont, "mStoneInfoCont", 0, 170 - tIndex * 66, 10, -600);

                RgSprite tInfoBg = RgCreator.CreateSprite(mAwardInfoCont, "internalNGUI/Atlas/Base/Base", "bg_36", 0, 0, 20, UIWidget.Pivot.Center);
                tInfoBg.SetStyle(UIBasicSprite.Type.Sliced);
                tInfoBg.SetWH(360, 134);
                RgLabel tLabName = RgCreator.CreateText(mAwardInfoCont, Lang.inst().Get(2, 1531), 0f, 56f, 30, 20, UIWidget.Pivot.Center);
                RgLabel tLabDesc = RgCreator.CreateText(mAwardInfoCont, Lang.inst().Get(2, 1532), 0f, -22.2f, 30, 18, UIWidget.Pivot.Center);
                tLabDesc.Overflow = UILabel.Overflow.ShrinkContent;
                tLabDesc.SetWH(332f, 60);
                tLabDesc.SpacingY = 5;
                // The branches test mLongClickId while the lookups use _id. Both are equal when
                // the call comes from LongPressCount.
                if (mLongClickId == 0)
                {
                    tLabName.Text = Lang.inst().Get(2, 1535);
                    tLabDesc.Text = Lang.inst().Get(2, 1536);
                }
                //换神代币
                else if (mLongClickId == Huanshen) {

                    // For this id and the UWinLongPress ids below, the tip shows a localized name
                    // followed by '+' and the reward count.
                    string itemname = Lang.inst().Get(1, 1);
                    tLabName.Text = itemname;
                    tLabDesc.Text = itemname + "+" + mLongClickCount;
                    
                }
                //魔神同步点
                else if (mLongClickId == UWinLongPress.Instance.Tongbi)
                {

                    string itemname = Lang.inst().Get(1, 2);
                    tLabName.Text = itemname;
                    tLabDesc.Text = itemname + "+" + mLongClickCount;
                }
                //PVP体力
                else if (mLongClickId == UWinLongPress.Instance.Pvptilie)
                {

                    string itemname = Lang.inst().Get(1, 6);
                    tLabName.Text = itemname;
                    tLabDesc.Text = itemname + "+" + mLongClickCount;
                }
                //竞技场荣耀
                else if (mLongClickId == UWinLongPress.Instance.JingjiHonor)
                {

                    string itemname = Lang.inst().Get(2, 14);
                    tLabName.Text = itemname;
                    tLabDesc.Text = itemname + "+" + mLongClickCount;
                }
                //友情点
                else if (mLongClickId == UWinLongPress.Instance.FriendP)
                {

                    string itemname = Lang.inst().Get(1, 3);
                    tLabName.Text = itemname ;
                    tLabDesc.Text = itemname +"+"+ mLongClickCount;
                }
                else if (mLongClickId >= 100000 && mLongClickId <= 999999)
                {
                    // 显示幻灵描述
                    RDUnitDescItem tDesc = RDUnitDesc.GetUnitDesc(_id);
                    // Six-digit ids show the unit's name and its evaluate5 text.
                    tLabName.Text = tDesc.name;
                    tLabDesc.Text = tDesc.evaluate5;
                }
                else if (mLongClickId >= 90000 && mLongClickId <= 99999)
                {
                    // 御守
                    RDRune rune = new RDRune();
                    // The last two digits give runeIdx, the next two give runeSet, and the star
                    // value gives the quality. For 91203 that is index 3 and set 12.
                    rune.runeIdx = (RDRune.RuneIdx)(_id % 100);
                    rune.runeSet = (RDRune.RuneSet)((_id / 100) % 100);
                    rune.quality = (RDRune.RuneQuality)mLongClickStar;
                    tLabName.Text = "御守";
                    tLabDesc.Text = UtilText.RuneName(rune);
                }
                else
                {
                    // 显示通用道具描述
                    RDItem tItem = RDItem.GetById(_id);
                    // An unknown item id leaves the default texts from keys 1531 and 1532 in the
                    // tip that was already created.
                    if (tItem == null)
                    {
                        UtilG.LogWarning("This Item is null, The Item Id is " + _id);
                        return;
                    }
                    tLabName.Text = tItem.name;
                    tLabDesc.Text = tItem.desc;
                }
            }
            else
            {
                UtilG.Destory(mAwardInfoCont);
            }
        }

        public override void CloseWin(GameObject _go)
        {
            // The base close and the owner's cleanup run only after the exit effect finishes.
            UtilUI.SetWinNewEffect3(mCont, () =>
            {
                base.CloseWin(_go);
                mRt.RemoveWinGhost();
                mRt.UpdateInitial(false);
                mRt.RemoveUBg();
            });
        }

        // 跳出奖励物品界面
        void PopAwardItem(int _id, int _type, int _count)
        {
            // Only WenQuan becomes a unit record. Ids in 90000 to 99999 become runes, with _count
            // used as the quality, and every other id becomes an RDItem with id and count.
            List<object> tList = new List<object>();
            if (_id == WenQuan)
            {
                // 幻灵
                RDUnit tModel = RDUnit.GetBaseByKindId(_id);
                tList.Add(tModel);
            }
            else if (_id >= 90000 && _id <= 99999)
            {
                // 御守
                RDRune tRune = new RDRune();
                tRune.runeIdx = (RDRune.RuneIdx)(_id % 100);
                tRune.runeSet = (RDRune.RuneSet)((_id / 100) % 100);
                tRune.quality = (RDRune.RuneQuality)_count;
                tList.Add(tRune);
            }
            else
            {
                // 道具
                RDItem tItem = new RDItem();
                tItem.id = _id;
                tItem.count = _count;
                tList.Add(tItem);
            }
            UWinTool.GetSpeacialAward(SpeacialAward.NewItem, tList, mCont, OnCloseCallBack, default(int), default(int), 0, -800);
        }

        // 关闭后的会调
        void OnCloseCallBack()
        {
            // Runs when the award window closes and shows the key 240 text as a prompt on the
            // owner.
            UWinTool.ShowTextPrompt(mRt, Lang.inst().Get(2, 240), 10);
        }
    }
}
