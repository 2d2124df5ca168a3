/*
 * Runs the mystery shop window: it builds a fixed frame, fills a scrollable list of purchasable
 * offers followed by locked slots, and turns clicks into purchase, unlock and refresh requests
 * sent through RgNetwork.SendHttp. Init calls AddStatic, which requests the shop data, builds the
 * container tree and draws everything once from whatever is already in Dt.inst.
 * MagicShopDataFinish later copies the timer, offer list, unlock list and player data from Dt.inst
 * and redraws the countdown, the list and the currency display. SelectProduct relies on GetProduct
 * having filled fgList in the same order as the rows, so that a row index works for the offer
 * list, the unlock list and the highlight list alike.
 */
namespace com.rg.RgOne
{

    using UnityEngine;
    using System.Collections.Generic;

    /// <summary>
    /// Shop window built from RgContainer layers. The popup layer alertContainer sits at depth 10
    /// so detail panels draw above the product list.
    /// </summary>
    public class UWinMagicShop : UWin
    {

        /// <summary>
        /// Owning UMain, used as the sender for every HTTP request and for the window teardown and
        /// navigation calls.
        /// </summary>
        public UMain mRt;

        RgContainer mCont;
        RgContainer mMagicShopMain;
        RgContainer bgContainer;
        RgContainer shopContainer;
        RgContainer shopMaskContainer;
        RgContainer timeMaskContainer;
        RgContainer alertContainer;
        /// <summary>
        /// Player data snapshot from Dt.inst.dCub. AddMoneyMessage pairs field s with Gold and
        /// field g with Gem, and the purchase checks below compare against those two fields.
        /// </summary>
        MCub cub;
        RgContainer productMask;
        RgContainer mTimeCont;
        RgLabel mTimeLabel;

        RgContainer mBgCont;//美女背景线
        RgLabel moneyLabel;//金钱
        RgLabel mGoldText;//元宝
        RgLabel mGemText;//钻石
        /// <summary>
        /// Last gold and gem amounts shown. AddMoneyMessage scrolls the labels from these values to
        /// the current ones.
        /// </summary>
        int goldNum;
        int gemNum;

        /// <summary>
        /// Rows 0..Count-1 of the list are these offers. Rows after them index into unlockList.
        /// </summary>
        public List<RDMagicProduct> magicProductList = new List<RDMagicProduct>();
        public List<RDUnlock> unlockList = new List<RDUnlock>();


        /// <summary>
        /// Saved world position of productMask, so that LoadShopMask can restore the scroll
        /// position after a rebuild. Vector3.zero means there is nothing to restore.
        /// </summary>
        Vector3 pos1 = Vector3.zero;
        /// <summary>
        /// Passed to UtilUI.CountDown by UpdatePanelText and overwritten from
        /// Dt.inst.dMagicShop.time whenever data arrives.
        /// </summary>
        public int time = 3600;   //倒计时
        /// <summary>
        /// Row last clicked, parsed from the listener parameter. It stays -1 until the first click.
        /// </summary>
        int productIndex = -1;
        /// <summary>
        /// One hidden highlight texture per row, in row order. LoadShopMask clears it before
        /// rebuilding so that index i always belongs to row i.
        /// </summary>
        List<RgTexture> fgList = new List<RgTexture>();

        public UWinMagicShop()
        {

        }

        /// <summary>
        /// Entry point. The entrance effect runs only when AddStatic actually produced mCont with a
        /// transform.
        /// </summary>
        public override void Init(UMain _uMain)
        {

            this.mRt = _uMain;
            AddStatic();

            if (mCont != null && mCont.tf != null)
            {
				UtilUI.SetWinNewEffect2(mCont);
            }
        }

        /// <summary>
        /// 取神秘商店数据
        /// </summary>
        void LoadData()
        {
            // Caches the current player data before the request goes out. MagicShopDataFinish
            // replaces the cache from Dt.inst.dCub when it is not null.
            cub = Dt.inst.dCub;
            RgNetwork.SendHttp(this.mRt, "magicshop", string.Empty, 0);
        }

