/*
 * Displays an online-time reward window made of three parts. A progress bar is filled by
 * accumulated time against the last threshold, each threshold gets a marker, and each reward gets
 * a card with a button whose look depends on the entry's f value. AddStatic builds the fixed frame
 * and sends the "online" request. OnlineAwardContent rebuilds the dynamic part from
 * Dt.inst.dOnline and can be rerun because it destroys its previous container. A click on a
 * claimable button runs GetOnlineAward, which records the expected rewards in mReceiveItemList and
 * sends the claim request; ItemShow displays that list, and CloseWin asks UMain to remove the
 * window and refresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.RgOne
{
    public class UWinOnlineAward : UWin
    {
        public UMain mRt;
        /// <summary>
        /// Root container of the whole window; Init applies the scale effect only when AddStatic
        /// left it with a transform.
        /// </summary>
        public RgContainer mWinOnlineAward;

        private RgContainer mActContent;
        /// <summary>
        /// Holds the rewards of the most recent claim as RDItem or RDRune objects; GetOnlineAward
        /// clears and refills it, and ItemShow reads it.
        /// </summary>
        public List<object> mReceiveItemList = new List<object>();

        public override void Init(UMain _uMain)
        {
            mRt = _uMain;
            AddStatic();

            if (mWinOnlineAward != null && mWinOnlineAward.tf != null)
            {
                UtilUI.SetWinScaleEffect(mWinOnlineAward);
            }
        }

        private void AddStatic()
        {
            mWinOnlineAward = RgCreator.CreateContainer(this, "mWinOnlineAward", 0, 0, 0, 0);
            mWinOnlineAward.SetPanel(false).depth = 3;

            //遮罩
            UtilUI.CreateCoverLayer(mWinOnlineAward, 0x241f19ff);

            RgTexture bg = RgCreator.CreateTexture(mWinOnlineAward, "externalNGUI/Textures/Bg/Bg_Bleach", "Bg_Bleach", 0, 0, 0);

            RgTexture bg_icon = RgCreator.CreateTexture(mWinOnlineAward, "externalNGUI/Textures/activity_online_bg", "activity_online_bg", 50, 215, 1);

            RgTexture tPanel = RgCreator.CreateTexture(mWinOnlineAward, "internalNGUI/Textures/panel_0", "panel_0", 0, -94, 2);
            tPanel.SetStyle(UIBasicSprite.Type.Sliced, new Vector4(53, 35, 53, 125));
            tPanel.SetWH(765, 453);

            RgSprite tPanelBg = RgCreator.CreateSprite(mWinOnlineAward, "internalNGUI/Atlas/Base/Base", "panel_bg_2",
                                            0, -100, 4, UIWidget.Pivot.Center);
            tPanelBg.SetStyle(UIBasicSprite.Type.Sliced);
            tPanelBg.SetWH(720, 400);
            RgSprite tLt = RgCreator.CreateSprite(mWinOnlineAward, "internalNGUI/Atlas/Base/Base", "flag_130",
                                            -375, -280, 4, UIWidget.Pivot.Center);

            RgSprite tRt = RgCreator.CreateSprite(mWinOnlineAward, "internalNGUI/Atlas/Base/Base", "flag_130",
                                            375, -280, 4, UIWidget.Pivot.Center);
            tRt.tf.localEulerAngles = new Vector3(0, 180, 0);

            RgSprite tCloseBtn = RgCreator.CreateSprite(mWinOnlineAward, "internalNGUI/Atlas/Base/Base", "close_btn", 435, 280, 10, UIWidget.Pivot.Center);
            UIEventListener tBtnCloseL = tCloseBtn.GetEventLis(false, true);
            tBtnCloseL.onClick += CloseWin;

            // Only the fixed frame is built here; the reward rows come from OnlineAwardContent,
            // which reads Dt.inst.dOnline rather than anything this call returns.
            RgNetwork.SendHttp(mRt, "online");
        }

        public void OnlineAwardContent()
        {
            // Destroying the old content first lets this method run again after the data changes
            // without duplicating markers or cards.
            mActContent = UtilG.Destory(mActContent);
            mActContent = RgCreator.CreateContainer(mWinOnlineAward, "mActCont", -14.4f, -5, 5, 0);

            RDOnline rd = Dt.inst.dOnline;
            #region
            //进度条  礼物盒子
            RgContainer tJindutiaoCont = RgCreator.CreateContainer(mActContent, "tJindutiaoCont", -81.1f, -65.2f, 0, 0);
            //箱子 进度条
            RgSprite tkbox = RgCreator.CreateSprite(tJindutiaoCont, "internalNGUI/Atlas/Base/Base", "panel_box_3",
                                                       95.6f, 84f, 2, UIWidget.Pivot.Center);
            tkbox.SetStyle(UIBasicSprite.Type.Sliced);
            tkbox.SetWH(693, 135);

            RgSprite tLt = RgCreator.CreateSprite(tJindutiaoCont, "internalNGUI/Atlas/Base/Base", "flag_130",
                                                      -250, 59, 3, UIWidget.Pivot.Center);

            RgSprite tRt = RgCreator.CreateSprite(tJindutiaoCont, "internalNGUI/Atlas/Base/Base", "flag_130",
                                                      440, 59, 3, UIWidget.Pivot.Center);
            tRt.tf.localEulerAngles = new Vector3(0, 180, 0);

            RgSprite tbor = RgCreator.CreateSprite(tJindutiaoCont, "internalNGUI/Atlas/Base/Base", "flag_94",
                                                       -233, 53f, 3, UIWidget.Pivot.Left);
            tbor.SetStyle(UIBasicSprite.Type.Sliced);
            tbor.SetWH(640, 25);

            // With no thresholds the method stops after the empty bar frame, which also keeps the
            // fill calculation below from indexing the last element of an empty list.
            if (rd.ts.Count <= 0)
            {
                return;
            }

            //进度量
            float tou = rd.time;
            RgSprite tlight = RgCreator.CreateSprite(tJindutiaoCont, "internalNGUI/Atlas/Base/Base", "flag_129",
                                                -233, 53f, 3, UIWidget.Pivot.Left);
            tlight.SetStyle(UIBasicSprite.Type.Sliced);
            // The fill width is elapsed time over the last threshold, scaled to the 640-wide frame
            // and capped at 640; a time of 1800 against a last threshold of 3600 gives 320.
            float tlightLenth = ((float)(tou / rd.ts[rd.ts.Count - 1].i) * 640);
            if (tlightLenth > 640)
            {
                tlightLenth = 640;
            }
            tlight.SetWH(tlightLenth, 25);

            //进度小按钮  领取奖励

            for (int i = 0; i < rd.ts.Count; i++)
            {
                float tx = 0;
                float ty = 53;
                if (i == 0)
                {
                    tx = -150;

                }
                else
                {
                    // Markers after the first are spaced 160 apart from the bar's left edge at
                    // -233, so index 1 sits at -73, 2 at 87, 3 at 247 and 4 at 407, the bar's
                    // right end. Index 0 is placed at -150 instead of on the edge.
                    tx = -233 + i * 160;
                }

                // Each marker label shows the threshold divided by 60, followed by a localized
                // string, 70 above the marker.
                RgLabel ti = RgCreator.CreateText(tJindutiaoCont, (rd.ts[i].i / 60) + Lang.inst().Get(2, 158),
                                                  tx - 2f, ty + 70, 9, 20, UIWidget.Pivot.Center, 0, 0xfaecbbff);

                // An f of zero draws the flag_91 marker; any other f draws flag_90.
                if (rd.ts[i].f == 0)
                {
                    RgSprite txx = RgCreator.CreateSprite(tJindutiaoCont, "internalNGUI/Atlas/Base/Base", "flag_91",
                                                          tx, ty, 4, UIWidget.Pivot.Center);
                }
                else
                {
                    RgSprite txx1 = RgCreator.CreateSprite(tJindutiaoCont, "internalNGUI/Atlas/Base/Base", "flag_90",
                                                          tx, ty, 4, UIWidget.Pivot.Center);
                }

                RgSprite txy = RgCreator.CreateSprite(tJindutiaoCont, "internalNGUI/Atlas/Base/Base", "flag_1",
                                                      tx, ty + 40, 4, UIWidget.Pivot.Center);
                txy.tf.localEulerAngles = new Vector3(0, 0, 90);

            }
            #endregion

            for (int i = 0; i < rd.ts.Count; i++)
            {
                // Reward cards are 140 apart starting at x -260, so the first three sit at -260,
                // -120 and 20.
                RgContainer tItemCont = RgCreator.CreateContainer(mActContent, "tItemCont", -260 + i * 140, -110, 1, 0);

                RgSprite up29 = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "panel_bg_1",
                                                          -5, -21,
                                                          1, UIWidget.Pivot.Center);
                up29.SetStyle(UIBasicSprite.Type.Sliced);
                up29.SetWH(130, 145);
                up29.SetColor(0x6464649b);

                RgSprite bg29 = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "frame_3",
                                                          -6, -7,
                                                          1, UIWidget.Pivot.Center);
                RgLabel t1 = RgCreator.CreateText(tItemCont, (rd.ts[i].i / 60) + Lang.inst().Get(2, 158) + Lang.inst().Get(2, 61),
                                                          -6, -7 - 64,
                                                          9, 20, UIWidget.Pivot.Center, 0, 0xfaecbbff);

                t1.SetColor(Color.white);
                t1.SpacingX = 2;

                RgSprite tgoldIcon = null;
                RgLabel t2 = null;
                RgContainer tItemIconCont = RgCreator.CreateContainer(tItemCont, "tItemIconCont", -6, -7 + 0.5f, 0, 0);

                // Types 2, 4 and 3 show a fixed currency sprite with the plain count. Type 1 shows
                // the icon_award_ sprite named from the entry's id, with an x before the count.
                // Type 5 shows a rune icon built from fixed quality, set, slot and star values
                // rather than from the entry. Any other type shows no icon or count.
                if (rd.ts[i].t == 2)
                {
                    tgoldIcon = RgCreator.CreateSprite(tItemIconCont, "internalNGUI/Atlas/Base/Base", "gold_icon",
                                                       0, 5, 1, UIWidget.Pivot.Center);
                    tgoldIcon.SetScale(0.7f);

                    t2 = RgCreator.CreateText(tItemIconCont, "NGUI/Font/num", rd.ts[i].num + "",
                                              0, -7 - 17,
                                              9, 20, UIWidget.Pivot.Center, 0, 0xfaecbbff);
                }
                else if (rd.ts[i].t == 4)
                {
                    tgoldIcon = RgCreator.CreateSprite(tItemIconCont, "internalNGUI/Atlas/Base/Base", "gem_icon",
                                                       0, 5, 1, UIWidget.Pivot.Center);
                    tgoldIcon.SetScale(0.7f);

                    t2 = RgCreator.CreateText(tItemIconCont, "NGUI/Font/num", rd.ts[i].num + "",
                                              0, -7 - 17,
                                              9, 20, UIWidget.Pivot.Center, 0, 0xfaecbbff);
                }
                else if (rd.ts[i].t == 3)
                {
                    tgoldIcon = RgCreator.CreateSprite(tItemIconCont, "internalNGUI/Atlas/Base/Base", "physical_icon",
                                                       0, 5, 1, UIWidget.Pivot.Center);
                    tgoldIcon.SetScale(0.7f);

                    t2 = RgCreator.CreateText(tItemIconCont, "NGUI/Font/num", rd.ts[i].num + "",
                                              0, -7 - 17,
                                              9, 20, UIWidget.Pivot.Center, 0, 0xfaecbbff);
                }
                else if (rd.ts[i].t == 1)
                {
                    tgoldIcon = RgCreator.CreateSprite(tItemIconCont, "externalNGUI/Atlas/IconItem/IconItem", "icon_award_" + rd.ts[i].id,
                                                       0, 0, 3, UIWidget.Pivot.Center);
                    tgoldIcon.SetScale(0.92f);

                    t2 = RgCreator.CreateText(tItemIconCont, "NGUI/Font/num", "x" + rd.ts[i].num,
                                              32, -7 - 22,
                                              9, 20, UIWidget.Pivot.Right, 0, 0xfaecbbff);
                }
                else if (rd.ts[i].t == 5)
                {
                    RDRune rune = new RDRune();
                    rune.quality = RDRune.RuneQuality.Good;
                    rune.runeSet = RDRune.RuneSet.MengXi;
                    rune.runeIdx = RDRune.RuneIdx.UpRight;
                    rune.star = 3;
                    UtilIcon.GetRuneItem2(tItemIconCont, rune, 0, 0, 2);
                }

                RgSprite tBmz = null;
                RgSprite tLingQu = null;

                // The button area depends on f. A value of 2 draws a dimmed background with the
                // yilingqu text and no click handler. A value of 1 draws the lingqu_1 button wired
                // to GetOnlineAward. Every other value draws that same button under a
                // half-transparent black cover, with no handler.
                if (rd.ts[i].f == 2)
                {
                    tBmz = RgCreator.CreateSprite(tItemIconCont, "internalNGUI/Atlas/Base/Base", "bg_3",
                                                  0, -7 - 126,
                                                  1, UIWidget.Pivot.Center);
                    tBmz.SetStyle(UIBasicSprite.Type.Sliced);
                    tBmz.SetColor(0x000000c4);
                    tBmz.SetWH(125, 62);
                    tLingQu = RgCreator.CreateSprite(tItemIconCont, "internalNGUI/Atlas/Text/Text", "yilingqu",
                                                     0, -7 - 126,
                                                     2, UIWidget.Pivot.Center);
                }
                else if (rd.ts[i].f == 1)
                {
                    tBmz = RgCreator.CreateSprite(tItemIconCont, "internalNGUI/Atlas/Base/Base", "bg_3",
                                                  0, -7 - 126,
                                                  1, UIWidget.Pivot.Center);
                    tBmz.SetStyle(UIBasicSprite.Type.Sliced);
                    tBmz.SetWH(125, 62);
                    tLingQu = RgCreator.CreateSprite(tItemIconCont, "internalNGUI/Atlas/Text/Text", "lingqu_1",
                                                     0, -7 - 126,
                                                     2, UIWidget.Pivot.Center);

                    UIEventListener tbmzButEvent = tBmz.GetEventLis(false, true);
                    // The listener stores the one-based position i + 1, which GetOnlineAward turns
                    // back into a list index and also sends as the a parameter.
                    tbmzButEvent.parameter = i + 1;
                    tbmzButEvent.onClick += GetOnlineAward;
                }
                else
                {
                    tBmz = RgCreator.CreateSprite(tItemIconCont, "internalNGUI/Atlas/Base/Base", "bg_3",
                                            0, -7 - 126,
                                          1, UIWidget.Pivot.Center);
                    tBmz.SetStyle(UIBasicSprite.Type.Sliced);
                    tBmz.SetWH(125, 62);
                    tLingQu = RgCreator.CreateSprite(tItemIconCont, "internalNGUI/Atlas/Text/Text", "lingqu_1",
                                                     0, -7 - 126,
                                                     2, UIWidget.Pivot.Center);

                    RgSprite tbmz1 = RgCreator.CreateSprite(tItemIconCont, "internalNGUI/Atlas/Base/Base", "bg_3",
                       0, -7 - 126,
                     3, UIWidget.Pivot.Center);
                    tbmz1.SetColor(0x000000ff);
                    tbmz1.SetAlpha(0.5f);
                    tbmz1.SetWH(129, 62);
                }
            }
        }

        private void GetOnlineAward(GameObject _obj)
        {
            // tIdx is one-based, so entry tIdx - 1 of dOnline.ts is the clicked reward; a click on
            // the second card gives tIdx 2 and index 1.
            int tIdx = (int)RgView.GetListener(_obj).parameter;

            // Clearing first means the list only ever holds the latest claim. A type outside 1 to
            // 5 leaves it empty, which makes ItemShow log a message instead of showing anything.
            mReceiveItemList.Clear();
            // Type 1 uses the entry's own id. Types 2, 3 and 4 map to the fixed item ids 1002,
            // 1001 and 1003, the same types OnlineAwardContent draws with the gold, physical and
            // gem sprites.
            if (Dt.inst.dOnline.ts[tIdx - 1].t == 1)
            {
                RDItem rdItem = new RDItem();
                rdItem.id = Dt.inst.dOnline.ts[tIdx - 1].id;
                rdItem.count = Dt.inst.dOnline.ts[tIdx - 1].num;
                mReceiveItemList.Add(rdItem);
            }
            else if (Dt.inst.dOnline.ts[tIdx - 1].t == 2)
            {
                RDItem rdItem = new RDItem();
                rdItem.id = 1002;
                rdItem.count = Dt.inst.dOnline.ts[tIdx - 1].num;
                mReceiveItemList.Add(rdItem);
            }
            else if (Dt.inst.dOnline.ts[tIdx - 1].t == 3)
            {
                RDItem rdItem = new RDItem();
                rdItem.id = 1001;
                rdItem.count = Dt.inst.dOnline.ts[tIdx - 1].num;
                mReceiveItemList.Add(rdItem);
            }
            else if (Dt.inst.dOnline.ts[tIdx - 1].t == 4)
            {
                RDItem rdItem = new RDItem();
                rdItem.id = 1003;
                rdItem.count = Dt.inst.dOnline.ts[tIdx - 1].num;
                mReceiveItemList.Add(rdItem);
            }
            else if (Dt.inst.dOnline.ts[tIdx - 1].t == 5)
            {
                RDRune rdItem = new RDRune();
                // For type 5 the id's decimal text is cut into two-digit fields: zero-based
                // positions 1–2 give the rune slot and 4–5 give the rune set, so 1030512 yields 03
                // and 51. An id shorter than six digits makes Substring throw.
                rdItem.runeIdx = (RDRune.RuneIdx)(int.Parse(Dt.inst.dOnline.ts[tIdx - 1].id.ToString().Substring(1, 2)));
                rdItem.runeSet = (RDRune.RuneSet)(int.Parse(Dt.inst.dOnline.ts[tIdx - 1].id.ToString().Substring(4, 2)));
                mReceiveItemList.Add(rdItem);
            }

            // The request goes out after the local list is built, so the expected rewards are
            // already in place when ItemShow reads them.
            RgNetwork.SendHttp(mRt, "action", "&key=o2&a=" + tIdx, 9);
        }

        public void ItemShow()
        {
            if (mReceiveItemList != null && mReceiveItemList.Count > 0)
            {
                // The reward display is parented to mWinOnlineAward, so it lives inside this
                // window's container.
                UWinTool.GetSpeacialAward(SpeacialAward.NewItem, mReceiveItemList, mWinOnlineAward);
            }
            else
            {
                UtilG.Log("东西去哪了？？？？？？？");
            }
        }

        public override void CloseWin(GameObject _go = null)
        {
            // Removal from UMain follows the base close directly, and UpdateInitial is called with
            // false; no closing effect is awaited.
            base.CloseWin(_go);
            mRt.RemoveWinOnlineAward();
            mRt.UpdateInitial(false);
        }
    }
}
