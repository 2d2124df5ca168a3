/*
 * Builds modal confirmation dialogs from NGUI widgets, and all of them share the static
 * alertContainer, so each new alert replaces the one held there. Every method starts the same way:
 * it destroys the previous alert and checks the parent. It then creates a fresh container with its
 * own panel depth and sorting order, adds a cover layer and a sliced background, and fills the
 * container with a message and button sprites. Each button click destroys the alert first and then
 * calls the matching callback, and each press handler shows a pressed-state sprite. The methods
 * return the new container, or null when the parent is missing.
 */
using System;
using UnityEngine;

namespace com.rg.RgOne
{
    public partial class UWinTool : UnityEngine.Object
    {
        /// <summary>
        /// 提示框(只有关闭模式)
        /// </summary>
        public static RgContainer ShowInfoSubmitAlert(RgContainer _parent, string _message, int _depth = 10, MDele.MCallback sulDelegate = null, MDele.MCallback calDelegate = null)
        {
            // The previous alert is removed before the parent check, so a call with a null parent
            // still closes the open alert and then returns null. The field takes whatever
            // UtilG.Destory returns.
            if (alertContainer != null)
            {
                alertContainer = UtilG.Destory(alertContainer);
            }

            // Both the container and its transform must exist; otherwise a warning is logged and
            // nothing is built.
            if (_parent == null || _parent.tf == null)
            {
                UtilG.LogWarning("这是啥情况. UWinTool.ShowSubmitAlert的容器不存在");
                return null;
            }

            alertContainer = RgCreator.CreateContainer(_parent, "alertContainer", 0, 0, _depth, -1100);
            // Depth and sortingOrder both take _depth, so raising _depth lifts the whole alert,
            // background and buttons included, above other panels.
            alertContainer.SetPanel(false).depth = _depth;
            alertContainer.SetPanel(false).sortingOrder = _depth;
            UtilUI.WinScaleEffect2(alertContainer, alertContainer, null);
            RgSprite sCoverLayer = UtilUI.CreateCoverLayer(alertContainer, 153);

            // The background is sliced, so SetWH can stretch it to 662 by 391 and keep its borders
            // unscaled.
            RgSprite sBg = RgCreator.CreateSprite(alertContainer, RefPath.IN_BASE, "panel_bg_7");
            sBg.SetStyle(UIBasicSprite.Type.Sliced);
            sBg.SetWH(662, 391);

            // The message goes into a container built by UtilUI.CreateMask instead of directly
            // into alertContainer; the Vector4 gives a 580 by 240 area, which matches the 580
            // maximum label width set below.
            RgContainer c = UtilUI.CreateMask(alertContainer,
                    new Vector3(0, 0f, 0), new Vector4(0, 0, 580, 240), 0, _depth + 1, false,
                    new Vector2(0f, 26.4f));
            // The UIPanel is looked up on the mask container's parent, not on c itself. Its depth
            // is set one above the alert panel, so the message draws over the background.
            UIPanel panel = c.tf.parent.GetComponent<UIPanel>();
            panel.depth = _depth + 1;
            // The text is created empty with a Top pivot at y 141 and filled afterwards, so once
            // SetMaxWidth wraps it at 580, a long message grows downward from a fixed top edge.
            RgLabel l_Message = RgCreator.CreateText(c, string.Empty, 0, 141, 23, 26, UIWidget.Pivot.Top);
            l_Message.SetMaxWidth(580);
            l_Message.Text = _message;
            l_Message.SpacingY = 5;
            l_Message.SetDragY();

            // 确定按钮
            RgSprite sEnsureBg = RgCreator.CreateSprite(alertContainer, RefPath.IN_BASE, "bg_3", -108, -140, 3);
            // The caption sprite at depth 5 sits above the pressed sprite at 4 and the background
            // at 3, so the caption stays visible while the button is held. Only the background
            // sprite gets an event listener.
            RgCreator.CreateSprite(alertContainer, RefPath.IN_TEXT, "chongzhi_5", -108, -140, 5);
            RgSprite sEnsurePress = RgCreator.CreateSprite(alertContainer, RefPath.IN_BASE, "btn_3", -108, -140, 4);
            // The pressed sprite starts hidden, and only the onPress handler below toggles it.
            sEnsurePress.active = false;

            UIEventListener e = sEnsureBg.GetEventLis();
            e.onClick += delegate (GameObject go)
            {
                // The alert is destroyed before the callback runs. A callback that opens another
                // alert therefore leaves alertContainer pointing at the new one. With the order
                // reversed, this assignment would destroy the alert the callback had just opened.
                alertContainer = UtilG.Destory(alertContainer);
                if (sulDelegate != null)
                {
                    sulDelegate();
                }
            };
            e.onPress += delegate (GameObject _obj, bool _press)
            {
                // NGUI's onPress fires with true on touch-down and false on release, so the
                // pressed sprite shows exactly while the button is held.
                if (_press)
                {
                    sEnsurePress.active = true;
                }
                else
                {
                    sEnsurePress.active = false;
                }
            };

            // 取消按钮
            RgSprite sCancelBg = RgCreator.CreateSprite(alertContainer, RefPath.IN_BASE, "bg_3", 108, -140, 3);
            // The second button mirrors the first at x 108. It differs only in its caption sprite
            // and in calling calDelegate instead of sulDelegate.
            RgCreator.CreateSprite(alertContainer, RefPath.IN_TEXT, "guanbi", 108, -140, 5);
            RgSprite sCancelPress = RgCreator.CreateSprite(alertContainer, RefPath.IN_BASE, "btn_3", 108, -140, 4);
            sCancelPress.active = false;

            UIEventListener e1 = sCancelBg.GetEventLis();
            e1.onClick += delegate (GameObject go)
            {
                // Same destroy-then-callback order as the first button; with a null calDelegate
                // the click only closes the alert.
                alertContainer = UtilG.Destory(alertContainer);
                if (calDelegate != null)
                {
                    calDelegate();
                }
            };
            e1.onPress += delegate (GameObject _obj, bool _press)
            {
                if (_press)
                {
                    sCancelPress.active = true;
                }
                else
                {
                    sCancelPress.active = false;
                }
            };
            // The caller gets the same container that either button click later destroys, so a
            // held reference points at a destroyed alert after a click.
            return alertContainer;
        }