        /// <summary>
        /// Refreshes the window from Dt.inst after shop data changes. stat is optional text shown
        /// as a prompt, and null or empty shows nothing.
        /// </summary>
        public void MagicShopDataFinish(string stat)
        {

            // Removes whatever alert the shared UWinTool holds before redrawing, so a finished
            // confirmation panel does not linger over the new list.
            UWinTool.DestoryAlertContainer();

            // Each piece is replaced only when present. A null list keeps the previous one rather
            // than emptying the shop.
            if (Dt.inst.dMagicShop != null)
            {
                this.time = Dt.inst.dMagicShop.time;
                if (Dt.inst.dMagicShop.magicProductList != null)
                {
                    this.magicProductList = Dt.inst.dMagicShop.magicProductList;
                }
                if (Dt.inst.dMagicShop.unlockList != null)
                {
                    this.unlockList = Dt.inst.dMagicShop.unlockList;
                }
            }

            if (Dt.inst.dCub != null)
            {
                this.cub = Dt.inst.dCub;
            }
            // The order matters: UpdatePanelText needs shopContainer and the new time,
            // LoadShopMask needs both lists, and AddMoneyMessage compares the stored amounts with
            // the new cub values.
            UpdatePanelText();  //倒计时
            LoadShopMask();     //刷新显示商品
            AddMoneyMessage();

            if (!string.IsNullOrEmpty(stat))
            {
                UWinTool.ShowTextPrompt(mMagicShopMain, stat, 10);
            }
        }
        //美女背景线
        void LoadBG()
        {
            // The painting is created at x -1000 and ContLeftShowEffect is given -323. CloseWin
            // hands -1000 back to ContLeftOutEffect.
            mBgCont = UWinTool.CreatPetPainted(this, -1000, -86, 5, 8, 2, true);
            UtilUI.ContLeftShowEffect(mBgCont, -323);
        }
        //显示货币
        public void AddMoneyMessage()
        {

            // On the first call the icons do not exist yet, so they are created without animation.
            // Later calls scroll from the stored amount to the live one, for example gems from 500
            // to 450 after a 50-gem purchase.
            if (mGemText == null)
            {
                mGemText = UtilIcon.GetResourceIcon(bgContainer, -75f, 251, 4, Cf.ItemKindEnum.Gem);
            }
            else
            {
                UtilUI.NumScroll(mGemText, gemNum, Dt.inst.dCub.g, Cf.ItemKindEnum.Gem, 1f);
            }

            if (mGoldText == null)
            {
                mGoldText = UtilIcon.GetResourceIcon(bgContainer, -75f, 293, 4, Cf.ItemKindEnum.Gold);
            }
            else
            {
                UtilUI.NumScroll(mGoldText, goldNum, Dt.inst.dCub.s, Cf.ItemKindEnum.Gold, 1f);
            }
            // Stored after the scroll calls so the next refresh animates from the values now
            // displayed.
            goldNum = Dt.inst.dCub.s;
            gemNum = Dt.inst.dCub.g;
        }

        /// <summary>
        /// Rebuilds the static frame from scratch, replacing any earlier shopContainer along with
        /// everything created under it.
        /// </summary>
        void LoadShop()
        {
            if (shopContainer != null)
            {
                UtilG.Destory(shopContainer);
            }
            shopContainer = RgCreator.CreateContainer(mMagicShopMain, "shopContainer");


            RgSprite shopImg5 = RgCreator.CreateSprite(shopContainer, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 240f, -5f);//主界面背景
            shopImg5.SetStyle(UIBasicSprite.Type.Sliced);
            shopImg5.SetWH(464, 626);
            shopImg5.GetCollider();

            RgCreator.CreateSprite(shopContainer, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 240f, 295f, 4);//title背景
            RgSprite shopImg4 = RgCreator.CreateSprite(shopContainer, "internalNGUI/Atlas/Base/Base", "panel_box_2", 240f, -47f, 6);//商品背景
            shopImg4.SetStyle(UIBasicSprite.Type.Sliced);
            shopImg4.SetWH(428, 493);
            RgCreator.CreateSprite(shopContainer, "internalNGUI/Atlas/Text/Text", "jujiuwu", 240f, 298f, 7);//title名称 
            RgSprite shopImg3 = RgCreator.CreateSprite(shopContainer, "internalNGUI/Atlas/Base/Base", "close_btn", 425f, 288f, 5);//关闭

            // The close button routes through CloseWin, so the exit animation and UMain cleanup
            // run exactly as for any other close.
            shopImg3.GetEventLis(true, true).onClick += CloseWin;

            RgSprite shopImg7 = RgCreator.CreateSprite(shopContainer, "internalNGUI/Atlas/Base/Base", "flag_17", 50f, 230, 2);//商店图背景
            RgSprite shopImg2 = RgCreator.CreateSprite(shopContainer, "internalNGUI/Atlas/Base/Base", "panel_bg_4", 366, 230, 3);//刷新button
            shopImg2.SetStyle(UIBasicSprite.Type.Sliced);
            shopImg2.SetWH(176, 44);
            // The refresh button; ReloadProduct checks gems before asking for confirmation.
            shopImg2.GetEventLis(false, true).onClick += ReloadProduct;
            RgSprite shopImg = RgCreator.CreateSprite(shopContainer, "internalNGUI/Atlas/Base/Base", "gem_icon", 326, 230, 4);//刷新元宝图标
            shopImg.SetWHScale(0.57f);
            RgCreator.CreateSprite(shopContainer, "internalNGUI/Atlas/Text/Text", "shuaxin", 417.6f, 230f, 7);//刷新

            // Static caption beside the countdown. The ticking value lives in mTimeLabel, which
            // UpdatePanelText creates at y 215 just below it.
            RgCreator.CreateText(shopContainer, Lang.inst().Get(2, 311), 80, 240, 24, 20, UIWidget.Pivot.Left, 0f);//倒计时

        }

