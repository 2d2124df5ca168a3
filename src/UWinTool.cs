/*
 * Builds short-lived NGUI popups under a caller-supplied RgContainer. The popups are floating text
 * prompts that stack and fade, a self-sizing tip, and several modal dialogs whose buttons run
 * caller callbacks; a fight pre-check and a rune level-cap table sit alongside them. The dialogs
 * share the static alertContainer. Each of ShowSubmitAlert, ShowMoShenWakeAllHurt and
 * ShowGoToMarket destroys the current one before building its own, so only the latest dialog
 * survives. Their buttons tear down that shared container before invoking any callback.
 * CheckFightCondition decides whether to open ShowSubmitAlert or run the success callback
 * directly.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;

namespace com.rg.RgOne{
	public partial class UWinTool : UnityEngine.Object{

        /// <summary>
        /// Shows a centred floating message that pops in, rises, holds and fades. Each call first
        /// pushes every prompt already in mShowTextPromptContList up to y = 40 and dims it. The new
        /// prompt then scales 0.1 → 1.2 → 1.0 while rising from y = -50 to 0 over 0.5 s. After a 1
        /// s hold it rises to y = 50 while its panel is tweened. When that move ends, the prompt
        /// leaves the list and is destroyed. All positions use _x as the horizontal offset.
        /// </summary>
        public static void ShowTextPrompt(RgContainer parent , string message, int depth = 10, float _x = 0)
        {
            // The sound is created on parent.go, not on the prompt's own container, so destroying
            // the prompt later does not touch it.
            ESound.Create(parent.go, "internalSound/Effect/world_info_tip");
                
            // The outer container carries its own UIPanel with depth and sortingOrder both set to
            // depth, so the prompt layers by that value against the other panels.
            RgContainer tContainer = RgCreator.CreateContainer(parent, "tContainer" , 0, 0, depth);
            tContainer.SetPanel().depth = depth;
            tContainer.SetPanel().sortingOrder = depth;

            // The count is taken before the new prompt is added, so the loop only moves and dims
            // older prompts.
            int tCount = mShowTextPromptContList.Count;
            for (int i = 0; i < tCount; ++i)
            {
                RgContainer tC = mShowTextPromptContList[i];
                // Entries whose container or transform is already gone are skipped here but stay
                // in the list; only the fade-out handler below removes entries.
                if (tC == null || tC.tf == null)
                    continue;
                // Every older prompt is tweened to the same y of 40 over 0.1 s, measured within
                // its own container.
                tC.SetTweenPos(_x, 40, 0.1f);
                var tUIPane = tC.go.GetComponent<UIPanel>();
                if (tUIPane != null)
                {
                    // Min only caps alpha at 0.6 and never raises it, so a prompt already faded to
                    // 0.3 stays at 0.3.
                    tUIPane.alpha = Mathf.Min(0.6f,tUIPane.alpha);
                }
            }
            // The list holds prompts still on screen; the end-of-fade handler removes this entry
            // again.
            mShowTextPromptContList.Add(tContainer);

            // The inner container starts 50 units below its final spot and is moved to y = 0 by
            // the position tween below.
            RgContainer tSubCont = RgCreator.CreateContainer(tContainer, "TContainer", _x, -50, 0);            
            tSubCont.SetScale(0.1f);

            RgSprite bg = RgCreator.CreateSprite(tSubCont, "internalNGUI/Atlas/Base/Base", "bg_18", 0 , 0 );
            bg.SetStyle(UIBasicSprite.Type.Sliced);
            // The background is a fixed 400 x 40 sliced sprite whatever the message length, while
            // the label may wrap up to 510 wide.
            bg.SetWH(400, 40);

            // The label is created empty and given its text only after SetMaxWidth, so the width
            // limit is already set when the message is assigned.
            var tLabel = RgCreator.CreateText(tSubCont, string.Empty, 0, -2, rbpFontSize:12, rbpFontSizeNGUI:22);
            tLabel.SetMaxWidth(510);                           
            tLabel.Text = message;
            tLabel.SetColor(Color.yellow);
            tLabel.SpacingY = 5;
       
            // Pop-in: scale goes from 0.1 to 1.2 in 0.1 s with ease-in. The one-shot onFinished
            // handler (last argument true) then settles it back to 1.0.
            var tTweenScale = tSubCont.SetTweenTowardScale(1.2f, 0.1f);
            RgView.SetTweenMethod(tTweenScale, UITweener.Method.EaseIn);

            EventDelegate.Add(tTweenScale.onFinished, delegate ()
            {
                tTweenScale = tSubCont.SetTweenTowardScale(1.0f, 0.1f);
            }
            , true);            

            // This rise from -50 to 0 over 0.5 s runs alongside the scale tweens, and its one-shot
            // completion starts the hold-and-fade phase.
            var tTweenPos = tSubCont.SetTweenTowardPos(_x, 0, 0.5f);
            RgView.SetTweenMethod(tTweenPos, UITweener.Method.EaseOut);
            
            EventDelegate.Add(tTweenPos.onFinished, delegate ()
            {    
                // RegisterDelay holds the prompt fully visible for 1.0 s before it leaves.
                tSubCont.RegisterDelay(delegate()
                {
                    // The panel tween on the outer container and a 0.5 s rise to y = 50 start
                    // together. Cleanup is tied to the move tween finishing, not to the panel
                    // tween.
                    var t = RgTweenUIPanel.Begin(tContainer.go, 0.4f, 0f);
                    tTweenPos = tSubCont.SetTweenTowardPos(_x, 50, 0.5f);
                    RgView.SetTweenMethod(tTweenPos, UITweener.Method.EaseOut);
                    EventDelegate.Add(tTweenPos.onFinished, delegate ()
                    {
                        // The entry is taken out of the shared list before the container is
                        // destroyed, so later ShowTextPrompt calls stop moving it.
                        if(mShowTextPromptContList.Contains(tContainer))
                        {
                            mShowTextPromptContList.Remove(tContainer);
                        }
                        if (tContainer != null)
                        {
                            tContainer = UtilG.Destory<RgContainer>(tContainer);
                        } 
                        return;
                    }
                    ,true);

                }, 1.0f);

                return;
            }
            , true);
        }
    
        /// <summary>
        /// Maps rune quality to a strengthen level cap that grows by 3 per tier: Common 6, Magic 9,
        /// Good 12. Every other value, including any higher quality or an out-of-range cast, falls
        /// to the else branch and gets 15.
        /// </summary>
        public static int GetStrengMaxLv(RDRune.RuneQuality _quality)
        {
            int _maxLv = 0;

            if (_quality == RDRune.RuneQuality.Common)
            {
                _maxLv = 6;
            }
            else if(_quality == RDRune.RuneQuality.Magic)
            {
                _maxLv = 9;
            }
            else if(_quality == RDRune.RuneQuality.Good)
            {
                _maxLv = 12;
            }
            else
            {
                _maxLv = 15;
            }

            return _maxLv;
        }

        /// <summary>
        /// Shows a self-sizing yellow tip at (_x, _y) that pops in, holds for 1 s, runs a 0.2 s
        /// panel tween and is then destroyed. Unlike ShowTextPrompt it is not added to
        /// mShowTextPromptContList, so it neither pushes nor dims the stacked prompts.
        /// </summary>
        public static void ShowTextTip(RgContainer _parent , string _msg, float _x = 0, float _y = 0, int depth = 10)
        {
            ESound.Create(_parent.go, "internalSound/Effect/world_info_tip");

            RgContainer tContainer = RgCreator.CreateContainer(_parent, "tContainer" , _x, _y, depth);
            tContainer.SetPanel().depth = depth;
            tContainer.SetPanel().sortingOrder = depth;
                                 
            // Background and label both use bottom-left pivots. The label at (28, -57) therefore
            // sits 28 units in from the background's left edge and 34 units above its bottom edge,
            // which is at y = -91.
            RgSprite _bg = RgCreator.CreateSprite(tContainer, "internalNGUI/Atlas/Base/Base", "panel_bg_15",0,-91,pivot:UIWidget.Pivot.BottomLeft);
            _bg.SetStyle(UIBasicSprite.Type.Sliced);
            _bg.SetWH(300, 170);

            RgLabel _label = RgCreator.CreateText(tContainer, string.Empty, 28, -57, rbpFontSize:12, rbpFontSizeNGUI:22, pivot:UIWidget.Pivot.BottomLeft);
            _label.SetColor(Color.yellow);
            _label.SpacingY = 5;
            _label.Text = _msg;
            // Width is measured with the text already set. A label narrower than 260 shrinks the
            // background to fit with 50 units of margin, e.g. 180 → 230. A wider one is capped at
            // 260 and wraps, leaving the background at its initial 300.
            if(_label.Width < 260)
            {
                _bg.Width = _label.Width + 50;
            }
            else
            {
                _label.SetMaxWidth(260);
                // The text is assigned again after SetMaxWidth so the wrapped layout at 260 is
                // computed before Height is read on the next line.
                _label.Text = _msg;
            }
            // Height follows the wrapped label, e.g. a 44-unit label gives 53 + 44 = 97.
            _bg.Height = 53 + _label.Height;

            tContainer.SetScale(0.1f);

            var tTweenScale = tContainer.SetTweenTowardScale(1.2f, 0.1f);
            RgView.SetTweenMethod(tTweenScale, UITweener.Method.EaseIn);

            EventDelegate.Add(tTweenScale.onFinished, delegate ()
            {
                // The tip may already be destroyed with its parent by the time the pop-in ends.
                // The null checks here and inside the delay stop tweens from starting on a dead
                // container.
                if (tContainer != null && tContainer.tf != null)
                {
                    tTweenScale = tContainer.SetTweenTowardScale(1.0f, 0.1f);

                    tContainer.RegisterDelay(delegate()
                    {
                        if (tContainer != null && tContainer.tf != null)
                        {
                            var t = RgTweenUIPanel.Begin(tContainer.go, 0.2f, 0f);
                            EventDelegate.Add(t.onFinished, delegate ()
                            {
                                // Destruction waits for the panel tween's one-shot completion, so
                                // the tip stays on screen until that tween ends.
                                tContainer = UtilG.Destory<RgContainer>(tContainer);
                                return;
                            },true);
                        }
                    } ,1f);
                }
            }
            , true);     
        }

        /// <summary>
        /// Checks whether an action may proceed. Type 1 blocks when the pet list has no free slot.
        /// Type 2 blocks when any rune set 1–10 holds 30 or more runes; any other type never
        /// blocks. When blocked, a two-button ShowSubmitAlert is opened and returned: confirm runs
        /// sulDelegate, cancel runs calDelegate. Otherwise null is returned, and sulDelegate runs
        /// at once if _progress is true.
        /// </summary>
        public static RgContainer CheckFightCondition(RgContainer parent,int type = 1, int depth = 10, MDele.MCallback sulDelegate = null, MDele.MCallback calDelegate = null, 
            bool _progress = true)
        {
            string _pmsg = string.Empty;

            if(type == 1)
            {
                // The >= comparison means a full list blocks, e.g. 5 units with 5 slots gives the
                // message.
                if(Dt.inst.dPetTest.unitList.Count >= Dt.inst.dPetTest.slot)
                {
                    _pmsg = Lang.inst().Get(2, 201);
                }               
            }
            else if(type == 2)
            {
                // Keys 1–10 are pre-seeded with 0 so the counting loop can increment directly. A
                // rune whose runeSet is outside 1–10 has no key, and its increment throws
                // KeyNotFoundException.
                Dictionary<RDRune.RuneSet , int> _dnRuneSet = new Dictionary<RDRune.RuneSet, int>();
                for(int i = 1 ; i <= 10 ; ++i)
                {
                    _dnRuneSet.Add((RDRune.RuneSet)i, 0);
                }

                // Missing rune data is treated the same as passing the check: proceed (when
                // _progress) and return null.
                if(Dt.inst.dRune == null || Dt.inst.dRune.runeList == null)
                {
                    if(_progress && sulDelegate != null)
                    {
                        sulDelegate();
                    }
                    return null;
                }

                for(int i = 0 ; i < Dt.inst.dRune.runeList.Count ; ++i)
                {
                    _dnRuneSet[Dt.inst.dRune.runeList[i].runeSet]++;
                }

                // Sets are scanned in ascending order and the loop breaks on the first hit. If
                // sets 3 and 7 are both at 30 or more, only set 3 is named in the message.
                for(int i = 1 ; i <= 10 ; ++i)
                {
                    if(_dnRuneSet[(RDRune.RuneSet)i] >= 30)
                    {
                        _pmsg = Lang.inst().Get(2 , 202 , UtilText.RuneSetEnum((RDRune.RuneSet)i));
                        break;
                    }
                }
            }
                
            if(!String.IsNullOrEmpty(_pmsg))
            {
                // Type 2 gives the confirm/cancel pair. The two trailing flags only matter for
                // type 1 inside ShowSubmitAlert, so they do not change this dialog.
                RgContainer _winContainer = ShowSubmitAlert(parent,_pmsg , depth, sulDelegate, calDelegate,2,false,true);
                return _winContainer;
            }
            else
            {
                // With _progress false, a caller can use this purely as a test: a null return
                // means no condition blocked.
                if(_progress && sulDelegate != null)
                {
                    sulDelegate();
                }
                return null;
            }
        }

        /// <summary>
        /// Destroys both shared containers and stores back whatever UtilG.Destory returns, so the
        /// next Show* call starts from that state.
        /// </summary>
        public static void DestoryAlertContainer()
        {
            alertContainer = UtilG.Destory<RgContainer>(alertContainer);
            maskContainer = UtilG.Destory<RgContainer>(maskContainer);
        }

        // 莫神复苏活动 , 单独需求
        public static RgContainer ShowMoShenWakeAllHurt(RgContainer parent, string message, int depth = 10, MDele.MCallback sulDelegate = null)
        {
            // The old alert is destroyed before the parent is validated, so a call with a dead
            // parent still clears any existing dialog and leaves none.
            if(alertContainer != null)
            {
                alertContainer = UtilG.Destory<RgContainer>(alertContainer);
            }

            if (parent == null || parent.tf == null)
            {
                UtilG.LogWarning("这是啥情况. UWinTool.ShowSubmitAlert的容器不存在");
                return null;
            }

            // Its own panel at depth gives the alert a sorting layer independent of the parent's
            // widgets.
            alertContainer = RgCreator.CreateContainer(parent, "alertContainer", 0, 0, depth);
            alertContainer.SetPanel().depth = depth;
            alertContainer.SetPanel().sortingOrder = depth;
            UtilUI.WinScaleEffect2(alertContainer,alertContainer);
           
            // Child depths stack as background texture 2, button base 3, pressed highlight 4 and
            // text sprite 5. This keeps the highlight over the button but under its caption.
            // ShowSubmitAlert uses the same layering for its buttons.
            RgContainer _submitAlertContent = RgCreator.CreateContainer(alertContainer, "submitAlertContent", 0, 0, 2);

            RgTexture tBg = RgCreator.CreateTexture(_submitAlertContent , 
                "externalNGUI/Textures/moshenwake_bg1" , "moshenwake_bg1" , 0 , 0 , 2);

            RgLabel _label = RgCreator.CreateText(_submitAlertContent, string.Empty, 0 , -70 , rbpFontSize :23, rbpFontSizeNGUI:26);
            _label.SetMaxWidth(580);
            _label.SetColor(Color.white);
            _label.Text = message;
            _label.SpacingY = 5;

            RgSprite _bg = RgCreator.CreateSprite(_submitAlertContent, 
                "internalNGUI/Atlas/Base/Base", "bg_3" , 0 , -150, 3);

            RgSprite _text = RgCreator.CreateSprite(_submitAlertContent, 
                "internalNGUI/Atlas/Text/Text", "queren" , 0 , -150 , 5);

            UIEventListener e = _bg.GetEventLis(false,true);
            // The only button just closes this alert. No cover layer is built here, unlike
            // ShowSubmitAlert.
            e.onClick = (go)=>
            {                
                alertContainer = UtilG.Destory<RgContainer>(alertContainer);
            };
            
            RgSprite _press = RgCreator.CreateSprite(_submitAlertContent, 
               "internalNGUI/Atlas/Base/Base", "btn_3" ,0 ,-150, 4);
            // The btn_3 highlight is hidden until touched, and onPress shows it exactly while the
            // button is held.
            _press.active = false;
            e.onPress = (_obj , _press_ )=>
            {
                if(_press_)
                {
                    _press.active = true;
                }
                else
                {
                    _press.active = false;
                }
            };

            return alertContainer;
        }

        /// <summary>
        /// Replaces any current alert with a three-control dialog under _parent. The first button
        /// sends an HTTP action and calls TheSDK.instance.SetGoToMarket. The second button and the
        /// close sprite only dismiss. All texts come from Lang entries 1600–1602. It returns the
        /// shared alertContainer.
        /// </summary>
        public static RgContainer ShowGoToMarket(RgContainer _parent)
        {
            if(alertContainer != null)
            {
                alertContainer = UtilG.Destory<RgContainer>(alertContainer);
            }

            // The container is named "maskContainer" but is stored in alertContainer, so
            // DestoryAlertContainer and the other Show* methods replace it like any alert. _parent
            // is not null-checked here.
            alertContainer = RgCreator.CreateContainer(_parent, "maskContainer", 0, 0);
            UtilUI.WinScaleEffect2(alertContainer,alertContainer);

            // The mask rectangle is twice the app-space screen size in each direction around the
            // origin, so it still covers the screen while the window scale effect runs.
            RgContainer _mask = UtilUI.CreateMask(alertContainer, new Vector3(0, 0, 0),
                new Vector4(0, 0,  Cf.screenToAppWidth * 2, Cf.screenToAppHeight * 2), 10, 0, true );

            RgSprite _bg = RgCreator.CreateSprite(_mask, "internalNGUI/Atlas/Base/Base","bg_white");
            // GetCollider gives the full-screen backdrop and the panel background colliders, so
            // touches on them are caught by these widgets.
            _bg.GetCollider();
            _bg.SetStyle(UIBasicSprite.Type.Sliced);
            _bg.SetColor(1u);
            _bg.SetWH(Cf.screenToAppWidth * 2, Cf.screenToAppHeight * 2);         

            RgContainer _submitAlertContent = RgCreator.CreateContainer(_mask, "contentContainer", 0, 0);
            RgSprite _submitBg = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base", "panel_bg_7"
                , 0, 0,0);
            _submitBg.SetStyle(UIBasicSprite.Type.Sliced);
            _submitBg.SetWH(303, 450);
            _submitBg.GetCollider();

            // (135.7, 208) places the close sprite near the top-right corner of the 303 x 450
            // panel.
            RgSprite _closeBtn = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base", "close_btn" , 
                135.7f, 208f, 2);
            UIEventListener e = _closeBtn.GetEventLis(true , true);
            e.onClick = (_go)=>
            {
                alertContainer = UtilG.Destory<RgContainer>(alertContainer);
            };

            RgLabel _label = RgCreator.CreateText(_submitAlertContent, Lang.inst().Get(2, 1600), 0f, 162, rbpFontSize:20, 
                rbpFontSizeNGUI:20, pivot:UIWidget.Pivot.Top);
            _label.SetMaxWidth(254);

            RgSprite _bg1 = RgCreator.CreateSprite(_submitAlertContent, 
                "internalNGUI/Atlas/Base/Base", "bg_3" 
                , 0, -60 , 3);
            _bg1.SetStyle(UIBasicSprite.Type.Sliced);
            _bg1.Width = 265;

            RgLabel _label1 = RgCreator.CreateText(_submitAlertContent, Lang.inst().Get(2, 1601), 0
                , -60, rbpFontSize:20, rbpFontSizeNGUI:25);
            UIEventListener _uiE1 = _bg1.GetEventLis(true,true);
            _uiE1.onClick = (_object)=>
            {
                // The dialog is destroyed first, then the HTTP request is sent, then the SDK is
                // called; any UI the SDK raises appears with this dialog already gone.
                alertContainer = UtilG.Destory<RgContainer>(alertContainer);

                RgNetwork.SendHttp(null , "action" , "&key=v1", 0);

                TheSDK.instance.SetGoToMarket();
            };

            RgSprite _bg2 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base", 
                "bg_3", 0, -154 , 3);
            _bg2.SetStyle(UIBasicSprite.Type.Sliced);
            _bg2.Width = 265;

            RgLabel _label2 = RgCreator.CreateText(_submitAlertContent, 
                Lang.inst().Get(2, 1602),0, -154, rbpFontSize:20,rbpFontSizeNGUI:25);
            UIEventListener _uiE2 = _bg2.GetEventLis(true, true);
            _uiE2.onClick = (_object)=>
            {
                alertContainer = UtilG.Destory<RgContainer>(alertContainer);
            };

            return alertContainer;
        }

        /// <summary>
        /// Replaces the shared alert with a dimmed modal: a 662 x 246 panel with the message and a
        /// button layout chosen by type. Type 1 has one queren button. Types 2, 3 and 4 have left
        /// (sulDelegate) and right (calDelegate) buttons, and type 4 adds a close sprite. Type 5
        /// depends on Dt.inst.dCub.cbfa. Any other type shows only the message with no buttons.
        /// </summary>
        public static RgContainer ShowSubmitAlert(RgContainer parent, string message, int depth = 10, MDele.MCallback sulDelegate = null, MDele.MCallback calDelegate = null, int type = 2,bool _destory = false, bool _isDestory = true)
        {    
            // Clearing the previous alert comes first, so even a call that fails the parent check
            // below removes the existing dialog.
            if(alertContainer != null)
            {
                alertContainer = UtilG.Destory<RgContainer>(alertContainer);
            }

            if (parent == null || parent.tf == null)
            {
                UtilG.LogWarning("这是啥情况. UWinTool.ShowSubmitAlert的容器不存在");
                return null;
            }

            alertContainer = RgCreator.CreateContainer(parent, "alertContainer", 0, 0, depth);
            alertContainer.SetPanel().depth = depth;
            alertContainer.SetPanel().sortingOrder = depth;
            UtilUI.WinScaleEffect2(alertContainer,alertContainer);
            
            // The cover sits behind the content at alpha 153 of 255, about 60% opacity. Only type
            // 1 with _destory true wires it to close the alert.
            RgSprite _cover = UtilUI.CreateCoverLayer(alertContainer,alpha:153u);            

            RgContainer _submitAlertContent = RgCreator.CreateContainer(alertContainer, "submitAlertContent", 0, 0, 2);
            RgSprite _submitBg = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base", "panel_bg_7"
                , 0, 0);
            _submitBg.SetStyle(UIBasicSprite.Type.Sliced);
            _submitBg.SetWH(662, 246);

            RgLabel _label = RgCreator.CreateText(_submitAlertContent, string.Empty, 0f, 35, rbpFontSize :23, rbpFontSizeNGUI:26);
            _label.SetMaxWidth(580);
            _label.Text = message;
            _label.SpacingY = 5;

            // Single button at x = 0. _isDestory decides whether confirm closes the dialog, and
            // _destory decides whether tapping the cover closes it.
            if (type ==1)
            {
                RgSprite _bg = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base", "bg_3"
                   , 0, -65, 3);

                RgSprite _text = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Text/Text", "queren"
                    , 0, -65, 5);

                UIEventListener eventListener = _bg.GetEventLis(false,true);
                eventListener.onClick = (go)=>
                {                    
                    // With _isDestory false the dialog stays open, and sulDelegate runs with it
                    // still present; the callback can close or replace it.
                    if(_isDestory)
                    {
                        // Destroying before the callback matters. A callback that opens another
                        // alert assigns it to alertContainer, and destroying afterwards would
                        // remove that new dialog instead.
                        alertContainer = UtilG.Destory<RgContainer>(alertContainer);
                    }
                    
                    if (sulDelegate != null)
                    {
                        sulDelegate();
                    }
                };

                if(_destory)
                {
                    UIEventListener _uiEventCover = _cover.GetEventLis(false, false);
                    // += adds to any handler already on the cover's listener; the cover click only
                    // closes and runs no callback.
                    _uiEventCover.onClick += (_obj)=>
                    {
                        alertContainer = UtilG.Destory<RgContainer>(alertContainer);
                    };
                }

                RgSprite _press = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base", 
                    "btn_3" ,0,-65, 4);
                _press.active = false;
                eventListener.onPress = (_obj , _press_)=>
                {
                    if(_press_)
                    {
                        _press.active = true;
                    }
                    else
                    {
                        _press.active = false;
                    }
                };
            } 
            else if (type ==2)
            {
                // Two-button layout: the left button at x = -108 runs sulDelegate and the right
                // one at 108 runs calDelegate. Each closes the alert first and has its own press
                // highlight.
                RgSprite _bg1 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base", "bg_3"
                    , -108, -65, 3);

                RgSprite _text1 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Text/Text", "queren"
                    , -108, -65, 5);

                RgSprite _press1 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base"
                   , "btn_3", -108, -65, 4);
                _press1.active = false;
                UIEventListener eventListener1 = _bg1.GetEventLis(false,true);
                eventListener1.onClick = (go)=>
                {                   
                    alertContainer = UtilG.Destory<RgContainer>(alertContainer);
                    if (sulDelegate != null)
                    {
                        sulDelegate();
                    }
                };
                eventListener1.onPress = (_obj , _press_)=>
                {
                    if(_press_)
                    {
                        _press1.active = true;
                    }
                    else
                    {
                        _press1.active = false;
                    }
                };

                RgSprite _bg2 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base", "bg_3"
                    , 108, -65, 3);

                RgSprite _text2 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Text/Text", "quxiao"
                    , 108, -65, 5);

                RgSprite _press2 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base"
                   , "btn_3", 108, -65, 4);
                _press2.active = false;
                UIEventListener eventListener2 = _bg2.GetEventLis(false,true);
                eventListener2.onClick = (go)=>
                {
                    alertContainer = UtilG.Destory<RgContainer>(alertContainer);
                    if (calDelegate != null)
                    {
                        calDelegate();
                    }
                };
                eventListener2.onPress = (_obj , _press_)=>
                {
                    if(_press_)
                    {
                        _press2.active = true;
                    }
                    else
                    {
                        _press2.active = false;
                    }
                };
            }
            else if (type ==3)
            {
                // Same layout as type 2; only the left caption sprite differs (qianwang).
                RgSprite _bg1 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base", "bg_3"
                    , -108, -65, 3);

                RgSprite _text1 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Text/Text", "qianwang"
                    , -108, -65, 5);

                RgSprite _press1 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base"
                   , "btn_3", -108, -65, 4);
                _press1.active = false;
                UIEventListener eventListener1 = _bg1.GetEventLis(false,true);
                eventListener1.onClick = (go)=>
                {
                    alertContainer = UtilG.Destory<RgContainer>(alertContainer);
                    if (sulDelegate != null)
                    {
                        sulDelegate();
                    }
                };
                eventListener1.onPress = (_obj , _press_)=>
                {
                    if(_press_)
                    {
                        _press1.active = true;
                    }
                    else
                    {
                        _press1.active = false;
                    }
                };

                RgSprite _bg2 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base", "bg_3"
                    , 108, -65, 3);

                RgSprite _text2 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Text/Text", "quxiao"
                    , 108, -65, 5);

                RgSprite _press2 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base"
                   , "btn_3", 108, -65, 4);
                _press2.active = false;
                UIEventListener eventListener2 = _bg2.GetEventLis(false,true);
                eventListener2.onClick = (go)=>
                {
                    alertContainer = UtilG.Destory<RgContainer>(alertContainer);
                    if (calDelegate != null)
                    {
                        calDelegate();
                    }
                };
                eventListener2.onPress = (_obj , _press_)=>
                {
                    if(_press_)
                    {
                        _press2.active = true;
                    }
                    else
                    {
                        _press2.active = false;
                    }
                };
            }
            else if(type == 4)
            {
                // The close sprite at (280, 112) sits at the panel's top-right and only dismisses,
                // without calling either delegate.
                RgSprite _closeBtn = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base", "close_btn" , 280f, 112f, 1);
                UIEventListener e = _closeBtn.GetEventLis(true , true);
                e.onClick = (go)=>
                {
                    alertContainer = UtilG.Destory<RgContainer>(alertContainer);
                };

                RgSprite _bg1 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base", "bg_3"
                    , -108, -65, 3);

                RgSprite _text1 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Text/Text", "zhaohuan"
                    , -108, -65, 5);

                RgSprite _press1 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base"
                   , "btn_3", -108, -65, 4);
                _press1.active = false;
                UIEventListener eventListener1 = _bg1.GetEventLis(false,true);
                eventListener1.onClick = (go)=>
                {
                    alertContainer = UtilG.Destory<RgContainer>(alertContainer);
                    if (sulDelegate != null)
                    {
                        sulDelegate();
                    }
                };
                eventListener1.onPress = (_obj , _press_)=>
                {
                    if(_press_)
                    {
                        _press1.active = true;
                    }
                    else
                    {
                        _press1.active = false;
                    }
                };

                RgSprite _bg2 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base", "bg_3"
                    , 108, -65, 3);

                RgSprite _text2 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Text/Text", "kaishizhandou"
                    , 108, -65, 5);

                RgSprite _press2 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base"
                   , "btn_3", 108, -65, 4);
                _press2.active = false;
                UIEventListener eventListener2 = _bg2.GetEventLis(false,true);
                eventListener2.onClick = (go)=>
                {
                    alertContainer = UtilG.Destory<RgContainer>(alertContainer);
                    if (calDelegate != null)
                    {
                        calDelegate();
                    }
                };
                eventListener2.onPress = (_obj , _press_)=>
                {
                    if(_press_)
                    {
                        _press2.active = true;
                    }
                    else
                    {
                        _press2.active = false;
                    }
                };
            }
            else if(type == 5)
            {
                // cbfa is read once while the dialog is built, so later changes to it do not alter
                // the buttons already shown.
                if(Dt.inst.dCub.cbfa == 1)
                {
                    // With cbfa equal to 1 there is a single centred guanbi button, and it runs
                    // calDelegate rather than sulDelegate.
                    RgSprite _bg1 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base", "bg_3"
                    , 0, -65, 3);

                    RgSprite _text1 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Text/Text", "guanbi"
                    , 0, -65, 5);

                    RgSprite _press1 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base"
                    , "btn_3", 0, -65, 4);
                    _press1.active = false;
                    UIEventListener eventListener1 = _bg1.GetEventLis(false,true);
                    eventListener1.onClick = (go)=>
                    {
                        alertContainer = UtilG.Destory<RgContainer>(alertContainer);
                        if (calDelegate != null)
                        {
                            calDelegate();
                        }
                    };
                    eventListener1.onPress = (_obj , _press_)=>
                    {
                        if(_press_)
                        {
                            _press1.active = true;
                        }
                        else
                        {
                            _press1.active = false;
                        }
                    };
                }
                else
                {
                    // Otherwise the left chongzhi_2 button runs sulDelegate and the right guanbi
                    // button runs calDelegate.
                    RgSprite _bg1 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base", "bg_3"
                    , -108, -65, 3);

                    RgSprite _text1 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Text/Text", "chongzhi_2"
                        , -108, -65, 5);

                    RgSprite _press1 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base"
                       , "btn_3", -108, -65, 4);
                    _press1.active = false;
                    UIEventListener eventListener1 = _bg1.GetEventLis(false,true);
                    eventListener1.onClick = (go)=>
                    {
                        alertContainer = UtilG.Destory<RgContainer>(alertContainer);
                        if (sulDelegate != null)
                        {
                            sulDelegate();
                        }
                    };
                    eventListener1.onPress = (_obj , _press_)=>
                    {
                        if(_press_)
                        {
                            _press1.active = true;
                        }
                        else
                        {
                            _press1.active = false;
                        }
                    };

                    RgSprite _bg2 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base", "bg_3"
                    , 108, -65, 3);

                    RgSprite _text2 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Text/Text", "guanbi"
                    , 108, -65, 5);

                    RgSprite _press2 = RgCreator.CreateSprite(_submitAlertContent, "internalNGUI/Atlas/Base/Base"
                    , "btn_3", 108, -65, 4);
                    _press2.active = false;
                    UIEventListener eventListener2 = _bg2.GetEventLis(false,true);
                    eventListener2.onClick = (go)=>
                    {
                        alertContainer = UtilG.Destory<RgContainer>(alertContainer);
                        if (calDelegate != null)
                        {
                            calDelegate();
                        }
                    };
                    eventListener2.onPress = (_obj , _press_)=>
                    {
                        if(_press_)
                        {
                            _press2.active = true;
                        }
                        else
                        {
                            _press2.active = false;
                        }
                    };
                }
                
            }
            // The shared static is returned. Once any button destroys the alert, or another Show*
            // call replaces it, the caller's reference points to that destroyed container.
            return alertContainer;
        }

    }   
}
