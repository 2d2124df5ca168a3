/*
 * Shows a one-time announcement window whose content is fetched as JSON on first login. Init
 * downloads the notice and parses it into the static mData. It then either shows an alert pointing
 * to a newer package or calls AddStatic, which reads mData to build a masked, scrollable text
 * panel with clickable links. Each failure or skip path ends in CloseWin, which plays a closing
 * effect and then asks UMain to remove this window and refresh the account view.
 */
using System;
using System.IO;
using UnityEngine;

namespace com.rg.RgOne
{
    public class UWinNotice : UWin
    {
        public UMain mRt;

        /// <summary>
        /// Static, so the last parsed notice is shared by every instance; AddStatic reads it and
        /// must run only after Init's callback has assigned it, or mData.board throws.
        /// </summary>
        public static NoticeConfig mData = null;
        public RgContainer mWinCont;

        public override void Init(UMain _uMain)
        {
            mRt = _uMain;
            // The notice is fetched only when the SDK instance exists and loginCount is zero; in
            // any other case the window closes at once without a request.
            if (TheSDK.instance != null && TheSDK.instance.loginCount == 0)
            {
                UtilUI.SetWinNewEffect1(this);
                NoticeConfig tNoticeConfig = null;

                EWWW.Create(go, TheSDK.instance.getNoticeUrl(), delegate (bool _result, string _tip)
                {
                    if (!_result)
                    {
                        UtilG.LogWarning("读取线上配置文件异常, error = " + _tip);
                        CloseWin();
                        return;
                    }

                    // The body is trimmed first, so a response of only whitespace counts as empty
                    // and closes the window instead of reaching the JSON parser.
                    string tStr = _tip;
                    tStr = tStr.Trim();
                    if (!string.IsNullOrEmpty(tStr))
                    {
                        tNoticeConfig = LitJson.JsonMapper.ToObject<NoticeConfig>(tStr);
                        mData = tNoticeConfig;

                        bool tIsAddStatic = true;

                        int tVersionCode = 0;
                        string tOpenUrl = string.Empty;
                        tVersionCode = mData.board.apkcode;
                        tOpenUrl = mData.board.apkurl;
                        // When the server's apkcode is higher than the installed version code, for
                        // example 12 against 11, the alert replaces the notice content, and its
                        // confirm callback opens apkurl.
                        if (tVersionCode > TheSDK.instance.getVersionCode())
                        {
                            tIsAddStatic = false;
                            UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(2, 850), 500, delegate ()
                            {
                                Application.OpenURL(tOpenUrl);
                            });
                        }
                        if (tIsAddStatic)
                        {
                            AddStatic();
                        }
                    }
                    else
                    {
                        CloseWin();
                    }
                });
            }
            else
            {
                CloseWin();
            }
        }

        public void AddStatic()
        {
            // Any earlier content container is destroyed before rebuilding, so calling AddStatic
            // twice does not stack two panels.
            mWinCont = UtilG.Destory(mWinCont);
            mWinCont = RgCreator.CreateContainer(this, "mWinCont", 0, 0, 0, -500);

            Sound.instance.PlayAccount();

            RgSprite tSpBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7",
                                                    0, 0, 0);
            tSpBg.SetStyle(UIBasicSprite.Type.Sliced);
            tSpBg.SetWH(692, 506);
            tSpBg.SetAlpha(0.9f);