        /// <summary>
        /// Recreates the countdown and the refresh-cost label inside shopContainer, so it must run
        /// after LoadShop.
        /// </summary>
        void UpdatePanelText()
        {
            // mTimeLabel is null only before the first call. After that the old timer container is
            // destroyed so two countdowns never run at once.
            if (mTimeLabel != null)
            {
                UtilG.Destory(mTimeCont);
            }
            mTimeCont = RgCreator.CreateContainer(shopContainer, "TimeContainer", 0, 0, 1, 0);

            mTimeLabel = RgCreator.CreateText(mTimeCont, "NGUI/Font/num", string.Empty, 80, 215, 24, 20, UIWidget.Pivot.Left, 0f);


            // When the countdown ends, the same j3 action as the refresh button is sent.
            UtilUI.CountDown(mTimeCont, time, mTimeLabel, () =>
            {
                RgNetwork.SendHttp(this.mRt, "action", "&key=j3", 0);
            }, true);

            // UtilG.Destory's return value is assigned back, and the label is then rebuilt with
            // the refresh cost from dMagicShop.g. Without shop data the label is empty.
            moneyLabel = UtilG.Destory(moneyLabel);
            moneyLabel = RgCreator.CreateText(shopContainer, "NGUI/Font/num", string.Empty, 363, 228, 24, 19);
            moneyLabel.Text = Dt.inst.dMagicShop != null ? Dt.inst.dMagicShop.g + (string.Empty) : string.Empty;
            moneyLabel.SetMaxLines(1);
            moneyLabel.SetMaxWidth(100);
            moneyLabel.SetOutline(255, 1, 1);
        }

        void ReloadProduct(GameObject _go)
        {
            // Refreshing costs dMagicShop.g gems. The check runs only when both the player data
            // and the shop data exist.
            if (cub != null && Dt.inst.dMagicShop != null && cub.g < Dt.inst.dMagicShop.g)//金币不足
            {
                UWinTool.ShowSubmitAlert(shopContainer, Lang.inst().Get(2, 103), 10,
                    () =>
                {
                    // Accepting the not-enough-gems alert leaves the shop: it removes the initial
                    // view, updates the background, opens the first-pay window and removes this
                    // window.
                    mRt.RemoveInitial();
                    mRt.UpdateUBg();
                    mRt.UpdateWinFirstPay();
                    mRt.RemoveWinMagicShop();
                }, null, 5
                );
                return;
            }


            string msg = Lang.inst().Get(2, 312);
            // With enough gems, a gem-priced confirmation is shown, and only its confirm callback
            // sends the j3 refresh action.
            UWinTool.SaleSurePanel(shopContainer, Dt.inst.dMagicShop.g, Cf.ItemKindEnum.Gem, 4, 11,
                () =>
            {
                RgNetwork.SendHttp(this.mRt, "action", "&key=j3", 0);
            });
        }

