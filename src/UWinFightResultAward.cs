/*
 * Shows a PVP result window with the rewards from Dt.inst.dReceive and the PVP points. AddStatic
 * records the rank and points from Dt.inst.dPVP, sends a pvp request, and builds the panel with
 * both point labels showing the recorded value. UpdateData reads Dt.inst.dPVP again and rolls the
 * right-hand label from the recorded points to the current value. The confirm button and CloseWin
 * both close the window and have the main screen remove it.
 */
using System;
using UnityEngine;

namespace com.rg.RgOne
{
    /// <summary>
    /// PVP结算
    /// </summary>
    public class UWinFightResultAward : UWin
    {
        public UMain mRt;
        public RgContainer mWinFightResultAward;

        private RgContainer mContentMask;
        private RgLabel tRank;
        private RgLabel tPointLabel;
        private RgLabel tfRank;
        private RgLabel tfPointLabel;

        private RDReceive mReceive;
        private RDPVP pvpData;

        /// <summary>
        /// Rank and points as read before the pvp request; currentPoint is the starting value of
        /// the roll in UpdateData.
        /// </summary>
        private int currentRank;
        private int currentPoint;

        public override void Init(UMain _uMain)
        {
            mRt = _uMain;

            AddStatic();

            if (mWinFightResultAward != null && mWinFightResultAward.tf != null)
            {
                //层级转换
                UtilUI.SetWinScaleEffect(mWinFightResultAward);
            }
        }

        private void AddStatic()
        {
            pvpData = Dt.inst.dPVP;
            currentRank = pvpData.rank;
            currentPoint = pvpData.point;
            // The request is sent before the UI is built, so the labels below show the values read
            // just above.
            RgNetwork.SendHttp(mRt, "pvp", string.Empty, 1);
            mWinFightResultAward = RgCreator.CreateContainer(this, "mWinFightResultAward", 0, 0, 0);
            mWinFightResultAward.SetPanel(false).depth = 5;
            mWinFightResultAward.SetPanel(false).sortingOrder = 4;

            mWinFightResultAward.RegulateAdapter(UIWidget.Pivot.Bottom);
            //颜色
            UtilUI.CreateCoverLayer(mWinFightResultAward, 170);

            //标题
            RgContainer tTitleCont = RgCreator.CreateContainer(this, "tTitleCont", 0, -10, 0);
            tTitleCont.SetPanel(false).depth = 6;
            tTitleCont.SetPanel(false).sortingOrder = 6;

            RgSprite cTitle = RgCreator.CreateSprite(tTitleCont, "internalNGUI/Atlas/Text/Text", "shengli_2", 19, 266, 4, UIWidget.Pivot.Center);
            RgSprite tTitle1 = RgCreator.CreateSprite(tTitleCont, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 0, 233, 2, UIWidget.Pivot.Center);
            RgSprite tTitle = RgCreator.CreateSprite(tTitleCont, "internalNGUI/Atlas/Base/Base", "panel_name_bg_1", 0, 251, 3, UIWidget.Pivot.Center);

            //底板
            RgSprite bg = RgCreator.CreateSprite(mWinFightResultAward, "internalNGUI/Atlas/Base/Base", "panel_bg_2", 0, -24, 4);
            bg.SetStyle(UIBasicSprite.Type.Sliced);
            bg.SetWH(525, 395);

            //宝石
            RgSprite over = RgCreator.CreateSprite(mWinFightResultAward, "internalNGUI/Atlas/Base/Base", "panel_box_3", 0, 97, 4);
            over.SetStyle(UIBasicSprite.Type.Sliced);
            over.SetWH(450, 100);

            // The gem reward icon and amount appear only when g is positive; the h amount is
            // always shown.
            if (Dt.inst.dReceive.g > 0)
            {
                RgSprite goldBg = RgCreator.CreateSprite(mWinFightResultAward, "internalNGUI/Atlas/Base/Base", "gem_icon", 56, 97, 6);
                goldBg.SetScale(0.7f);
                RgLabel goldLabel = RgCreator.CreateText(mWinFightResultAward, "NGUI/Font/num", Dt.inst.dReceive.g.ToString(), 91, 98, 6, 25, UIWidget.Pivot.Left);
            }

            RgSprite pointBg = RgCreator.CreateSprite(mWinFightResultAward, "internalNGUI/Atlas/Base/Base", "start_icon", -183, 100, 6);
            pointBg.SetScale(0.7f);
            RgLabel pointLabel = RgCreator.CreateText(mWinFightResultAward, "NGUI/Font/num", Dt.inst.dReceive.h.ToString(), -138, 98, 6, 25, UIWidget.Pivot.Left);

            RgSprite pointOver = RgCreator.CreateSprite(mWinFightResultAward, "internalNGUI/Atlas/Base/Base", "panel_box_3", 0, -52, 4);
            pointOver.SetStyle(UIBasicSprite.Type.Sliced);
            pointOver.SetWH(450, 160);

            RgSprite t2Label = RgCreator.CreateSprite(mWinFightResultAward, "internalNGUI/Atlas/Base/Base", "icon_fight", -169, -48, 5);

            // Both point labels start from the same recorded value; only tfPointLabel is changed
            // later, by UpdateData.
            tPointLabel = RgCreator.CreateText(mWinFightResultAward, "NGUI/Font/num", currentPoint.ToString(), -57, -48, 7, 24);
            tPointLabel.SetOutline(0x412612ff);
            RgSprite fRankSprite = RgCreator.CreateSprite(mWinFightResultAward, "internalNGUI/Atlas/Base/Base", "flag_22", 80, -48, 5);

            tfPointLabel = RgCreator.CreateText(mWinFightResultAward, "NGUI/Font/num", pvpData.point.ToString(), 132, -48, 7, 24);
            tfPointLabel.SetOutline(0x412612ff);
            //ok按钮
            RgSprite okOver = RgCreator.CreateSprite(mWinFightResultAward, "internalNGUI/Atlas/Base/Base", "bg_3", 0, -177, 7);
            okOver.SetStyle(UIBasicSprite.Type.Sliced);
            okOver.SetWH(450, 66);
            RgSprite okLabel = RgCreator.CreateSprite(mWinFightResultAward, "internalNGUI/Atlas/Text/Text", "queren", 0, -177, 8);
            UIEventListener okBtn = okOver.GetEventLis();
            okBtn.onClick += CloseWin;
        }

        public void UpdateData()
        {
            pvpData = Dt.inst.dPVP;
            // Animates the label from the recorded points to the new value, then sets the final
            // text directly.
            UtilUI.NumScroll(tfPointLabel, currentPoint, pvpData.point, Cf.ItemKindEnum.PVPPoint);
            tfPointLabel.Text = pvpData.point.ToString();
        }

        public override void CloseWin(GameObject _go)
        {
            // The base close runs first, then the main screen's RemoveWinFightResultAward is
            // called.
            base.CloseWin(_go);
            mRt.RemoveWinFightResultAward();
        }
    }
}
