/*
 * Builds and runs a ranked summon window: a fixed layout with summon buttons, a scrollable list of
 * featured units, a scrollable reward list with point thresholds, the player's point progress and
 * an event countdown, all read from Dt.inst.dRankGacha. Init must run first, because AddStatic
 * creates mWinCont and every other builder parents its widgets under it. Tapping a featured unit
 * opens a detail panel that stacks press-and-hold popups for skills and the awakening preview
 * above it at higher panel depths. Summon buttons send an HTTP action carrying the draw count and
 * the gacha id. The countdown appears only after a caller runs UpdateContents, and closing resets
 * the scene light.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
namespace com.rg.RgOne
{
    /// <summary>
    /// Window object owned by the UMain passed to Init; it keeps handles to its sub-containers so
    /// each builder can destroy its previous instance before rebuilding.
    /// </summary>
    public class UWinSummonRankGacha : UWin
    {
        public UMain mRt;
        private int PTState = 1;
        public RgContainer mWinCont;
        private RgTexture mBg;
        private RgContainer mUnitListCont;
        private RgContainer mInfoCont;
        private RgContainer mAwardListCont;
        private RgContainer mPetPanelCont;
        private RgContainer mSkillPanel;
        /// <summary>
        /// Awakening preview popup; it exists only while the portrait in the detail panel is held
        /// down.
        /// </summary>
        private RgContainer tWakePanel;
        private RgContainer mRuleBoard;//说明
        /// <summary>
        /// 3D model shown in the detail panel; it is disposed before a replacement is created, so
        /// only one is alive at a time.
        /// </summary>
        private EPreFightUnit mUnitGo;
        private RgContainer mTimeCountCont;
        /// <summary>
        /// Remaining event seconds; it is seeded from etime and then decremented by the timed
        /// callback that UpdateTimeCount registers, and the display callback reads it.
        /// </summary>
        private int mSecond;

        /// <summary>
        /// Keeps the owner for network calls and closing, builds the whole window, then plays the
        /// opening effect only when the container and its transform both exist.
        /// </summary>
        public override void Init(UMain _uMain)
        {
            mRt = _uMain;
            AddStatic();
            if (mWinCont != null && mWinCont.tf != null)
            {
                UtilUI.SetWinNewEffect2(mWinCont, null);
            }
        }

        /// <summary>
        /// Creates every static widget and then the three data-driven sections; the window panel
        /// sits at depth and sorting order 6, below the detail panel (9), the awakening popup (10)
        /// and the skill popup (12).
        /// </summary>
        private void AddStatic()
        {
            World.mLight.transform.localEulerAngles = new Vector3(0, 0, 0);
            //净空
            mWinCont = UtilG.Destory<RgContainer>(mWinCont);
            mWinCont = RgCreator.CreateContainer(this, "mWinCont", 0f, 0f, 6);
            mWinCont.SetPanel(false).depth = 6;
            mWinCont.SetPanel(false).sortingOrder = 6;
            //遮罩
            mBg = UtilUI.CreateColorCoverLayer(mWinCont);
            RgSprite mWinBack = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 242f, -6f);
            mWinBack.SetStyle(UIBasicSprite.Type.Sliced);
            mWinBack.SetWH(458, 626);
            //返回按钮
            RgSprite mBack = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "back_btn_1", 418f,284f, 2);
            UIEventListener sellBackClick = mBack.GetEventLis();
            sellBackClick.onClick += CloseWin;
            //池排序按钮
            RgSprite tLpSortSelect = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 248f, 290, 2);
            RgSprite tLpSortTile = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "ranktitle", 248, 292f, 3);
            tLpSortTile.SetScale(0.75f);
            RgLabel mRankTitle = RgCreator.CreateText(mWinCont, Lang.inst().Get(2, 1504), 240, 245, 12, 21, UIWidget.Pivot.Center, 0, 0xfaecbbff);
            mRankTitle.SetColor(UnityEngine.Color.white);
            //奖品列表
            RgSprite mAwardListBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_box_2", 237, 189, 1);
            mAwardListBg.SetStyle(UIBasicSprite.Type.Sliced);
            mAwardListBg.SetWH(424, 118);
            RgLabel mAwardTitle = RgCreator.CreateText(mWinCont, Lang.inst().Get(2, 1521), 239, 105, 12, 21, UIWidget.Pivot.Center, 0, 0xfaecbbff);
            mAwardTitle.SetColor(UnityEngine.Color.white);

            RgSprite mUnitListBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_box_2", 238, -39, 2);
            mUnitListBg.SetStyle(UIBasicSprite.Type.Sliced);
            mUnitListBg.SetWH(424, 288);
            RgLabel tRankTitle1 = RgCreator.CreateText(mWinCont, Lang.inst().Get(2, 1527), 238, -48, 12, 21, UIWidget.Pivot.Center, 0, 0xfaecbbff);
            tRankTitle1.SetColor(UnityEngine.Color.white);

            RgSprite mInfoCountBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_box_2", 237, -114, 2);
            mInfoCountBg.SetStyle(UIBasicSprite.Type.Sliced);
            mInfoCountBg.SetWH(424, 135);

            RgSprite tAwardBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 240, 244.5f, 2);
            tAwardBg.SetStyle(UIBasicSprite.Type.Sliced);
            tAwardBg.SetWH(182, 34);
            RgSprite tUnitBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 238, 107, 2);
            tUnitBg.SetStyle(UIBasicSprite.Type.Sliced);
            tUnitBg.SetWH(163, 34);
            RgSprite tInfoBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 238, -49, 2);
            tInfoBg.SetStyle(UIBasicSprite.Type.Sliced);
            tInfoBg.SetWH(163, 34);

            //召唤按钮
            RgSprite tSummonOne = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_5", 104, -255, 3);
            RgSprite tSummonOneTitle = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "zhaohuan", 104, -235, 5);
            RgSprite tSummonOneGem = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "gem_icon", 82, -272, 5);
            tSummonOneGem.SetStyle(UIBasicSprite.Type.Sliced);
            tSummonOneGem.SetWH(45, 45);
            // The gem prices and the PT bonuses below are fixed label texts; nothing here derives
            // them from the gacha data.
            RgLabel tSummonOneNeedGemNum = RgCreator.CreateText(mWinCont, "200", 130, -272, 12, 27, UIWidget.Pivot.Center, 0, 0xfaecbbff);
            tSummonOneNeedGemNum.SetColor(UnityEngine.Color.white);
            RgLabel tSummonOnePt = RgCreator.CreateText(mWinCont, "[ffff00]+2[-]PT", 61, -207, 12, 14, UIWidget.Pivot.Center, 0, 0xfaecbbff);
            //空的底图,用来做点击效果遮罩
            RgSprite tPress = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_1", 104, -255, 4);
            tPress.active = false;
            UIEventListener tSummonOneEvent = tSummonOne.GetEventLis();
            // SummonClick reads this value back to pick the draw count, so it must stay 1 for the
            // single summon.
            tSummonOneEvent.parameter = 1;
            tSummonOneEvent.onClick += SummonClick;
            //按住特效
            tSummonOneEvent.onPress += (_obj, _press) => 
            {
                tPress.active = _press;
            };
            //创建通券说明按钮
            RgSprite mOpenRuleBoard = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_123", -443,286, 2);
            // The flag sprite and the icon drawn over it both open the rules board, so a tap on
            // either one works.
            mOpenRuleBoard.GetEventLis().onClick += OnOpenRule;
            RgSprite mOpenRuleBoardIcon = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_118", -444,287, 3);
            mOpenRuleBoardIcon.SetScale(0.6f);
            mOpenRuleBoardIcon.GetEventLis().onClick += OnOpenRule;

            RgSprite tSummonTen = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_5", 317, -255, 3);
            tSummonTen.SetStyle(UIBasicSprite.Type.Sliced);
            tSummonTen.SetWH(270, 85);
            RgSprite tSummonTenTitle = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "shilianzhaohuan", 323, -239, 5);
            RgSprite tSummonTenGem = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "gem_icon", 272, -272, 5);
            tSummonTenGem.SetStyle(UIBasicSprite.Type.Sliced);
            tSummonTenGem.SetWH(45, 45);
            RgLabel tSummonTenNeedGemNum = RgCreator.CreateText(mWinCont, "1800", 333, -275, 12, 27, UIWidget.Pivot.Center, 0, 0xfaecbbff);
            tSummonTenNeedGemNum.SetColor(UnityEngine.Color.white);
            RgLabel tSummonTenPt = RgCreator.CreateText(mWinCont, "[ffff00]+20[-]PT", 423, -200, 12, 14, UIWidget.Pivot.Center, 0, 0xfaecbbff);
            //空的底图,用来做点击效果遮罩
            RgSprite tPressTen = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "btn_3", 317, -255, 4);
            tPressTen.SetStyle(UIBasicSprite.Type.Sliced);
            tPressTen.SetWH(270, 90);
            tPressTen.active = false;
            UIEventListener tSummonTenEvent = tSummonTen.GetEventLis();
            // Any value other than 1 makes SummonClick send a 10-draw request.
            tSummonTenEvent.parameter = 10;
            tSummonTenEvent.onClick += SummonClick;
            //按住特效
            tSummonTenEvent.onPress += (_obj, _press) =>
            {
                tPressTen.active = _press;
            };

            //召唤背景
            RgTexture MBg = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/summon_texture_200009", "summon_texture_200009", -235, 0, 1, UIWidget.Pivot.Center);
            MBg.SetWH(472, 622);
            //召唤者列表
            AddUnitList();
            //奖励列表
            AddAwardList();
            //玩家数据信息
            AddInfo();
        }

        //普通召唤请求
        public void SummonClick(GameObject _obj)
        {
            // The count comes from the listener's parameter, which AddStatic sets to 1 or 10; a
            // value of 1 sends a=1 and any other value sends a=10, both with the current gachaid
            // in c.
            int tTimes = (int)RgView.GetListener(_obj).parameter;
            //1次
            if (tTimes == 1)
            {
                RgNetwork.SendHttp(mRt, "action", "&key=u1&a=" + 1 + "&c=" + Dt.inst.dRankGacha.gachaid);
            }
            else//10次
            {
                RgNetwork.SendHttp(mRt, "action", "&key=u1&a=" + 10 + "&c=" + Dt.inst.dRankGacha.gachaid);
            }
        }
        //召唤者列表
        private void AddUnitList()
        {
            // The featured unit icons are placed inside the scroll mask created below.
            mUnitListCont = UtilG.Destory<RgContainer>(mUnitListCont);
            mUnitListCont = RgCreator.CreateContainer(mWinCont, "mUnitListCont", 0f, 0f);
            RgContainer UnitMaskScrolView = UtilUI.CreateMask(mWinCont, new Vector3(240, 181f, 0), new Vector4(0, 0, 400, 130), 8, 8);//4个数值->x位置偏移量，y位置偏移量，遮罩宽度，遮罩高度
            // Each unit sits 90 units to the right of the previous one, starting at x = -152:
            // entries 0, 1 and 2 land at -152, -62 and 28, so a list longer than the 400-wide mask
            // has to be dragged.
            for (int i = 0; i < Dt.inst.dRankGacha.cts.Count; i++)
            {
                RgContainer tUnitCont = RgCreator.CreateContainer(UnitMaskScrolView, "tCont", -152 + i * 90, 0, 1);
                // The unit is looked up by its kind id, which gives the base data record that the
                // icon and the detail panel show.
                RDUnit tUnit = RDUnit.GetBaseByKindId(Dt.inst.dRankGacha.cts[i].cid);
                UtilIcon.GetUnitIcon(tUnit, tUnitCont);
                RgSprite tHead = RgCreator.CreateSprite(tUnitCont, "internalNGUI/Atlas/Base/Base", "head_frame", 0, 0, 3);
                // This frame is almost invisible; it acts as the hit area for taps and forwards
                // drags to the scroll view so that swiping over an icon still scrolls.
                tHead.SetAlpha(0.02f);
                tHead.SetDragScroll(UnitMaskScrolView.parent.tf, UIScrollView.Movement.Horizontal);
                UIEventListener tPetPanelClick = tHead.GetEventLis();
                // tUnit is declared inside the loop, so each closure captures its own unit and
                // every icon opens the unit it shows.
                tPetPanelClick.onClick += (_obj) =>
                {
                    ShowPet(tUnit);
                };
            }
        }

        //召唤者详情
        private void PetPanel(RDUnit _unit)
        {
            // Builds the modal detail panel at depth 9 for one unit, replacing any panel that is
            // already open; it holds the model, its effects, the stats, the skills, the awakening
            // portrait, close and rating buttons.
            World.mLight.transform.localEulerAngles = Vector3.zero;
            //净空
            mPetPanelCont = UtilG.Destory<RgContainer>(mPetPanelCont);
            mPetPanelCont = RgCreator.CreateContainer(mWinCont, "mPetPanelCont", 0f, 0f);
            mPetPanelCont.SetPanel(false).depth = 9;
            mPetPanelCont.SetPanel(false).sortingOrder = 9;

            //遮罩
            UtilUI.CreateCoverLayer(mPetPanelCont, 124); 

            //底图
            RgSprite tBg = RgCreator.CreateSprite(mPetPanelCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 0,-14, 0);
            tBg.SetStyle(UIBasicSprite.Type.Sliced);
            tBg.SetWH(620, 515);
            // Requested so the background itself can receive touches.
            tBg.GetCollider();
            RgSprite tCalc = RgCreator.CreateSprite(mPetPanelCont, "internalNGUI/Atlas/Base/Base", "panel_bg_bar_1", 0, 150);
            tCalc.SetStyle(UIBasicSprite.Type.Sliced);
            tCalc.SetWH(550, 6);

            //标题名称
            RgLabel tName = RgCreator.CreateText(mPetPanelCont, _unit.name, 0, 185, 1, 28, UIWidget.Pivot.Center, 0, 0xfaecbbff);

            //属性图标
            RgSprite tElement = RgCreator.CreateSprite(mPetPanelCont, "internalNGUI/Atlas/Base/Base", "element_" + Cf.GetTexSuffixByElement(_unit.element), -10 - tName.Width / 2, 185, 1, UIWidget.Pivot.Right);

            //稀有度
            UWinTool.GetUnitStar(_unit, mPetPanelCont, tName.Width / 2 + 20, 185, 1, 0, 20);

            //单位
            if (mUnitGo != null)
            {
                mUnitGo.Dispose();
            }
            // The previous model is disposed above before this one is created, so reopening the
            // panel does not leave an older model in the scene.
            mUnitGo = EPreFightUnit.Create(new Vector3(0, -180, 0), this, mPetPanelCont,_unit,true,0,-165,-500,1,true,false,true);
            mUnitGo.SetIdleAnim();
            mUnitGo.tf.localEulerAngles = new Vector3(-10, 0, 0);
            RgSprite tElementSprite = RgCreator.CreateSprite(mPetPanelCont, "internalNGUI/Atlas/Base/Base", "ShadowPlanTex", 0, -170,5);
            tElementSprite.SetWH(180, 64);
            AddPetEffect(mPetPanelCont, _unit);
            //添加UI遮罩用于旋转卡片
            RgSprite tSelctroSprite = RgCreator.CreateSprite(mPetPanelCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, -33,20);
            tSelctroSprite.SetWH(300, 300);
            tSelctroSprite.SetAlpha(0.005f);
            UIEventListener tUnitEvent = tSelctroSprite.GetEventLis(false, false);
            tUnitEvent.onDrag += UnitRoation;

            //属性
            UnitProperty(_unit, mPetPanelCont);

            //技能
            UnitSkill(_unit, mPetPanelCont);

            //突破小图
            RgContainer tItem = RgCreator.CreateContainer(mPetPanelCont, "tItem", 232,92.5f, 0);
            UtilIcon.GetUnitIconImage(_unit, tItem);
            RgSprite tUnitItem = RgCreator.CreateSprite(tItem, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0,5);
            tUnitItem.SetWH(80, 80);
            tUnitItem.SetAlpha(0.005f);
            UIEventListener tUnitItemEvent = tUnitItem.GetEventLis(false, false);
            // Holding the portrait shows the awakening popup and releasing it destroys the popup,
            // so the popup lasts exactly as long as the press.
            tUnitItemEvent.onPress += (GameObject _obj,bool _press)=>
            {
                if (_press == true)
                {
                    WakePanel(_unit, mPetPanelCont);
                }
                else
                {
                    tWakePanel = UtilG.Destory<RgContainer>(tWakePanel);
                }

            };
            

            //关闭
            RgSprite tClose = RgCreator.CreateSprite(mPetPanelCont, "internalNGUI/Atlas/Base/Base", "back_btn_1", 260, 224, 1);
            UIEventListener tCloseEvent = tClose.GetEventLis();
            // Destroying the panel container removes the whole detail panel; the field is set to
            // the value Destory returns.
            tCloseEvent.onClick +=(_obj) =>
            {
                mPetPanelCont = UtilG.Destory<RgContainer>(mPetPanelCont);
            };

            //评价按钮
            RgContainer tEvaluateBtnCont = RgCreator.CreateContainer(mPetPanelCont, "tEvaluateBtnCont", -255, 110, 5);
            RgSprite tEvaluateBtn = RgCreator.CreateSprite(tEvaluateBtnCont, "internalNGUI/Atlas/Base/Base", "bg_76");
            RgSprite tEvaluateText = RgCreator.CreateSprite(tEvaluateBtnCont, "internalNGUI/Atlas/Text/Text", "pingjia", 0, 0, 2);
            //处理评价图标TAP事件
            UIEventListener tEvaEvent = tEvaluateBtn.GetEventLis(true, true);
            tEvaEvent.onClick += (GameObject _obj) =>
            {
                UWinTool.UnitEvaluate(mPetPanelCont, _unit, 0, 0, 12, -1000);
            };
        }

        //底层特效
        private void AddPetEffect(RgContainer _parent, RDUnit _unit)
        {
            // Picks two particle effects from the element suffix and the star rating; the level
            // segment of the path is capped at 6, so a 7-star unit uses LV06.
            GameObject tEffectEnd = null;
            string tPath = string.Empty;
            string tElementS = Cf.GetTexSuffixByElement(_unit.element);
	
		    tPath = "juexingxiaoguo_" + tElementS + "/juexingxiaoguo_" + tElementS + "_LV0" + ((_unit.star <= 6) ? _unit.star : 6) + "_jiaoxiaguang";
		    UtilG.Log("tEffectPath = "+ tPath);
            // The front glow plays for 4 stars and above; the back effect below needs both an
            // awakening source (wakeFromData) and more than 4 stars, so a 4-star unit only gets
            // the glow.
            if (_unit.star >= 4)
            {
                GameObject tEffect = Util3D.PlayParticleEffect(_parent.tf, "Effect/Rg/Prefab/juexingxiaoguo_20150406/" + tPath, new Vector3(0f, -167f,-350), -1f, -1f, true);
			    // The particle prefab is scaled by 57 on every axis and moved as a whole tree onto
			    // Layer_UI so that it is drawn with the panel.
			    tEffect.transform.localScale = new Vector3(57f, 57f, 57f);
			    UtilG.SetTreeLayer(tEffect.transform,"Layer_UI");
            }
            GameObject tEffectBack = null;
            string tPathBack = string.Empty;

            tPathBack = "juexingxiaoguo_" + tElementS + "/juexingxiaoguo_" + tElementS + "_LV0" + ((_unit.star <= 6) ? _unit.star : 6) + "_beihouyan";
            if (_unit.wakeFromData != null && _unit.star > 4)
            {
                GameObject tEffect = Util3D.PlayParticleEffect(_parent.tf, "Effect/Rg/Prefab/juexingxiaoguo_20150406/" + tPathBack, new Vector3(0f, -175f, -350), -1f, -1f, true);
				tEffect.transform.localScale = new Vector3(57f, 57f, 57f);
				UtilG.SetTreeLayer(tEffect.transform,"Layer_UI");
            }	
        }
        //属性
        private void UnitProperty(RDUnit _unit, RgContainer _parent)
        {
            //属性容器
            RgContainer tPropertyCont = RgCreator.CreateContainer(_parent, "tPropertyCont", 0, 0, 0);
            //属性标题
            RgLabel tHpTxt = RgCreator.CreateText(tPropertyCont, "Max Lv.", -285f, -107, 1, 22, UIWidget.Pivot.Left, 0, 0xfaecbbff);
            // Fills the stat column at the maximum level for the unit's star rating; each value
            // label shows the stat read one row earlier than its variable name suggests (tAtkNum
            // shows hp), so go by the field read, not the name.
            RgLabel tAtkTxt = RgCreator.CreateText(tPropertyCont, Lang.inst().Get(1, 11), -285f, -139, 1, 22, UIWidget.Pivot.Left, 0, 0xfaecbbff);
            RgLabel tDefTxt = RgCreator.CreateText(tPropertyCont, Lang.inst().Get(1, 12), -285f, -170, 1, 22, UIWidget.Pivot.Left, 0, 0xfaecbbff);
            RgLabel tAtkSpeedTxt = RgCreator.CreateText(tPropertyCont, Lang.inst().Get(1, 13), -285f, -203, 1, 22, UIWidget.Pivot.Left, 0, 0xfaecbbff);
            RgLabel tCriRateTxt = RgCreator.CreateText(tPropertyCont, Lang.inst().Get(1, 14), -285f, -234, 1, 22, UIWidget.Pivot.Left, 0, 0xfaecbbff);
            tHpTxt.SetColor(0xfff799ff);
            tAtkTxt.SetColor(0xfff799ff);
            tDefTxt.SetColor(0xfff799ff);
            tAtkSpeedTxt.SetColor(0xfff799ff);
            tCriRateTxt.SetColor(0xfff799ff);
            // Star rating to maximum level: 1 star is 15, up to 6 stars at 40; stars above 6 use
            // the 6-star value. A star below 1 throws KeyNotFoundException.
            Dictionary<int, int> tLevelDictionary = new Dictionary<int, int>()
            {
                {1,15},{2,20},{3,25},{4,30},{5,35},{6,40}
            };
            // Ratings above 6 get their own entry holding the 6-star level, so later lookups with
            // that star succeed; a 9-star unit reads level 40.
            if (_unit.star > 6) tLevelDictionary[_unit.star] = tLevelDictionary[6];
            //属性   
            RgLabel tHpNum = RgCreator.CreateText(tPropertyCont, "NGUI/Font/num", string.Empty + tLevelDictionary[_unit.star], -123, -107, 1, 22, UIWidget.Pivot.Right, 0, 0xfaecbbff);
            RgLabel tAtkNum = RgCreator.CreateText(tPropertyCont, "NGUI/Font/num", string.Empty + (int)UWinStrength.CurrentProperty(_unit, tLevelDictionary[_unit.star]).hp, -123, -139, 1, 22, UIWidget.Pivot.Right, 0, 0xfaecbbff);
            RgLabel tDefNum = RgCreator.CreateText(tPropertyCont, "NGUI/Font/num", string.Empty + (int)UWinStrength.CurrentProperty(_unit, tLevelDictionary[_unit.star]).atk, -123, -170, 1, 22, UIWidget.Pivot.Right, 0, 0xfaecbbff);
            RgLabel tAtkSpeedNum = RgCreator.CreateText(tPropertyCont, "NGUI/Font/num", string.Empty + (int)UWinStrength.CurrentProperty(_unit, tLevelDictionary[_unit.star]).def, -123, -203, 1, 22, UIWidget.Pivot.Right, 0, 0xfaecbbff);
            // The atkSpeed value given here is replaced a few lines below with a
            // seconds-per-attack text.
            RgLabel tCriteNum = RgCreator.CreateText(tPropertyCont, string.Empty + (int)UWinStrength.CurrentProperty(_unit, tLevelDictionary[_unit.star]).atkSpeed, -70, -234, 1, 22, UIWidget.Pivot.Right, 0, 0xfaecbbff);
            float tAttackSpeed = _unit.atkSpeedBase / 1000f;
            // When the base attack speed is 0 the plain atkSpeed field is used instead.
            if (_unit.atkSpeedBase == 0) tAttackSpeed = _unit.atkSpeed / 1000f;//************老的单位数据
            float tActSpeedExt =1 +_unit.atkSpeedExt/100f;
            // Seconds per attack equals the base interval divided by (1 + bonus percent / 100);
            // for example a base of 1200 with a 25 bonus gives 1.2 / 1.25 = 0.96, rounded to two
            // decimals with banker's rounding.
            tCriteNum.Text = System.Math.Round(tAttackSpeed / tActSpeedExt, 2, MidpointRounding.ToEven) + "秒/次";
            //功能图标
            string tFuncPic = string.Empty;
            switch (_unit.kindFunc)
            {
                case Cf.AtkOrDef.Aid:
                    tFuncPic = "fuzhuxing";
                    break;
                case Cf.AtkOrDef.Attack:
                    tFuncPic = "gongjixing";
                    break;
                case Cf.AtkOrDef.Defence:
                    tFuncPic = "fangyuxing";
                    break;
                case Cf.AtkOrDef.Power:
                    tFuncPic = "tilixing";
                    break;
                case Cf.AtkOrDef.Doctor:
                    tFuncPic = "zhiliaoxing";
                    break;
                case Cf.AtkOrDef.Material:
                    tFuncPic = "cailiaoxing";
                    break;
            }
            // Material units show only their function tag; every other kind shows a range tag
            // (castRange above 1 picks the first sprite) followed by the function tag further
            // right.
            if (_unit.kindFunc == Cf.AtkOrDef.Material)
            {
                RgSprite tFuncTags = RgCreator.CreateSprite(tPropertyCont, "internalNGUI/Atlas/Text/Text", tFuncPic, -248, -73);
            }
            else
            {
                string tRangePic = string.Empty;
                tRangePic = _unit.castRange > 1 ? "yuancheng" : "jinzhan";
                RgSprite tRangeTags = RgCreator.CreateSprite(tPropertyCont, "internalNGUI/Atlas/Text/Text", tRangePic, -247, -73);
                RgSprite tFuncTags = RgCreator.CreateSprite(tPropertyCont, "internalNGUI/Atlas/Text/Text", tFuncPic, -154, -73);
            }
        }

        /// <summary>
        /// Lists the base unit's skills that are open at its own star rating and adds the leader
        /// skill last; an entry with openCondition 99 is listed only when the unit has an awakening
        /// source.
        /// </summary>
        private void UnitSkill(RDUnit _unit, RgContainer _parent)//人物技能
        {
            RgContainer tSkillCont = RgCreator.CreateContainer(_parent, "tSkillCont", 171.7f, -205.6f, 2);
            // Skills are read from the base record found by kind id, not from the unit that was
            // passed in.
            RDUnit tUnit = RDUnit.GetBaseByKindId(_unit.kindId);
            List<RDSkill> tSkillList = new List<RDSkill>();
            for (int i = 0; i < tUnit.skillList.Count; i++)//筛选技能
            {
                if (tUnit.skillList[i].openCondition == 99)
                {
                    if (tUnit.wakeFromData != null)
                    {
                        tSkillList.Add(tUnit.skillList[i]);
                    }
                }
                else if (tUnit.star >= tUnit.skillList[i].openCondition)
                {
                    tSkillList.Add(tUnit.skillList[i]);
                }
            }
            if (tUnit.leaderSkill != null)
            {
                if (tUnit.star >= tUnit.leaderSkill.openCondition)
                {
                    tSkillList.Add(tUnit.leaderSkill);
                }
            }
            if (tSkillList != null)
            {
                int tShowX = 0;
                int tShowY = 0;
                for (int i = 0; i < tSkillList.Count; i++)
                {
                    // Icons fill rows of two: x goes 85, then 0, and y rises by 93 per row, so i =
                    // 0..3 land at (85,0), (0,0), (85,93), (0,93). Each icon's press calls
                    // SkillPress with its own skill as the parameter.
                    RgContainer tItem = UtilIcon.SkillFightCont2(tSkillList[i], tSkillCont, 85 - tShowX * 85, tShowY * 93, 2, SkillPress, tSkillList[i], true);
                    tItem.SetScale(0.75f);
                    tShowX++;
                    // The row breaks after every odd index, meaning after the second icon of each
                    // row.
                    if (i % 2 == 1 && i != 0) 
                    {
                        tShowX = 0;
                        tShowY++; 
                    }
                }
            }
        }

        //人物突破图
        private void WakePanel(RDUnit rdunit, RgContainer _parent)
        {
            // Builds the awakening popup at depth 10; for a unit that can still awaken it compares
            // against the unit itself, and for an already awakened unit against the unit it came
            // from.
            tWakePanel = UtilG.Destory<RgContainer>(tWakePanel);
            tWakePanel = RgCreator.CreateContainer(_parent, "tWakePanel", 26, 80, 0, -800f);//3个数值->x位置,y位置，级类型
            tWakePanel.SetPanel(false).depth = 10;
            tWakePanel.SetPanel(false).sortingOrder = 10;
            RDUnit tUnitWake=null;
            if (rdunit.wakeResultData != null)//自己非终结
            {
                tUnitWake = rdunit;
            }
            else if (rdunit.wakeFromData != null)
            {
                tUnitWake = rdunit.wakeFromData;//自己终结
            }
            // Content is drawn only when the awakened form has more skills than the earlier form;
            // otherwise the container stays empty.
            if (tUnitWake != null && tUnitWake.wakeResultData.skillList.Count > tUnitWake.skillList.Count)
            {
                RDSkill tWakeSkill = null;
                // The first skill in the awakened list whose id is positive and does not appear in
                // the earlier form's list is taken as the new skill; when none is found the
                // random-evolution text is shown instead.
                for (int i = 0; i < tUnitWake.wakeResultData.skillList.Count; i++)//查出新增技能
                {
                    bool tFindSameSkill = false;
                    int tNewSkillKindId = tUnitWake.wakeResultData.skillList[i].id;
                    for (int j = 0; j < tUnitWake.skillList.Count; j++)
                    {
                        if (tNewSkillKindId == tUnitWake.skillList[j].id)
                        {
                            tFindSameSkill = true;
                            break;
                        }
                    }
                    if (tFindSameSkill == false && tNewSkillKindId > 0)
                    {
                        tWakeSkill = tUnitWake.wakeResultData.skillList[i];
                        break;
                    }
                }
                RgSprite tBg = RgCreator.CreateSprite(tWakePanel, "internalNGUI/Atlas/Base/Base", "panel_bg_8", 0, 5);
                tBg.SetStyle(UIBasicSprite.Type.Sliced);
                tBg.SetWH(300, 100);
                RgSprite tline = RgCreator.CreateSprite(tWakePanel, "internalNGUI/Atlas/Base/Base", "panel_bg_bar_1", 0, 20);
                tline.SetStyle(UIBasicSprite.Type.Sliced);
                tline.SetWH(270, 6);
                RgSprite tLeft = RgCreator.CreateSprite(tWakePanel, "internalNGUI/Atlas/Base/Base", "flag_30", -130, 34, 1);
                RgSprite tRight = RgCreator.CreateSprite(tWakePanel, "internalNGUI/Atlas/Base/Base", "flag_30", 130, 34, 1);
                if (tWakeSkill != null)
                {
                    RgLabel tTitle = RgCreator.CreateText(tWakePanel, Lang.inst().Get(2, 359) + "：[" + tWakeSkill.name + "]", 0, -2, 2, 16, UIWidget.Pivot.Center, 0, 0xfaecbbff);
                    tTitle.SetMaxWidth(258);
                    // The header text depends on which side of the awakening the shown unit is on,
                    // judged by which link it holds.
                    if (rdunit.wakeFromData != null)
                    {
                        RgLabel tTitle1 = RgCreator.CreateText(tWakePanel, Lang.inst().Get(2, 362), 0, 34, 2, 21, UIWidget.Pivot.Center, 0, 0xfaecbbff);
                        tTitle1.SetColor(UnityEngine.Color.yellow);
                    }
                    else if (rdunit.wakeResultData != null)
                    {
                        RgLabel tTitle1 = RgCreator.CreateText(tWakePanel, Lang.inst().Get(2, 381), 0, 34, 2, 21, UIWidget.Pivot.Center, 0, 0xfaecbbff);
                        tTitle1.SetColor(UnityEngine.Color.yellow);
                    }
                }
                else//纯随机进化
                {
                    RgLabel tTitle = RgCreator.CreateText(tWakePanel, Lang.inst().Get(2, 382), 0, -2, 2, 16, UIWidget.Pivot.Center, 0, 0xfaecbbff);
                    tTitle.SetMaxWidth(258);
                }
                RgLabel tHit = RgCreator.CreateText(tWakePanel, Lang.inst().Get(2, 383), 0, -24, 2, 16, UIWidget.Pivot.Center, 0, 0xfaecbbff);
                tHit.SetMaxWidth(258);
            }
        }

        private void SkillPress(GameObject _obj, bool _press)
        {
            // The skill comes back out of the listener parameter that UnitSkill set when it
            // created the icon; a press builds the popup at depth 12 and a release destroys it.
            RDSkill tSkilll = (RDSkill)RgView.GetListener(_obj).parameter;
            if (_press == true)
            {
                mSkillPanel = UtilG.Destory<RgContainer>(mSkillPanel);
                mSkillPanel = RgCreator.CreateContainer(mPetPanelCont, "mSkillPanel", 0, -100, 0, -800f);//3个数值->x位置,y位置，级类型
                mSkillPanel.SetPanel(false).depth = 12;
                mSkillPanel.SetPanel(false).sortingOrder = 12;

                RgSprite tBg = RgCreator.CreateSprite(mSkillPanel, "internalNGUI/Atlas/Base/Base", "panel_bg_8",0,60,1,UIWidget.Pivot.Top);
                tBg.SetStyle(UIBasicSprite.Type.Sliced);

                RgSprite tLeft = RgCreator.CreateSprite(mSkillPanel, "internalNGUI/Atlas/Base/Base", "flag_30", -130, 33, 1);
                RgSprite tRight = RgCreator.CreateSprite(mSkillPanel, "internalNGUI/Atlas/Base/Base", "flag_30", 130, 33, 1);
                RgSprite tline = RgCreator.CreateSprite(mSkillPanel, "internalNGUI/Atlas/Base/Base", "panel_bg_bar_1", 0, 15, 1);
                tline.SetStyle(UIBasicSprite.Type.Sliced);
                tline.SetWH(270, 6);
                //技能名
                RgLabel tTitle = RgCreator.CreateText(mSkillPanel, tSkilll.name, 0, 34, 32, 21, UIWidget.Pivot.Center, 0, 0xfaecbbff);
                tTitle.SetMaxLines(1);
                tTitle.SetMaxWidth(160);
                tTitle.SetColor(UnityEngine.Color.yellow);
                //技能描述
                RgLabel tTxt = RgCreator.CreateText(mSkillPanel, tSkilll.desc, -130, 0, 22, 16, UIWidget.Pivot.TopLeft, 0, 0xfaecbbff);
                tTxt.SetMaxWidth(260);
                tTxt.SpacingY = 10;
                UtilG.Log("_skill.desc.Length / 260 + 1======"+tSkilll.desc.Length+"======"+(tSkilll.desc.Length*16/260+1));
                // Background height is (description length x 16 / 260 + 1) x 26 + 60 in integer
                // math: a 40-character description gives 640 / 260 = 2, then 3 x 26 + 60 = 138.
                tBg.SetWH(300, (tSkilll.desc.Length*16/260+1)*26+60);
            }
            else 
            {
                mSkillPanel = UtilG.Destory<RgContainer>(mSkillPanel);
            }
        }

        //卡片旋转
        private void UnitRoation(GameObject _obj, Vector2 delta)
        {
            if (mUnitGo != null)
            {
                // Rotates around the vertical axis, opposite to the horizontal drag distance;
                // without a model there is nothing to turn.
                mUnitGo.tf.Rotate(Vector3.up, -delta.x);
            }
        }

        //召唤者详情面板
        public void ShowPet(RDUnit _rdUnit)
        {
            // Public entry used by the unit icon taps; it rebuilds the detail panel for the given
            // unit.
            PetPanel(_rdUnit);
        }

        //玩家信息
        private void AddInfo()
        {
            //净空
            mInfoCont = UtilG.Destory<RgContainer>(mInfoCont);
            // Rebuilds the player's PT progress row and the ranking tip; the bar's full width is
            // 160.
            mInfoCont = RgCreator.CreateContainer(mWinCont, "mInfoCont", 0f, 15f, 0);
            //宝石终止数标题与图标
            RgLabel tGemEndTileTxt = RgCreator.CreateText(mInfoCont, Lang.inst().Get(2, 1531), 94, 39, 12, 20, UIWidget.Pivot.Center, 0, 0xfaecbbff);
            RgSprite tLPTipBg = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "exp_bar", 140, 39, 3, UIWidget.Pivot.Left);
            tLPTipBg.SetStyle(UIBasicSprite.Type.Sliced);
            tLPTipBg.SetWH(160,24);
            //PT图标
            RgSprite tLPSprite = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "exp_bar_3", 140, 39, 4, UIWidget.Pivot.Left);
            float tOffsetXPT = 0;
            int tUserPT = 0;
            //得到 比值
            if (Dt.inst.dRankGacha.clear > 0)
            {
                // Progress is a percentage truncated to an integer and scaled onto the 160-wide
                // bar: 50 PT with a clear value of 200 gives 25%, which is 40 units wide.
                tUserPT =(int)( Dt.inst.dRankGacha.userpt * 100 / Dt.inst.dRankGacha.clear);
                tOffsetXPT = 160f / 100f * tUserPT;
            }
            else
            {
                // When clear is not positive the division is skipped, so the bar and the percent
                // both stay at 0.
                UtilG.LogWarning("RankGacha TP上限值错误！！！");
            }
            tLPSprite.SetStyle(UIBasicSprite.Type.Sliced);
            tLPSprite.SetWH(tOffsetXPT, 24);
            // With zero points the fill sprite is hidden completely rather than drawn with zero
            // width.
            if (Dt.inst.dRankGacha.userpt == 0)
            {
                tLPSprite.go.SetActive(false);
            }
            else
            {
                tLPSprite.go.SetActive(true);
            }
            //终止数百分比
            RgLabel tGemValTileTxt = RgCreator.CreateText(mInfoCont, tUserPT.ToString() + "%", 220, 39, 13, 18, UIWidget.Pivot.Center, 0, 0xfaecbbff);
            //宝石数
            string tStringTxt = "[ffff00]{0}[-] PT";
            //Pt 增减分数
            RgLabel tLPNumTxt = RgCreator.CreateText(mInfoCont, string.Format(tStringTxt, Dt.inst.dRankGacha.userpt.ToString()), 336, 39, 14, 18, UIWidget.Pivot.Center, 0, 0xfaecbbff);

            //显示排行信息
            RgLabel tTipTxt = RgCreator.CreateText(mInfoCont, Lang.inst().Get(2, 1534), 246, -10, 15, 23, UIWidget.Pivot.Center, 0, 0xfaecbbff);
            tTipTxt.Alignment = NGUIText.Alignment.Left;
            tTipTxt.SetGradient(0xffc1c1ff, 0x03dcfdff);
            tTipTxt.Overflow = UILabel.Overflow.ShrinkContent;
            tTipTxt.SetWH(420, 50);
        }

        //奖励列表
        private void AddAwardList()
        {
            //净空
            mAwardListCont = UtilG.Destory<RgContainer>(mAwardListCont);
            mAwardListCont = RgCreator.CreateContainer(mWinCont, "mAwardListCont", 0f, 0f);
            // The reward list uses the same mask size and the same 90-unit spacing from x = -152
            // as the unit list.
            RgContainer tAwardMaskScrolView = UtilUI.CreateMask(mWinCont, new Vector3(240f, -112f, 0f), new Vector4(0f, 0f, 400f, 130f), 8, 8);//4个数值->x位置偏移量，y位置偏移量，遮罩宽度，遮罩高度
            //奖励物品
            for (int i = 0; i < Dt.inst.dRankGacha.rts.Count; i++)
            {
                RgContainer tAwardCont = RgCreator.CreateContainer(tAwardMaskScrolView, "tCont", -152 + i * 90, 0, 1);//3个数值->x位置,y位置，级类型
                RgSprite tHead = RgCreator.CreateSprite(tAwardCont, "internalNGUI/Atlas/Base/Base", "head_frame", 0, 0, 3);//****为框
                tAwardCont.SetDragScroll(tAwardMaskScrolView.parent.tf, UIScrollView.Movement.Horizontal);//****拖拽框内容

                int tId = Dt.inst.dRankGacha.rts[i].iid;
                int tNum = Dt.inst.dRankGacha.rts[i].num;
                int tType = Dt.inst.dRankGacha.rts[i].type;


                //********图标
                RgSprite tIcon = UWinTool.CreateGachaItemIcon(tAwardCont, tType, tId, tNum, tNum);
                tIcon.SetDragScroll(tAwardMaskScrolView.parent.tf, UIScrollView.Movement.Horizontal);
                // Long pressing an icon opens the item detail, with the reward list container as
                // the parent.
                UWinLongPress.Instance.SetLongPress(mAwardListCont, tIcon, 240, 34, tId, tType, tNum, tNum);

                //**********pt图标
                RgLabel tBest = RgCreator.CreateText(tAwardCont, string.Format(Lang.inst().Get(2, 1522), Dt.inst.dRankGacha.rts[i].pt), 2, -57, 10, 15, UIWidget.Pivot.Center, 0, 0xfaecbbff);
                tBest.SetColor(UnityEngine.Color.white);

                //*********钩子图标
                RgSprite tGetAren = RgCreator.CreateSprite(tAwardCont, "internalNGUI/Atlas/Base/Base", "hook_1", 38, -30, 10);
                // The check mark shows once the player's points have reached this reward's
                // threshold.
                ShowTrueSign(tGetAren, Dt.inst.dRankGacha.rts[i].pt);
            }
        }

        //显示对号
        private void ShowTrueSign(RgSprite _sprite, int _ptNumber)
        {
            // Shows the sprite when userpt is equal to or greater than the threshold and hides it
            // otherwise; a threshold of 0 always shows it.
            if (Dt.inst.dRankGacha.userpt == _ptNumber || Dt.inst.dRankGacha.userpt > _ptNumber)
            {
                _sprite.go.SetActive(true);
            }
            else
            {
                _sprite.go.SetActive(false);
            }
        }

        /// <summary>
        /// Called from outside to refresh the timed part of the window; Init does not call it, so
        /// the countdown only appears once this runs.
        /// </summary>
        public void UpdateContents()
        {
            UpdateTimeCount();
        }

        /// <summary>
        /// 增加或更新时间面板信息
        /// </summary>
        private void UpdateTimeCount()
        {
            //净空
            if (mTimeCountCont != null)
            {
                // The old countdown container is destroyed before a new one is created, so
                // repeated refreshes do not stack countdowns.
                UtilG.Destory<RgContainer>(mTimeCountCont);
            }
            mTimeCountCont = RgCreator.CreateContainer(mWinCont, "mTimeCountCont", 0, 0, 0);


            //得到结束时间与现在的时间差值
            mSecond = Dt.inst.dRankGacha.etime;
            //活动总时间
            int mTotalTime = Dt.inst.dRankGacha.end - Dt.inst.dRankGacha.start;
            float mTimeSurplus = 0;//总时间剩余量
            //得到时间条的比率
            if (mTotalTime > 0)
            {
                mTimeSurplus = 426f / mTotalTime;
            }
            //得到 天数
            int tDay = mSecond / 24 / 60 / 60;
            RgSprite tTimeBg = RgCreator.CreateSprite(mTimeCountCont, "internalNGUI/Atlas/Base/Base", "panel_box_3", -235, -258, 2);
            tTimeBg.SetStyle(UIBasicSprite.Type.Sliced);

            tTimeBg.SetWH(450, 80);
            tTimeBg.SetAlpha(0.8f);
            RgSprite tTimeFlagBar = RgCreator.CreateSprite(mTimeCountCont, "internalNGUI/Atlas/Base/Base", "flag_94", -235, -276, 3);
            tTimeFlagBar.SetStyle(UIBasicSprite.Type.Sliced);
            tTimeFlagBar.SetWH(426, 26);
            RgSprite tTimeBar = RgCreator.CreateSprite(mTimeCountCont, "internalNGUI/Atlas/Base/Base", "flag_92", -235, -276, 5);
            tTimeBar.SetStyle(UIBasicSprite.Type.Sliced);
            tTimeBar.SetWH(426, 26);
            RgSprite tTimeBarBg = RgCreator.CreateSprite(mTimeCountCont, "internalNGUI/Atlas/Base/Base", "flag_93", -448, -276, 4, UIWidget.Pivot.Left);
            tTimeBarBg.SetStyle(UIBasicSprite.Type.Sliced);
            tTimeBarBg.SetWH(426, 26);
            RgLabel tTimeTitle = RgCreator.CreateText(mTimeCountCont, Lang.inst().Get(2, 1509), -447, -245, 3, 25, UIWidget.Pivot.Left, 0, 0xfaecbbff);
            tTimeTitle.SetColor(UnityEngine.Color.yellow);
            RgLabel tTimeText = RgCreator.CreateText(mTimeCountCont, string.Empty, -235, -276, 6, 25, UIWidget.Pivot.Center, 0, 0xfaecbbff);
            // At least one full day left shows a static days-and-hours text that is only
            // refreshed when UpdateContents runs again.
            if (tDay >= 1)
            {
                TimeSpan mTime = new TimeSpan(0, 0, mSecond);
                tTimeText.Text = mTime.Days + Lang.inst().Get(2, 87) + mTime.Hours + Lang.inst().Get(2, 157);
                // The bar width is set once here and does not move until the next refresh.
                tTimeBarBg.Width = mTimeSurplus * mSecond;
            }
            else
            {
                //最後的參數是用來表示幀數的間格，數值越大表式時間走的越慢
                MDele.MCallback tCalcTimerSub = () => {
                    // Decrements the shared remaining-seconds field once per timed tick; the
                    // display callback below reads the same field.
                    mSecond -= 1;
                    
                };
                mTimeCountCont.RegisterTimedUpdate(tCalcTimerSub, 1, true);
                
                MDele.MCallback tTimerShowText = () =>
                    {
                        //得到結束時間與現有時間的差值
                        TimeSpan mTime = new TimeSpan(0, 0, mSecond);
                        // Days are not shown here; this branch only runs with less than a full day
                        // left, which the hours-minutes-seconds text shows whole.
                        tTimeText.Text = mTime.Hours + Lang.inst().Get(2, 157) + mTime.Minutes + Lang.inst().Get(2, 158) + mTime.Seconds + Lang.inst().Get(2, 159);
                        
                        tTimeBarBg.Width = mTimeSurplus * mSecond;
                        
                    };
                mTimeCountCont.RegisterTimedUpdate(tTimerShowText, 1, true);
                // This check runs once, while the countdown is being set up; a value of 0 or less
                // at that moment stops the display callback and shows the end text.
                if (mSecond <= 0)
                { 
                  mTimeCountCont.UnRegisterTimedUpdate(tTimerShowText);
                  tTimeText.Text = "活动结束了";                    
                }
                
            }
        }

        //召唤通宝说明
        public void OnOpenRule(GameObject _go)
        {
            // The owner refreshes the rule window before asking it to show board 0.
            mRt.UpdateWinAWardRule();
            mRt.uWinAwardRule.ShowRuleBoard(0);
        }
        /// <summary>
        /// Plays the closing effect first; only when it completes does the callback restore the
        /// scene light to a 20-degree Y rotation, in place of the zero rotation AddStatic set, run
        /// the base close and ask the owner to remove this window.
        /// </summary>
        public override void CloseWin(GameObject _go)
        {
            UtilUI.SetWinNewEffect3(mWinCont, () =>
             {
                 World.mLight.transform.localEulerAngles = new Vector3(0, 20, 0);
                 base.CloseWin(_go);
                 mRt.RemoveWinSummonRankGacha();
             });
        }
    }
}