        /// <summary>
        /// Click handler for every row. The index decides between an offer (below
        /// magicProductList.Count) and a locked slot (at or above it).
        /// </summary>
        void SelectProduct(GameObject _go)
        {
            // The parameter is the row index that GetProduct stored as a string, for example "3".
            string indexStr = (string)RgView.GetListener(_go).parameter;
            productIndex = int.Parse(indexStr);

            // Offer rows come first, so a valid offer index is also a valid fgList index. The
            // highlight is moved to this row only.
            if (magicProductList.Count > productIndex)
            {
                for (int i = 0; i < fgList.Count; i++)
                {
                    fgList[i].active = false;
                }
                fgList[productIndex].active = true;

                RDMagicProduct rd = magicProductList[productIndex];

                // Already-bought offers only get highlighted; no popup opens.
                if (rd.flag == 1)//已购买
                {

                }
                else
                {
                    // Every kind branch first replaces alertContainer, so at most one detail popup
                    // exists. Its buy callback uses the same steps in every branch.
                    if (rd.kind == 1 && rd.rdcrb != null)
                    {

                        if (alertContainer != null)
                        {
                            UtilG.Destory(alertContainer);
                        }
                        // Depth 10 keeps the popup above the product mask, which is created at
                        // depth 3.
                        alertContainer = RgCreator.CreateContainer(shopContainer, "alertContainer", 0, 0, 10);


                        UWinTool.ShowRune(alertContainer,
                            () =>
                        {
                            string nameStr = string.Empty;
                            int money = 0;

                            // ctype 1 means the price is in gold and is checked against cub.s. Any
                            // other value means gems, checked against cub.g, for example ctype 2
                            // with costsilver 80 needs cub.g of at least 80.
                            if (rd.ctype == 1)
                            {
                                nameStr = Lang.inst().Get(1, 2);
                                money = cub.s;
                            }
                            else
                            {
                                nameStr = Lang.inst().Get(1, 1);
                                money = cub.g;
                            }
                            // When the player cannot pay, only a notice is shown and the purchase
                            // stops before any confirmation.
                            if (cub != null && money < rd.costsilver)//金币不足
                            {
                                UWinTool.ShowSubmitAlert(shopContainer, nameStr + Lang.inst().Get(2, 313), 11
                                    , null, null, 1, false, true);
                                return;
                            }

                            UtilG.Log(rd.costsilver + "=================" + nameStr);
                            UWinTool.SaleSurePanel(shopContainer, rd.costsilver, rd.ctype == 1 ? Cf.ItemKindEnum.Gold : Cf.ItemKindEnum.Gem, 2, 10, () =>
                            {
                                // Confirmed purchase: j1 with the offer id rd.i. The redraw comes
                                // through MagicShopDataFinish reading Dt.inst.
                                RgNetwork.SendHttp(this.mRt, "action", "&key=j1&a=" + rd.i, 0);
                            }
                            );
                        }, null, 2, 2, -225, 24, 10, rd.rdcrb, false);

                    }
                    else if (rd.kind == 2 && rd.rdccb != null)
                    {

                        if (alertContainer != null)
                        {
                            UtilG.Destory(alertContainer);
                        }
                        alertContainer = RgCreator.CreateContainer(shopContainer, "alertContainer", 0, 0, 10);

                        // Kind 2 resolves the unit's base record by kindId. Material units get a
                        // material card and all others get a monster card, with the same buy
                        // steps.
                        RDUnit tempRDUnit = RDUnit.GetBaseByKindId(rd.rdccb.kindId);

                        // Material units use ShowMaterialCard, whose argument order differs from
                        // the other popups: the position comes before the callback.
                        if (tempRDUnit.kindFunc == Cf.AtkOrDef.Material)
                        {
                            UWinTool.ShowMaterialCard(alertContainer, tempRDUnit, -225, 24, 10,
                                () =>
                            {
                                string nameStr = string.Empty;
                                int money = 0;

                                if (rd.ctype == 1)
                                {
                                    nameStr = Lang.inst().Get(1, 2);
                                    money = cub.s;
                                }
                                else
                                {
                                    nameStr = Lang.inst().Get(1, 1);
                                    money = cub.g;
                                }
                                if (cub != null && money < rd.costsilver)//金币不足
                                {
                                    UWinTool.ShowSubmitAlert(shopContainer, nameStr + Lang.inst().Get(2, 313), 11
                                        , null, null, 1, false, true);
                                    return;
                                }
                                UWinTool.SaleSurePanel(shopContainer, rd.costsilver, rd.ctype == 1 ? Cf.ItemKindEnum.Gold : Cf.ItemKindEnum.Gem, 2, 10, () =>
                                {
                                    RgNetwork.SendHttp(this.mRt, "action", "&key=j1&a=" + rd.i, 0);
                                }
                                );
                            },
                                null, 0f, 2, 2);
                        }
                        else
                        {
                            UWinTool.ShowMonsterCard(alertContainer,
                                () =>
                            {
                                string nameStr = string.Empty;
                                int money = 0;

                                if (rd.ctype == 1)
                                {
                                    nameStr = Lang.inst().Get(1, 2);
                                    money = cub.s;
                                }
                                else
                                {
                                    nameStr = Lang.inst().Get(1, 1);
                                    money = cub.g;
                                }
                                if (cub != null && money < rd.costsilver)//金币不足
                                {
                                    UWinTool.ShowSubmitAlert(shopContainer, nameStr + Lang.inst().Get(2, 313), 11
                                        , null, null, 1, false, true);
                                    return;
                                }
                                UWinTool.SaleSurePanel(shopContainer, rd.costsilver, rd.ctype == 1 ? Cf.ItemKindEnum.Gold : Cf.ItemKindEnum.Gem, 2, 10, () =>
                                {
                                    RgNetwork.SendHttp(this.mRt, "action", "&key=j1&a=" + rd.i, 0);
                                }
                                );

                            },
                                null, 2, 2, -225, 24, 10, tempRDUnit, false);
                        }


                    }
                    else if (rd.kind == 3 && rd.reelIconItem != null)
                    {

                        if (alertContainer != null)
                        {
                            UtilG.Destory(alertContainer);
                        }
                        alertContainer = RgCreator.CreateContainer(shopContainer, "alertContainer", 0, 0, 10);
                        UWinTool.ShowItem(alertContainer, () => {
                            string nameStr = string.Empty;
                            int money = 0;

                            if (rd.ctype == 1)
                            {
                                nameStr = Lang.inst().Get(1, 2);
                                money = cub.s;
                            }
                            else
                            {
                                nameStr = Lang.inst().Get(1, 1);
                                money = cub.g;
                            }
                            if (cub != null && money < rd.costsilver)//金币不足
                            {
                                UWinTool.ShowSubmitAlert(shopContainer, nameStr + Lang.inst().Get(2, 313), 11
                                    , null, null, 1, false, true);
                                return;
                            }
                            UWinTool.SaleSurePanel(shopContainer, rd.costsilver, rd.ctype == 1 ? Cf.ItemKindEnum.Gold : Cf.ItemKindEnum.Gem, 2, 10, () =>
                            {
                                RgNetwork.SendHttp(this.mRt, "action", "&key=j1&a=" + rd.i, 0);
                            }
                            );
                        }, null, 2, 2, -225, 24, 10, rd.reelIconItem, false);
                    }
                }
            }
            else//解锁购买
            {

                // Converts the row to an unlock index. With 6 offers, row 6 gives 0 and row 7
                // gives 1.
                int tempIndex = productIndex - magicProductList.Count;
                // Only the first locked slot responds. Deeper slots, or an empty unlockList, do
                // nothing.
                if (tempIndex == 0 && unlockList.Count > 0)
                {
                    RDUnlock unlock = unlockList[tempIndex];

                    string msg = string.Empty;
                    // Gold takes precedence for the message. The gem text is used only when no
                    // gold price is set.
                    if (unlock.s > 0)
                    {
                        msg = Lang.inst().Get(2, 315, unlock.s);
                    }
                    else if (unlock.g > 0)
                    {
                        msg = Lang.inst().Get(2, 316, unlock.g);
                    }

                    if (alertContainer != null)
                    {
                        UtilG.Destory(alertContainer);
                    }
                    alertContainer = RgCreator.CreateContainer(shopContainer, "alertContainer", 0, 0, 10);

                    UWinTool.ShowSubmitAlert(alertContainer, msg, 10,
                        () =>
                    {
                        // The affordability check runs only after the player confirms. If cub is
                        // missing the request is sent unchecked, and the answer is left to the j2
                        // action.
                        if (cub != null)
                        {
                            if (unlock.s > 0 && cub.s < unlock.s)
                            {
                                UWinTool.ShowSubmitAlert(shopContainer, Lang.inst().Get(2, 212), 11
                                    , null, null, 1, false, true);

                            }
                            else if (unlock.g > 0 && cub.g < unlock.g)
                            {
                                UWinTool.ShowSubmitAlert(shopContainer, Lang.inst().Get(2, 103), 10, () =>
                                {
                                    mRt.RemoveInitial();
                                    mRt.UpdateUBg();
                                    mRt.UpdateWinFirstPay();
                                    mRt.RemoveWinMagicShop();
                                }, null, 5
                                );
                            }
                            else
                            {
                                // Enough currency: j2 unlocks the next slot and carries no index,
                                // because only slot 0 can be chosen.
                                RgNetwork.SendHttp(this.mRt, "action", "&key=j2", 0);
                            }
                        }
                        else
                        {
                            RgNetwork.SendHttp(this.mRt, "action", "&key=j2", 0);
                        }
                    }, null, 2, false, true);
                }



            }

            UtilG.Log("this.productIndex:" + productIndex);
        }

