/*
 * Builds a modal guild-war information window with three parts: a fixed frame with a summary strip
 * along the bottom, a column of six tab buttons on the left, and a scrollable content area on the
 * right whose rows come from Dt.inst data objects. Init must run first, because AddStatic creates
 * mWinCont, which is the parent of both the tab container and the content container. Clicking a
 * tab stores its index, redraws the tab column and sends an HTTP request through RgNetwork with
 * mRt and that index; the click handler itself draws no content. Each public Add* method discards
 * mInfoCont and draws one view from its Dt.inst collection, while private helpers turn a level
 * number into badge and star sprites. Closing plays an exit effect and then asks mRt to remove the
 * window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.RgOne
{
    /// <summary>
    /// Window class built on UWin. Every widget is created in code through RgCreator under mWinCont
    /// or one of its descendants, so each position and size below is a local offset inside that
    /// tree.
    /// </summary>
    public class UWinGFMessage : UWin
    {
        
        /// <summary>
        /// Owner passed to Init. ClickMenu hands it to RgNetwork.SendHttp, and CloseWin calls
        /// RemoveWinGuildFightMessage on it, so both depend on Init having run.
        /// </summary>
        public UMain mRt;
        /// <summary>
        /// Root container created in AddStatic. The tab container and content container are its
        /// children, and the opening and closing effects are applied to it.
        /// </summary>
        public RgContainer mWinCont;
        /// <summary>
        /// Content area for the current tab. Each Add* method passes the old one to UtilG.Destory
        /// and assigns a fresh container, so only the most recently drawn view is kept in this
        /// field.
        /// </summary>
        public RgContainer mInfoCont;
        /// <summary>
        /// Tab column. AddMenu replaces it whole on each call instead of moving the highlight in
        /// place.
        /// </summary>
        public RgContainer mMenuCont;

        /// <summary>
        /// Index into mMenuName of the highlighted tab. It starts at 0, so the first tab is
        /// highlighted when the window opens, and clicking that tab before any other returns early
        /// without sending a request.
        /// </summary>
        private int mSelectMenuIndex;

        /// <summary>
        /// Sprite names in the Text atlas, one per tab, drawn over the buttons. The array length
        /// sets how many buttons AddMenu draws, and each name's position is the index ClickMenu
        /// maps to a request name. Both lists must stay in the same order, with six entries at
        /// indexes 0 to 5.
        /// </summary>
        private string[] mMenuName = new string[]{ "gongji" , "fangshou" , "zhandoujilu" , "gongxiandu" , "gonghuipaiming" , "meizhoujiangli" };


        /// <summary>
        /// Only forwards to the UWin constructor; no widgets exist until Init is called.
        /// </summary>
        public UWinGFMessage() : base()
        {

        }
        /// <summary>
        /// Entry point, called with the owning UMain. The order matters: AddStatic creates
        /// mWinCont, AddMenu parents its tabs to it, and the opening effect then runs on the
        /// finished tree. No content view is drawn here, so mInfoCont stays unassigned until one of
        /// the Add* methods is called.
        /// </summary>
        public override void Init(UMain _uMain)
        {
            mRt = _uMain;

            AddStatic();

            AddMenu();

            // The opening effect is applied last, so it acts on the backdrop, frame, strip and tab
            // column together.
            UtilUI.SetWinNewEffect2(mWinCont);
        }
        /// <summary>
        /// Creates mWinCont and the widgets that do not change per tab: backdrop, frame, title,
        /// close button and the bottom summary strip. The strip values are read from Dt.inst only
        /// here, so later changes to that data do not show until the window is built again.
        /// </summary>
        private void AddStatic()
        {
            mWinCont = RgCreator.CreateContainer(this, "mWinCont");
            mWinCont.SetPanel().depth = 3;
            mWinCont.SetPanel().sortingOrder = 3;
            var bg_white = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_white");
            bg_white.SetStyle(UIBasicSprite.Type.Sliced);
            bg_white.SetColor(0x00000001);
            // The backdrop is sized 50 larger than Cf.screenToAppWidth and Cf.screenToAppHeight.
            // For example, values of 1136 and 640 give 1186 by 690, an overhang of 25 on each side
            // when centred.
            bg_white.SetWH(Cf.screenToAppWidth + 50, Cf.screenToAppHeight + 50);
            UtilUI.CreateColorCoverLayer(mWinCont, 1.0f);

            // The main frame texture sits at (0, -5). It is drawn sliced with the border values
            // (53, 35, 53, 125), so it stretches to 952 by 630 while those edge bands keep their
            // size.
            var panel_0 = RgCreator.CreateTexture(mWinCont, "internalNGUI/Textures/panel_0", "panel_0", 0, -5, 0);
            panel_0.SetStyle(UIBasicSprite.Type.Sliced, new Vector4(53, 35, 53, 125));
            panel_0.SetWH(952, 630);

            // The scale effect is given both the root container and the frame sprite panel_0.
            UtilUI.WinScaleEffect(mWinCont, panel_0);

            // A corner flag at the top left of the frame, rotated -90 degrees about Z.
            var flag_130 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_130", -418, 260, 3);
            flag_130.RZ = -90;

            // Inner background, 900 by 484 at y 16. It fills the band between the title at the top
            // and the summary strip at y -266.
            var panel_bg_2 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2", 0, 16, 2);
            panel_bg_2.SetStyle(UIBasicSprite.Type.Sliced);
            panel_bg_2.SetWH(900, 484);

            // Content box at x 74, sized 728 by 466. The scroll masks in the Add* methods sit at x
            // 72 or 75 with width 720, so they fit over this box, to the right of the tab column
            // at x -362.
            var panel_box_2 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_box_2", 74, 16, 2);
            panel_box_2.SetStyle(UIBasicSprite.Type.Sliced);
            panel_box_2.SetWH(728, 466);




            // Title plate at y 293, with the title text sprite from the Text atlas 5 units above
            // it at depth 2.
            var panel_name_bg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 0, 293);
            panel_name_bg.SetStyle(UIBasicSprite.Type.Sliced);
            panel_name_bg.SetWH(386, 48);
            var gonghuizhanxinxi = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "gonghuizhanxinxi", 0, 298, 2);


            // Close button at the top-right corner. Its click is routed straight to CloseWin,
            // whose GameObject parameter matches the UIEventListener click delegate.
            var close_btn = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "close_btn", 419, 287, 2);
            UIEventListener evt_clsoe1 = close_btn.GetEventLis();
            evt_clsoe1.onClick += CloseWin;

            // Bottom strip, 902 by 68 at y -266. The guild name, score and rank drawn below share
            // that y value, so they line up along the strip.
            var panel_box_22 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_box_2", 0, -266, 2);
            panel_box_22.SetStyle(UIBasicSprite.Type.Sliced);
            panel_box_22.SetWH(902, 68);

            // The same flag_130 sprite appears at both ends of the strip. The copy at x 456 is
            // turned 180 degrees about Y so it mirrors the one at -456.
            RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_130", -456, -268, 3);

            var flag_1302 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_130", 456, -268, 3);
            flag_1302.RY = 180;

            // The guild name from Dt.inst.dGuild.gn is centred at x -286 on the left part of the
            // strip.
            RgCreator.CreateText(mWinCont, Dt.inst.dGuild.gn, -286, -266, 20, 26, UIWidget.Pivot.Center, 0, 0xFAECBBFF);



            // The score icon jifen is shown at 0.6 scale, with the score label left-pivoted at x
            // 104 so longer numbers grow to the right.
            var jifen = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "jifen", 30, -266, 2);
            jifen.SetScale(0.6f);
            // Concatenating with an empty string turns the score into text. The label is created
            // with the shared text colour and then set to white.
            RgCreator.CreateText(mWinCont, "" + Dt.inst.dGuild.gscore, 104, -266, 20, 22, UIWidget.Pivot.Left, 0, 0xFAECBBFF).SetColor(Color.white);

            // Rank icon at x 268. The rank value comes from dGuildWar, a different data object
            // from the name and score above.
            var rank_2 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "rank_2", 268, -266, 5);
            RgCreator.CreateText(mWinCont, "" + Dt.inst.dGuildWar.rank, 364, -266, 20, 22, UIWidget.Pivot.Center, 0, 0xFAECBBFF).SetColor(Color.white);
        }
        /// <summary>
        /// Rebuilds the whole tab column from mMenuName and mSelectMenuIndex. It is public, and
        /// ClickMenu calls it again after each change, so any other code that changes the selection
        /// must call it to move the highlight.
        /// </summary>
        public void AddMenu()
        {
            // The old column is passed to UtilG.Destory, and the field takes its return value
            // before the replacement is created. On the first call, from Init, the field has not
            // yet been assigned.
            mMenuCont = UtilG.Destory(mMenuCont);
            mMenuCont = RgCreator.CreateContainer(mWinCont, "mMenuCont");

            for (int i = 0; i < mMenuName.Length; i++)
            {
                // Tabs stack downward 62 units apart starting at y 200: index 0 sits at 200, index
                // 3 at 14 and index 5 at -110.
                var mItem =  RgCreator.CreateContainer(mMenuCont, "mItem", -362, 200 -  62 * i, 1);

                RgSprite menuBtn = null;
                // The selected tab gets an extra 150 by 68 panel_bg_5 frame behind a bg_75 button,
                // while other tabs get only bg_76. Both button sprites are 146 by 47, so the label
                // position does not shift when the selection changes.
                if (i == mSelectMenuIndex)
                {
                    var panel_bg_5 = RgCreator.CreateSprite(mItem, "internalNGUI/Atlas/Base/Base", "panel_bg_5");
                    panel_bg_5.SetStyle(UIBasicSprite.Type.Sliced);
                    panel_bg_5.SetWH(150, 68);

                    menuBtn = RgCreator.CreateSprite(mItem, "internalNGUI/Atlas/Base/Base", "bg_75", 0,0,2);
                    menuBtn.SetStyle(UIBasicSprite.Type.Sliced);
                    menuBtn.SetWH(146, 47);

                    
                }else
                {
                    menuBtn = RgCreator.CreateSprite(mItem, "internalNGUI/Atlas/Base/Base", "bg_76", 0,0,2);
                    menuBtn.SetStyle(UIBasicSprite.Type.Sliced);
                    menuBtn.SetWH(146, 47);
                }
                // The label sprite is named by this tab's entry in mMenuName and sits at depth 3,
                // above the button at depth 2.
                var text =  RgCreator.CreateSprite(mItem, "internalNGUI/Atlas/Text/Text", mMenuName[i], 0, 0, 3);

                // The tab index is stored as the listener parameter so the shared ClickMenu
                // handler can tell which button was pressed. Only the button sprite gets the
                // listener, not the frame or the label.
                UIEventListener evt_clsoe1 = menuBtn.GetEventLis();
                evt_clsoe1.parameter = i;
                evt_clsoe1.onClick += ClickMenu;

            }
        }


        /// <summary>
        /// Click handler for every tab. It reads the index back from the clicked object's listener
        /// and ignores a click on the tab that is already selected. Otherwise it records the new
        /// index, redraws the tabs and sends the matching request. It does not touch mInfoCont, so
        /// the previous tab's content stays on screen until an Add* method runs.
        /// </summary>
        private void ClickMenu(GameObject _go)
        {
            // Unboxes the int that AddMenu stored, so the parameter must hold an int for the cast
            // to succeed.
            int index = (int)RgView.GetListener(_go).parameter;
            // A repeated click on the current tab causes no redraw and no request.
            if(mSelectMenuIndex == index )
            {
                return;
            }
            mSelectMenuIndex = index;

            // The redraw happens before the request is sent, so the highlight has already moved
            // when SendHttp is called.
            AddMenu();

            // Each tab index from 0 to 5 selects one request name. Every call passes mRt, an empty
            // string and the selected index, and any other index falls through without a request.
            if(index == 0)
            {
                RgNetwork.SendHttp(mRt, "gwardek", string.Empty ,mSelectMenuIndex);
            }
            else if(index == 1)
            {
                RgNetwork.SendHttp(mRt, "gwardef" , string.Empty ,mSelectMenuIndex);
            }
            else if(index == 2)
            {
                RgNetwork.SendHttp(mRt, "gwarrecord" , string.Empty ,mSelectMenuIndex);
            }
            else if(index == 3)
            {
                RgNetwork.SendHttp(mRt, "gwarcont" , string.Empty ,mSelectMenuIndex);
            }
            else if(index == 4)
            {
                RgNetwork.SendHttp(mRt, "guildranking" , string.Empty ,mSelectMenuIndex);
            }
            else if(index == 5)
            {
                RgNetwork.SendHttp(mRt, "gwarweekawd" , string.Empty ,mSelectMenuIndex);
            }

        }

        /// <summary>
        /// Draws the view from Dt.inst.dGwardek.gs: one header row per group, followed by that
        /// group's detail rows from ts, all inside one scroll mask. Fields with dek in their name
        /// go on the left at x -302, and fields with def go on the right at x 302.
        /// </summary>
        public void AddAtkInfo()
        {
            mInfoCont = UtilG.Destory(mInfoCont);
            mInfoCont = RgCreator.CreateContainer(mWinCont, "mInfoCont");

            // A list with zero or fewer entries shows a single localized message in place of the
            // mask.
            if (Dt.inst.dGwardek.gs.Count <= 0)
            {
                var noattk_text = RgCreator.CreateText(mInfoCont, Lang.inst().Get(2, 1151), 67 , 47 , 20 , 24  , UIWidget.Pivot.Center , 0 , 0xFAECBBFF);
                noattk_text.SetColor(Color.white);
            }else
            {
                // The mask at (72, 16) clips a 720 by 442 area over the content box. Every header
                // and detail row is created as a direct child of the returned container.
                RgContainer mask = UtilUI.CreateMask(mInfoCont, new Vector3(72, 16, 0),
                    new Vector4(0, 0, 720, 442), 4, 4, false);

                // posY is a running cursor shared by header and detail rows, and each row of
                // either kind moves it down 100. For example, group 0 with two detail rows puts
                // its header at 170 and its rows at 70 and -30, so group 1 starts at -130.
                float posY = 170;

                for (int i = 0; i < Dt.inst.dGwardek.gs.Count; i++)
                {
                    var tItemCont =  RgCreator.CreateContainer(mask, "tItemCont", -2, posY, 5);

                    var title_bg =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "panel_bg_11");
                    title_bg.SetStyle(UIBasicSprite.Type.Sliced);
                    // Each row background is 700 by 90 and forwards drags to the transform of the
                    // mask's parent, so dragging on a row scrolls the list.
                    title_bg.SetWH(700, 90);
                    title_bg.SetDragScroll(mask.parent.tf);

                    RgSprite atk_bg = RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "panel_bg_2", -302,0,2);

                    // The group's image id is resolved to a unit record. UtilItem then returns a
                    // pair whose Value is used as the atlas path and whose Key as the sprite name.
                    // Every unit icon below is built the same way.
                    RDUnit base_data = RDUnit.GetBaseByKindId(Dt.inst.dGwardek.gs[i].gdekimg);
                    KeyValuePair<string, string> icon_info_map2 = UtilItem.GetUnitIconInfo(base_data);

                    RgSprite atkicon = RgCreator.CreateSprite(tItemCont, icon_info_map2.Value , icon_info_map2.Key, -302,0,3);
                    // The name is left-pivoted at x -250, so it starts just right of the icon at
                    // -302 and grows toward the centre.
                    RgCreator.CreateText(tItemCont, Dt.inst.dGwardek.gs[i].gdekname, -250,0,  20 , 18  , UIWidget.Pivot.Left , 0 , 0xFAECBBFF).SetColor(Color.yellow);

                    // Left emblem: a flag_76 rotated -90 degrees, with two gf_flag_12 sprites at
                    // the same spot. The second is turned 180 degrees about Y, so the pair forms a
                    // mirrored image.
                    var huishou_icon =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "flag_76", -76, -4, 4);
                    huishou_icon.RZ = -90;
                    huishou_icon.SetScale(0.8f);

                    var gf_flag_12_1 =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "gf_flag_12",-76, 0, 5);


                    gf_flag_12_1.SetScale(0.8f);

                    var gf_flag_12_2 =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "gf_flag_12", -76, 0, 5);
                    gf_flag_12_2.RY = 180;
                    gf_flag_12_2.SetScale(0.8f);

                    // The centre divider gf_flag_34 is drawn at full scale in header rows; detail
                    // rows use it at 0.8.
                    var gf_flag_34 =  RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "gf_flag_34",0,0,5);


                    RgSprite def_bg =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "panel_bg_2", 302,0,2);
                    RDUnit base_data0 = RDUnit.GetBaseByKindId(Dt.inst.dGwardek.gs[i].gdefimg);

                    KeyValuePair<string, string> icon_info_map0 = UtilItem.GetUnitIconInfo(base_data0);
                    RgSprite defIcon =  RgCreator.CreateSprite(tItemCont, icon_info_map0.Value, icon_info_map0.Key, 302,0,3);
                    // The right name is right-pivoted at x 250, so it ends there and extends
                    // toward the centre, mirroring the left label at -250.
                    RgCreator.CreateText(tItemCont, Dt.inst.dGwardek.gs[i].gdefname, 250, 0, 20, 18, UIWidget.Pivot.Right , 0 , 0xFAECBBFF).SetColor(Color.yellow);

                    // The right emblem at x 76 mirrors the position of the left one at -76 but
                    // uses a single gf_flag_35.
                    var gongji_icon =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "flag_76", 76, -4, 4);
                    gongji_icon.RZ = -90;
                    gongji_icon.SetScale(0.8f);


                    var gf_flag_35 =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "gf_flag_35",76,0,5);
                    gf_flag_35.SetScale(0.8f);

                    // The header took one 100-unit slot, so the first detail row starts 100 lower.
                    posY -= 100;

                    for (int j = 0; j < Dt.inst.dGwardek.gs[i].ts.Count; j++)
                    {
                        // Detail rows are separate containers under the mask, not children of the
                        // header. Their 700 by 76 background is shifted 7 down inside the slot.
                        var tItemCont2 =  RgCreator.CreateContainer(mask, "tItemCont", -2, posY, 5);
                        var title2_bg =  RgCreator.CreateSprite(tItemCont2, "internalNGUI/Atlas/Base/Base", "panel_bg_11",0, -7);

                       
                        title2_bg.SetStyle(UIBasicSprite.Type.Sliced);
                        title2_bg.SetWH(700, 76);
                        title2_bg.SetDragScroll(mask.parent.tf);
                        RgSprite tatk_bg =  RgCreator.CreateSprite(tItemCont2,"internalNGUI/Atlas/Base/Base", "panel_bg_2", -302,0,2);
                            
                        RDUnit tbase_data0 = RDUnit.GetBaseByKindId(Dt.inst.dGwardek.gs[i].ts[j].udekimg);
                        KeyValuePair<string, string> icon_info_maptatkicon = UtilItem.GetUnitIconInfo(tbase_data0);
                        var tatkicon =  RgCreator.CreateSprite(tItemCont2, icon_info_maptatkicon.Value, icon_info_maptatkicon.Key, -302,0,3);

                        // Level and name are stacked on the left at y 2 and -32. The name is
                        // limited to 146 by 18 so it stays beside the icon.
                        RgCreator.CreateText(tItemCont2, "lv." + Dt.inst.dGwardek.gs[i].ts[j].udeklvl, -250, 2, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF).SetColor(Color.white);
                        RgCreator.CreateText(tItemCont2, Dt.inst.dGwardek.gs[i].ts[j].udekname, -250, -32, 20, 18, UIWidget.Pivot.Left, 0, 0xFAECBBFF).SetMaxWidthAndHeight(146, 18).SetColor(Color.white);

                        var huishou_flag =  RgCreator.CreateSprite(tItemCont2, "internalNGUI/Atlas/Base/Base", "flag_130", -136, 22, 2);

                        RgSprite gf_flag_icon2 =null;
                        string huishou_text = string.Empty;
                        // dekres picks the left result sprite and text: 0 gives gf_flag_32 with
                        // text 1175, 1 gives gf_flag_31 with 1177, and -1 gives gf_flag_33 with
                        // 1176. Any other value draws no sprite and leaves the text empty.
                        if(Dt.inst.dGwardek.gs[i].ts[j].dekres == 0)
                        {
                            gf_flag_icon2 = RgCreator.CreateSprite(tItemCont2, "internalNGUI/Atlas/Base/Base", "gf_flag_32", -77, 0, 2);
                            huishou_text = Lang.inst().Get(2, 1175);

                        }else if(Dt.inst.dGwardek.gs[i].ts[j].dekres == 1)
                        {
                            gf_flag_icon2 = RgCreator.CreateSprite(tItemCont2, "internalNGUI/Atlas/Base/Base", "gf_flag_31", -77, 0, 2);
                            huishou_text = Lang.inst().Get(2, 1177);
                        }else if(Dt.inst.dGwardek.gs[i].ts[j].dekres == -1)
                        {
                            gf_flag_icon2 = RgCreator.CreateSprite(tItemCont2,"internalNGUI/Atlas/Base/Base", "gf_flag_33", -77, 0, 2);
                            huishou_text = Lang.inst().Get(2, 1176);
                        }


                        var gf_flag_342 =  RgCreator.CreateSprite(tItemCont2, "internalNGUI/Atlas/Base/Base", "gf_flag_34",0,0,5);
                        gf_flag_342.SetScale(0.8f);

                        // The right side repeats the left layout at positive x, using the udef
                        // fields.
                        RgSprite tdef_bg =  RgCreator.CreateSprite(tItemCont2,"internalNGUI/Atlas/Base/Base", "panel_bg_2", 302,0,2);
                            
                        RDUnit tbase_data02 = RDUnit.GetBaseByKindId(Dt.inst.dGwardek.gs[i].ts[j].udefimg);
                        KeyValuePair<string, string> icon_info_maptdefIcon = UtilItem.GetUnitIconInfo(tbase_data02);
                        var tdefIcon =  RgCreator.CreateSprite(tItemCont2,icon_info_maptdefIcon.Value, icon_info_maptdefIcon.Key , 302,0,3);

                        RgCreator.CreateText(tItemCont2, "lv." + Dt.inst.dGwardek.gs[i].ts[j].udeflvl, 250, 2, 20, 20, UIWidget.Pivot.Right , 0 , 0xFAECBBFF).SetColor(Color.white);
                        RgCreator.CreateText(tItemCont2, Dt.inst.dGwardek.gs[i].ts[j].udefname, 250,-32,  20 , 18  , UIWidget.Pivot.Right , 0 , 0xFAECBBFF).SetMaxWidthAndHeight(146, 18).SetColor(Color.white);

                        // The right flag is turned 180 degrees about Y, mirroring the one at x
                        // -136.
                        var gongji_flag =  RgCreator.CreateSprite(tItemCont2, "internalNGUI/Atlas/Base/Base", "flag_130",136,22,2);
                        gongji_flag.RY = 180;

                        RgSprite huishou_icon2 =null;
                        string pp = string.Empty;
                        // The right side reads the same dekres with 0 and 1 swapped relative to
                        // the left: 0 gives gf_flag_31 with 1177, 1 gives gf_flag_32 with 1175,
                        // and -1 gives gf_flag_33 with 1176 on both sides.
                        if(Dt.inst.dGwardek.gs[i].ts[j].dekres == 0)
                        {
                            huishou_icon2 = RgCreator.CreateSprite(tItemCont2, "internalNGUI/Atlas/Base/Base", "gf_flag_31",77,0,2);
                            pp = Lang.inst().Get(2, 1177);

                        }else if(Dt.inst.dGwardek.gs[i].ts[j].dekres == 1)
                        {
                            huishou_icon2 = RgCreator.CreateSprite(tItemCont2, "internalNGUI/Atlas/Base/Base", "gf_flag_32",77,0,2);
                            pp = Lang.inst().Get(2, 1175);
                        }else if(Dt.inst.dGwardek.gs[i].ts[j].dekres == -1)
                        {
                            huishou_icon2 = RgCreator.CreateSprite(tItemCont2,"internalNGUI/Atlas/Base/Base", "gf_flag_33", 77, 0, 2);
                            pp = Lang.inst().Get(2, 1176);
                        }


                        // Left result, time and right result are joined with single spaces into
                        // one label. For example, dekres 0 gives text 1175, then dektime, then
                        // text 1177. For an unmatched dekres both ends are empty, and only the
                        // time remains between two spaces.
                        string dd = huishou_text + " " + Dt.inst.dGwardek.gs[i].ts[j].dektime + " " + pp;
                        var time_text =  RgCreator.CreateText(tItemCont2,dd, 0, -32 , 20 , 18  , UIWidget.Pivot.Center , 0 , 0xFAECBBFF);
                        // ShrinkContent scales the joined text down to fit the 260 by 24 box
                        // instead of letting it overflow.
                        time_text.Overflow = UILabel.Overflow.ShrinkContent;
                        time_text.SetWH(260,24);

                        posY -= 100;


                      
                    }
                }


            }

        }


        /// <summary>
        /// Uses the same layout as AddAtkInfo, but reads Dt.inst.dGwardef.gs and swaps the sides:
        /// fields with def in their name go on the left, and fields with dek on the right. In
        /// detail rows the two result texts are separate labels on either side of the time, not one
        /// joined label that shrinks to fit.
        /// </summary>
        public void AddDesInfo()
        {
            mInfoCont = UtilG.Destory(mInfoCont);
            mInfoCont = RgCreator.CreateContainer(mWinCont, "mInfoCont");

            // An empty list shows the same localized message id, 1151, as AddAtkInfo.
            if (Dt.inst.dGwardef.gs.Count <= 0)
            {
                var noattk_text = RgCreator.CreateText(mInfoCont, Lang.inst().Get(2, 1151), 67 , 47 , 20 , 24  , UIWidget.Pivot.Center , 0 , 0xFAECBBFF);
                noattk_text.SetColor(Color.white);
            }else
            {
                RgContainer mask = UtilUI.CreateMask(mInfoCont, new Vector3(72, 16, 0),
                    new Vector4(0, 0, 720, 442), 4, 4, false);

                // The same shared cursor as in AddAtkInfo: each header and each detail row takes
                // 100 units, starting at 170.
                float posY = 170;

                for (int i = 0; i < Dt.inst.dGwardef.gs.Count; i++)
                {
                    var tItemCont =  RgCreator.CreateContainer(mask, "tItemCont", -2, posY, 5);

                    var title_bg =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "panel_bg_11");
                    title_bg.SetStyle(UIBasicSprite.Type.Sliced);
                    title_bg.SetWH(700, 90);
                    title_bg.SetDragScroll(mask.parent.tf);

                    RgSprite def_bg = RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "panel_bg_2", -302,0,2);

                    RDUnit base_data = RDUnit.GetBaseByKindId(Dt.inst.dGwardef.gs[i].gdefimg);
                    KeyValuePair<string, string> icon_info_map = UtilItem.GetUnitIconInfo(base_data);

                    RgSprite defIcon = RgCreator.CreateSprite(tItemCont, icon_info_map.Value, icon_info_map.Key, -302,0,3);
                    RgCreator.CreateText(tItemCont, Dt.inst.dGwardef.gs[i].gdefname, -250, 0, 20, 18, UIWidget.Pivot.Left, 0, 0xFAECBBFF).SetColor(Color.yellow);

                    // The emblems are the reverse of AddAtkInfo: gf_flag_35 on the left at x -76,
                    // and the mirrored gf_flag_12 pair on the right at 76.
                    var gongji_icon =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "flag_76", -76, -4, 4);
                    gongji_icon.RZ = -90;
                    gongji_icon.SetScale(0.8f);

                    var gf_flag_35 =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "gf_flag_35", -76,0,5);
                    gf_flag_35.SetScale(0.8f);

                    var gf_flag_34 =  RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "gf_flag_34",0,0,5);

                    RgSprite atk_bg = RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "panel_bg_2", 302,0,2);

                    RDUnit base_data2 = RDUnit.GetBaseByKindId(Dt.inst.dGwardef.gs[i].gdekimg);
                    KeyValuePair<string, string> icon_info_map2 = UtilItem.GetUnitIconInfo(base_data2);

                    RgSprite atkicon = RgCreator.CreateSprite(tItemCont, icon_info_map2.Value, icon_info_map2.Key, 302,0,3);
                    // The right name is right-pivoted at x 250 and extends toward the centre,
                    // matching the right side of AddAtkInfo.
                    RgCreator.CreateText(tItemCont, Dt.inst.dGwardef.gs[i].gdekname, 250,0,  20 , 18  , UIWidget.Pivot.Right , 0 , 0xFAECBBFF).SetColor(Color.yellow);

                    var huishou_icon =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "flag_76", 76, -4, 4);
                    huishou_icon.RZ = -90;
                    huishou_icon.SetScale(0.8f);

                    var gf_flag_122 =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "gf_flag_12",76, 0, 5);
                    gf_flag_122.SetScale(0.8f);

                    var gf_flag_345 =  RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "gf_flag_12",76,0,5);
                    gf_flag_345.RY = 180;
                    gf_flag_345.SetScale(0.8f);

                    posY -= 100;

                    for(int j = 0; j < Dt.inst.dGwardef.gs[i].ts.Count; j++)
                    {
                        var tItemCont2 =  RgCreator.CreateContainer(mask, "tItemCont", -2, posY, 5);
                        var title2_bg =  RgCreator.CreateSprite(tItemCont2, "internalNGUI/Atlas/Base/Base", "panel_bg_11",0, -7);

                        title2_bg.SetStyle(UIBasicSprite.Type.Sliced);
                        title2_bg.SetWH(700, 76);
                        title2_bg.SetDragScroll(mask.parent.tf);
                        RgSprite def_bg2 =  RgCreator.CreateSprite(tItemCont2, "internalNGUI/Atlas/Base/Base", "panel_bg_2", -302,0,2);
                            
                        // Left detail cells show the udef unit's icon, level and name, all
                        // positioned like the left cells of AddAtkInfo.
                        RDUnit base_data3 = RDUnit.GetBaseByKindId(Dt.inst.dGwardef.gs[i].ts[j].udefimg);
                        KeyValuePair<string, string> icon_info_mapdefIcon2 = UtilItem.GetUnitIconInfo(base_data3);
                        var defIcon2 =  RgCreator.CreateSprite(tItemCont2, icon_info_mapdefIcon2.Value, icon_info_mapdefIcon2.Key, -302,0,3);

                        RgCreator.CreateText(tItemCont2,  "lv." + Dt.inst.dGwardef.gs[i].ts[j].udeflvl,  -250 ,  2 , 20  , 20  , UIWidget.Pivot.Left , 0 , 0xFAECBBFF).SetColor(Color.white);
                        RgCreator.CreateText(tItemCont2,Dt.inst.dGwardef.gs[i].ts[j].udefname, -250 , -32 , 20  , 18   , UIWidget.Pivot.Left , 0 , 0xFAECBBFF).SetMaxWidthAndHeight(146, 18).SetColor(Color.white);

                        RgSprite gongji_flag =  RgCreator.CreateSprite(tItemCont2, "internalNGUI/Atlas/Base/Base", "flag_130", -136, 22, 2);

                        RgSprite gf_flag_icon2 =null;
                        string huishou_text = string.Empty;
                        // The left result uses the same dekres mapping as the left side of
                        // AddAtkInfo: 0 gives gf_flag_32 with 1175, 1 gives gf_flag_31 with 1177,
                        // and -1 gives gf_flag_33 with 1176. Other values draw nothing.
                        if(Dt.inst.dGwardef.gs[i].ts[j].dekres == 0)
                        {
                            gf_flag_icon2 = RgCreator.CreateSprite(tItemCont2, "internalNGUI/Atlas/Base/Base", "gf_flag_32", -77, 0, 2);
                            huishou_text = Lang.inst().Get(2, 1175);

                        }else if(Dt.inst.dGwardef.gs[i].ts[j].dekres == 1)
                        {
                            gf_flag_icon2 = RgCreator.CreateSprite(tItemCont2, "internalNGUI/Atlas/Base/Base", "gf_flag_31", -77, 0, 2);
                            huishou_text = Lang.inst().Get(2, 1177);
                        }else if(Dt.inst.dGwardef.gs[i].ts[j].dekres == -1)
                        {
                            gf_flag_icon2 = RgCreator.CreateSprite(tItemCont2,"internalNGUI/Atlas/Base/Base", "gf_flag_33", -77, 0, 2);
                            huishou_text = Lang.inst().Get(2, 1176);
                        }

                        // Three labels share y -32: the left result at x -72, the time at 0 and
                        // the right result at 72. None of them has a width limit or shrink
                        // setting.
                        var huishou_text_lab =  RgCreator.CreateText(tItemCont2, huishou_text, -72,-32, 20, 18, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
                        var gf_flag_342 =  RgCreator.CreateSprite(tItemCont2, "internalNGUI/Atlas/Base/Base", "gf_flag_34",0,0,5);
                        gf_flag_342.SetScale(0.8f);

                        var time_text =  RgCreator.CreateText(tItemCont2, Dt.inst.dGwardef.gs[i].ts[j].dektime, 0, -32, 20, 18, UIWidget.Pivot.Center, 0, 0xFAECBBFF);

                        RgSprite atk_bg2 = RgCreator.CreateSprite(tItemCont2,"internalNGUI/Atlas/Base/Base", "panel_bg_2", 302,0,2);
                            
                        // Right detail cells show the udek unit's icon, level and name.
                        RDUnit base_data4 = RDUnit.GetBaseByKindId(Dt.inst.dGwardef.gs[i].ts[j].udekimg);
                        KeyValuePair<string, string> icon_info_mapatkicon2 = UtilItem.GetUnitIconInfo(base_data4);
                        var atkicon2 =  RgCreator.CreateSprite(tItemCont2, icon_info_mapatkicon2.Value, icon_info_mapatkicon2.Key, 302,0,3);
                        RgCreator.CreateText(tItemCont2, "lv." + Dt.inst.dGwardef.gs[i].ts[j].udeklvl,  250, 2, 20, 20, UIWidget.Pivot.Right, 0, 0xFAECBBFF).SetColor(Color.white);
                        RgCreator.CreateText(tItemCont2, Dt.inst.dGwardef.gs[i].ts[j].udekname, 250, -32, 20, 18, UIWidget.Pivot.Right , 0 , 0xFAECBBFF).SetMaxWidthAndHeight(146, 18).SetColor(Color.white);


                        var huishou_flag =  RgCreator.CreateSprite(tItemCont2, "internalNGUI/Atlas/Base/Base", "flag_130", 136 , 22, 2);
                        huishou_flag.RY = 180;

                        RgSprite huishou_icon2 =null;
                        string huishou_text2 = string.Empty;
                        // The right result swaps 0 and 1 relative to the left, as in AddAtkInfo.
                        // -1 gives gf_flag_33 with 1176 on both sides.
                        if(Dt.inst.dGwardef.gs[i].ts[j].dekres == 0)
                        {
                            huishou_icon2 = RgCreator.CreateSprite(tItemCont2, "internalNGUI/Atlas/Base/Base", "gf_flag_31",77,0,2);
                            huishou_text2 = Lang.inst().Get(2, 1177);

                        }else if(Dt.inst.dGwardef.gs[i].ts[j].dekres == 1)
                        {
                            huishou_icon2 = RgCreator.CreateSprite(tItemCont2, "internalNGUI/Atlas/Base/Base", "gf_flag_32",77,0,2);
                            huishou_text2 = Lang.inst().Get(2, 1175);
                        }else if(Dt.inst.dGwardef.gs[i].ts[j].dekres == -1)
                        {
                            huishou_icon2 = RgCreator.CreateSprite(tItemCont2,"internalNGUI/Atlas/Base/Base", "gf_flag_33", 77, 0, 2);
                            huishou_text2 = Lang.inst().Get(2, 1176);
                        }

                        var huishou_text_lab2 =  RgCreator.CreateText(tItemCont2, huishou_text2, 72,-32, 20, 18, UIWidget.Pivot.Center, 0, 0xFAECBBFF);


                        // Each detail row advances the shared cursor by 100, the same step as a
                        // header.
                        posY -= 100;
                    }
                }


            }

        }


        /// <summary>
        /// Draws Dt.inst.dGwarrecord.ts as one 100-unit row per record, from y 170 downward; for
        /// example, index 2 sits at -30. There is no empty-list message, so an empty list leaves an
        /// empty mask.
        /// </summary>
        public void AddFightRecord()
        { 
            mInfoCont = UtilG.Destory(mInfoCont);
            mInfoCont = RgCreator.CreateContainer(mWinCont, "mInfoCont");

            RgContainer mask = UtilUI.CreateMask(mInfoCont, new Vector3(72, 16, 0),
                new Vector4(0, 0, 720, 442), 4, 4, false);

            for (int i = 0; i < Dt.inst.dGwarrecord.ts.Count; i++)
                {
                var tItemCont =  RgCreator.CreateContainer(mask,"tItemCont",-2, (170 - i * 100), 5);
                var title_bg =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "panel_bg_11", 2, 0, 1);


                title_bg.SetStyle(UIBasicSprite.Type.Sliced);
                title_bg.SetWH(700, 90);
                title_bg.SetDragScroll(mask.parent.tf);

                RgSprite atk_bg =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "panel_bg_2", -298, 0, 2);
                // The icon comes from limg and the name from gname, with the icon at x -298
                // instead of the -302 used in the attack and defence views.
                RDUnit base_data = RDUnit.GetBaseByKindId(Dt.inst.dGwarrecord.ts[i].limg);

                KeyValuePair<string, string> icon_info_map2 = UtilItem.GetUnitIconInfo(base_data);
                RgSprite atkicon =  RgCreator.CreateSprite(tItemCont, icon_info_map2.Value, icon_info_map2.Key, -298,0,3);
                RgCreator.CreateText(tItemCont, Dt.inst.dGwarrecord.ts[i].gname, -240, 0, 20, 22, UIWidget.Pivot.Left, 0, 0xFAECBBFF).SetColor(Color.white);
                string winorlose = string.Empty;
                // f equal to 1 selects text 1173, and any other value selects 1172. The same test
                // later picks the sign of the score.
                if(Dt.inst.dGwarrecord.ts[i].f == 1)
                {
                    winorlose = Lang.inst().Get(2, 1173);
                }else
                {
                    winorlose = Lang.inst().Get(2, 1172);
                }

                string gongji = string.Empty;
                // d equal to 1 selects text 1181 and the mirrored pair of gf_flag_12 sprites. Any
                // other value selects 1182 and a single gf_flag_35.
                if(Dt.inst.dGwarrecord.ts[i].d == 1)
                {
                    gongji = Lang.inst().Get(2, 1181);
                    var flag = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "gf_flag_12",-40, 12, 2);
                    flag.SetScale(0.8f);
                    var flag1 = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "gf_flag_12", -40, 12, 2);
                    flag1.RY = 180;
                    flag1.SetScale(0.8f);
                }else
                {
                    gongji = Lang.inst().Get(2, 1182);
                    var flag = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "gf_flag_35",-40, 12, 2);
                    flag.SetScale(0.8f);
                }
                // The two localized strings are joined with no separator: the text chosen by d
                // comes first, then the text chosen by f.
                RgCreator.CreateText(tItemCont, gongji + winorlose, 46, 12, 20, 26, UIWidget.Pivot.Center, 0, 0xFAECBBFF).SetColor(Color.white);
                // The time t is wrapped in full-width parentheses and drawn on a second line below
                // the result text.
                RgCreator.CreateText(tItemCont, "（" + Dt.inst.dGwarrecord.ts[i].t + "）", 46, -22, 20, 22, UIWidget.Pivot.Center, 0, 0xFAECBBFF).SetColor(Color.white);

                // The score box at x 248 is 162 by 70, with the jifen icon at 210 and the value
                // centred at 280.
                var pannel_bg =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "panel_bg_3", 248, 0, 3);
                pannel_bg.SetStyle(UIBasicSprite.Type.Sliced);
                pannel_bg.SetWH(162, 70);

                var jifen =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "jifen",210, 0, 5);
                jifen.SetScale(0.6f);
                // The score s gets a '+' prefix when f is 1 and a '-' prefix otherwise. The sign
                // is added as text, so with f 0 and s 15 the label reads -15.
                if(Dt.inst.dGwarrecord.ts[i].f == 1)
                {
                    RgCreator.CreateText(tItemCont, "+" + Dt.inst.dGwarrecord.ts[i].s, 280, 0, 20, 22, UIWidget.Pivot.Center, 0, 0xFAECBBFF).SetColor(Color.white);

                }else
                {
                    RgCreator.CreateText(tItemCont, "-" + Dt.inst.dGwarrecord.ts[i].s, 280, 0, 20, 22, UIWidget.Pivot.Center, 0, 0xFAECBBFF).SetColor(Color.white);
                }
            }

                
               
               
        }

        /// <summary>
        /// Draws Dt.inst.dGwarcont.ts as one 100-unit row per entry from y 170 down. Each row shows
        /// an icon from i, level l, name n, uscore, cont as a percentage, and contrank. Like
        /// AddFightRecord, it has no empty-list message.
        /// </summary>
        public void AddGongXian()
        {
            mInfoCont = UtilG.Destory(mInfoCont);
            mInfoCont = RgCreator.CreateContainer(mWinCont, "mInfoCont");

            RgContainer mask = UtilUI.CreateMask(mInfoCont, new Vector3(72, 16, 0),
                new Vector4(0, 0, 720, 442), 4, 4, false);

            for (int i = 0; i < Dt.inst.dGwarcont.ts.Count; i++)
            {
                var tItemCont =  RgCreator.CreateContainer(mask, "tItemCont",-2, (170 - i * 100), 5);
                var title_bg =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "panel_bg_11", 2, 0, 1);
                title_bg.SetStyle(UIBasicSprite.Type.Sliced);
                title_bg.SetWH(700, 90);
                title_bg.SetDragScroll(mask.parent.tf);

                RgSprite atk_bg = RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "panel_bg_2", -298, 0, 2);
                RDUnit base_data = RDUnit.GetBaseByKindId(Dt.inst.dGwarcont.ts[i].i);
                KeyValuePair<string, string> icon_info_map2 = UtilItem.GetUnitIconInfo(base_data);
                RgSprite atkicon =  RgCreator.CreateSprite(tItemCont, icon_info_map2.Value, icon_info_map2.Key, -298,0,3);
                // Level and name are stacked at y 12 and -22, both left-pivoted at x -240 beside
                // the icon.
                RgCreator.CreateText(tItemCont, "LV." + Dt.inst.dGwarcont.ts[i].l, -240, 12, 20, 22, UIWidget.Pivot.Left, 0, 0xFAECBBFF).SetColor(Color.white);
                RgCreator.CreateText(tItemCont, Dt.inst.dGwarcont.ts[i].n, -240, -22, 20, 22, UIWidget.Pivot.Left, 0, 0xFAECBBFF).SetColor(Color.white);

                // The guildmoney_icon sprite marks uscore, which is centred at x 46 on the upper
                // line.
                var guildmoney = RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "guildmoney_icon",-40, 12, 2);
                guildmoney.SetScale(0.6f);
                RgCreator.CreateText(tItemCont, Dt.inst.dGwarcont.ts[i].uscore + "", 46, 12, 20, 22, UIWidget.Pivot.Center, 0, 0xFAECBBFF).SetColor(Color.white);
                // cont is joined with '%' exactly as stored, so 12 becomes 12% and no scaling is
                // applied.
                RgCreator.CreateText(tItemCont, Dt.inst.dGwarcont.ts[i].cont + "%", 46, -22, 20, 22, UIWidget.Pivot.Center, 0, 0xFAECBBFF).SetColor(Color.white);

                // The rank box is 220 by 70 at x 230. The rank_2 icon sits at 196 and contrank is
                // centred at 294.
                var top_bg =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "panel_bg_3", 230, 0, 3);
                top_bg.SetStyle(UIBasicSprite.Type.Sliced);
                top_bg.SetWH(220, 70);

                var rank_2 = RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "rank_2",196,0,5);

                RgCreator.CreateText(tItemCont, "" + Dt.inst.dGwarcont.ts[i].contrank, 294, 0, 20, 22, UIWidget.Pivot.Center, 0, 0xFAECBBFF).SetColor(Color.white);
            }
        }
        /// <summary>
        /// Draws the guild ranking view: a fixed heading row at y 210 above a shorter scroll mask,
        /// then one row per entry in Dt.inst.dGuildranking.ts.
        /// </summary>
        public void AddGuildRank()
        {
            mInfoCont = UtilG.Destory(mInfoCont);
            mInfoCont = RgCreator.CreateContainer(mWinCont, "mInfoCont");

            // The heading row uses bg_76 with flag_5 on top at x -228, followed by text 1152 at x
            // -140.
            var bg_bule = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "bg_76", -228, 210, 3);
            var flag_5 = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "flag_5",-228,210,4);

            RgCreator.CreateText(mInfoCont, Lang.inst().Get(2, 1152), -140, 210, 20, 26, UIWidget.Pivot.Center, 0, 0xFAECBBFF).SetColor(Color.yellow);
            // Text 1153 is formatted with dGuildranking.d through Lang's argument array and
            // centred at x 0.
            RgCreator.CreateText(mInfoCont, Lang.inst().Get(2, 1153 , new object[]{ Dt.inst.dGuildranking.d}), 0, 210, 20, 22, UIWidget.Pivot.Center, 0, 0xFAECBBFF).SetColor(Color.white);

            // The mask is moved down to y -14 and cut to 386 tall (instead of the usual 16 and
            // 442) to make room for the heading. Rows start at 144 instead of 170, so row 0 sits
            // at 144 and row 1 at 44.
            RgContainer mask = UtilUI.CreateMask(mInfoCont, new Vector3(72, -14, 0),
                new Vector4(0, 0, 720, 386), 4, 4, false);

            for (int i = 0; i < Dt.inst.dGuildranking.ts.Count; i++)
            {
                var tItemCont =  RgCreator.CreateContainer(mask, "tItemCont",-2, (144 - i * 100), 5);
                var title_bg =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "panel_bg_11", 2, 0, 1);

                title_bg.SetStyle(UIBasicSprite.Type.Sliced);
                title_bg.SetWH(700, 90);
                title_bg.SetDragScroll(mask.parent.tf);

                RgSprite atk_bg = RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "panel_bg_2", -298, 0, 2);
                RDUnit base_data = RDUnit.GetBaseByKindId(Dt.inst.dGuildranking.ts[i].i);

                KeyValuePair<string, string> icon_info_maptdefIcon = UtilItem.GetUnitIconInfo(base_data);
                RgSprite atkicon =  RgCreator.CreateSprite(tItemCont, icon_info_maptdefIcon.Value, icon_info_maptdefIcon.Key , -298,0,3);
                RgCreator.CreateText(tItemCont, Dt.inst.dGuildranking.ts[i].gname, -240, 12, 20, 22, UIWidget.Pivot.Left, 0, 0xFAECBBFF).SetColor(Color.white);

                // s is a string parsed with int.Parse, which throws on text that is not an integer
                // or is outside int range. The result chooses the star pattern in
                // GuildLvIconCont2, drawn at x -198 with that helper's default y of 0 and depth of
                // 8.
                GuildLvIconCont2(int.Parse(Dt.inst.dGuildranking.ts[i].s), tItemCont, -198);

                // The jifen icon at x -40 marks uscore, which is centred at 46 on the middle line
                // of the row.
                var guildmoney = RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "jifen",-40,0,2);
                guildmoney.SetScale(0.6f);

                RgCreator.CreateText(tItemCont, Dt.inst.dGuildranking.ts[i].uscore + "", 46, 0, 20, 22, UIWidget.Pivot.Center, 0, 0xFAECBBFF).SetColor(Color.white);

                var top_bg =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "panel_bg_3", 230, 0, 3);
                top_bg.SetStyle(UIBasicSprite.Type.Sliced);
                top_bg.SetWH(220, 70);
                var rank_2 = RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "rank_2",196,0,5);
                // ranking is centred at x 294 inside the 220 by 70 box, to the right of the rank_2
                // icon.
                RgCreator.CreateText(tItemCont, "" + Dt.inst.dGuildranking.ts[i].ranking, 294, 0, 20, 22, UIWidget.Pivot.Center, 0, 0xFAECBBFF).SetColor(Color.white);

            }
        }
        /// <summary>
        /// Draws the weekly award table from Dt.inst.dGwarweekawd: two header texts at y 222, then
        /// rows 112 apart starting at y 154 inside a 720 by 410 mask at (75, 0). For example, row 1
        /// sits at 42 and row 2 at -70.
        /// </summary>
        public void AddWeekAward()
        {
            mInfoCont = UtilG.Destory(mInfoCont);
            mInfoCont = RgCreator.CreateContainer(mWinCont, "mInfoCont");
            RgCreator.CreateText(mInfoCont, Lang.inst().Get(2, 1154), -280, 222, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF).SetColor(Color.white);
            // Text 1155 is formatted with usernum and centred at x 330, on the same line as the
            // left-pivoted text 1154.
            RgCreator.CreateText(mInfoCont, Lang.inst().Get(2, 1155 , new object[]{ Dt.inst.dGwarweekawd.usernum}), 330, 222, 20, 20, UIWidget.Pivot.Center, 0, 0xFAECBBFF).SetColor(Color.white);

            RgContainer mask = UtilUI.CreateMask(mInfoCont, new Vector3(75, 0, 0),
                new Vector4(0, 0, 720, 410), 4, 4, false);
            for (int i = 0; i < Dt.inst.dGwarweekawd.ts.Count; i++)
            {
                var tItemCont =  RgCreator.CreateContainer(mask, "tItemCont",0, 154 - (i) * 112, 5);
                // The entry at index 11 still gets a container, and so takes up its slot, but no
                // widgets. If later entries exist, this leaves a blank 112-unit gap. All other
                // indexes draw the full row.
                if(i != 11)
                {
                    // Award rows are taller than in the other views: a 706 by 104 background to
                    // match the 112-unit spacing.
                    var title_bg =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "panel_bg_11", -2, 0, 1);
                    title_bg.SetStyle(UIBasicSprite.Type.Sliced);
                    title_bg.SetWH(706, 104);
                    title_bg.SetDragScroll(mask.parent.tf);

                    var top_bg =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "panel_bg_3",-300, -2, 2);
                    top_bg.SetStyle(UIBasicSprite.Type.Sliced);
                    top_bg.SetWH(98, 88);

                    var flag_76 = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "flag_76",-300, -2, 3);
                    flag_76.RZ = -90;
                    flag_76.SetScale(0.9f);


                    // ranking selects the badge through GuildLvIconCont, drawn at x -298 over the
                    // rotated flag_76. Only values 1 to 11 draw anything; other values leave an
                    // empty container.
                    GuildLvIconCont(Dt.inst.dGwarweekawd.ts[i].ranking, tItemCont, -298);
                    RgCreator.CreateText(tItemCont, Dt.inst.dGwarweekawd.ts[i].name, -226, 12, 20, 22, UIWidget.Pivot.Left, 0, 0xFAECBBFF).SetColor(Color.white);

                    // A flag_5 icon at 0.6 scale sits in front of the sec label on the lower line.
                    var rank_2 = RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "flag_5",-208, -22, 2);
                    rank_2.SetScale(0.6f);

                    RgCreator.CreateText(tItemCont, "ランキング " + Dt.inst.dGwarweekawd.ts[i].sec, -160, -22, 20, 22, UIWidget.Pivot.Left, 0, 0xFAECBBFF).SetColor(Color.white);
                    var head_frame =  RgCreator.CreateSprite(tItemCont,"internalNGUI/Atlas/Base/Base", "head_frame",300, 0, 5);

                    // awd must hold at least two comma-separated parts. The first is appended to
                    // icon_award_ to name a sprite in the IconItem atlas, and the second follows x
                    // as the count; for example, 3,50 gives icon_award_3 and x50. With no comma,
                    // awdArr has one element and awdArr[1] throws IndexOutOfRangeException.
                    string[] awdArr = Dt.inst.dGwarweekawd.ts[i].awd.Split(',');
                    // The award icon is drawn at depth 6 over head_frame at depth 5, both centred
                    // at x 300.
                    var awd =  RgCreator.CreateSprite(tItemCont,"externalNGUI/Atlas/IconItem/IconItem", "icon_award_" + awdArr[0],300, 0, 6);
                    RgCreator.CreateText(tItemCont, "x" + awdArr[1], 330 , -22  , 20 , 18 , UIWidget.Pivot.Right , 0 , 0xFAECBBFF).SetColor(Color.white);

                }
             }
        }
        /// <summary>
        /// Builds a row of three stars from an RDPVPWeeklyAward entry looked up by 15 - id; for
        /// example, id 3 reads entry 12. titleId 1 gives a single half-scale medal_1 and returns
        /// early. Otherwise titleId selects the filled-star sprite, and item.star sets how many of
        /// the three slots, counted from the left, use it, with star_7 filling the rest.
        /// </summary>
        private RgContainer StarCont(int id , RgContainer _parent , float _x , float _y , int _dep)
        {
            RgContainer mStarCont = RgCreator.CreateContainer(_parent, "mStarCont", _x, _y,_dep);
            // 15 - id reverses the numbering: id 1 reads entry 14, and id 14 reads entry 1.
            RDPVPWeeklyAward.RDPVPWeeklyAwardItem item = RDPVPWeeklyAward.GetById(15 - id);
            if(item.titleId == 1)
            {
                RgSprite  starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "medal_1");
                starbg1.SetScale(0.5f);
                return mStarCont;
            }
            int star = item.star;
            string icon = string.Empty;
            if(item.titleId == 5)
            {
                icon = "star_5";
            }else if(item.titleId == 4)
            {
                icon = "star_4";
            }
            else if(item.titleId == 3)
            {
                icon = "star_6";
            }
            else if(item.titleId == 2)
            {
                icon = "star_3";
            }
            else if(item.titleId == 6)
            {
                // titleId 6 ignores item.star and sets it to 0, so all three slots show star_7.
                star = 0;
            }

            RgSprite starbg10 = null;
            RgSprite starbg11 = null;
            RgSprite starbg12 = null;
            // Only star counts 0 to 3 are handled; for example, 2 gives icon, icon, star_7 at x
            // -20, 0 and 20. Any other count leaves the container without stars.
            switch(star)
            {
                case 0:
                    starbg10 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7",-20, 0, 4);
                    starbg11 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7",0, 0, 4);
                    starbg12 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7",20, 0, 4);
                    break;
                case 1:
                    starbg10 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", icon,-20, 0, 4);
                    starbg11 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7",0, 0, 4);
                    starbg12 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7",20, 0, 4);
                    break;
                case 2:
                    starbg10 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", icon, -20, 0, 4);
                    starbg11 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", icon, 0, 0, 4);
                    starbg12 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", 20, 0, 4);
                    break;
                case 3:
                    starbg10 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", icon, -20, 0, 4);
                    starbg11 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", icon, 0, 0, 4);
                    starbg12 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", icon, 20, 0, 4);
                    break;
            }
            return mStarCont;
        }

        /// <summary>
        /// Draws a level badge with up to three stars below it, in an arc at (-26, -26), (-2, -38)
        /// and (22, -26). Levels 2 to 4 use gf_flag_3 with star_6, 5 to 7 use gf_flag_4 with
        /// star_3, and 8 to 10 use gf_flag_2 with star_4. Within each band the filled count drops
        /// as the level rises (the first level has three, the second two, the third one), and
        /// star_7 fills the remaining slots. Level 1 is gf_flag_5 alone and level 11 is gf_flag_1
        /// alone; any other value gives an empty container.
        /// </summary>
        private RgContainer GuildLvIconCont( int _lv , RgContainer _parent , float _x = 0, float _y = 0, int _dep = 8)
        {
            // The container is returned to the caller, which only positions it; the sprite locals
            // below are used only to assign the created sprites.
            RgContainer mStarCont = RgCreator.CreateContainer(_parent, "mStarCont", _x, _y, _dep);

            RgSprite starbg =null;
            RgSprite starbg1 =null;
            RgSprite starbg2 =null;
            RgSprite starbg3 =null;
                switch(_lv)
                {
                    case 1:
                        starbg = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "gf_flag_5" , 0, 0, 3);
                        break;
                    case 2:
                        starbg = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "gf_flag_3",0, 0, 3);
                        starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_6", -26,-26, 3);
                        starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_6", -2, -38, 3);
                        starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_6", 22, -26, 3);
                        break;
                    case 3:
                        starbg = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "gf_flag_3",0, 0, 3);
                        starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_6", -26,-26, 3);
                        starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_6", -2, -38, 3);
                        starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", 22, -26, 3);
                        break;
                    case 4:
                        starbg = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "gf_flag_3",0, 0, 3);
                        starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_6", -26,-26, 3);
                        starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", -2, -38, 3);
                        starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", 22, -26, 3);
                        break;
                    case 5:
                        starbg = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "gf_flag_4",0, 0, 3);
                        starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_3", -26,-26, 3);
                        starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_3", -2, -38, 3);
                        starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_3", 22, -26, 3);
                        break;
                    case 6:
                        starbg = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "gf_flag_4",0, 0, 3);
                        starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_3", -26,-26, 3);
                        starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_3", -2, -38, 3);
                        starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", 22, -26, 3);
                        break;
                    case 7:
                        starbg = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "gf_flag_4",0, 0, 3);
                        starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_3", -26,-26, 3);
                        starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", -2, -38, 3);
                        starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", 22, -26, 3);
                        break;
                    case 8:
                        starbg = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "gf_flag_2",0, 0, 3);
                        starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_4", -26,-26, 3);
                        starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_4", -2, -38, 3);
                        starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_4", 22, -26, 3);
                        break;
                    case 9:
                        starbg = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "gf_flag_2",0, 0, 3);
                        starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_4", -26,-26, 3);
                        starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_4", -2, -38, 3);
                        starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", 22, -26, 3);
                        break;
                    case 10:
                        starbg = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "gf_flag_2",0, 0, 3);
                        starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_4", -26,-26, 3);
                        starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", -2, -38, 3);
                        starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", 22, -26, 3);
                        break;
                    case 11:
                        starbg = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "gf_flag_1",0, 0, 3);
                        break;
                         
                }

            return mStarCont;
        }
        /// <summary>
        /// A variant of GuildLvIconCont with no badge behind levels 2 to 10. It makes the same star
        /// choices per level but lays them in a flat row at y -26 (x -26, -2 and 22). Level 1 draws
        /// gf_flag_21 at half scale at (-26, -26), and level 11 draws gf_flag_1 at the origin;
        /// other values give an empty container. AddGuildRank uses this variant, while AddWeekAward
        /// uses the badged one.
        /// </summary>
        private RgContainer GuildLvIconCont2( int _lv , RgContainer _parent , float _x = 0, float _y = 0, int _dep = 8)
        {
            RgContainer mStarCont = RgCreator.CreateContainer(_parent, "mStarCont", _x, _y , _dep);

            RgSprite starbg =null;
            RgSprite starbg1 =null;
            RgSprite starbg2 =null;
            RgSprite starbg3 =null;
            switch(_lv)
            {
                case 1:
                    starbg = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "gf_flag_21" , -26, -26, 3);
                    starbg.SetScale(0.5f);
                    break;
                case 2:
                    starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_6", -26,-26, 3);
                    starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_6", -2, -26, 3);
                    starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_6", 22, -26, 3);
                    break;
                case 3:
                    starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_6", -26,-26, 3);
                    starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_6", -2, -26, 3);
                    starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", 22, -26, 3);
                    break;
                case 4:
                    starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_6", -26,-26, 3);
                    starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", -2, -26, 3);
                    starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", 22, -26, 3);
                    break;
                case 5:
                    starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_3", -26,-26, 3);
                    starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_3", -2, -26, 3);
                    starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_3", 22, -26, 3);
                    break;
                case 6:
                    starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_3", -26,-26, 3);
                    starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_3", -2, -26, 3);
                    starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", 22, -26, 3);
                    break;
                case 7:
                    starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_3", -26,-26, 3);
                    starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", -2, -26, 3);
                    starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", 22, -26, 3);
                    break;
                case 8:
                    starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_4", -26, -26, 3);
                    starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_4", -2, -26, 3);
                    starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_4", 22, -26, 3);
                    break;
                case 9:
                    starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_4",-26,-26, 3);
                    starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_4", -2, -26, 3);
                    starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", 22, -26, 3);
                    break;
                case 10:
                    starbg1 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_4", -26,-26, 3);
                    starbg2 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", -2, -26, 3);
                    starbg3 = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "star_7", 22, -26, 3);
                    break;
                case 11:
                    starbg = RgCreator.CreateSprite(mStarCont, "internalNGUI/Atlas/Base/Base", "gf_flag_1",0, 0, 3);
                    break;

            }

            return mStarCont;
        }

        /// <summary>
        /// Calls the base UWin close first, then plays the closing effect on mWinCont. Removal
        /// through mRt happens only in the effect's callback, so the widgets stay in place until
        /// that callback runs.
        /// </summary>
        public override void CloseWin(GameObject _go)
        {
            base.CloseWin(_go);
            UtilUI.SetWinNewEffect3(mWinCont, delegate()
            {
                mRt.RemoveWinGuildFightMessage();
            
            });
        }
    }
}
