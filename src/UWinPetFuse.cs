/*
 * Builds a pet-fusion window. The right side is a scrollable grid of fusion targets. The left side
 * shows the chosen target's stats and skills and its row of material slots. A popup picks which
 * owned unit fills a slot. Init builds the frame and requests "petfuse" data, and AddFusePets
 * draws the targets from Dt.inst.dPetFuse. A target click goes through ChouseRhPet into AddMes,
 * which counts the qualifying owned units for each slot. A slot click goes through ChouseNeedPet
 * into the AddChousePet popup, whose select button writes the pick into mCacheNeedPetForPhp. The
 * fuse button checks that state and sends the r1 action. The methods share state through the
 * mCache* fields and the hook dictionaries.
 */
namespace com.rg.RgOne {
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class UWinPetFuse : UWin {
        public UMain mRt;
        /// <summary>
        /// Check-mark sprites in the material picker popup, keyed by the owned unit's id.
        /// AddChousePet clears and refills it each time the popup opens.
        /// </summary>
        private Dictionary<int, RgSprite> mCpHookDic = new Dictionary<int, RgSprite>();
        /// <summary>
        /// Check-mark sprites in the target grid, keyed by kind id. Dictionary.Add in AddFusePets
        /// throws if two fusion entries share a kind id.
        /// </summary>
        private Dictionary<int, RgSprite> mRhHookDic = new Dictionary<int, RgSprite>();
        /// <summary>
        /// Material units the player has picked, keyed by slot index (0 to ns.Count-1). The fuse
        /// button walks keys 0..Count-1 in order, so every index below Count must be present once
        /// Count reaches ns.Count.
        /// </summary>
        private Dictionary<int, RDUnit> mCacheNeedPetForPhp = new Dictionary<int, RDUnit>();
        public RgContainer mWinCont;
        private RgContainer mChousePetCont;
        /// <summary>
        /// Candidate currently highlighted in the picker popup. The select button copies it into
        /// the current slot of mCacheNeedPetForPhp.
        /// </summary>
        private RDUnit mCacheCpUnit;
        private int mCacheCpId;
        /// <summary>
        /// Id whose hook ChouseThisPet hides before highlighting a new candidate.
        /// </summary>
        private int mCacheUpCpId;
        private RgContainer mFusedMesCont;
        /// <summary>
        /// Per material slot, an object[] of { required unit, flag sprite, hook sprite }.
        /// AddNewChousePet relies on this order when it casts indexes 1 and 2.
        /// </summary>
        private Dictionary<int, object[]> mNeedPetFuseList = new Dictionary<int, object[]>();
        private RgLabel mFuseNeedGoldTxt;
        private RgContainer mPetMesCont;
        private RgContainer mSkillInfo;
        /// <summary>
        /// Position of the selected skill in AddMes's skill row. SelectSkill reads it to place its
        /// highlight frame, so it must be set before each call.
        /// </summary>
        private int mSkillIndex;
        private RgContainer mPetListCont;
        private int mCacheRhId;
        /// <summary>
        /// Grid id whose hook ChouseRhPet hides on the next click. That method always sets it to
        /// the same value as mCacheRhId.
        /// </summary>
        private int mCacheUpRhId;
        private RDUnit mCacheUnit;
        /// <summary>
        /// Fusion entry of the selected target: ns lists the required materials, p is the gold cost
        /// and i is sent as parameter a of the r1 action. It is null when no target is selected.
        /// </summary>
        private RDYuShenTan.FTs mCacheFTsDate;
        /// <summary>
        /// Slot index the picker popup is filling. ChouseNeedPet sets it before AddChousePet runs.
        /// </summary>
        private int mNeedPetLocIndex;
        /// <summary>
        /// Number of material slots with at least one qualifying owned unit. This counts slots, not
        /// units, and the fuse button compares it with ns.Count.
        /// </summary>
        private int mMeetPetNum;

        public UWinPetFuse() {
        }

        public override void Init(UMain _uMain) {
            this.mRt = _uMain;
            // AddStatic creates mWinCont, which AddFusePets, AddMes and AddChousePet later use as
            // their parent, so it has to run before any of them.
            this.AddStatic();
            if (this.mWinCont != null && this.mWinCont.tf != null) {
                UtilUI.SetWinNewEffect2(this.mWinCont, null);
            }
            RgNetwork.SendHttp(this.mRt, "petfuse");
            this.InitGuide();
        }

        private void InitGuide() {
            // Advances the tutorial only at index 2 of this guide step. ChouseRhPet handles index
            // 3 when a target is clicked.
            if (Cf.IS_GUIDE && Cf.GUIDE_STEP == Cf.GuideStep.Step_seventeen_two && Cf.GUIDE_STEP_IDX == 2) {
                UI ui = UI.instance;
                ui.uMain.UpdateGuide();
            }
        }

        private void AddStatic() {
            UtilUI.CreateColorCoverLayer(this, 1);
            // Destroys any earlier frame before rebuilding, so calling Init again does not stack
            // duplicate windows.
            this.mWinCont = UtilG.Destory(this.mWinCont);
            this.mWinCont = RgCreator.CreateContainer(this, "mWinCont", 0, 0, 0, 0);
            // Depth 3 for the main panel. The picker popup uses depth 9 so it draws above it.
            this.mWinCont.SetPanel().depth = 3;
            RgTexture baseBg = RgCreator.CreateTexture(this.mWinCont, "internalNGUI/Textures/panel_0", "panel_0", 0, -5f, 0, UIWidget.Pivot.Center);
            baseBg.SetStyle(UIBasicSprite.Type.Sliced, new Vector4(53, 35 , 53 , 125));
            baseBg.SetWH(952, 627);
            baseBg.GetCollider();
            UtilUI.WinScaleEffect(this.mWinCont, baseBg);
            RgSprite titleBg = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 0, 293, 2, UIWidget.Pivot.Center, 0);
            RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Text/Text", "shishenronghe", 0, 295, 5, UIWidget.Pivot.Center, 0);
            RgSprite closeBtn = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "close_btn", 419, 287, 2, UIWidget.Pivot.Center, 0);
            UIEventListener tCloseL = closeBtn.GetEventLis(true, true, null);
            tCloseL.onClick += CloseWin;
            RgSprite upBg = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2", -233, 19, 2, UIWidget.Pivot.Center, 0);
            upBg.SetStyle(UIBasicSprite.Type.Sliced);
            upBg.SetWH(440, 470);
            RgSprite topTitleAreaBg = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_1", -233, 201, 3, UIWidget.Pivot.Center, 0);
            topTitleAreaBg.SetStyle(UIBasicSprite.Type.Sliced);
            topTitleAreaBg.SetWH(416, 85);
            RgSprite downBg = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_1", -233, -120, 3, UIWidget.Pivot.Center, 0);
            downBg.SetStyle(UIBasicSprite.Type.Sliced);
            downBg.SetWH(412, 140);
            // Empty frames for the target slot and five material slots. AddMes later draws icons
            // at the same coordinates, x = -399 + i*83 (i = 4 gives -67) on y = 110.
            RgSprite needFrame_0 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "frame_3", -399, 202, 4, UIWidget.Pivot.Center, 0);
            RgSprite needSelect_0 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "flag_18", -399, 202, 5, UIWidget.Pivot.Center, 0);
            int i = 0;
            while (i < 5) {
                RgSprite needFrame_needFrame_0 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "frame_3", -399 + i * 83, 110, 4, UIWidget.Pivot.Center, 0);
                RgSprite needSelect_needFrame_0 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "flag_18", -399 + i * 83, 110, 5, UIWidget.Pivot.Center, 0);
                i++;
            }
            RgSprite infoBg = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_box_2", -233, -260, 2, UIWidget.Pivot.Center, 0);
            infoBg.SetStyle(UIBasicSprite.Type.Sliced);
            infoBg.SetWH(440, 78);
            RgSprite upBg_1 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2", 223, -22, 2, UIWidget.Pivot.Center, 0);
            upBg_1.SetStyle(UIBasicSprite.Type.Sliced);
            upBg_1.SetWH(464, 554);
            RgSprite upAreaBg = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 223, -22, 3, UIWidget.Pivot.Center, 0);
            upAreaBg.SetStyle(UIBasicSprite.Type.Sliced);
            upAreaBg.SetWH(438, 530);
            RgLabel selectOtherPetLabel = RgCreator.CreateText(this.mWinCont, Lang.inst().Get(2, 411), -434, -266, 10, 22, UIWidget.Pivot.Left, 0, 0xfaecbbff);
            selectOtherPetLabel.SetColor(Color.white);
            RgSprite goldIcon = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "gold_icon", -320, -266, 4, UIWidget.Pivot.Center, 0);
            goldIcon.SetScale(0.5f);
            // Cost label. It shows 0 until ChouseRhPet writes the selected entry's p into it.
            this.mFuseNeedGoldTxt = RgCreator.CreateText(this.mWinCont, "NGUI/Font/num", $"{0}", -293, -266, 10, 22, UIWidget.Pivot.Left, 0, 0xfaecbbff);
            selectOtherPetLabel.SetColor(Color.white);
            RgSprite okBtn = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "bg_3", -96, -260, 2, UIWidget.Pivot.Center, 0);
            RgSprite okTitle = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Text/Text", "ronghe", -96, -260, 9, UIWidget.Pivot.Center, 0);
            UIEventListener tOkL = okBtn.GetEventLis(true, true, null);
            tOkL.onClick += obj => {
                // The button does nothing while no target is selected.
                if (this.mCacheFTsDate != null && this.mCacheFTsDate.ns != null) {
                    // Not every slot has a pick yet. The message depends on whether some slot has
                    // no qualifying unit at all (mMeetPetNum below ns.Count, prompt 413) or
                    // whether all slots could be filled (prompt 412).
                    if (this.mCacheFTsDate.ns.Count > this.mCacheNeedPetForPhp.Count) {
                        if (this.mMeetPetNum < this.mCacheFTsDate.ns.Count) {
                            UWinTool.ShowTextPrompt(this.mWinCont, Lang.inst().Get(2, 413), 10);
                        } else {
                            UWinTool.ShowTextPrompt(this.mWinCont, Lang.inst().Get(2, 412), 10);
                        }
                    } else if (this.mCacheFTsDate.p > Dt.inst.dCub.s) {
                        UWinTool.ShowTextPrompt(this.mWinCont, Lang.inst().Get(2, 212), 10);
                    } else {
                        UWinTool.ShowSubmitAlert(this.mWinCont, Lang.inst().Get(2, 414), 10, () => {
                            // Joins the picked unit ids in slot order. For picks 11, 25 and 40 in
                            // slots 0 to 2, the request carries "&b=11,25,40".
                            string tFusedList = string.Empty;
                            for (int k = 0; k < this.mCacheNeedPetForPhp.Count; k++) {
                                if (k == 0) {
                                    // Indexes the dictionary by key k, not by position. This works
                                    // because reaching this branch means Count equals ns.Count and
                                    // keys are slot indexes below ns.Count.
                                    tFusedList = tFusedList + this.mCacheNeedPetForPhp[k].id + "";
                                } else {
                                    tFusedList = tFusedList + "," + this.mCacheNeedPetForPhp[k].id;
                                }
                                UtilG.Log("已选好的式神==========" + this.mCacheNeedPetForPhp[k].lv + "=========" + this.mCacheNeedPetForPhp[k].name);
                            }
                            RgNetwork.SendHttp(this.mRt, "action", "&key=r1&a=" + this.mCacheFTsDate.i + "&b=" + tFusedList, 1);
                        });
                    }
                }
            };
        }

        public void AddFusePets() {
            DNetFuse tData = Dt.inst.dPetFuse;
            // Nothing is drawn until the petfuse response has filled Dt.inst.dPetFuse.
            if (tData == null || tData.ts == null) {
                return;
            }
            this.mPetListCont = UtilG.Destory(this.mPetListCont);
            this.mPetListCont = RgCreator.CreateContainer(this.mWinCont, "mPetListCont", 0, 0, 0, 0);
            // The hooks of the old grid went with the destroyed container, so their entries are
            // dropped before new ones are added.
            this.mRhHookDic.Clear();
            RgContainer tMaskCont = UtilUI.CreateMask(this.mPetListCont, new Vector3(223, -22, 0), new Vector4(0, 0, 430, 510), 4, 0, false, default(Vector2));
            int conNum = 4;
            int perHeight = 100;
            int minHeight = 510;
            int maxRowNum = 5;
            int tY = 254;
            if (tData.ts != null && tData.ts.Count > 0) {
                int totalNum = tData.ts.Count;
                RgSprite tBg = RgCreator.CreateSprite(tMaskCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, tY, 1, UIWidget.Pivot.Top, 0);
                tBg.SetStyle(UIBasicSprite.Type.Sliced);
                tBg.SetColor(1);
                // Four icons per row, 100 units per row. With 22 entries, 22/4+1 = 6 rows exceeds
                // 5, so the background is 600 high. With 16 entries, 5 rows is not more than 5, so
                // it stays at the 510 viewport height.
                if (totalNum / conNum + 1 > maxRowNum) {
                    tBg.SetWH(430, (totalNum / conNum + 1) * perHeight);
                } else {
                    tBg.SetWH(430, minHeight);
                }
                // The background forwards drags to the scroll view above the mask, so the grid
                // scrolls vertically.
                tBg.SetDragScroll(tMaskCont.parent.tf, UIScrollView.Movement.Vertical);
            }
            for (int i = 0; i < tData.ts.Count; i++) {
                // Grid cell position. Entry i = 5 lands at column 1, row 1: x = -160 + 100 = -60,
                // y = 200 - 100 = 100.
                RgContainer tCont = RgCreator.CreateContainer(tMaskCont, "tCont", -160 + i % 4 * 100, 200 - i / 4 * 100, 0, 0);
                RDUnit tUnit = RDUnit.GetBaseByKindId(tData.ts[i].i);
                tUnit.lv = 1;
                // Passes i as the listener parameter. ChouseRhPet reads it back as tList[3] to
                // take the matching entry of dPetFuse.ts.
                UtilIcon.GetUnitIconTwo(tUnit, tMaskCont, -160 + i % 4 * 100, 200 - i / 4 * 100, 5, 1, 2, ChouseRhPet, true, true, false, i);
                RgSprite tHook = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "hook_1", -20, 20, 40, UIWidget.Pivot.Center, 0);
                tHook.active = false;
                this.mRhHookDic.Add(tData.ts[i].i, tHook);
            }
        }

        private void ChouseRhPet(GameObject _go) {
            if (Cf.IS_GUIDE && Cf.GUIDE_STEP == Cf.GuideStep.Step_seventeen_two && Cf.GUIDE_STEP_IDX == 3) {
                GuideManager.RemoveGuideCont();
                UI ui = UI.instance;
                ui.uMain.UpdateGuide();
            }
            List<object> tList = RgView.GetListener(_go).parameter as List<object>;
            RgContainer tParentCont = (RgContainer) tList[1];
            RDUnit tUnit = (RDUnit) tList[2];
            int tIndex = (int) tList[3];
            // Hides the previous target's hook before applying the new click.
            if (this.mRhHookDic.ContainsKey(this.mCacheUpRhId)) {
                this.mRhHookDic[this.mCacheUpRhId].active = false;
            }
            // Clicking a new target selects it. Clicking the selected one again clears the
            // selection, which empties the info panel and resets the cost to 0.
            if (this.mCacheRhId != tUnit.kindId) {
                this.mCacheRhId = tUnit.kindId;
                this.mCacheUpRhId = tUnit.kindId;
                this.mRhHookDic[this.mCacheRhId].active = true;
                this.mCacheUnit = tUnit;
                this.mCacheFTsDate = Dt.inst.dPetFuse.ts[tIndex];
            } else {
                this.mRhHookDic[tUnit.kindId].active = false;
                this.mCacheUpRhId = 0;
                this.mCacheRhId = 0;
                this.mCacheUnit = null;
                this.mCacheFTsDate = null;
            }
            if (this.mCacheFTsDate != null) {
                this.mFuseNeedGoldTxt.Text = $"{this.mCacheFTsDate.p}";
            } else {
                this.mFuseNeedGoldTxt.Text = $"{0}";
            }
            // Rebuilding the info panel also clears all material picks, so changing target always
            // starts the slots empty.
            this.AddMes();
        }

        public void AddMes() {
            // With no target selected, only the info panel is removed. The picks in
            // mCacheNeedPetForPhp are left as they are, and the fuse button ignores them while
            // mCacheFTsDate is null.
            if (this.mCacheUnit == null) {
                this.mPetMesCont = UtilG.Destory(this.mPetMesCont);
                return;
            }
            this.mPetMesCont = UtilG.Destory(this.mPetMesCont);
            this.mPetMesCont = RgCreator.CreateContainer(this.mWinCont, "mPetMesCont", 0, 0, 30, 0);
            this.mCacheNeedPetForPhp.Clear();
            this.mNeedPetFuseList.Clear();
            // Clears the slot data and meet count, because the loops below rebuild them for the
            // current target.
            this.mMeetPetNum = 0;
            UtilIcon.GetUnitIconTwo(this.mCacheUnit, this.mPetMesCont, -399, 202, 5, 1);
            RgLabel tNameLabel = RgCreator.CreateText(this.mPetMesCont, this.mCacheUnit.name + "", -350, 223, 10, 20, UIWidget.Pivot.Left, 0, 0xfaecbbff);
            tNameLabel.SetColor(Color.white);
            RgLabel tMesLabel_1 = RgCreator.CreateText(this.mPetMesCont, Lang.inst().Get(2, 124) + this.mCacheUnit.hp, -350, 197, 10, 18, UIWidget.Pivot.Left, 0, 0xfaecbbff);
            tMesLabel_1.SetColor(Color.white);
            RgLabel tMesLabel_2 = RgCreator.CreateText(this.mPetMesCont, Lang.inst().Get(2, 123) + this.mCacheUnit.atk, -350, 174, 10, 18, UIWidget.Pivot.Left, 0, 0xfaecbbff);
            tMesLabel_2.SetColor(Color.white);
            RgLabel tMesLabel_3 = RgCreator.CreateText(this.mPetMesCont, Lang.inst().Get(2, 125) + this.mCacheUnit.def, -170, 197, 10, 18, UIWidget.Pivot.Left, 0, 0xfaecbbff);
            tMesLabel_3.SetColor(Color.white);
            List<RDSkill> tSkills = this.mCacheUnit.skillList;
            // Skill row order is the unit's skills followed by its leader skill, if it has one.
            List<RDSkill> tBaseSkillList = new List<RDSkill>();
            for (int i = 0; i < this.mCacheUnit.skillList.Count; i++) {
                tBaseSkillList.Add(this.mCacheUnit.skillList[i]);
            }
            if (this.mCacheUnit.leaderSkill != null) {
                tBaseSkillList.Add(this.mCacheUnit.leaderSkill);
            }
            for (int j = 0; j < tBaseSkillList.Count; j++) {
                RDSkill tSkill = tBaseSkillList[j];
                // Copies j into a local, because a C# for-loop variable is shared across
                // iterations. The click lambda would otherwise see the final value of j.
                int tIdx = j;
                UtilG.Log("baseSkills[i].id = " + tBaseSkillList[j].id);
                RgContainer BattleSkillCont = UtilIcon.SkillCont(this.mPetMesCont, tSkill, -385 + j * 100, 14, 2);
                BattleSkillCont.SetScale(0.8f);
                RgSprite battleSkillClickZone = RgCreator.CreateSprite(BattleSkillCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 6, UIWidget.Pivot.Center, 0);
                battleSkillClickZone.SetWH(100, 100);
                // The click zone is nearly transparent, so the skill icon stays visible under the
                // area that takes the click.
                battleSkillClickZone.SetAlpha(0.01f);
                RgLabel tLevelLabel = RgCreator.CreateText(BattleSkillCont, "Lv. 1", 31, -27, 3, 20, UIWidget.Pivot.Right, 0, 0xfaecbbff);
                tLevelLabel.SetOutline(Color.black);
                UIEventListener tClickl = battleSkillClickZone.GetEventLis();
                tClickl.onClick += _obj => {
                    this.mSkillIndex = tIdx;
                    this.SelectSkill(tSkill, this.mPetMesCont);
                };
                // Preselects the first skill so the description area is filled as soon as a target
                // is shown.
                if (j == 0) {
                    this.mSkillIndex = 0;
                    this.SelectSkill(tSkill, this.mPetMesCont);
                }
            }
            DNetFuse tPetFuse = Dt.inst.dPetFuse;
            RDYuShenTan.FTs tFTs = null;
            UtilG.Log("mCacheUnit================" + this.mCacheUnit.name);
            // Finds the fusion entry by kind id rather than reusing mCacheFTsDate. If no entry
            // matches, only stats and skills are shown and no material slots are drawn.
            for (int j = 0; j < tPetFuse.ts.Count; j++) {
                if (tPetFuse.ts[j].i == this.mCacheUnit.kindId) {
                    tFTs = tPetFuse.ts[j];
                    break;
                }
            }
            if (tFTs == null) {
                return;
            }
            List<RDUnit> tSortUnitList = null;
            if (Dt.inst.dPetTest.unitList != null) {
                tSortUnitList = UWinTool.SortUnit(Dt.inst.dPetTest.unitList);
            }
            // One material slot per required entry. Its required level and star come from the
            // entry's l and s.
            for (int i = 0; i < tFTs.ns.Count; i++) {
                RDUnit tNeedUnit = RDUnit.GetBaseByKindId(tFTs.ns[i].i);
                tNeedUnit.lv = tFTs.ns[i].l;
                tNeedUnit.star = tFTs.ns[i].s;
                int tMeetNum = 0;
                for (int z = 0; z < tSortUnitList.Count; z++) {
                    // A unit qualifies if it is the same kind with at least the required level and
                    // star. For a requirement of level 10 and star 3, an owned unit at level 12,
                    // star 3 counts, and one at level 8, star 4 does not.
                    if (tSortUnitList[z].kindId == tNeedUnit.kindId && tSortUnitList[z].lv >= tNeedUnit.lv && tSortUnitList[z].star >= tNeedUnit.star) {
                        tMeetNum++;
                    }
                }
                RgSprite needSelect = RgCreator.CreateSprite(this.mPetMesCont, "internalNGUI/Atlas/Base/Base", "flag_121", -399 + i * 83, 110, 30, UIWidget.Pivot.Center, 0);
                needSelect.active = false;
                RgSprite needHook = RgCreator.CreateSprite(this.mPetMesCont, "internalNGUI/Atlas/Base/Base", "hook_1", -399 + i * 83, 110, 30, UIWidget.Pivot.Center, 0);
                needHook.active = false;
                // A slot with no candidate is dimmed, and clicking it only shows prompt 415
                // instead of opening the picker.
                if (tMeetNum == 0) {
                    RgSprite grayBg = RgCreator.CreateSprite(this.mPetMesCont, "internalNGUI/Atlas/Base/Base", "panel_bg_10", -399 + i * 83, 110, 20, UIWidget.Pivot.Center, 0);
                    grayBg.SetColor(Color.black);
                    grayBg.SetAlpha(0.4f);
                    UtilIcon.GetUnitIconTwo(tNeedUnit, this.mPetMesCont, -399 + i * 83, 110, 5, 1, 0, _go => UWinTool.ShowTextPrompt(this.mWinCont, Lang.inst().Get(2, 415), 10), true, true, false, 0);
                } else {
                    if (tMeetNum >= 1) {
                        needSelect.active = true;
                        // Passes slot index i as the listener parameter. ChouseNeedPet stores it
                        // as the slot to fill.
                        UtilIcon.GetUnitIconTwo(tNeedUnit, this.mPetMesCont, -399 + i * 83, 110, 5, 1, 0, _go => this.ChouseNeedPet(_go), true, true, false, i);
                        this.mMeetPetNum++;
                    }
                }
                object[] tDate = new object[]
                {
                    tNeedUnit,
                    needSelect,
                    needHook
                };
                // Keyed by slot index, matching the keys used in mCacheNeedPetForPhp.
                this.mNeedPetFuseList.Add(i, tDate);
            }
        }

        void SelectSkill(RDSkill _skill, RgContainer _parent) {
            this.mSkillInfo = UtilG.Destory(this.mSkillInfo);
            this.mSkillInfo = RgCreator.CreateContainer(_parent, "mSkillInfo", 0, 0, 0, 0);
            // Places the highlight at the same x formula as the skill icons in AddMes (-385 +
            // index*100), so mSkillIndex must match the clicked icon.
            RgSprite select = RgCreator.CreateSprite(this.mSkillInfo, "internalNGUI/Atlas/Base/Base", "panel_bg_1", -385 + this.mSkillIndex * 100, -2, 2, UIWidget.Pivot.Center, 0);
            select.SetStyle(UIBasicSprite.Type.Sliced);
            select.SetWH(107, 128);
            RgLabel desLabel_0 = RgCreator.CreateText(this.mSkillInfo, "", -428, -62, 10, 20, UIWidget.Pivot.TopLeft, 0, 0xfaecbbff);
            desLabel_0.SpacingY = 4;
            desLabel_0.SetMaxWidth(390);
            desLabel_0.Text = _skill.desc;
            // The second description is positioned from the first label's rendered height plus 10,
            // so Text must be set on desLabel_0 before this line reads Height.
            RgLabel desLabel_1 = RgCreator.CreateText(this.mSkillInfo, _skill.desc3, -428, -62 - desLabel_0.Height - 10, 10, 20, UIWidget.Pivot.TopLeft, 0, 0xfaecbbff);
            desLabel_1.SpacingY = 4;
            desLabel_1.SetMaxWidth(390);
            desLabel_1.SetColor(Color.white);
        }

        void AddNewChousePet() {
            // Marks a filled slot by hiding its flag (tDate[1]) and showing its hook (tDate[2]).
            if (this.mCacheNeedPetForPhp.ContainsKey(this.mNeedPetLocIndex)) {
                if (this.mNeedPetFuseList.ContainsKey(this.mNeedPetLocIndex)) {
                    object[] tDate = this.mNeedPetFuseList[this.mNeedPetLocIndex];
                    RgSprite tHook_0 = (RgSprite) tDate[1];
                    tHook_0.active = false;
                    RgSprite tHook_1 = (RgSprite) tDate[2];
                    tHook_1.active = true;
                }
            }
        }

        void ChouseNeedPet(GameObject _go) {
            List<object> tList = RgView.GetListener(_go).parameter as List<object>;
            RgContainer tParentCont = (RgContainer) tList[1];
            RDUnit tUnit = (RDUnit) tList[2];
            UtilG.Log("挑选 选择式神式神id=====" + tUnit.kindId + "===========name===========" + tUnit.name);
            // Must be stored before AddChousePet runs, since the popup's preselection and its
            // select button both read mNeedPetLocIndex.
            this.mNeedPetLocIndex = (int) tList[3];
            UtilG.Log("mNeedPetLocIndex==========需要的材料式神===ChouseNeedPet==============" + this.mNeedPetLocIndex);
            this.AddChousePet(tUnit);
        }

        void AddChousePet(RDUnit _needUnit = null) {
            // Each slot click rebuilds the popup from scratch and forgets the previous popup's
            // hooks and highlight id.
            this.mChousePetCont = UtilG.Destory(this.mChousePetCont);
            this.mChousePetCont = RgCreator.CreateContainer(this.mWinCont, "mChousePetCont", 0, 0, 0, 0);
            // Cover layer plus panel depth 9 keep the popup above the main window at depth 3.
            UtilUI.CreateCoverLayer(this.mChousePetCont, 101);
            this.mChousePetCont.SetPanel(false).depth = 9;
            this.mCpHookDic.Clear();
            this.mCacheCpId = 0;
            RgSprite bg = RgCreator.CreateSprite(this.mChousePetCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 0, 0, 1, UIWidget.Pivot.Center, 0);
            bg.SetStyle(UIBasicSprite.Type.Sliced);
            bg.SetWH(446, 540);
            bg.GetCollider();
            UtilUI.WinScaleEffect(this.mChousePetCont, bg);
            RgSprite titleBg = RgCreator.CreateSprite(this.mChousePetCont, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 0, 256, 8, UIWidget.Pivot.Center, 0);
            RgCreator.CreateSprite(this.mChousePetCont, "internalNGUI/Atlas/Text/Text", "canyuronghe_1", 0, 257, 9, UIWidget.Pivot.Center, 0);
            RgSprite closeBtn = RgCreator.CreateSprite(this.mChousePetCont, "internalNGUI/Atlas/Base/Base", "close_btn", 172, 252, 5, UIWidget.Pivot.Center, 0);
            UIEventListener tCloseL = closeBtn.GetEventLis();
            // Closing with this button discards the highlight without storing anything in the
            // slot.
            tCloseL.onClick += obj => this.mChousePetCont = UtilG.Destory(this.mChousePetCont);
            RgSprite upBg = RgCreator.CreateSprite(this.mChousePetCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2", 0, 83, 2, UIWidget.Pivot.Center, 0);
            upBg.SetStyle(UIBasicSprite.Type.Sliced);
            upBg.SetWH(410, 264);
            RgSprite downBg = RgCreator.CreateSprite(this.mChousePetCont, "internalNGUI/Atlas/Base/Base", "panel_box_2", 0, -152, 2, UIWidget.Pivot.Center, 0);
            downBg.SetStyle(UIBasicSprite.Type.Sliced);
            downBg.SetWH(410, 196);
            RgSprite topAreaBg = RgCreator.CreateSprite(this.mChousePetCont, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 47, 150, 3, UIWidget.Pivot.Center, 0);
            topAreaBg.SetStyle(UIBasicSprite.Type.Sliced);
            topAreaBg.SetWH(292, 52);
            RgLabel attriLabel = RgCreator.CreateText(this.mChousePetCont, Lang.inst().Get(2, 416), 0, -73, 10, 18, UIWidget.Pivot.Center, 0, 0xfaecbbff);
            attriLabel.SetColor(Color.white);
            List<RDUnit> tSortUnitList = null;
            List<RDUnit> tSortUnitList_2 = new List<RDUnit>();
            if (Dt.inst.dPetTest.unitList != null) {
                tSortUnitList = UWinTool.SortUnit(Dt.inst.dPetTest.unitList);
                for (int i = 0; i < tSortUnitList.Count; i++) {
                    // Same qualification rule as AddMes: same kind, and level and star at or above
                    // the slot's requirement.
                    if (tSortUnitList[i].kindId == _needUnit.kindId && tSortUnitList[i].lv >= _needUnit.lv && tSortUnitList[i].star >= _needUnit.star) {
                        tSortUnitList_2.Add(tSortUnitList[i]);
                    }
                }
            }
            RgContainer tMask = UtilUI.CreateMask(this.mChousePetCont, new Vector3(0, -130, 0), new Vector4(0, 0, 386, 100), 20, 0, false, default(Vector2));
            UIPanel tPanel = tMask.go.GetComponent<UIPanel>();
            if (tPanel != null) {
                Debug.LogError("tPanel.depth=============" + tPanel.depth);
            }
            RgSprite tMaskBg = RgCreator.CreateSprite(tMask, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 1, UIWidget.Pivot.Center, 0);
            tMaskBg.SetColor(1);
            tMaskBg.SetWH(386, 92);
            // Candidates sit in a horizontal strip 386 wide at x = -140 + i*83, so the fifth and
            // later units are reached by dragging this background.
            tMaskBg.SetDragScroll(tMask.parent.tf, UIScrollView.Movement.Horizontal);
            UtilG.Log("一共有几个符合要求的=====" + tSortUnitList_2.Count);
            for (int i = 0; i < tSortUnitList_2.Count; i++) {
                RgContainer tCont = RgCreator.CreateContainer(tMask, "tCont", -140 + i * 83, 0, 0, 0);
                UtilIcon.GetUnitIconTwo(tSortUnitList_2[i], tCont, 0, 0, 5, 1, 4, _go => this.ChouseThisPet(_go), true, true, false, 0);
                RgSprite tHook = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "hook_1", -20, 20, 40, UIWidget.Pivot.Center, 0);
                tHook.active = false;
                // Keyed by unit id, not kind id, because several candidates can share a kind.
                this.mCpHookDic.Add(tSortUnitList_2[i].id, tHook);
                // If the slot already has a pick, only the candidate with that id is highlighted.
                // The continue skips the first-candidate default below.
                if (this.mCacheNeedPetForPhp.ContainsKey(this.mNeedPetLocIndex)) {
                    if (tSortUnitList_2[i].id == this.mCacheNeedPetForPhp[this.mNeedPetLocIndex].id) {
                        this.ShowThisFuseMes(tSortUnitList_2[i]);
                        this.mCacheUpCpId = tSortUnitList_2[i].id;
                        this.mCacheCpId = tSortUnitList_2[i].id;
                        this.mCacheCpUnit = tSortUnitList_2[i];
                        this.mCpHookDic[tSortUnitList_2[i].id].active = true;
                    }
                    continue;
                }
                // With no earlier pick, the first candidate is highlighted, so pressing select
                // straight away fills the slot with it.
                if (i == 0) {
                    this.ShowThisFuseMes(tSortUnitList_2[i]);
                    this.mCacheUpCpId = tSortUnitList_2[i].id;
                    this.mCacheCpId = tSortUnitList_2[i].id;
                    this.mCacheCpUnit = tSortUnitList_2[i];
                    this.mCpHookDic[tSortUnitList_2[i].id].active = true;
                }
            }
            RgSprite attributeBg = RgCreator.CreateSprite(this.mChousePetCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, -210, 2, UIWidget.Pivot.Center, 0);
            RgSprite attribute = RgCreator.CreateSprite(this.mChousePetCont, "internalNGUI/Atlas/Text/Text", "xuanqu", 0, -210, 9, UIWidget.Pivot.Center, 0);
            UIEventListener tOkL = attributeBg.GetEventLis(true, true, null);
            // The indexer either replaces an earlier pick for this slot or adds a new one. The
            // slot marks are then refreshed and the popup closes.
            tOkL.onClick += obj => {
                if (this.mCacheNeedPetForPhp.ContainsKey(this.mNeedPetLocIndex)) {
                    this.mCacheNeedPetForPhp[this.mNeedPetLocIndex] = this.mCacheCpUnit;
                } else {
                    this.mCacheNeedPetForPhp.Add(this.mNeedPetLocIndex, this.mCacheCpUnit);
                }
                this.AddNewChousePet();
                this.mChousePetCont = UtilG.Destory(this.mChousePetCont);
            };
        }

        void ChouseThisPet(GameObject _go) {
            List<object> tList = RgView.GetListener(_go).parameter as List<object>;
            RgContainer tParentCont = (RgContainer) tList[1];
            RDUnit tUnit = (RDUnit) tList[2];
            // Clicking the candidate that is already highlighted changes nothing.
            if (this.mCacheCpUnit != null && this.mCacheCpUnit.id == tUnit.id) {
                return;
            }
            if (this.mCpHookDic.ContainsKey(this.mCacheUpCpId)) {
                this.mCpHookDic[this.mCacheUpCpId].active = false;
            }
            // mCacheCpId is also set by the preselection in AddChousePet, so it follows the
            // highlighted unit.
            if (this.mCacheCpId != tUnit.id) {
                this.mCacheCpId = tUnit.id;
                this.mCacheUpCpId = tUnit.id;
                this.mCpHookDic[this.mCacheCpId].active = true;
                this.mCacheCpUnit = tUnit;
            } else {
                this.mCpHookDic[tUnit.id].active = false;
                this.mCacheUpCpId = 0;
                this.mCacheCpId = 0;
                this.mCacheCpUnit = null;
            }
            // Refreshes the details panel for the candidate now highlighted.
            this.ShowThisFuseMes(this.mCacheCpUnit);
        }

        void ShowThisFuseMes(RDUnit _unit = null) {
            if (_unit == null) {
                this.mFusedMesCont = UtilG.Destory(this.mFusedMesCont);
                return;
            }
            this.mFusedMesCont = UtilG.Destory(this.mFusedMesCont);
            this.mFusedMesCont = RgCreator.CreateContainer(this.mChousePetCont, "mFusedMesCont", 0, 0, 0, 0);
            UtilG.Log("详细信息=====" + _unit.kindId + "===========name===========" + _unit.name);
            UtilIcon.GetUnitIconTwo(_unit, this.mFusedMesCont, -145, 160, 5, 1);
            RgLabel tNameLabel = RgCreator.CreateText(this.mFusedMesCont, _unit.name, -88, 190, 10, 20, UIWidget.Pivot.Left, 0, 0xfaecbbff);
            tNameLabel.SetColor(Color.white);
            RgLabel tMesLabel_1 = RgCreator.CreateText(this.mFusedMesCont, Lang.inst().Get(2, 124) + " " + _unit.hp, -88, 161, 10, 18, UIWidget.Pivot.Left, 0, 0xfaecbbff);
            tMesLabel_1.SetColor(Color.white);
            RgLabel tMesLabel_2 = RgCreator.CreateText(this.mFusedMesCont, Lang.inst().Get(2, 123) + " " + _unit.atk, -88, 139, 10, 18, UIWidget.Pivot.Left, 0, 0xfaecbbff);
            tMesLabel_2.SetColor(Color.white);
            RgLabel tMesLabel_3 = RgCreator.CreateText(this.mFusedMesCont, Lang.inst().Get(2, 125) + " " + _unit.def, 58, 161, 10, 18, UIWidget.Pivot.Left, 0, 0xfaecbbff);
            tMesLabel_3.SetColor(Color.white);
            // Runes are laid out in a row at x = -162 + z*65. The third rune, for example, is at
            // -32.
            for (int z = 0; z < _unit.runeList.Count; z++) {
                RDRune tRDRune = _unit.runeList[z];
                var runeItem = UtilIcon.GetRuneItem2(this.mFusedMesCont, tRDRune, -162 + z * 65, 83, 4);
                runeItem.SetScale(0.8f);
            }
            // The skill row comes from the kind's base definition, so skills the unit has not
            // learned are shown too.
            RDUnit unit = RDUnit.GetBaseByKindId(_unit.kindId);
            List<RDSkill> tSkills = _unit.skillList;
            List<RDSkill> tBaseSkillList = new List<RDSkill>();
            for (int i = 0; i < unit.skillList.Count; i++) {
                tBaseSkillList.Add(unit.skillList[i]);
            }
            if (unit.leaderSkill != null) {
                tBaseSkillList.Add(unit.leaderSkill);
            }
            for (int i = 0; i < tBaseSkillList.Count; i++) {
                RDSkill tSkill = tBaseSkillList[i];
                UtilG.Log("baseSkills[i].id = " + tBaseSkillList[i].id);
                RgContainer tSkillCont = UtilIcon.SkillCont(this.mFusedMesCont, tSkill, -140 + i * 92, 8, 2);
                RgSprite tSkillClickZone = RgCreator.CreateSprite(tSkillCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 6, UIWidget.Pivot.Center, 0);
                tSkillClickZone.SetWH(100, 100);
                tSkillClickZone.SetAlpha(0.01f);
                bool tFlag = false;
                for (int j = 0; j < tSkills.Count; j++) {
                    // A skill counts as learned when its id appears in the unit's own list. The
                    // level label shows the lv of the base-definition skill object.
                    if (tSkill.id == tSkills[j].id) {
                        RgLabel tLevelLabel_0 = RgCreator.CreateText(tSkillCont, "Lv. " + tSkill.lv, 31, -27, 3, 20, UIWidget.Pivot.Right, 0, 0xfaecbbff);
                        tLevelLabel_0.SetOutline(Color.black);
                        tFlag = true;
                        break;
                    }
                }
                // Unlearned skills get a dark cover and a condition text.
                if (!tFlag) {
                    RgLabel tLevelLabel = RgCreator.CreateText(tSkillCont, "Lv. " + 1, 31, -27, 3, 20, UIWidget.Pivot.Right, 0, 0xfaecbbff);
                    tLevelLabel.SetOutline(Color.black);
                    RgSprite tCover = RgCreator.CreateSprite(tSkillCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 4, UIWidget.Pivot.Center, 0);
                    tCover.SetWH(80, 80);
                    tCover.SetColor(0x90);
                    RgLabel tTitle = RgCreator.CreateText(tSkillCont, "", 0, 0, 6, 20, UIWidget.Pivot.Center, 0, 0xfaecbbff);
                    tTitle.SetColor(Color.white);
                    // Any openCondition other than 99 is shown as its number followed by string
                    // 351. For example, 5 gives "5" plus that text. 99 shows string 349 instead.
                    if (tSkill.openCondition != 99) {
                        tTitle.Text = tSkill.openCondition + Lang.inst().Get(2, 351);
                    } else {
                        tTitle.Text = Lang.inst().Get(2, 349);
                    }
                }
            }
        }

        public void UpdateForR1() {
            // Calls AddMes again, which clears every slot pick and recounts candidates against the
            // current owned unit list.
            this.AddMes();
        }

        public override void CloseWin(GameObject _go) {
            // The teardown runs inside the effect's callback, so the window is removed only after
            // the close effect has played.
            UtilUI.SetWinNewEffect3(this.mWinCont, () => {
                base.CloseWin(_go);
                this.mRt.RemoveWinPetFuse();
                this.mRt.UpdateInitial();
                this.mRt.RemoveUBg();
            });
        }
    }
}