        /// <summary>
        /// Builds one row at (x, y) under parent and returns its container. index must be below
        /// magicProductList.Count plus unlockList.Count, and each call appends one entry to fgList.
        /// </summary>
        RgContainer GetProduct(RgContainer parent, float x = 0f, float y = 0f, int depth = 1, int index = 0)
        {

            RDMagicProduct rd = null;
            RDUnlock unlock = null;


            // An index past the offers maps into unlockList, and exactly one of rd or unlock is
            // set.
            if (magicProductList.Count > index)
            {
                rd = magicProductList[index];
            }
            else
            {
                unlock = unlockList[index - magicProductList.Count];
            }


            RgContainer proCont = RgCreator.CreateContainer(parent, "mItem", x, y, depth);
            RgSprite shoppingSpr = null;
            // The selection highlight starts hidden. SelectProduct turns it on through fgList.
            RgTexture selectSpr = RgCreator.CreateTexture(proCont, "internalNGUI/Textures/panel_15", "panel_15", 0f, 0, 2);
            selectSpr.active = false;
            fgList.Add(selectSpr);


            if (rd != null)
            {
                // A bought offer shows the bought mark and its icon but no name or price. The row
                // stays clickable, although SelectProduct ignores it.
                if (rd.flag == 1)
                {
                    RgCreator.CreateSprite(proCont, "internalNGUI/Atlas/Text/Text", "yigoumai", -21f, 0f, 4);//已购买
                    shoppingSpr = RgCreator.CreateSprite(proCont, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 0f, 0f, 0);//商品背景
                    shoppingSpr.SetStyle(UIBasicSprite.Type.Sliced);
                    shoppingSpr.SetWH(406, 107);

                    string labStr = string.Empty;
                    string atlas = string.Empty;
                    string spName = string.Empty;

                    RgContainer itemCont = null;    //物品类型
                    if (rd.kind == 1 && rd.rdcrb != null)
                    {
                        labStr = UtilText.RuneName(rd.rdcrb);
                        if (rd.rdcrb.quality == RDRune.RuneQuality.Legend)
                        {
                            // Legendary rune names are wrapped in an NGUI colour tag, closed by
                            // [-].
                            labStr = "[f6e71d]" + labStr + "[-]";
                        }
                        itemCont = UtilIcon.GetRuneItem2(proCont, rd.rdcrb, -148f, 0, 5);
                        itemCont.RemoveCollider();

                    }
                    else if (rd.kind == 2 && rd.rdccb != null)
                    {

                        var unitInfo = UtilItem.GetUnitIconInfo(rd.rdccb);
                        atlas = unitInfo.Value;
                        spName = unitInfo.Key;

                        labStr = rd.rdccb.name;

                        itemCont = UtilIcon.GetUnitIcon(rd.rdccb, proCont, -148f, 0);
                        itemCont.RemoveCollider();

                    }
                    else if (rd.kind == 3 && rd.reelIconItem != null)
                    {
                        labStr = rd.reelIconItem.name;
                        atlas = "externalNGUI/Atlas/IconItem/IconItem";
                        // Item icons are looked up by id in the item icon atlas, with a frame
                        // drawn one depth above.
                        spName = "icon_award_" + rd.reelIconItem.id;
                        RgSprite itemBG = RgCreator.CreateSprite(proCont, atlas, spName, -148f, 0, 4);
                        RgSprite itemFG = RgCreator.CreateSprite(proCont, "internalNGUI/Atlas/Base/Base", "frame_1", -148f, 0, 5);
                        itemFG.SetWH(94, 94);
                    }

                }
                else
                {
                    shoppingSpr = RgCreator.CreateSprite(proCont, "internalNGUI/Atlas/Base/Base", "panel_bg_10", 0f, 0f, 0);//商品背景
                    shoppingSpr.SetStyle(UIBasicSprite.Type.Sliced);
                    shoppingSpr.SetWH(406, 107);

                    string labStr = string.Empty;
                    string atlas = string.Empty;
                    string spName = string.Empty;

                    RgContainer itemCont = null;    //物品类型
                    if (rd.kind == 1 && rd.rdcrb != null)
                    {
                        labStr = UtilText.RuneName(rd.rdcrb);
                        if (rd.rdcrb.quality == RDRune.RuneQuality.Legend)
                        {
                            labStr = "[f6e71d]" + labStr + "[-]";
                        }
                        itemCont = UtilIcon.GetRuneItem2(proCont, rd.rdcrb, -148f, 0, 5);
                        itemCont.RemoveCollider();
                    }
                    else if (rd.kind == 2 && rd.rdccb != null)
                    {

                        var unitInfo = UtilItem.GetUnitIconInfo(rd.rdccb);
                        atlas = unitInfo.Value;
                        spName = unitInfo.Key;

                        labStr = rd.rdccb.name;

                        itemCont = UtilIcon.GetUnitIcon(rd.rdccb, proCont, -148, 0);
                        itemCont.RemoveCollider();

                    }
                    else if (rd.kind == 3 && rd.reelIconItem != null)
                    {
                        labStr = rd.reelIconItem.name;
                        atlas = "externalNGUI/Atlas/IconItem/IconItem";
                        spName = "icon_award_" + rd.reelIconItem.id;
                        RgSprite itemBG = RgCreator.CreateSprite(proCont, atlas, spName, -148f, 0, 4);
                        RgSprite itemFG = RgCreator.CreateSprite(proCont, "internalNGUI/Atlas/Base/Base", "frame_1", -148f, 0, 5);
                        itemFG.SetWH(94, 94);

                        // Writes the offer quantity into the shared item record before printing it
                        // as "x" plus the count.
                        rd.reelIconItem.count = rd.num;
                        RgLabel itemNum = RgCreator.CreateText(proCont, "NGUI/Font/num", "x" + rd.reelIconItem.count, -115.6f, -25f, 6, 25, UIWidget.Pivot.Right);
                    }

                    RgLabel lab = RgCreator.CreateText(proCont, string.Empty, -98f, 20, 26, 25);
                    lab.Text = labStr;
                    lab.SetMaxLines(1);
                    lab.SetMaxWidth(290);
                    lab.SetOutline(1143543215, 1, 1);

                    string coinAtlas = string.Empty;
                    // Same currency rule as the purchase check: ctype 1 shows the gold icon and
                    // the gem icon covers all other values.
                    if (rd.ctype == 1)
                    {
                        coinAtlas = "gold_icon";
                    }
                    else
                    {
                        coinAtlas = "gem_icon";
                    }

                    RgSprite shopImg4 = RgCreator.CreateSprite(proCont, "internalNGUI/Atlas/Base/Base", coinAtlas, -80, -20, 6);
                    shopImg4.SetWHScale(0.5f);
                    RgLabel coinLab = RgCreator.CreateText(proCont, "NGUI/Font/num", string.Empty, -55, -25, 25, 22);
                    coinLab.Text = rd.costsilver + (string.Empty);
                    coinLab.SetMaxLines(1);
                    coinLab.SetMaxWidth(240);
                    coinLab.SetOutline(255, 1, 1);
                }
            }
            else
            {
                shoppingSpr = RgCreator.CreateSprite(proCont, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 0f, 0f, 0);//商品背景
                shoppingSpr.SetStyle(UIBasicSprite.Type.Sliced);
                shoppingSpr.SetWH(406, 107);

                RgSprite lock1 = RgCreator.CreateSprite(proCont, "internalNGUI/Atlas/Base/Base", "lock_1", -148, 0, 2);
                RgSprite lock2 = RgCreator.CreateSprite(proCont, "internalNGUI/Atlas/Base/Base", "frame_1", -148, 0, 3);
                lock2.SetWH(94, 94);
                RgSprite locked = RgCreator.CreateSprite(proCont, "internalNGUI/Atlas/Base/Base", "locked", -21f, 20, 4);

                RgLabel moneyLb = RgCreator.CreateText(proCont, "NGUI/Font/num", string.Empty, -55, -20, 25, 19);
                moneyLb.SetMaxLines(1);
                moneyLb.SetMaxWidth(240);
                moneyLb.SetOutline(255, 1, 1);

                string sp = string.Empty;
                // When both prices are set, the second check overrides the first. A slot with s
                // 100 and g 20 shows the gem icon and "20".
                if (unlock.s > 0)
                {
                    sp = "gold_icon";
                    moneyLb.Text = unlock.s + (string.Empty);
                }
                if (unlock.g > 0)
                {
                    sp = "gem_icon";
                    moneyLb.Text = unlock.g + (string.Empty);
                }
                RgSprite moneySp = RgCreator.CreateSprite(proCont, "internalNGUI/Atlas/Base/Base", sp, -80, -20, 4);
                moneySp.SetWHScale(0.5f);

            }


            if (shoppingSpr != null)
            {
                // Both branches set flag to true, so every row's background gets the click
                // listener.
                bool flag = false;
                if (rd != null && rd.flag == 0)
                {
                    flag = true;
                }
                else
                {
                    flag = true;
                }

                if (flag)
                {
                    UIEventListener lis = shoppingSpr.GetEventLis(false, true);
                    // Stores the row index as text. SelectProduct parses it back with int.Parse.
                    lis.parameter = index + (string.Empty);
                    lis.onClick += this.SelectProduct;
                }
                // Dragging a row scrolls the list vertically through the transform of the mask's
                // parent.
                shoppingSpr.SetDragScroll(parent.parent.tf, UIScrollView.Movement.Vertical);

            }





            return proCont;
        }

