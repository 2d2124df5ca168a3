/*
 * Builds a modal popup describing one building, with its description from the Strength build
 * record, gem and gold counters, and two action buttons along the bottom. Init stores the UMain
 * owner, builds the panel in AddStatic and plays the opening effect. The close button and both
 * action buttons first slide the side decoration out and run the closing effect. In its completion
 * callback, each one asks UMain to remove this window and open or refresh the next screen: the
 * left button leads to UpdateWinStrength, and the right one to UpdateWinPetEvolution.
 */
using UnityEngine;


namespace com.rg.RgOne
{
    public class UWinJulingtaMes : UWin
    {
        /// <summary>
        /// Owner used by every exit path's completion callback. Init must set it before any button
        /// is pressed.
        /// </summary>
        public UMain mRt;
        public RgContainer mWinJulingtaMes;
        /// <summary>
        /// Kept so each exit path can slide out the same decoration that AddStatic slid in.
        /// </summary>
        private RgContainer mBgCont;

        public UWinJulingtaMes()
        {
        }

        public override void Init(UMain _uMain)
        {
            mRt = _uMain;
            AddStatic();
            if (mWinJulingtaMes != null && mWinJulingtaMes.tf != null)
            {
                UtilUI.SetWinNewEffect2(mWinJulingtaMes,null);
            }
        }

        void AddStatic()
        {
            UtilUI.CreateColorCoverLayer(this, 1f);

            // Any earlier container is destroyed before recreating, so a second AddStatic replaces
            // the panel instead of stacking another one.
            mWinJulingtaMes = UtilG.Destory(mWinJulingtaMes);
            mWinJulingtaMes = RgCreator.CreateContainer(this, "mWinSummon", 0, 0, 0, 0);
            mWinJulingtaMes.SetPanel(false).depth = 3;

            RgSprite bg = RgCreator.CreateSprite(mWinJulingtaMes, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 242, -6, 1);
            bg.SetStyle(UIBasicSprite.Type.Sliced);
            bg.SetWH(458, 626);

            // 添加上下两个 外神武弯刀 的一坨坨背景
            mBgCont = UtilIcon.CreatePanelBgShuangzi(this, -1000f, -86.9f, 2);
            UtilUI.ContLeftShowEffect(mBgCont, -323f, 0.35f, -800f, 35f);
            // 添加弹出框的关闭按钮
            RgSprite closeBar = RgCreator.CreateSprite(mWinJulingtaMes, "internalNGUI/Atlas/Base/Base", "close_btn", 418, 284, 5);
            UIEventListener closeLis = closeBar.GetEventLis();
            closeLis.onClick += CloseWin;

            // 添加标题
            RgCreator.CreateSprite(mWinJulingtaMes, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 248, 290, 2);
            RgCreator.CreateSprite(mWinJulingtaMes, "internalNGUI/Atlas/Text/Text", "julingshi", 248, 292, 4);

            //External贴图
            RgCreator.CreateTexture(mWinJulingtaMes, "externalNGUI/Textures/panel_tx_3", "panel_tx_3", 242, 113, 2);

            UtilIcon.GetResourceIcon(mWinJulingtaMes, -57.5f, 233, 3, Cf.ItemKindEnum.Gem);
            UtilIcon.GetResourceIcon(mWinJulingtaMes, -57.5f, 273, 3, Cf.ItemKindEnum.Gold);

            RgSprite mWinJulingta_Bg_1 = RgCreator.CreateSprite(mWinJulingtaMes, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 242, 131, 2);
            mWinJulingta_Bg_1.SetStyle(UIBasicSprite.Type.Sliced);
            mWinJulingta_Bg_1.SetWH(426, 188);
            // The text's y is -48 + 6 = -42, and it wraps at 404 so it stays inside the 426-wide
            // frame.
            RgLabel pencupuText = RgCreator.CreateText(mWinJulingtaMes, RDBuild.GetById(Cf.BuildEnum.Strength).desc, 40, (-48 + 6), 10, 18, UIWidget.Pivot.TopLeft, 0f, 4209818623u);
            pencupuText.SetMaxWidth(404);
            pencupuText.SetSpacling(1, 5);
            pencupuText.SetShadow(Color.black, 1, 1);

            // The two 200-wide buttons are centred at x 132 and 352. Being 220 apart leaves a
            // 20-unit gap between them.
            RgSprite mWinJulingta_Bg_2 = RgCreator.CreateSprite(mWinJulingtaMes, "internalNGUI/Atlas/Base/Base", "bg_3", 132, -266, 9);
            mWinJulingta_Bg_2.SetStyle(UIBasicSprite.Type.Sliced);
            mWinJulingta_Bg_2.SetWH(200, 66);
            RgCreator.CreateSprite(mWinJulingtaMes, "internalNGUI/Atlas/Text/Text", "shishenqianghua", 132, -266, 10);

            UIEventListener ListenerQH = mWinJulingta_Bg_2.GetEventLis(false);
            // The left button opens the strength screen through GoWin.
            ListenerQH.onClick += GoWin;

            RgSprite mWinJulingta_Bg_3 = RgCreator.CreateSprite(mWinJulingtaMes, "internalNGUI/Atlas/Base/Base", "bg_3", 352, -266, 9);
            mWinJulingta_Bg_3.SetStyle(UIBasicSprite.Type.Sliced);
            mWinJulingta_Bg_3.SetWH(200, 66);
            RgCreator.CreateSprite(mWinJulingtaMes, "internalNGUI/Atlas/Text/Text", "shishenjinhua", 352, -266, 10);

            UIEventListener ListenerJH = mWinJulingta_Bg_3.GetEventLis(false);
            // The right button opens the evolution screen through GoWin2.
            ListenerJH.onClick += GoWin2;
        }

        /// <summary>
        /// The log runs right away, but the removal, the strength window, background removal and
        /// refresh all wait for the closing effect's callback. Unlike CloseWin, this path never
        /// calls base.CloseWin.
        /// </summary>
        public void GoWin(GameObject _go)
        {
            UtilUI.ContLeftOutEffect(mBgCont, -1000f, 0.35f, 35f);

            UtilUI.SetWinNewEffect3(mWinJulingtaMes, delegate
            {
                mRt.RemoveWinJulingtaMes();
                mRt.UpdateWinStrength();
                mRt.RemoveUBg();
                mRt.UpdateInitial(false);
            });

            UtilG.Log("打开了哥这个板子");
        }

        /// <summary>
        /// Same sequence as GoWin, except the callback opens the evolution window and calls
        /// UpdateUBg where GoWin calls RemoveUBg.
        /// </summary>
        public void GoWin2(GameObject _go)
        {
            UtilG.Log("打开了哥这个板子");
            UtilUI.ContLeftOutEffect(mBgCont, -1000f, 0.35f, 35f);

            UtilUI.SetWinNewEffect3(mWinJulingtaMes, delegate
            {
                mRt.RemoveWinJulingtaMes();
                mRt.UpdateWinPetEvolution();
                mRt.UpdateUBg();
                mRt.UpdateInitial(false);
            });
        }

        /// <summary>
        /// This is the only exit path that calls base.CloseWin, and it does so inside the
        /// completion callback before UMain removes the window and background.
        /// </summary>
        public override void CloseWin(GameObject _go)
        {
            UtilUI.ContLeftOutEffect(mBgCont, -1000f, 0.35f, 35f);

            UtilUI.SetWinNewEffect3(mWinJulingtaMes, delegate
            {
                base.CloseWin(_go);
                mRt.RemoveWinJulingtaMes();
                mRt.RemoveUBg();
                mRt.UpdateInitial(false);
            });
        }
    }
}