        /// <summary>
        /// 提示框
        /// </summary>
        public static RgContainer ShowSubmitAlertPetItem(RgContainer parent, RDUnit _unit, string message, int depth = 10, MDele.MCallback sulDelegate = null, MDele.MCallback calDelegate = null, int type = 2, bool _destory = false)
        {
            // Same opening as ShowInfoSubmitAlert: the old alert is destroyed before the parent is
            // checked.
            if (alertContainer != null)
            {
                alertContainer = UtilG.Destory(alertContainer);
            }

            if (parent == null || parent.tf == null)
            {
                UtilG.LogWarning("这是啥情况. UWinTool.ShowSubmitAlert的容器不存在");
                return null;
            }

            // The panel depth, sorting order, scale effect and cover layer are set up exactly as
            // in ShowInfoSubmitAlert.
            alertContainer = RgCreator.CreateContainer(parent, "alertContainer", 0, 0, depth, -1100);
            alertContainer.SetPanel(false).depth = depth;
            alertContainer.SetPanel(false).sortingOrder = depth;
            UtilUI.WinScaleEffect2(alertContainer, alertContainer, null);
            RgSprite sCoverLayer = UtilUI.CreateCoverLayer(alertContainer, 153);

            // 子容器(里面的孩子都放到这样可以统一控制生命周期)
            RgContainer con = RgCreator.CreateContainer(alertContainer, "submitAlertContent", 0, 0, 2);

            // The background starts at 330 by 260, the size used by the single-button layout; the
            // two-button branches widen it to 662.
            RgSprite sBg = RgCreator.CreateSprite(con, RefPath.IN_BASE, "panel_bg_7");
            sBg.SetStyle(UIBasicSprite.Type.Sliced);
            sBg.SetWH(330, 260);

            //英灵图片
            if (_unit != null)
            {
                // The unit icon is placed 62 above centre, over the message at y -7 and the
                // buttons at y -65. With a null _unit the dialog shows only text and buttons.
                UtilIcon.GetUnitIconTwo(_unit, con, 0, 62f);
            }

            // The label is created directly in con with no mask, so a long message wraps at 580
            // but is not clipped.
            RgLabel l_Message = RgCreator.CreateText(con, string.Empty, 0, -7, 23, 26);
            l_Message.SetMaxWidth(580);
            l_Message.Text = message;
            l_Message.SpacingY = 5;

            // 只有确定按钮
            if (type == (int)DRCfg.AlertTypeEnum.OnlyEnsure)
            {
                // 确定按钮
                RgSprite sEnsureBg = RgCreator.CreateSprite(con, RefPath.IN_BASE, "bg_3", 0, -65, 3);
                // type is compared against DRCfg.AlertTypeEnum members cast to int. The default of
                // 2 selects whichever member has that value, and a type that matches none of the
                // three branches builds no button at all.
                RgCreator.CreateSprite(con, RefPath.IN_TEXT, "queren", 0, -65, 5);
                UIEventListener e = sEnsureBg.GetEventLis();
                e.onClick += delegate (GameObject go)
                {
                    alertContainer = UtilG.Destory(alertContainer);
                    if (sulDelegate != null)
                    {
                        sulDelegate();
                    }
                };
                // With _destory set, clicking the cover layer also closes this single-button
                // alert, but sulDelegate is not called on that path. Only this branch wires the
                // cover layer; the two-button layouts ignore _destory.
                if (_destory)
                {
                    sCoverLayer.GetEventLis(false, false).onClick += delegate (GameObject _obj)
                    {
                        alertContainer = UtilG.Destory(alertContainer);
                    };
                }

                // The pressed sprite is created after the click handler is attached. Draw order
                // comes from its depth of 4, not from when it was created.
                RgSprite sEnsurePress = RgCreator.CreateSprite(con, RefPath.IN_BASE, "btn_3", 0, -65, 4);
                sEnsurePress.active = false;
                e.onPress += delegate (GameObject _obj, bool _press)
                {
                    if (_press)
                    {
                        sEnsurePress.active = true;
                    }
                    else
                    {
                        sEnsurePress.active = false;
                    }
                };
            }
            // 确定按钮
            else if (type == (int)DRCfg.AlertTypeEnum.Two)
            {
                // The two buttons at x -108 and 108 need the wider 662 background; the height
                // stays 260.
                sBg.SetWH(662, 260);
                RgSprite sEnsureBg = RgCreator.CreateSprite(con, RefPath.IN_BASE, "bg_3", -108, -65, 3);
                RgCreator.CreateSprite(con, RefPath.IN_TEXT, "queren", -108, -65, 5);
                RgSprite sEnsurePress = RgCreator.CreateSprite(con, RefPath.IN_BASE, "btn_3", -108, -65, 4);
                sEnsurePress.active = false;


                UIEventListener e = sEnsureBg.GetEventLis();
                e.onClick += delegate (GameObject go)
                {
                    alertContainer = UtilG.Destory(alertContainer);
                    if (sulDelegate != null)
                    {
                        sulDelegate();
                    }
                };
                e.onPress += delegate (GameObject _obj, bool _press)
                {
                    if (_press)
                    {
                        sEnsurePress.active = true;
                    }
                    else
                    {
                        sEnsurePress.active = false;
                    }
                };

                // 取消按钮
                RgSprite sCancelBg = RgCreator.CreateSprite(con, RefPath.IN_BASE, "bg_3", 108, -65, 3);
                // The cancel click calls calDelegate after destroying the alert; with a null
                // calDelegate it only closes the dialog.
                RgCreator.CreateSprite(con, RefPath.IN_TEXT, "quxiao", 108, -65, 5);
                RgSprite sCancelPress = RgCreator.CreateSprite(con, RefPath.IN_BASE, "btn_3", 108, -65, 4);
                sCancelPress.active = false;

                UIEventListener e1 = sCancelBg.GetEventLis();
                e1.onClick += delegate (GameObject go)
                {
                    alertContainer = UtilG.Destory(alertContainer);
                    if (calDelegate != null)
                    {
                        calDelegate();
                    }
                };
                e1.onPress += delegate (GameObject _obj, bool _press)
                {
                    if (_press)
                    {
                        sCancelPress.active = true;
                    }
                    else
                    {
                        sCancelPress.active = false;
                    }
                };
            }
            // 前往和取消按钮
            else if (type == (int)DRCfg.AlertTypeEnum.ThreeGo)
            {
                // This layout is identical to the Two layout except for the first caption sprite.
                // sulDelegate still runs on the left click and calDelegate on the right.
                sBg.SetWH(662, 260);
                RgSprite sEnsureBg = RgCreator.CreateSprite(con, RefPath.IN_BASE, "bg_3", -108, -65, 3);
                RgCreator.CreateSprite(con, RefPath.IN_TEXT, "qianwang", -108, -65, 5);
                RgSprite sEnsurePress = RgCreator.CreateSprite(con, RefPath.IN_BASE, "btn_3", -108, -65, 4);
                sEnsurePress.active = false;


                UIEventListener e = sEnsureBg.GetEventLis();
                e.onClick += delegate (GameObject go)
                {
                    alertContainer = UtilG.Destory(alertContainer);
                    if (sulDelegate != null)
                    {
                        sulDelegate();
                    }
                };
                e.onPress += delegate (GameObject _obj, bool _press)
                {
                    if (_press)
                    {
                        sEnsurePress.active = true;
                    }
                    else
                    {
                        sEnsurePress.active = false;
                    }
                };

                // 取消按钮
                RgSprite sCancelBg = RgCreator.CreateSprite(con, RefPath.IN_BASE, "bg_3", 108, -65, 3);
                RgCreator.CreateSprite(con, RefPath.IN_TEXT, "quxiao", 108, -65, 5);
                RgSprite sCancelPress = RgCreator.CreateSprite(con, RefPath.IN_BASE, "btn_3", 108, -65, 4);
                sCancelPress.active = false;

                UIEventListener e1 = sCancelBg.GetEventLis();
                e1.onClick += delegate (GameObject go)
                {
                    alertContainer = UtilG.Destory(alertContainer);
                    if (calDelegate != null)
                    {
                        calDelegate();
                    }
                };
                e1.onPress += delegate (GameObject _obj, bool _press)
                {
                    if (_press)
                    {
                        sCancelPress.active = true;
                    }
                    else
                    {
                        sCancelPress.active = false;
                    }
                };
            }
            // When type matched no branch, the returned alert has a message but no button and no
            // close handler from this method.
            return alertContainer;
        }
        /// <summary>
        /// Same flow as ShowSubmitAlertPetItem, but the picture above the message is built from an
        /// item. The item's kind chooses the atlas, the sprite name and whether a frame is shown.
        /// The same three button layouts and the same _destory rule follow.
        /// </summary>
        public static RgContainer ShowSubmitAlertItem(RgContainer parent, RDItem _item, string message, int depth = 10, MDele.MCallback sulDelegate = null, MDele.MCallback calDelegate = null, int type = 2, bool _destory = false)
        {
            if (alertContainer != null)
            {
                // Any earlier alert is destroyed even if the parent check below then fails.
                alertContainer = UtilG.Destory(alertContainer);
            }

            if (parent == null || parent.tf == null)
            {
                UtilG.LogWarning("这是啥情况. UWinTool.ShowSubmitAlert的容器不存在");
                return null;
            }

            alertContainer = RgCreator.CreateContainer(parent, "alertContainer", 0, 0, depth, -1100);
            alertContainer.SetPanel(false).depth = depth;
            alertContainer.SetPanel(false).sortingOrder = depth;
            UtilUI.WinScaleEffect2(alertContainer, alertContainer, null);
            RgSprite sCoverLayer = UtilUI.CreateCoverLayer(alertContainer, 153);

            // 子容器(里面的孩子都放到这样可以统一控制生命周期)
            RgContainer con = RgCreator.CreateContainer(alertContainer, "submitAlertContent", 0, 0, 2);

            RgSprite sBg = RgCreator.CreateSprite(con, RefPath.IN_BASE, "panel_bg_7");
            sBg.SetStyle(UIBasicSprite.Type.Sliced);
            // The background starts at the single-button size of 330 by 260; the Two and ThreeGo
            // branches widen it.
            sBg.SetWH(330, 260);
            //物品图片
            if (_item != null)
            {
                // The item picture gets its own container at y 62, so the icon, the optional Book
                // quality background and the frame share one position.
                RgContainer itemContainer = RgCreator.CreateContainer(con, "tItemContainer", 0, 62f, 1);
                //默认值
                string tAtlasPath = RefPath.EX_ICO_ITEM;
                string tSpriteName = string.Empty;
                bool tFrameShow = true;
                //根据每种类型的不同传入不同的参数
                switch (_item.kind)
                {
                    // Power, Gold, Gem, PVPPoint, FriendPoint, StrengthStone, Honor and PVPPower
                    // each draw a fixed sprite from IN_BASE and hide the frame. PVPPoint and
                    // PVPPower share the same sprite.
                    case Cf.ItemKindEnum.Power:
                        tAtlasPath = RefPath.IN_BASE;
                        tSpriteName = "physical_icon";
                        tFrameShow = false;
                        break;
                    case Cf.ItemKindEnum.Gold:
                        tAtlasPath = RefPath.IN_BASE;
                        tSpriteName = "gold_icon";
                        tFrameShow = false;
                        break;
                    case Cf.ItemKindEnum.Gem:
                        tAtlasPath = RefPath.IN_BASE;
                        tSpriteName = "gem_icon";
                        tFrameShow = false;
                        break;
                    case Cf.ItemKindEnum.PVPPoint:
                        tAtlasPath = RefPath.IN_BASE;
                        tSpriteName = "pvp_icon";
                        tFrameShow = false;
                        break;
                    case Cf.ItemKindEnum.FriendPoint:
                        tAtlasPath = RefPath.IN_BASE;
                        tSpriteName = "item_6";
                        tFrameShow = false;
                        break;
                    // Rune keeps the defaults, as does any kind without a case: the EX_ICO_ITEM
                    // atlas, an empty sprite name and a visible frame.
                    case Cf.ItemKindEnum.Rune:
                        break;
                    case Cf.ItemKindEnum.Book:
                        // Book adds a quality background at depth 2 under the icon at depth 3. It
                        // builds the name from the item id, still in the default atlas; for
                        // example, id 12 gives icon_shop_12.
                        RgSprite sDetailSpriteBg = RgCreator.CreateSprite(itemContainer, RefPath.EX_RUNE_ATLAS, "fuwen_quality_4", 0, 0, 2);
                        tSpriteName = "icon_shop_" + _item.id;
                        break;
                    case Cf.ItemKindEnum.StrengthStone:
                        tAtlasPath = RefPath.IN_BASE;
                        tSpriteName = "rune_stone";
                        tFrameShow = false;
                        break;
                    case Cf.ItemKindEnum.Essence:
                        // Essence, EvolveMaterial, PropMaterial and WakeMaterial keep the default
                        // atlas and frame and use icon_award_ plus the id; for example, id 5 gives
                        // icon_award_5.
                        tSpriteName = "icon_award_" + _item.id;
                        break;
                    case Cf.ItemKindEnum.Honor:
                        tAtlasPath = RefPath.IN_BASE;
                        tSpriteName = "start_icon";
                        tFrameShow = false;
                        break;
                    case Cf.ItemKindEnum.PVPPower:
                        tAtlasPath = RefPath.IN_BASE;
                        tSpriteName = "pvp_icon";
                        tFrameShow = false;
                        break;//pvp代币
                    case Cf.ItemKindEnum.EvolveMaterial:
                        tSpriteName = "icon_award_" + _item.id;
                        break;
                    case Cf.ItemKindEnum.PropMaterial:
                        tSpriteName = "icon_award_" + _item.id;
                        break;
                    case Cf.ItemKindEnum.WakeMaterial:
                        tSpriteName = "icon_award_" + _item.id;
                        break;
                }

                //物品图片
                RgSprite sDetailSprite = RgCreator.CreateSprite(itemContainer, tAtlasPath, tSpriteName, 0f, -2.5f, 3);

                //显示框
                if (_item.kind == Cf.ItemKindEnum.PropMaterial)
                {
                    // Only PropMaterial icons are scaled, to 0.7; every other kind keeps the
                    // sprite's own size.
                    sDetailSprite.SetScale(0.7f);
                }
                // The frame is created for every kind at depth 4, over the icon, and is then
                // hidden when the chosen kind cleared tFrameShow.
                RgSprite sSpriteFrame = RgCreator.CreateSprite(itemContainer, RefPath.IN_BASE, "frame_1", 0, 0, 4);
                sSpriteFrame.SetWH(94, 94);
                sSpriteFrame.active = tFrameShow;
            }

            // The message is built after the picture. With a null _item, only the background,
            // message and buttons appear.
            RgLabel l_Message = RgCreator.CreateText(con, string.Empty, 0, -7, 23, 26);
            l_Message.SetMaxWidth(580);
            l_Message.Text = message;
            l_Message.SpacingY = 5;

            // 只有确定按钮
            if (type == (int)DRCfg.AlertTypeEnum.OnlyEnsure)
            {
                // 确定按钮
                RgSprite sEnsureBg = RgCreator.CreateSprite(con, RefPath.IN_BASE, "bg_3", 0, -65, 3);
                RgCreator.CreateSprite(con, RefPath.IN_TEXT, "queren", 0, -65, 5);
                UIEventListener e = sEnsureBg.GetEventLis();
                e.onClick += delegate (GameObject go)
                {
                    alertContainer = UtilG.Destory(alertContainer);
                    if (sulDelegate != null)
                    {
                        sulDelegate();
                    }
                };
                // _destory again wires only the cover layer of the single-button layout; that
                // click closes the alert without calling sulDelegate.
                if (_destory)
                {
                    sCoverLayer.GetEventLis(false, false).onClick += delegate (GameObject _obj)
                    {
                        alertContainer = UtilG.Destory(alertContainer);
                    };
                }

                RgSprite sEnsurePress = RgCreator.CreateSprite(con, RefPath.IN_BASE, "btn_3", 0, -65, 4);
                sEnsurePress.active = false;
                e.onPress += delegate (GameObject _obj, bool _press)
                {
                    if (_press)
                    {
                        sEnsurePress.active = true;
                    }
                    else
                    {
                        sEnsurePress.active = false;
                    }
                };
            }
            // 确定按钮
            else if (type == (int)DRCfg.AlertTypeEnum.Two)
            {
                // The two-button row needs the wider background, as in ShowSubmitAlertPetItem.
                sBg.SetWH(662, 260);
                RgSprite sEnsureBg = RgCreator.CreateSprite(con, RefPath.IN_BASE, "bg_3", -108, -65, 3);
                RgCreator.CreateSprite(con, RefPath.IN_TEXT, "queren", -108, -65, 5);
                RgSprite sEnsurePress = RgCreator.CreateSprite(con, RefPath.IN_BASE, "btn_3", -108, -65, 4);
                sEnsurePress.active = false;


                UIEventListener e = sEnsureBg.GetEventLis();
                e.onClick += delegate (GameObject go)
                {
                    alertContainer = UtilG.Destory(alertContainer);
                    if (sulDelegate != null)
                    {
                        sulDelegate();
                    }
                };
                e.onPress += delegate (GameObject _obj, bool _press)
                {
                    if (_press)
                    {
                        sEnsurePress.active = true;
                    }
                    else
                    {
                        sEnsurePress.active = false;
                    }
                };

                // 取消按钮
                RgSprite sCancelBg = RgCreator.CreateSprite(con, RefPath.IN_BASE, "bg_3", 108, -65, 3);
                RgCreator.CreateSprite(con, RefPath.IN_TEXT, "quxiao", 108, -65, 5);
                RgSprite sCancelPress = RgCreator.CreateSprite(con, RefPath.IN_BASE, "btn_3", 108, -65, 4);
                sCancelPress.active = false;

                UIEventListener e1 = sCancelBg.GetEventLis();
                e1.onClick += delegate (GameObject go)
                {
                    // Cancel destroys the alert first and then calls calDelegate if one was given.
                    alertContainer = UtilG.Destory(alertContainer);
                    if (calDelegate != null)
                    {
                        calDelegate();
                    }
                };
                e1.onPress += delegate (GameObject _obj, bool _press)
                {
                    if (_press)
                    {
                        sCancelPress.active = true;
                    }
                    else
                    {
                        sCancelPress.active = false;
                    }
                };
            }
            // 前往和取消按钮
            else if (type == (int)DRCfg.AlertTypeEnum.ThreeGo)
            {
                // Only the left caption sprite differs from the Two layout; the callbacks are
                // wired the same way.
                sBg.SetWH(662, 260);
                RgSprite sEnsureBg = RgCreator.CreateSprite(con, RefPath.IN_BASE, "bg_3", -108, -65, 3);
                RgCreator.CreateSprite(con, RefPath.IN_TEXT, "qianwang", -108, -65, 5);
                RgSprite sEnsurePress = RgCreator.CreateSprite(con, RefPath.IN_BASE, "btn_3", -108, -65, 4);
                sEnsurePress.active = false;


                UIEventListener e = sEnsureBg.GetEventLis();
                e.onClick += delegate (GameObject go)
                {
                    alertContainer = UtilG.Destory(alertContainer);
                    if (sulDelegate != null)
                    {
                        sulDelegate();
                    }
                };
                e.onPress += delegate (GameObject _obj, bool _press)
                {
                    if (_press)
                    {
                        sEnsurePress.active = true;
                    }
                    else
                    {
                        sEnsurePress.active = false;
                    }
                };

                // 取消按钮
                RgSprite sCancelBg = RgCreator.CreateSprite(con, RefPath.IN_BASE, "bg_3", 108, -65, 3);
                RgCreator.CreateSprite(con, RefPath.IN_TEXT, "quxiao", 108, -65, 5);
                RgSprite sCancelPress = RgCreator.CreateSprite(con, RefPath.IN_BASE, "btn_3", 108, -65, 4);
                sCancelPress.active = false;

                UIEventListener e1 = sCancelBg.GetEventLis();
                e1.onClick += delegate (GameObject go)
                {
                    alertContainer = UtilG.Destory(alertContainer);
                    if (calDelegate != null)
                    {
                        calDelegate();
                    }
                };
                e1.onPress += delegate (GameObject _obj, bool _press)
                {
                    if (_press)
                    {
                        sCancelPress.active = true;
                    }
                    else
                    {
                        sCancelPress.active = false;
                    }
                };
            }
            // The alert is returned even when no branch matched type, in which case it has no
            // buttons.
            return alertContainer;
        }