        /// <summary>
        /// Rebuilds the scrolling list under shopContainer. The mask's position is carried over, so
        /// a redraw keeps the player's scroll offset.
        /// </summary>
        void LoadShopMask()
        {

            // Saved before the old mask is destroyed along with shopMaskContainer.
            if (productMask != null)
            {
                pos1 = productMask.tf.position;
            }

            if (shopMaskContainer != null)
            {
                UtilG.Destory(shopMaskContainer);
            }
            shopMaskContainer = RgCreator.CreateContainer(shopContainer, "shopMaskContainer");

            productMask = UtilUI.CreateMask(shopMaskContainer, new Vector3(0f + 240, -47f, 0), new Vector4(0f, 0f, 418, 478), 3, 0);
            // On the first build pos1 is still zero and the mask stays at its created position.
            if (!pos1.Equals(Vector3.zero))
            {
                productMask.tf.position = pos1;
            }

            int startY = 183;
            // Clearing here keeps fgList index-aligned with the rows that GetProduct creates
            // below.
            fgList.Clear();
            int offerCount = magicProductList.Count;
            int lockedCount = unlockList.Count;
            for (int i = 0; i < offerCount + lockedCount; i++)
            {
                // Rows step down 115 units from y 183: rows 0, 1 and 2 sit at 183, 68 and -47.
                // Each background is 107 tall, which leaves 8 units between rows.
                RgContainer itemCont = GetProduct(productMask, 0f, startY - 115 * i, 1, i);
            }

        }