            RgSprite tSpBgInner = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_3",
                                                    0, 28, 0);
            tSpBgInner.SetStyle(UIBasicSprite.Type.Sliced);
            tSpBgInner.SetWH(648, 366);
            tSpBgInner.SetAlpha(0.9f);


            RgSprite tPanelName = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_name_bg",
                                                         0, 240, 1);
            RgSprite tLabName = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "gonggao",
                                                       0, 242, 2);

            RgContainer tMaskCont = UtilUI.CreateMask(mWinCont, new Vector3(0, 28, 0), new Vector4(0, 0, 650, 350), 2);

            // The heading sits at y 145 and the message starts 35 lower at 110. The message is
            // anchored top-left at x -300, so wrapped text grows downward inside the 650 by 350
            // mask centered at y 28.
            float tMaxStayHeight = 145;
            float tChildMaxHeight = 0;
            Vector3 tStayPosi = new Vector3(0, tMaxStayHeight, 0);

            RgLabel tTop = RgCreator.CreateText(tMaskCont, string.Empty, 0, tStayPosi.y, 9);
            tTop.SetMaxWidth(610);
            tTop.CancelOutline();
            tTop.SetShadow(0x333333af, 1f, 1f);
            tTop.Text = mData.board.top;

            // tChildMaxHeight sums the heading height plus 30 and the message height plus 10; a
            // 40-high heading and a 500-high message give 580.
            tChildMaxHeight += tTop.Height + 30;
            tMaxStayHeight -= 35;

            RgLabel tMes = RgCreator.CreateText(tMaskCont, string.Empty, -300f, tMaxStayHeight, 9, 18, UIWidget.Pivot.TopLeft);
            tMes.SetMaxWidth(600);
            tMes.SpacingY = 5;
            tMes.Text = mData.board.mes;

            RgContainer tVBar = UtilUI.SetScrollBar(mWinCont, 344, 10);
            tVBar.X = 5 + 306;
            tVBar.Y = 28;
            UIScrollBar tUIScrollBar = tVBar.go.GetComponent<UIScrollBar>();

            // Dragging the message scrolls the mask's parent vertically and drives the 344-high
            // scroll bar placed at x 311, y 28, beside the mask.
            tMes.SetDragScroll(tMaskCont.parent.tf, UIScrollView.Movement.Vertical, 35, UIScrollView.DragEffect.MomentumAndSpring, tUIScrollBar);

            // Clicking the message opens whatever link lies under the last touch position; a click
            // on plain text yields an empty string and does nothing.
            tMes.GetEventLis(false, false).onClick += delegate (GameObject _obj)
            {
                string tUrl = tMes.uiLabel.GetUrlAtPosition(UICamera.lastWorldPosition);
                if (!string.IsNullOrEmpty(tUrl))
                {
                    Application.OpenURL(tUrl);
                }
            };

            tChildMaxHeight += tMes.Height + 10;
            tMaxStayHeight -= tChildMaxHeight - 60f;

            RgSprite tBgUp = RgCreator.CreateSprite(tMaskCont, "internalNGUI/Atlas/Base/Base", "panel_5",
                                                 0, 117 + 28, 4);
            tBgUp.SetStyle(UIBasicSprite.Type.Sliced);
            tBgUp.SetWH(610, 42);

            RgSprite tBlack = RgCreator.CreateSprite(tMaskCont, "internalNGUI/Atlas/Base/Base", "panel_bg_3",
                                                     0, 171,
                                                     4, UIWidget.Pivot.Top);
            tBlack.SetAlpha(0.01f);
            tBlack.SetStyle(UIBasicSprite.Type.Sliced);
            // The near-invisible backing sprite is never shorter than the mask's 350 height and
            // otherwise matches the summed text height, so 580 stays 580 and 200 becomes 350.
            if (tChildMaxHeight < 350)
            {
                tChildMaxHeight = 350;
            }
            tBlack.SetWH(610, tChildMaxHeight);

            // Only a hid of zero adds a confirm button, whose click closes the window; any other
            // value leaves no button from this method.
            if (mData.board.hid == 0)
            {
                RgSprite tBtn = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, -(183 + 12), 7);

                RgSprite tBtnName = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "queren",
                                                           0, -(183 + 12),
                                                           8);
                UIEventListener tUpSureLis = tBtn.GetEventLis(true, true);

                tUpSureLis.onClick += this.CloseWin;
            }
        }

        public override void CloseWin(GameObject _go = null)
        {
            base.CloseWin(_go);
            // Removal from UMain and the account refresh run inside the closing effect's callback,
            // so they happen after the effect rather than immediately.
            UtilUI.SetWinNewEffect3(mWinCont, () =>
            {
                mRt.RemoveWinNotice();
                mRt.UpdateAccount();
            });
        }
    }
}
