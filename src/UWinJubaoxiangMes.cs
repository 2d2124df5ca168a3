/*
 * Builds a modal popup describing one building: a full-screen cover, a framed panel with title,
 * picture, gem and gold counters, the building's description, and two rows showing gold growth and
 * gold cap taken from the player's VIP record. Init stores the UMain owner, builds everything in
 * AddStatic, then plays the opening effect. The close button and the bottom strip both route to
 * CloseWin. CloseWin slides the side decoration out and, once the closing effect ends, hands
 * teardown back to UMain.
 */
using UnityEngine;
using System;

namespace com.rg.RgOne
{
    public class UWinJubaoxiangMes : UWin
    {
        /// <summary>
        /// Owner that the exit paths call back into to remove this window and refresh the screen.
        /// Init must set it before any button can be used.
        /// </summary>
        public UMain mRt;
        public RgContainer mWinJubaoxiangMes;
        /// <summary>
        /// Kept so CloseWin can slide out the same decoration container that AddStatic slid in.
        /// </summary>
        private RgContainer mBgCont;

        public UWinJubaoxiangMes()
        {
            
        }

        public override void Init(UMain _uMain)
        {
            mRt = _uMain;
            AddStatic();
            // The opening effect only runs when AddStatic left a container with a live transform.
            if (mWinJubaoxiangMes != null && mWinJubaoxiangMes.tf != null)
            {
                UtilUI.SetWinNewEffect2(mWinJubaoxiangMes,null);
            }
        }
        void AddStatic()
        {
            UtilUI.CreateColorCoverLayer(this, 1f);

            // Any container from an earlier build is destroyed and the field reassigned before
            // recreating, so running AddStatic again replaces the panel rather than stacking a
            // second one.
            mWinJubaoxiangMes = UtilG.Destory(mWinJubaoxiangMes);
            mWinJubaoxiangMes = RgCreator.CreateContainer(this, "mWinSummon", 0, 0, 0, 0);
            // The container gets its own panel at depth 3. The depth values passed to RgCreator
            // below order widgets inside it, for example background 1, title plate 2 and title
            // text 4.
            mWinJubaoxiangMes.SetPanel(false).depth = 3;

            RgSprite mWinJubaoxiangMes_BG = RgCreator.CreateSprite(mWinJubaoxiangMes, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 242, -6, 1);
            mWinJubaoxiangMes_BG.SetStyle(UIBasicSprite.Type.Sliced);
            mWinJubaoxiangMes_BG.SetWH(458, 626);

            // 添加上下两个 宝船带着的一坨坨背景		
            mBgCont = UWinTool.CreatPetPainted(this, -1000, -86, 5, 15, 1, true, 2);
            // The decoration is created far to the left at x -1000, and ContLeftShowEffect brings
            // it in toward -323. CloseWin later sends it back to -1000 with the same 0.35 and 35
            // arguments.
            UtilUI.ContLeftShowEffect(mBgCont, -323, 0.35f, -800, 35);

            // 添加弹出框的关闭按钮
            RgSprite closeBar = RgCreator.CreateSprite(mWinJubaoxiangMes, "internalNGUI/Atlas/Base/Base", "close_btn", 418, 284, 5);
            UIEventListener closeLis = closeBar.GetEventLis();
            // The close button goes through CloseWin, so it gets the animated teardown rather than
            // an immediate removal.
            closeLis.onClick += CloseWin;

            // 添加标题
            RgCreator.CreateSprite(mWinJubaoxiangMes, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 248, 290, 2);
            RgCreator.CreateSprite(mWinJubaoxiangMes, "internalNGUI/Atlas/Text/Text", "cangbaochuan", 248, 292, 4);

            //宝船icon		
            RgCreator.CreateTexture(mWinJubaoxiangMes, "externalNGUI/Textures/panel_tx_4", "panel_tx_4", 242, 113, 2);

            // Gem and gold counters share the same x and sit 40 units apart vertically.
            UtilIcon.GetResourceIcon(mWinJubaoxiangMes, -57.5f, 233, 3, Cf.ItemKindEnum.Gem);
            UtilIcon.GetResourceIcon(mWinJubaoxiangMes, -57.5f, 273, 3, Cf.ItemKindEnum.Gold);

            // 添加中间的背景框
            RgSprite mWinJubaoxiang_Bg1 = RgCreator.CreateSprite(mWinJubaoxiangMes, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 242, -131, 2);
            mWinJubaoxiang_Bg1.SetStyle(UIBasicSprite.Type.Sliced);
            mWinJubaoxiang_Bg1.SetWH(426, 188);
            // The description comes from the build record for Cf.BuildEnum.Mined. Its y is -48 +
            // (-1) = -49 with a top-left pivot, and SetMaxWidth(404) keeps it inside the 426-wide
            // frame.
            RgLabel jubaoxiangText = RgCreator.CreateText(mWinJubaoxiangMes, RDBuild.GetById(Cf.BuildEnum.Mined).desc, 40, (-48 + (-1)), 10, 18, UIWidget.Pivot.TopLeft, 0f, 4209818623u);
            jubaoxiangText.SetMaxWidth(404);
            jubaoxiangText.SetSpacling(1, 4);
            jubaoxiangText.SetShadow(Color.black, 1, 1);

            // 添加最下边的一个条带
            RgSprite mWinJubaoxiang_Bg2 = RgCreator.CreateSprite(mWinJubaoxiangMes, "internalNGUI/Atlas/Base/Base", "bg_3", 242, -266, 9);
            mWinJubaoxiang_Bg2.SetStyle(UIBasicSprite.Type.Sliced);
            mWinJubaoxiang_Bg2.SetWH(430, 66);
            RgCreator.CreateSprite(mWinJubaoxiangMes, "internalNGUI/Atlas/Text/Text", "fanhui", 242, -266, 10);

            //添加按下最下边的按钮的效果
            UIEventListener ListenerJBX = mWinJubaoxiang_Bg2.GetEventLis(false);
            ListenerJBX.onClick += CloseWin;

            // This overlay has the same size and position as the strip and starts hidden. The
            // onPress handler below shows it on press-down and hides it on release.
            RgSprite pressSprite = UtilUI.AddPressEffect(mWinJubaoxiangMes, "bg_3", 242, -266, 9);
            pressSprite.SetStyle(UIBasicSprite.Type.Sliced);
            pressSprite.SetWH(430, 66);
            pressSprite.active = false;
            ListenerJBX.onPress += delegate(GameObject _go, bool _press)
            {
                if (_press)
                {
                    pressSprite.active = true;
                }
                else
                {
                    pressSprite.active = false;
                }
            };

            //增长速度
            RgSprite mWinJubaoxiang_Bg3 = RgCreator.CreateSprite(mWinJubaoxiangMes, "internalNGUI/Atlas/Base/Base", "panel_bg_10", 242, -146.8f, 3);
            mWinJubaoxiang_Bg3.SetStyle(UIBasicSprite.Type.Sliced);
            mWinJubaoxiang_Bg3.SetWH(410, 144);

            RgSprite mWinJubaoxiang_Bg4 = RgCreator.CreateSprite(mWinJubaoxiangMes, "internalNGUI/Atlas/Base/Base", "panel_bg_9", 242, -124.4f, 4);
            mWinJubaoxiang_Bg4.SetStyle(UIBasicSprite.Type.Sliced);
            mWinJubaoxiang_Bg4.SetWH(380, 38);

            RgSprite mWinJubaoxiang_Bg5 = RgCreator.CreateSprite(mWinJubaoxiangMes, "internalNGUI/Atlas/Base/Base", "panel_bg_9", 242, -190.9f, 4);
            mWinJubaoxiang_Bg5.SetStyle(UIBasicSprite.Type.Sliced);
            mWinJubaoxiang_Bg5.SetWH(380, 38);

            RgLabel gr1Text = RgCreator.CreateText(mWinJubaoxiangMes, Lang.inst().Get(2, 249), 53.7f, -91.9f, 5, 18, UIWidget.Pivot.Left, 0f, 4209818623u);
            // The growth value is (1 + goldAddSpeed) * 240 from the VIP record. For example,
            // goldAddSpeed 0.5 gives 1.5 * 240 = 360, shown as "+360" followed by the localized
            // suffix. Both VIP values are read once here, so the labels only change when the
            // window is rebuilt.
            RgLabel gr2Text = RgCreator.CreateText(mWinJubaoxiangMes, "+" + (1f + RDVIP.GetVIPInfo(Dt.inst.dCub.v).goldAddSpeed) * 240f + Lang.inst().Get(2, 246), 419.5f, -124.4f, 5, 18, UIWidget.Pivot.Right, 0f, 4209818623u);

            //上限速度
            RgLabel sx1Text = RgCreator.CreateText(mWinJubaoxiangMes, Lang.inst().Get(2, 247), 53.7f, -157.4f, 5, 18, UIWidget.Pivot.Left, 0f, 4209818623u);
            // The cap row shows goldMax from the same VIP lookup, right-aligned so it lines up
            // under the growth value.
            RgLabel sx2Text = RgCreator.CreateText(mWinJubaoxiangMes, "" + RDVIP.GetVIPInfo(Dt.inst.dCub.v).goldMax + Lang.inst().Get(2, 248), 426.3f, -190.9f, 5, 18, UIWidget.Pivot.Right, 0f, 4209818623u);
        }

        /// <summary>
        /// Tears the window down at once through UMain, with no slide-out or closing effect and
        /// without calling base.CloseWin, unlike CloseWin.
        /// </summary>
        public void GoWin(GameObject _go)
        {
            UtilG.Log("打开了哥这个板子");
            mRt.RemoveWinJubaoxiangMes();
            mRt.RemoveUBg();
            mRt.UpdateInitial(false);
        }

        /// <summary>
        /// Starts the slide-out, then runs the closing effect on the panel. Only its completion
        /// callback calls base.CloseWin and then asks UMain to remove this window and the
        /// background and to refresh, so the window stays alive until the animation ends.
        /// </summary>
        public override void CloseWin(GameObject _go)
        {
            UtilUI.ContLeftOutEffect(mBgCont, -1000, 0.35f, 35);

            UtilUI.SetWinNewEffect3(mWinJubaoxiangMes, delegate
            {
                base.CloseWin(_go);
                mRt.RemoveWinJubaoxiangMes();
                mRt.RemoveUBg();
                mRt.UpdateInitial(false);
            });
        }
    }
}