        /// <summary>
        /// Builds the whole window. The shop request goes out before any container exists, and the
        /// first draw uses whatever shop data Dt.inst already holds.
        /// </summary>
        private void AddStatic()
        {

            UtilUI.CreateColorCoverLayer(this);

            // Tells the magic-shop building on the home scene to update its icon with false once
            // the window opens.
            EHomeScene.instance.mBuildDic[Cf.BuildEnum.MagicShop].MagicShopUpdateIcon(false);

            LoadData();


            mCont = RgCreator.CreateContainer(this, "mCont", 0, 0, 0);

            bgContainer = RgCreator.CreateContainer(mCont, "bgContainer");

            mMagicShopMain = RgCreator.CreateContainer(mCont, "mMagicShopMain", 0, 0, 2);


            // This container and the mask container below it are placeholders: LoadShop destroys
            // shopContainer and creates a new one, and LoadShopMask does the same for
            // shopMaskContainer.
            shopContainer = RgCreator.CreateContainer(mMagicShopMain, "shopContainer");

            shopMaskContainer = RgCreator.CreateContainer(shopContainer, "shopMaskContainer");



            LoadBG();
            // LoadShop must come before LoadShopMask, because the mask container is created under
            // the shopContainer that LoadShop replaces.
            LoadShop();
            LoadShopMask();

            // Set before AddMoneyMessage so the first icons start from the live values.
            goldNum = Dt.inst.dCub.s;
            gemNum = Dt.inst.dCub.g;
            AddMoneyMessage();

            //引导
            InitGuide();
        }

        /// <summary>
        /// Advances the tutorial only at step eighteen, sub-step 3, and only when guide mode is on
        /// and that step exists.
        /// </summary>
        void InitGuide()
        {
            if (Cf.IS_GUIDE && Cf.IsHaveGuide(Cf.GuideStep.Step_eighteen) && Cf.GUIDE_STEP == Cf.GuideStep.Step_eighteen && Cf.GUIDE_STEP_IDX == 3)
            {
                UI.instance.uMain.UpdateGuide();
            }
        }

        /// <summary>
        /// Runs the exit effects, then tears down the window. base.CloseWin and the UMain calls are
        /// inside the callback given to SetWinNewEffect3, not run directly.
        /// </summary>
        public override void CloseWin(GameObject _go)
        {

            // Passes -1000 to ContLeftOutEffect, the same x at which LoadBG created the painting.
            UtilUI.ContLeftOutEffect(mBgCont, -1000);

			// Inside the callback, this window is removed from UMain, then the background, and the
			// initial view is updated with false.
			UtilUI.SetWinNewEffect3(mCont,()=>{
				base.CloseWin(_go);
				mRt.RemoveWinMagicShop();
				mRt.RemoveUBg();
				mRt.UpdateInitial(false);
			});
        }
    }


}
