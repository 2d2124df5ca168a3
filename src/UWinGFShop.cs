/*
 * Builds the guild shop window: a full-screen mask, a framed panel with title and close button,
 * and a horizontally scrolling row of cards built from the guild shop data's two lists. Init must
 * run first, because it stores the UMain root that buying and closing use and creates mWinCont,
 * which AddGuildShop parents its content to. AddGuildShop can be called again to rebuild the
 * cards, since it destroys the old content container and refills mShopList. Clicking an unlocked
 * item card opens a popup whose confirm step checks the guild currency before sending a purchase
 * request.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.RgOne {
    public class UWinGFShop : UWin {
        public UMain mRt;
        public RgContainer mWinCont;

        /// <summary>
        /// Parent of the currency display and every card, replaced as a whole on each AddGuildShop
        /// call.
        /// </summary>
        RgContainer mInfoCont;

        RgContainer mMask;
        //列表
        List<RDGuildShop.Ts> mShopList = new List<RDGuildShop.Ts>();

        public UWinGFShop() {
        }
        public override void Init(UMain _uMain) {
            RDGFHelp.InitAll();
            //初始化
            this.mRt = _uMain;
            // Order matters: AddGuildShop attaches mInfoCont to mWinCont, which AddStatic creates.
            AddStatic();
            AddGuildShop();
        }
        //添加静态数据
        void AddStatic() {
            //底板
            mWinCont = RgCreator.CreateContainer(this, "mWinCont", 0, 0, 0);
            mWinCont.SetPanel().depth = 3;
            mWinCont.SetPanel().sortingOrder = 3;
            // The mask gets a collider and is sized 50 units past the app screen width and height,
            // so it covers the screen edge to edge behind the panel.
            RgSprite __sMask = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 1, UIWidget.Pivot.Center);
            __sMask.GetCollider();
            __sMask.SetStyle(UIBasicSprite.Type.Sliced);
            __sMask.SetColor(1u);
            __sMask.SetWH(Cf.screenToAppWidth + 50, Cf.screenToAppHeight + 50);
            RgSprite __sBgMask = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 0, 16, 2);
            __sBgMask.SetStyle(UIBasicSprite.Type.Sliced);
            __sBgMask.SetWH(780 + 20, 480 + 24);
            UtilUI.WinScaleEffect(mWinCont, __sBgMask);
            RgSprite labBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 0, 254, 3);
            labBg.SetStyle(UIBasicSprite.Type.Sliced);
            labBg.SetWH(386, 48);
            RgSprite __eGuildShop = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "gonghuishangdian2", 0, 256, 4, UIWidget.Pivot.Center);
            // The close sprite sits at the panel's top-right and routes clicks to CloseWin.
            RgSprite __eWinClose = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "close_btn", 338, 246, 2);
            UIEventListener lisClose = __eWinClose.GetEventLis();
            lisClose.onClick += CloseWin;
        }

        public void AddGuildShop() {
            //信息
            this.mInfoCont = UtilG.Destory(mInfoCont);
            mInfoCont = RgCreator.CreateContainer(mWinCont, "mInfoCont", 0, 0, 5);
            RgSprite __hSign0 = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "status_bg", 257, 170, 2);
            RgSprite __hSign1 = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "guildmoney_icon", 200, 174, 3);
            __hSign1.SetScale(0.6f);
            // Shows the guild currency f that purchases are checked against.
            RgLabel __lG0 = RgCreator.CreateText(mInfoCont, (Dt.inst.dGuildShop.f) + (""), 314, 170, 20, 25, UIWidget.Pivot.Right, 0, 4209818623u);
            RgSprite __sBg2 = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2", 0, -3, 1);
            __sBg2.SetStyle(UIBasicSprite.Type.Sliced);
            __sBg2.SetWH(720, 418);
            // Scroll viewport 690 by 360, shifted 30 down; cards are children of this container.
            RgContainer __mTabTCont = UtilUI.CreateMask(mInfoCont, new Vector3(0, -30, 0), new Vector4(0, 0, 690, 360), 4, 4);
            // Clearing before refilling keeps card indices equal to list indices, which click
            // handlers depend on; ts entries come first, then gs entries.
            mShopList.Clear();
            for (int i = 0; i < Dt.inst.dGuildShop.ts.Count; i++) {
                mShopList.Add(Dt.inst.dGuildShop.ts[i]);
            }
            for (int i = 0; i < Dt.inst.dGuildShop.gs.Count; i++) {
                mShopList.Add(Dt.inst.dGuildShop.gs[i]);
            }
            for (int i = 0; i < mShopList.Count; i++) {
                // Cards step 246 apart from -224: indices 0, 1, 2 sit at -224, 22 and 268, and
                // later ones lie outside the viewport until scrolled.
                RgContainer __hItem = RgCreator.CreateContainer(__mTabTCont, "tItemCont", (i * 246) - 224, 0, 5);
                //背景
                RgTexture __t = RgCreator.CreateTexture(__hItem, "externalNGUI/Textures/panel_12", "tItemBg", 0, 0, 1);
                // Drags on the card background are forwarded to the scroll view, so swiping a card
                // scrolls the row sideways.
                __t.SetDragScroll(__mTabTCont.parent.tf, UIScrollView.Movement.Horizontal);
                Debug.Log("mShopList[i].maxlvl================" + mShopList[i].maxlvl);
                // With no purchases left and maxlvl 0 the card gets a lock overlay and no click
                // handler; otherwise the listener carries the list index i.
                if (mShopList[i].leftcnt == 0 && mShopList[i].maxlvl == 0) {
                    RgSprite __sItemBg = RgCreator.CreateSprite(__hItem, "internalNGUI/Atlas/Base/Base", "lock_10", 0, 0, 15);
                } else {
                    UIEventListener lis = __t.GetEventLis();
                    lis.parameter = i;
                    lis.onClick += ClickShopItem;
                }
                //名字
                RgLabel __lItemName = RgCreator.CreateText(__hItem, "", 0, 136, 20, 22, UIWidget.Pivot.Center, 0, 4209818623u);
                //钱
                RgSprite __sItemG0 = RgCreator.CreateSprite(__hItem, "internalNGUI/Atlas/Base/Base", "guildmoney_icon", -30, -120, 6);
                __sItemG0.SetScale(0.5f);
                RgLabel __lItemLabelG = RgCreator.CreateText(__hItem, (mShopList[i].price) + (""), 4, -120, 20, 22, UIWidget.Pivot.Left, 0, 4209818623u);
                //累计最大购买个数 ,购买最大次数
                RgLabel __lItemBuyNum0 = RgCreator.CreateText(__hItem, Lang.inst().Get(2, 1014, mShopList[i].cdday, mShopList[i].buymax), 0, 80, 20, 16, UIWidget.Pivot.Center, 0, 4209818623u);
                __lItemBuyNum0.SetColor(4288938239u);
                // Remaining over limit, for example leftcnt 2 and buymax 5 shows "2/5".
                RgLabel __lItemBuyNum1 = RgCreator.CreateText(__hItem, mShopList[i].leftcnt + "/" + mShopList[i].buymax, 0, -30, 20, 22, UIWidget.Pivot.Center, 0, 4209818623u);
                __lItemBuyNum1.SetColor(4284743935u);
                if (mShopList[i].leftcnt == 0 && mShopList[i].maxlvl == 0) {
                    __lItemBuyNum1.active = false;
                }
                //倒计时
                RgLabel __lItemTime = RgCreator.CreateText(__hItem, "NGUI/Font/num", "", 0, -58, 20, 22, UIWidget.Pivot.Center, 0, 4209818623u);
                __lItemTime.SetColor(4288938239u);
                // The countdown runs only once purchases are used up, counting toward btime; its
                // finish callback just logs.
                if (mShopList[i].leftcnt == 0) {//到了购买次数限定
                    UtilUI.CountDown(__hItem, mShopList[i].btime, __lItemTime, delegate {
                        UtilG.Log("倒计时结束，可以刷新了！");
                    }, true);
                }
                //根据iid  判断类型
                if (mShopList[i].iid >= 10000 && mShopList[i].iid <= 89999) {//物品
                    RDItem tItem = new RDItem();
                    tItem = RDItem.GetById(mShopList[i].iid);
                    // The entry's num is copied into the item's count before the icon is built
                    // from it.
                    tItem.count = mShopList[i].num;
                    //物品图标
                    RgContainer __cIcon0 = UtilIcon.GetItemIcon(__hItem, tItem, 0f, 0f, 10);
                    __lItemName.Text = tItem.name;
                    // Items with iid 60000 and above get their icon drawn at half scale.
                    if(mShopList[i].iid>=60000){
                        __cIcon0.SetScale(0.5f);
                    }
                    //额外数值
                    if (tItem.kind == Cf.ItemKindEnum.GuildWarPower) {//公会战势力
                        __lItemBuyNum0.Text = Lang.inst().Get(2, 830) + "：" + mShopList[i].nowlvl;
                        __lItemBuyNum1.active = false;
                        __lItemTime.active = false;
                    }
                } else if (mShopList[i].iid >= 90000 && mShopList[i].iid <= 99999) {//符文
                    RDRune tRune = new RDRune();
                    // The rune is decoded from iid digits: for iid 91203 the last two digits give
                    // runeIdx 3 and the two before them runeSet 12, while num sets quality.
                    tRune.runeIdx = (RDRune.RuneIdx)(mShopList[i].iid % 100);
                    tRune.runeSet = (RDRune.RuneSet)(((mShopList[i].iid) / 100) % 100);
                    tRune.quality = (RDRune.RuneQuality)mShopList[i].num;
                    //物品图标
                    RgContainer __cRune = UtilIcon.GetRuneItem2(__hItem, tRune);
                    __lItemName.Text = RDRune.GetById(mShopList[i].iid).name;
                } else if (mShopList[i].iid >= 100000 && mShopList[i].iid <= 999999) {//宠物
                    RDUnit tUnit = RDUnit.GetBaseByKindId(mShopList[i].iid);
                    RgSprite __sUnit = UtilIcon.GetUnitIconImage(tUnit, __hItem, 0, 0, 10);
                    __lItemName.Text = RDUnit.GetBaseByKindId(mShopList[i].iid).name;
                }
            }
        }

        void ClickShopItem(GameObject _go) {
            // The index is the value stored on the card's listener when the cards were built.
            int tIdx = (int)RgView.GetListener(_go).parameter;
            Debug.Log("点击了第=============" + tIdx + "个商品");
            if (mShopList[tIdx].iid >= 10000 && mShopList[tIdx].iid <= 89999) {//物品
                RDItem tRd = new RDItem();
                tRd = RDItem.GetById(mShopList[tIdx].iid);
                UWinTool.ShowItem(mInfoCont, delegate {
                    // Funds are checked when the popup is confirmed: price 300 against f 250 shows
                    // alert text 1133, otherwise the m13 action is sent with the entry's id.
                    if(mShopList[tIdx].price>Dt.inst.dGuildShop.f){
                        UWinTool.ShowSubmitAlert(mInfoCont,Lang.inst().Get(2,1133));
                    }else{
                        Debug.Log("购买了这个商品");
                        RgNetwork.SendHttp(mRt, "action", "&key=m13&a=" + mShopList[tIdx].id);
                    }
                    
                }, null, 2, 1, 0f, 0f, 10, tRd, false);
            } else if (mShopList[tIdx].iid >= 90000 && mShopList[tIdx].iid <= 99999) {//符文
                RDRune tRd = new RDRune();
                tRd = RDRune.GetById(mShopList[tIdx].iid);
            } else if (mShopList[tIdx].iid >= 100000 && mShopList[tIdx].iid <= 999999) {//宠物
                RDUnit tRd = RDUnit.GetBaseByKindId(mShopList[tIdx].iid);
            }
        }

        public override void CloseWin(GameObject _go) {
            // Teardown is left to the root, which removes this window.
            mRt.RemoveWinGFShop();
        }
    }
}
