/*
 * Builds a window where the player picks up to five of their units as a defense team, then sends
 * the chosen ids to the server. AddStatic creates the root container and runs LoadData, which
 * fills petList from Dt.inst.dPetTest and seeds teamList with the units flagged defence. It then
 * builds the background, title, footer, card strip and team slots. teamList holds, per slot, a
 * petList index as text or an empty string for an open slot, and fUnitDict holds the 3D preview
 * for each slotted unit. ShowCard and RemoveCard change both together and then rebuild the card
 * strip and slots. FinishJob sends the slotted ids, and DataFinish and CloseWin close the window
 * with an effect and refresh the screen underneath.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.RgOne
{
    /// <summary>
    /// 布置防御
    /// </summary>
    public class UWinDefense : UWin
    {
        #region 变量声明

        /// <summary>
        /// Main screen that owns this window; used to send the request and to remove this window
        /// and its backdrop when it closes.
        /// </summary>
        public UMain mRt;                       //主界面
        /// <summary>
        /// Root container that every section is created under; it is also the target of the open
        /// and close effects.
        /// </summary>
        public RgContainer mWinDefense;

        private RgContainer titleContainer;
        private RgContainer bgContainer;        //背景
        private RgContainer footContainer;
        private RgContainer teamContainer;
        private RgContainer cardListContainer;

        private RgLabel leaderLabel;            //队长技描述

        private int selectIndex;                //选择的卡牌：防守组中索引

        /// <summary>
        /// Scroll mask that holds the card strip; LoadCardList carries its world position over to
        /// the rebuilt mask.
        /// </summary>
        private RgContainer cardMask;

        /// <summary>
        /// One string per team slot: the index into petList as text, or string.Empty when the slot
        /// is open. After LoadData it has exactly teamCount entries, so ShowCard only fills empty
        /// entries and does not append.
        /// </summary>
        private List<string> teamList = new List<string>();     //临时的战斗布阵

        /// <summary>
        /// Player's units after UWinTool.SortUnit; positions in this list are what teamList and the
        /// card listeners refer to.
        /// </summary>
        private List<RDUnit> petList = new List<RDUnit>();  //玩家的卡牌
        /// <summary>
        /// Preview units standing in the team slots, keyed by RDUnit.id; AddDunit and RemoveDunit
        /// keep it in step with teamList.
        /// </summary>
        private Dictionary<int, EPreFightUnit> fUnitDict = new Dictionary<int, EPreFightUnit>();  //战斗中的卡牌：key：队伍中的ID

        /// <summary>
        /// Number of team slots. It caps the seed in LoadData, sets how many slots LoadTeam draws
        /// and feeds the slot x position -340 + 170 * slot.
        /// </summary>
        private int teamCount = 5;          //队伍可上阵数量

        /// <summary>
        /// Last world position of cardMask, saved before a rebuild; Vector3.zero means there is
        /// nothing to restore.
        /// </summary>
        Vector3 pos1 = Vector3.zero;
        #endregion
        #region 功能函数（增、删、改）

        /// <summary>
        /// 加载背景
        /// </summary>
        private void LoadBG()
        {
            //重置灯光
            World.mLight.transform.localEulerAngles = Vector3.zero;

            // The previous background is destroyed before it is rebuilt, so calling this again
            // does not stack copies.
            if (bgContainer != null)
                UtilG.Destory(bgContainer);
            bgContainer = RgCreator.CreateContainer(mWinDefense, "bgContainer", 0, 0);

            int pz = 0;
            int depth = 1;
            //整体背景
            bgContainer.SetPanel(false).depth = 4;
            // Depth and sorting order 4 put the background panel under the title, footer and team
            // panels, which use 5.
            bgContainer.SetPanel(false).sortingOrder = 4;

            // Depths inside this panel come from depth + n + pz with depth 1, so the main panel
            // draws at 2, the title bar at 3, the dark backing and picture at 4, and the leader
            // backdrop at 5.
            RgTexture bg = RgCreator.CreateTexture(bgContainer, "internalNGUI/Textures/panel_0", "panel_0", 0, -5, depth + 1 + pz);
            // Sliced with a fixed border so that resizing to 954x628 stretches only the middle of
            // the texture.
            bg.SetStyle(UIBasicSprite.Type.Sliced, new Vector4(53, 35, 53, 125));
            bg.SetWH(954, 628);
            bg.GetCollider();

            UtilUI.WinScaleEffect(bgContainer, bg);

            //标题栏
            RgCreator.CreateSprite(bgContainer, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 0, 293, depth + 2 + pz);

            //底部黑幕
            RgSprite bg1 = RgCreator.CreateSprite(bgContainer, "internalNGUI/Atlas/Base/Base", "panel_bg_2", 0, 23, depth + 3 + pz);
            bg1.SetStyle(UIBasicSprite.Type.Sliced);
            bg1.SetWH(910, 465);

            RgTexture texture = RgCreator.CreateTexture(bgContainer, "externalNGUI/Textures/picture_3", "picture_3", 0, 23, depth + 3 + pz);
            texture.GetCollider();

            RgTexture leaderBG = RgCreator.CreateTexture(bgContainer, "externalNGUI/Textures/defense_bg", "defense_bg", 0, -135, depth + 4 + pz);
        }

        /// <summary>
        /// 加载标题
        /// </summary>
        private void LoadTitle()
        {
            if (titleContainer != null)
                UtilG.Destory(titleContainer);
            // The title is rebuilt the same way as the background, on its own panel at depth and
            // sorting order 5.
            titleContainer = RgCreator.CreateContainer(mWinDefense, "titleContainer", 0, 0, 6);

            int pz = 0;
            int depth = 0;
            titleContainer.SetPanel(false).depth = 5;
            titleContainer.SetPanel(false).sortingOrder = 5;

            RgCreator.CreateSprite(titleContainer, "internalNGUI/Atlas/Text/Text", "buzhifangyu", 0, 298, depth + 1 + pz);
            //关闭按钮
            RgSprite closeBtn = RgCreator.CreateSprite(titleContainer, "internalNGUI/Atlas/Base/Base", "close_btn", 420, 285, depth + 1 + pz);
            UIEventListener closeLis = closeBtn.GetEventLis();
            // The close cross goes through CloseWin, which plays the close effect before anything
            // is removed.
            closeLis.onClick += CloseWin;
        }

        /// <summary>
        /// 确定布阵
        /// </summary>
        /// <param name="_go"></param>
        public void FinishJob(GameObject _go)
        {
            // Joins the ids of the filled slots in slot order, skipping open ones. For example,
            // slots "3", "" and "0" give petList[3].id + "," + petList[0].id.
            string petIds = string.Empty;
            for (int i = 0; i < teamList.Count; i++)
            {
                if (!string.Empty.Equals(teamList[i]))
                {
                    if (petIds.Equals(string.Empty))
                    {
                        petIds += petList[int.Parse(teamList[i])].id;
                    }
                    else
                    {
                        petIds += "," + petList[int.Parse(teamList[i])].id;
                    }
                }
            }
            // If no slot is filled, nothing is sent and an alert is shown instead.
            if (petIds.Equals(string.Empty))
            {
                UWinTool.ShowSubmitAlert(mWinDefense, Lang.inst().Get(2, 521));
            }
            else
            {
                // The formatted query is "&key=g6&b=" followed by the comma-separated id list.
                RgNetwork.SendHttp(mRt, "action", string.Format("{0}={1}", "&key", "g6&b=" + petIds));
            }
        }

        /// <summary>
        /// Plays the close effect, then removes the window and its backdrop. The main screen is
        /// refreshed with UpdateInitial(false) unless the world map is open or the guide is at step
        /// seventeen.
        /// </summary>
        public void DataFinish()
        {
            UtilUI.SetWinNewEffect3(mWinDefense, () =>
            {
                mRt.RemoveWinDefense();
                mRt.RemoveUBg();
                if (mRt.uWorldMap != null)
                {
                    //不刷新主界面
                }
                else
                {
                    if (Cf.IS_GUIDE)
                    {
                        if (Cf.GUIDE_STEP == Cf.GuideStep.Step_seventeen)
                        {

                        }
                        else
                        {
                            mRt.UpdateInitial(false);
                        }
                    }
                    else
                    {
                        mRt.UpdateInitial(false);
                    }
                }
            });
        }

        /// <summary>
        /// 按压进行出征
        /// </summary>
        /// <param name="_obj"></param>
        /// <param name="_pressed"></param>
        private void FightPress(GameObject _obj, bool _pressed)
        {
            // The listener parameter is the hidden highlight sprite set in LoadFoot; it is shown
            // while the button is held down and hidden again on release.
            RgSprite bg = (RgSprite)RgView.GetListener(_obj).parameter;
            if (bg != null)
            {
                if (_pressed == false)
                {
                    bg.active = false;
                }
                else
                {
                    bg.active = true;
                }
            }
        }

        /// <summary>
        /// 加载底部按钮
        /// </summary>
        private void LoadFoot()
        {
            if (footContainer != null)
                UtilG.Destory(footContainer);
            // The confirm button is three sprites at the same spot: the background, a
            // pressed-state highlight that starts hidden, and the text on top.
            footContainer = RgCreator.CreateContainer(mWinDefense, "footContainer", -6, 0, 10);

            int pz = 0;
            int depth = 0;
            footContainer.SetPanel(false).depth = 5;
            footContainer.SetPanel(false).sortingOrder = 5;

            RgSprite startBg = RgCreator.CreateSprite(footContainer, "internalNGUI/Atlas/Base/Base", "bg_5", 389, -256, depth + 1 + pz);
            RgSprite startBtn = RgCreator.CreateSprite(footContainer, "internalNGUI/Atlas/Base/Base", "btn_1", 389, -256, depth + 2 + pz);
            startBtn.active = false;
            RgSprite startTxt = RgCreator.CreateSprite(footContainer, "internalNGUI/Atlas/Text/Text", "buzhiwancheng", 389, -256, depth + 3 + pz);

            // Only the background sprite takes input. The highlight is passed as the listener
            // parameter so FightPress can toggle it, and a click runs FinishJob.
            UIEventListener addListener = startBg.GetEventLis(false, true);
            addListener.onClick += FinishJob;
            addListener.parameter = startBtn;
            addListener.onPress += FightPress;
        }

        /// <summary>
        /// 选中卡牌事件:判断新选中的卡牌加入到队伍中来，或者移除当前的卡牌
        /// </summary>
        /// <param name="_go">当前选中的卡牌（有可能是已经选中的卡牌，用于去除）</param>
        public void ShowCard(GameObject _go)
        {
            // The parameter is the card's petList index as text, set in GetTeamCard. Its position
            // in teamList, or -1, tells whether the card is already slotted.
            string index = (string)RgView.GetListener(_go).parameter;       //当前选中的卡牌index
            int num = teamList.IndexOf(index);                                //是否之前已经有了选中的卡牌
            bool hasSame = false;                                             //是否已经选中了相同kind的卡牌

            // Gathers the units standing in slots so a duplicate kind can be detected.
            List<RDUnit> units = new List<RDUnit>();
            foreach (var item in fUnitDict)
            {
                units.Add(item.Value.mRDUnit);
            }

            for (int i = 0; i < units.Count; i++)
            {
                // A different unit with the same kindId already in the team blocks the change. The
                // same unit does not block it, so clicking a slotted card can still take it out.
                if ((units[i].kindId == petList[int.Parse(index)].kindId) && units[i].id != petList[int.Parse(index)].id)
                {
                    hasSame = true;
                    break;
                }
            }

            if (hasSame)
            {
                UWinTool.ShowSubmitAlert(this, Lang.inst().Get(2, 1148), 10);
            }
            else
            {
                // A slotted card is removed and its entry set to empty, so the other slots keep
                // their positions.
                if (num >= 0)
                {
                    RemoveDunit(int.Parse(teamList[num]), num);
                    teamList[num] = string.Empty;
                }
                else
                {
                    // When every slot entry exists, the card goes into the first empty one; if
                    // none is free, only a log line is written. Example: with teamList
                    // "2","","5","","" and card "7", the card takes slot 1 and its preview stands
                    // at x = -340 + 170 = -170.
                    if (teamList.Count >= teamCount)
                    {
                        int cIndex = teamList.IndexOf(string.Empty);
                        if (cIndex >= 0)
                        {
                            teamList[cIndex] = index;

                            AddDunit(int.Parse(index), cIndex);
                        }
                        else
                        {
                            UtilG.Log("cIndex:" + cIndex);
                        }
                    }
                    else
                    {
                        // Reached only while teamList is shorter than teamCount; the card takes a
                        // new slot at the end.
                        teamList.Add(index);

                        AddDunit(int.Parse(index), teamList.Count - 1);
                    }
                }

                // Both views are rebuilt so the selection frames and slot contents match the new
                // teamList.
                LoadCardList();
                LoadTeam();
            }
        }

        /// <summary>
        /// 删除队伍中的卡牌
        /// </summary>
        /// <param name="index"></param>
        private void RemoveDunit(int index, int loc)
        {
            // index is a petList index. The preview is found by unit id and disposed only if it is
            // present; an id that is not in the dictionary is ignored.
            RDUnit unit = petList[index];
            if (fUnitDict.ContainsKey(unit.id))
            {
                EPreFightUnit preUnit = fUnitDict[unit.id];
                fUnitDict.Remove(unit.id);
                preUnit.Dispose();
            }
        }

        /// <summary>
        /// 增加队伍中的卡牌
        /// </summary>
        /// <param name="index"></param>
        private void AddDunit(int index, int loc)
        {
            RDUnit unit = petList[index];

            // The preview stands at x = -340 + 170 * loc, so slots 0 to 4 sit at -340, -170, 0,
            // 170 and 340, the same positions LoadTeam uses for the slot frames.
            EPreFightUnit preUnit = EPreFightUnit.Create(new Vector3(0, 175, 0), this, mWinDefense, unit, true, -340 + (loc) * 170, -150, -250, 1, true, false, true);
            preUnit.SetIdleAnim();
            // A selection particle effect is played just below the same slot and put on Layer_UI.
            GameObject ef = Util3D.PlayParticleEffect(mWinDefense.tf, "Effect/Rg/Prefab/renwu_selected_effects", new Vector3(-340 + (loc) * 170, -165.7f, -600));
            UtilG.SetTreeLayer(ef.transform, "Layer_UI");
            // Dictionary.Add throws if the unit id is already a key, so a unit can occupy at most
            // one slot.
            fUnitDict.Add(unit.id, preUnit);
        }

        /// <summary>
        /// 获得队伍中卡牌
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="parent"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="depth"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private RgContainer GetTeamCard(RDUnit unit, RgContainer parent, float x = 0, float y = 0, int depth = 1, int index = 0)
        {
            int pz = 0;
            // Builds one 93x93 icon in the strip: portrait, frame, stars, level and type icon.
            // Material units also get a lock, and other units get a selection frame when their
            // index is in teamList.
            RgContainer mItem = RgCreator.CreateContainer(parent, "mItem", x, y, depth);

            //背景
            RgSprite bg = RgCreator.CreateSprite(mItem, "internalNGUI/Atlas/Base/Base", "head_bg", 0, 0, pz + 0);
            // Dragging the card scrolls the strip horizontally through the parent's parent.
            bg.SetDragScroll(parent.parent.tf, UIScrollView.Movement.Horizontal, 100);
            bg.SetWH(93, 93);

            if (unit != null)
            {
                KeyValuePair<string, string> picInfo = UtilItem.GetUnitIconInfo(unit);

                //图片
                RgSprite pic = RgCreator.CreateSprite(mItem, picInfo.Value, picInfo.Key, 0, 0, pz + 1);
                pic.SetWH(79, 79);

                //边框
                RgSprite frame = RgCreator.CreateSprite(mItem, "internalNGUI/Atlas/Base/Base", "head_frame", 0, 0, pz + 4);

                if (unit.kindFunc == Cf.AtkOrDef.Material)
                {
                    RgCreator.CreateSprite(mItem, "internalNGUI/Atlas/Base/Base", "lock_1", 16, -15, pz + 5);
                }
                else
                {
                    // index.ToString() matches the text form stored in teamList, so the membership
                    // test compares like with like.
                    if (teamList.Contains(index.ToString() + string.Empty))
                    {
                        RgSprite selected = RgCreator.CreateSprite(mItem, "internalNGUI/Atlas/Base/Base", "frame_4", 0, 0, pz + 6);
                        selected.SetWH(103, 103);
                    }
                }

                //等级
                RgContainer star = UWinTool.GetUnitStar(unit, mItem, -27, 29, pz + 4);
                RgLabel lvLabel = RgCreator.CreateText(mItem, "NGUI/Font/num", string.Empty, 32, -22, pz + 4, 20, UIWidget.Pivot.Right);
                lvLabel.Overflow = UILabel.Overflow.ResizeFreely;
                lvLabel.Text = unit.lv.ToString();
                lvLabel.SetOutline(0x000000ff, 1f, 1f);

                //卡牌类型
                string typeStr = string.Empty;

                // The type icon name is "pet_type_" followed by the numeric value of kindFunc.
                typeStr = "pet_type_" + (int)unit.kindFunc;

                RgCreator.CreateSprite(mItem, "internalNGUI/Atlas/Base/Base", typeStr, 31, 27.5f, pz + 12).SetScale(0.9f);
            }
            UIEventListener cardLis = bg.GetEventLis(false, true);
            // Material units cannot be picked: a click plays an error sound and shakes the card.
            // Other units pass their petList index as text to ShowCard.
            if (unit.kindFunc == Cf.AtkOrDef.Material)
            {
                cardLis.onClick += delegate(GameObject _go)
                {
                    Sound.instance.Play("internalSound/Sound/UIError");
                    UtilUI.SetShakeEffectWithAtten(mItem, 20, 30, 13, 16);
                };
            }
            else
            {
                cardLis.parameter = index.ToString() + string.Empty;
                cardLis.onClick += ShowCard;
            }
            return mItem;
        }

        /// <summary>
        /// 加载卡牌列表
        /// </summary>
        private void LoadCardList()
        {
            if (cardListContainer != null)
                UtilG.Destory(cardListContainer);
            // The old mask's world position is saved and reapplied to the new mask, so the strip
            // does not jump back to its start after every pick.
            if (cardMask != null)
            {
                pos1 = cardMask.tf.position;
            }
            cardListContainer = RgCreator.CreateContainer(mWinDefense, "cardListContainer", 0, 0, 18);

            cardMask = UtilUI.CreateMask(cardListContainer, new Vector3(-76, -255, 0), new Vector4(0, 0, 755, 123));
            if (!pos1.Equals(Vector3.zero))
            {
                cardMask.tf.position = pos1;
            }
            // Cards are placed 90 units apart from x = -335: card 0 at -335, card 1 at -245, card
            // 2 at -155, and so on.
            float x = -335;
            for (int i = 0; i < petList.Count; i++)
            {
                RDUnit unit = petList[i];
                RgContainer card = GetTeamCard(unit, cardMask, x + 90 * i, 0, 1, i);
            }
        }

        /// <summary>
        /// 从队伍中移除当前卡牌
        /// </summary>
        /// <param name="_go"></param>
        private void RemoveCard(GameObject _go)
        {
            // The parameter is the slot number from GetTeamShowCard. The slot is emptied only if
            // it exists and holds a card; clicking an open slot just triggers a rebuild.
            string vIndex = (string)RgView.GetListener(_go).parameter;
            int index = int.Parse(vIndex);

            if (teamList.Count >= index + 1 && !string.Empty.Equals(teamList[index]))
            {
                RemoveDunit(int.Parse(teamList[index]), index);
                teamList[index] = string.Empty;
            }

            LoadCardList();
            LoadTeam();
        }

        /// <summary>
        /// 获取队伍中展示的卡牌
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="parent"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="depth"></param>
        /// <param name="index">当前位置</param>
        /// <param name="show">是否显示领袖加成</param>
        /// <returns></returns>
        private RgContainer GetTeamShowCard(RgContainer parent, int x, int y, int depth, int index, int show)
        {
            int pz = 0;
            RgContainer mItem = RgCreator.CreateContainer(parent, "mItem", x, y, depth);

            //透明背景
            RgSprite pic = RgCreator.CreateSprite(mItem, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 95, pz + 5);
            pic.SetStyle(UIBasicSprite.Type.Sliced);
            pic.SetColor(0x00000001);
            pic.SetWH(195, 255);

            UIEventListener cardLis = pic.GetEventLis(false, false);
            cardLis.parameter = index.ToString() + string.Empty;

            cardLis.onClick += RemoveCard;

            RgContainer mCard = RgCreator.CreateContainer(mItem, "tmItem", 0, 0, 1);
            mCard.SetScale(0.9f);
            mCard.tf.eulerAngles = new Vector3(75, 0, 0);

            //第一个位置显示领袖标签
            if (index == 0)
            {
                //领袖标签底板
                RgSprite hpFlag = RgCreator.CreateSprite(mItem, "internalNGUI/Atlas/Base/Base", "bg_16", 2.2f, -19.7f, 4);
                hpFlag.SetWH(100, 30);
                //领袖标签
                RgSprite hpIcon = RgCreator.CreateSprite(mItem, "internalNGUI/Atlas/Base/Base", "skill_flag_leader", 0, -18, 5);
            }

            return mItem;
        }

        /// <summary>
        /// 加载队伍
        /// </summary>
        private void LoadTeam()
        {
            if (teamContainer != null)
                UtilG.Destory(teamContainer);
            teamContainer = RgCreator.CreateContainer(mWinDefense, "teamContainer", 0, 0, 18);

            int pz = 0;
            int depth = 0;
            teamContainer.SetPanel(false).depth = 5;
            teamContainer.SetPanel(false).sortingOrder = 5;

            //队长技能
            leaderLabel = RgCreator.CreateText(teamContainer, string.Empty, -425, 220, depth + 4 + pz, 22, UIWidget.Pivot.TopLeft);
            leaderLabel.SetMaxWidth(800);
            // The default text stays unless slot 0 holds a unit whose leader skill exists with
            // level above zero; then the label shows that skill's description.
            leaderLabel.Text = Lang.inst().Get(2, 522);
            leaderLabel.SetOutline(0x000000ff, 1f, 1f);

            int show = 0;
            // Reads teamList[0] directly, so teamList must already hold teamCount entries, as
            // LoadData ensures.
            if (!string.Empty.Equals(teamList[0]))
            {
                show = 1;
                RDUnit defaultUnit = petList[int.Parse(teamList[0])];
                if (defaultUnit.leaderSkill != null && defaultUnit.leaderSkill.lv > 0)
                {
                    bool hadLeaderSkill = true;
                    if (hadLeaderSkill)
                    {
                        leaderLabel.Text = Lang.inst().Get(2, 523) + "：" + defaultUnit.leaderSkill.desc;
                    }
                    else
                    {
                        leaderLabel.Text = Lang.inst().Get(2, 522);
                    }
                }
            }

            //队伍
            int distance = 170;
            // Every slot is drawn, filled or open, at the same x positions AddDunit uses; only
            // slot 0 gets the leader tag.
            for (int i = 0; i < teamCount; i++)
            {
                if (i != 0)
                {
                    show = 0;
                }
                RgContainer mCard = GetTeamShowCard(teamContainer, -340 + (distance) * i, -150, 1, i, show);
            }
        }

        #endregion

        #region 加载数据

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            // Takes the sorted unit list from the shared data when it is present; otherwise
            // petList stays empty.
            if (Dt.inst.dPetTest != null && Dt.inst.dPetTest.unitList != null)
            {
                petList = UWinTool.SortUnit(Dt.inst.dPetTest.unitList);
            }

            List<RDUnit> defenceUnits = new List<RDUnit>();
            for (int i = 0; i < petList.Count; i++)
            {
                RDUnit unit = petList[i];
                if (unit.defence)
                {
                    defenceUnits.Add(unit);
                }
            }
            // Units flagged defence are sorted, and the first teamCount of them become the
            // starting team, stored as their petList index.
            UWinTool.SortDefenceUnit(defenceUnits);
            for (int i = 0; i < defenceUnits.Count && i < teamCount; i++)
            {
                // IndexOf finds each unit because defenceUnits holds the same objects that are in
                // petList.
                int index = petList.IndexOf(defenceUnits[i]);
                teamList.Add(index.ToString() + string.Empty);
            }

            //初始化战斗队伍
            for (int i = 0; i < teamList.Count; i++)
            {
                // Previews are created for the seeded slots before padding, so each seeded slot i
                // gets its preview at its own x position.
                AddDunit(int.Parse(teamList[i]), i);
            }
            // Pads teamList with empty slots up to exactly teamCount entries; ShowCard and
            // LoadTeam depend on this length.
            while (teamList.Count < teamCount)
            {
                teamList.Add(string.Empty);
            }
        }
        #endregion

        #region 框架函数
        /// <summary>
        /// Keeps the main screen, builds the whole window, then runs the opening layer effect if
        /// the root container was created.
        /// </summary>
        public override void Init(UMain _uMain)
        {
            mRt = _uMain;

            AddStatic();

            if (mWinDefense != null && mWinDefense.tf != null)
            {
                //层级转换
                UtilUI.SetWinNewEffect2(mWinDefense);
            }
        }

        /// <summary>
        /// 静态内容
        /// </summary>
        private void AddStatic()
        {
            //颜色
            UtilUI.CreateColorCoverLayer(this, 1);

            mWinDefense = RgCreator.CreateContainer(this, "mWinDefense", 0, 0);

            // LoadData must run before LoadCardList and LoadTeam, which read petList and teamList.
            LoadData();

            LoadBG();
            LoadTitle();
            LoadFoot();
            LoadCardList();
            LoadTeam();
        }

        public override void CloseWin(GameObject _go)
        {
            // Everything here runs after the close effect ends. While the guide has step seventeen
            // pending, an alert is shown and the method returns before mRt removes the window,
            // restores the light or refreshes anything.
            UtilUI.SetWinNewEffect3(mWinDefense, () =>
            {
                base.CloseWin(_go);

                if (Cf.IS_GUIDE && Cf.IsHaveGuide(Cf.GuideStep.Step_seventeen))
                {

                    UWinTool.ShowSubmitAlert(this, Lang.inst().Get(2, 524), 100, null, null, 1, true, true);
                    return;
                }

                mRt.RemoveWinDefense();
                mRt.RemoveUBg();

                //恢复灯光
                World.mLight.transform.localEulerAngles = new Vector3(0, 20, 0);

                // When returning to the world map, its effect and panel are switched back on;
                // otherwise the main screen is refreshed.
                if (mRt.uWorldMap != null)
                {
                    mRt.uWorldMap.SetEffect(true);
                    mRt.uWorldMap.HidePanel(true);
                }
                else
                {
                    mRt.UpdateInitial(false);
                }
            });
        }
        #endregion
    }
}