        /// <summary>
        /// Shows a price confirmation. _style chooses the localized message, which is formatted
        /// with _cost, and where one or two icons sit relative to the text; _costStyle chooses the
        /// first icon's sprite. The layout is always the two-button row at y -65, with sulDelegate
        /// on the left button and calDelegate on the right.
        /// </summary>
        public static RgContainer SaleSurePanel(RgContainer _parent, int _cost, Cf.ItemKindEnum _costStyle, int _style = 0, int _depth = 10, MDele.MCallback sulDelegate = null, MDele.MCallback calDelegate = null)
        {
            if (alertContainer != null)
            {
                alertContainer = UtilG.Destory(alertContainer);
            }

            if (_parent == null || _parent.tf == null)
            {
                UtilG.LogWarning("这是啥情况. UWinTool.ShowSubmitAlert的容器不存在");
                return null;
            }

            alertContainer = RgCreator.CreateContainer(_parent, "alertContainer", 0, 0, _depth, -1100);
            alertContainer.SetPanel(false).depth = _depth;
            alertContainer.SetPanel(false).sortingOrder = _depth;
            UtilUI.WinScaleEffect2(alertContainer, alertContainer, null);
            RgSprite sCoverLayer = UtilUI.CreateCoverLayer(alertContainer, 153);
            // As in the item alerts, all visible parts go into a content container at depth 2
            // under the alert.
            RgContainer con = RgCreator.CreateContainer(alertContainer, "submitAlertContent", 0, 0, 2);

            //背景
            RgSprite sBg = RgCreator.CreateSprite(con, RefPath.IN_BASE, "panel_bg_7");
            sBg.SetStyle(UIBasicSprite.Type.Sliced);
            // The background starts at the full 662 width, because this panel always has two
            // buttons.
            sBg.SetWH(662, 246);

            string tMessage = string.Empty;
            Vector2 tTxtWidth = Vector2.zero;
            Vector2 tIcoWidth = Vector2.zero;
            bool tTwoIcoShow = false;
            Vector2 tIcoSecondWidth = Vector2.zero;
            // Each digit of _cost beyond the first shifts the icon positions by 8. A negative cost
            // counts its minus sign, so -5 gives a length of 2.
            int tNumLength = _cost.ToString().Length;

            string tMesgStyle = string.Empty;
            string tMesgTwoStyle = string.Empty;
            if (_style == (int)DRCfg.SaleType.ShowNum)
            {
                // ShowNum sets only the message and leaves both icon positions at zero.
                tMessage = Lang.inst().Get(2, 703, _cost);
            }
            else if (_style == (int)DRCfg.SaleType.ShowGem)
            {
                tMessage = Lang.inst().Get(2, 704, _cost);
                // For ShowGem, a cost of 250 has length 3, so the icon x is -196 - 2*8 = -212 at y
                // 28; larger costs push it further left.
                tIcoWidth = new Vector2(-196 - (tNumLength - 1) * 8, 28);
            }
            else if (_style == (int)DRCfg.SaleType.ShowGold)
            {
                tMessage = Lang.inst().Get(2, 705, _cost);
                // ShowGold places two icons: the first moves left and the second moves right by 8
                // per extra digit. For example, a cost of 1000 gives x -282 and 62. The second
                // icon always uses gold_icon.
                tIcoWidth = new Vector2(-258 - (tNumLength - 1) * 8, 23);
                tTwoIcoShow = true;
                tIcoSecondWidth = new Vector2(38 + (tNumLength - 1) * 8, 23);
                tMesgTwoStyle = "gold_icon";
            }
            else if (_style == (int)DRCfg.SaleType.ShowTen)
            {
                tMessage = Lang.inst().Get(2, 706, _cost);
                // ShowTen and ShowTenGEMS add the digit term instead of subtracting it, so a
                // longer cost moves their icon right; for example, a cost of 10 under ShowTen
                // gives -231 + 8 = -223.
                tIcoWidth = new Vector2(-231 + (tNumLength - 1) * 8, 38);
            }
            else if (_style == (int)DRCfg.SaleType.ShowTenGEMS)
            {
                tMessage = Lang.inst().Get(2, 707, _cost);
                tIcoWidth = new Vector2(-240 + (tNumLength - 1) * 8, 23);
            }
            else if (_style == (int)DRCfg.SaleType.RuneIntenPhase)
            {
                tMessage = Lang.inst().Get(2, 708, _cost);
                // RuneIntenPhase uses a fixed position that ignores the cost's length.
                tIcoWidth = new Vector2(-198, 38);
            }
            else if (_style == (int)DRCfg.SaleType.RuneIntenPhaseTwo)
            {
                tMessage = Lang.inst().Get(2, 709, _cost);
                // RuneIntenPhaseTwo and JewelPhase use the same formula, so they place the icon
                // identically for the same cost.
                tIcoWidth = new Vector2(-200.4f - (tNumLength - 1) * 8, 28);
            }
            else if (_style == (int)DRCfg.SaleType.JewelPhase)
            {
                tMessage = Lang.inst().Get(2, 710, _cost);
                tIcoWidth = new Vector2(-200.4f - (tNumLength - 1) * 8, 28);
            }
            else if (_style == (int)DRCfg.SaleType.JewelProduceItem)
            {
                tMessage = Lang.inst().Get(2, 710, _cost);
                // JewelProduceItem fetches the same message key as JewelPhase but moves the icon
                // the other way: for a cost of 99, JewelPhase gives -200.4 - 8 = -208.4 and this
                // branch gives -256.4 + 8 = -248.4.
                tIcoWidth = new Vector2(-256.4f + (tNumLength - 1) * 8, 28);
            }

            //只显示的文本
            RgLabel l_Message = RgCreator.CreateText(con, string.Empty, 0, 35, 23, 26);
            // ResizeFreely lets the label size itself to its text instead of wrapping. The label
            // is then moved to (-24, 20), which overrides the y of 35 given at creation.
            l_Message.Overflow = UILabel.Overflow.ResizeFreely;
            l_Message.Text = tMessage;
            l_Message.SpacingY = 5;
            l_Message.SetPos(new Vector3(-24, 20, 0), false);

            //只包含文本不包含图标图片
            if (_costStyle == Cf.ItemKindEnum.Gem)
            {
                // Only Gem, Gold and Honor map to a sprite; any other _costStyle leaves tMesgStyle
                // empty, and no icon is drawn.
                tMesgStyle = "gem_icon";
            }
            else if (_costStyle == Cf.ItemKindEnum.Gold)
            {
                tMesgStyle = "gold_icon";
            }
            else if (_costStyle == Cf.ItemKindEnum.Honor)
            {
                tMesgStyle = "start_icon";
            }
            //只显示的文本后面跟着图标
            if (!string.IsNullOrEmpty(tMesgStyle) && !string.IsNullOrEmpty(tMessage))
            {
                // Icons need both a sprite name and a message, so an unmatched _style, which
                // leaves the message empty, also suppresses them. Both icons are drawn at half
                // scale and depth 5.
                RgSprite sOneIco = RgCreator.CreateSprite(con, RefPath.IN_BASE, tMesgStyle, tIcoWidth.x, tIcoWidth.y, 5);
                sOneIco.SetScale(0.5f);
                // The second icon appears only for ShowGold, the one style that sets tTwoIcoShow.
                if (tTwoIcoShow)
                {
                    RgSprite sTwoIco = RgCreator.CreateSprite(con, RefPath.IN_BASE, tMesgTwoStyle, tIcoSecondWidth.x, tIcoSecondWidth.y, 5);
                    sTwoIco.SetScale(0.5f);
                }
            }

            // 确定按钮
            RgSprite sEnsureBg = RgCreator.CreateSprite(con, RefPath.IN_BASE, "bg_3", -108, -65, 3);
            // The buttons use the same three-sprite stack as the other alerts: the background at
            // depth 3 takes input, the pressed sprite sits at 4 and the caption at 5.
            RgCreator.CreateSprite(con, RefPath.IN_TEXT, "queren", -108, -65, 5);
            RgSprite sEnsurePress = RgCreator.CreateSprite(con, RefPath.IN_BASE, "btn_3", -108, -65, 4);
            sEnsurePress.active = false;


            UIEventListener e = sEnsureBg.GetEventLis();
            e.onClick += delegate (GameObject go)
            {
                // Destroying the alert before the callback lets sulDelegate open a new alert
                // without this handler removing it.
                alertContainer = UtilG.Destory(alertContainer);
                if (sulDelegate != null)
                {
                    sulDelegate();
                }
            };
            e.onPress += delegate (GameObject _obj, bool _press)
            {
                if (_press)
                {
                    sEnsurePress.active = true;
                }
                else
                {
                    sEnsurePress.active = false;
                }
            };

            // 取消按钮
            RgSprite sCancelBg = RgCreator.CreateSprite(con, RefPath.IN_BASE, "bg_3", 108, -65, 3);
            RgCreator.CreateSprite(con, RefPath.IN_TEXT, "quxiao", 108, -65, 5);
            RgSprite sCancelPress = RgCreator.CreateSprite(con, RefPath.IN_BASE, "btn_3", 108, -65, 4);
            sCancelPress.active = false;

            UIEventListener e1 = sCancelBg.GetEventLis();
            e1.onClick += delegate (GameObject go)
            {
                // Cancel also closes the alert first and then calls calDelegate if one was given.
                alertContainer = UtilG.Destory(alertContainer);
                if (calDelegate != null)
                {
                    calDelegate();
                }
            };
            e1.onPress += delegate (GameObject _obj, bool _press)
            {
                if (_press)
                {
                    sCancelPress.active = true;
                }
                else
                {
                    sCancelPress.active = false;
                }
            };

            // Returns the container that either button click later destroys.
            return alertContainer;
        }
    }
}
