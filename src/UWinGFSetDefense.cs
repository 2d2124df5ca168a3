/*
 * Builds a guild-fight defense window with a fixed frame, a header for the current defense target
 * from Dt.inst.dGuildDefense, three tabs and a content area whose layout depends on
 * Cf.GF_SETDEF_TYPE. In team-setup mode, taps on roster icons or slot areas go through SetData.
 * SetData places units into six slots held in mModelUnitDataDic, draws their models through
 * AddDunit into mModelDic and flips roster highlights in mUnitListIcon, and the finish button
 * sends the slot ids to the server. The other tabs send HTTP requests, and AddAtkMessage and
 * AddDefMessage draw record lists from Dt.inst data. Every content builder destroys and recreates
 * mInfoCont, which parents the model and card containers, so slot data outlives a tab switch but
 * the drawn models do not. Init must run first, because every builder parents to mWinCont and
 * calls through mRt.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace com.rg.RgOne
{
	/// <summary>
	/// A window that extends UWin. All of its state is per instance, and it is closed by removing
	/// itself through mRt after the exit effect finishes.
	/// </summary>
	public class UWinGFSetDefense:UWin
	{
		#region 字段
		//引用

		public UMain mRt;
		/// <summary>
		/// Outer container created in AddStatic. Every other container is parented under it, either
		/// directly or through mInfoCont.
		/// </summary>
		public RgContainer mWinCont;
		/// <summary>
		/// Tab strip, destroyed and rebuilt by AddMenu on each tab change.
		/// </summary>
		public RgContainer mMenuCont;
		/// <summary>
		/// Content area. AddSetDefense, AddAtkMessage and AddDefMessage each destroy it and build a
		/// new one, and mCardCont and mModelCont are created inside it.
		/// </summary>
		public RgContainer mInfoCont;
		/// <summary>
		/// Scrollable roster of cards, rebuilt by AddUnitListForDefense. It exists only in
		/// team-setup mode.
		/// </summary>
		public RgContainer mCardCont;
		/// <summary>
		/// Container for the 3D slot models and their foot effects, recreated by AddUnitModel with
		/// its own panel depth.
		/// </summary>
		public RgContainer mModelCont;

		/// <summary>
		/// Maps a roster unit id to that card's frame_4 highlight sprite. It is filled only by
		/// AddUnitListForDefense, and Add throws if two roster units share an id.
		/// </summary>
		private Dictionary<int,RgSprite> mUnitListIcon = new Dictionary<int,RgSprite>();
		/// <summary>
		/// Maps a slot index 0 to 5 to the model drawn there. Entries are added in AddDunit and
		/// removed in SetData, and AddSetDefense clears the map before it redraws.
		/// </summary>
		private Dictionary<int,EPreFightUnit> mModelDic = new Dictionary<int, EPreFightUnit>();
		/// <summary>
		/// Maps a slot index 0 to 5 to the unit placed there. Slots 0 to 2 form the first team and
		/// 3 to 5 the second, and slots 0 and 3 supply the leader skill texts. This map is never
		/// cleared by a tab switch, so a placement survives leaving and returning to tab 0.
		/// </summary>
		private Dictionary<int,RDUnit> mModelUnitDataDic = new Dictionary<int, RDUnit>();

		/// <summary>
		/// Roster after UWinTool.SortUnit. Card i is built from entry i, so list order sets card
		/// order.
		/// </summary>
		public List<RDUnit> mCacheUnitList = new List<RDUnit>();
			
		/// <summary>
		/// Sprite names in the Text atlas used as tab labels. The array length sets how many tabs
		/// AddMenu builds, and the index is also the tab id that ClickMenu receives.
		/// </summary>
		private string[] mMenuName = {"buzhifangyu2","gongjixinxi","fangshouxinxi"};
		/// <summary>
		/// Index of the highlighted tab. ClickMenu ignores a click on the tab that is already
		/// selected.
		/// </summary>
		private int mSelectMenuIndex=0;

		/// <summary>
		/// Label showing the leader skill of the unit in slot 0. It is rewritten by AddSetDefense
		/// and SetData.
		/// </summary>
		private RgLabel mLeaderSkillText1;
		/// <summary>
		/// Label showing the leader skill of the unit in slot 3, kept in the same way as the slot 0
		/// label.
		/// </summary>
		private RgLabel mLeaderSkillText2;
		#endregion
		#region 初始化
		/// <summary>
		/// Stores the root, then builds in a fixed order: the frame first, because the tabs and the
		/// content both parent to mWinCont, then the tabs, then the content for the current mode.
		/// UtilUI.SetWinNewEffect2 is then applied to the finished container.
		/// </summary>
		public override void Init( UMain _uMain)
		{
			mRt = _uMain;
			AddStatic();
			AddMenu();
			AddSetDefense();
			UtilUI.SetWinNewEffect2(mWinCont,null);
		}

		/// <summary>
		/// Builds the parts that never change while the window is open: the panel, the tab
		/// backgrounds, the title and close button, and the header for the defense target. The
		/// header reads icon kind i, level l, name n and star value s from Dt.inst.dGuildDefense.
		/// </summary>
		private void AddStatic(){
			// Resets the scene light rotation to zero before the window's 3D models are shown.
			World.mLight.transform.localEulerAngles = Vector3.zero;
			//外部容器
			mWinCont = RgCreator.CreateContainer(this, "mWinCont", 0, 0, 0, 0);
			// SetPanel is called twice to set both depth and sortingOrder to 10. AddUnitModel
			// later gives the model panel 11 so the models draw above this panel.
			mWinCont.SetPanel(false).depth = 10;
			mWinCont.SetPanel(false).sortingOrder = 10;
			//背景遮罩
			RgSprite mClosebtn = RgCreator.CreateSprite(mWinCont,"internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 1, UIWidget.Pivot.Center, 0);
			// The mask is given a collider and sized 50 units beyond the screen in each dimension,
			// so it covers the whole screen and catches clicks outside the window.
			mClosebtn.GetCollider();
			mClosebtn.SetStyle(UIBasicSprite.Type.Sliced);
			mClosebtn.SetColor(1u);
			mClosebtn.SetWH(Cf.screenToAppWidth + 50, Cf.screenToAppHeight + 50);

			RgTexture mBg = RgCreator.CreateTexture (mWinCont, "internalNGUI/Textures/panel_0", "panel_0", 0, -5,0, UIWidget.Pivot.Center);
			mBg.SetStyle (UIBasicSprite.Type.Sliced, new Vector4 (53, 35, 53, 125));
			mBg.SetWH (952, 630);
			UtilUI.WinScaleEffect (mWinCont, mBg);

			RgSprite mCover_BgSprite = RgCreator.CreateSprite(mWinCont,"internalNGUI/Atlas/Base/Base", "panel_bg_6",
				0, 222, 1, UIWidget.Pivot.Center, 0);
			mCover_BgSprite.SetStyle(UIBasicSprite.Type.Sliced);
			mCover_BgSprite.SetWH(960, 30);

			// The three tab backgrounds sit at x 26, 192 and 358, which is the same spacing of 166
			// that AddMenu uses for the tab items.
			RgSprite menuBg1= RgCreator.CreateSprite(mWinCont,"internalNGUI/Atlas/Base/Base", "panel_titlebtn_bg",
				26, 239, 2, UIWidget.Pivot.Center, 0);
			menuBg1.SetStyle(UIBasicSprite.Type.Sliced);
			menuBg1.SetWH(165, 47);

			RgSprite menuBg2= RgCreator.CreateSprite(mWinCont,"internalNGUI/Atlas/Base/Base", "panel_titlebtn_bg",
				192, 239, 2, UIWidget.Pivot.Center, 0);
			menuBg2.SetStyle(UIBasicSprite.Type.Sliced);
			menuBg2.SetWH(165, 47);

			RgSprite menuBg3= RgCreator.CreateSprite(mWinCont,"internalNGUI/Atlas/Base/Base", "panel_titlebtn_bg",
				358, 239, 2, UIWidget.Pivot.Center, 0);
			menuBg3.SetStyle(UIBasicSprite.Type.Sliced);
			menuBg3.SetWH(165, 47);

			RgSprite mTitle_Sprite = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 0, 293, 1, UIWidget.Pivot.Center, 0);
			RgSprite mSkillNameTitle = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "zhandouxinxi",
				0, 298, 2, UIWidget.Pivot.Center, 0);

			RgSprite close_btn = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "close_btn",
				419, 287, 2, UIWidget.Pivot.Center, 0);
			UIEventListener closeBtnListener = close_btn.GetEventLis(false);
			// The close button goes through CloseWin, which plays the exit effect before the
			// window is removed.
			closeBtnListener.onClick += CloseWin;

			RgSprite mUnit_Sprite = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "frame_3", -395, 261, 3, UIWidget.Pivot.Center, 0);

			// Looks up the base unit for the target's kind id only to get its icon sprite and
			// atlas. UtilItem.GetUnitIconInfo returns the sprite name as Key and the atlas path as
			// Value.
			RDUnit unit=RDUnit.GetBaseByKindId(Dt.inst.dGuildDefense.i);
			KeyValuePair<string,string> kvp=UtilItem.GetUnitIconInfo (unit);
			RgSprite sprite=RgCreator.CreateSprite(mWinCont, kvp.Value, kvp.Key, -395, 261, 4,UIWidget.Pivot.Center, 0);
			sprite.SetScale(0.9f);

			RgLabel mLv_Label = RgCreator.CreateText(mWinCont, "LV."+ Dt.inst.dGuildDefense.l, -346, 263, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
			RgLabel mName_Label = RgCreator.CreateText(mWinCont, Dt.inst.dGuildDefense.n, -346, 234, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);

			// Stars are drawn at depth 8 beside the level label, and the star style comes from the
			// target's s value through StarCont.
			StarCont(Dt.inst.dGuildDefense.s,mWinCont,-252, 263, 8);



		}

		/// <summary>
		/// Rebuilds the tab strip from scratch. It destroys the old container through
		/// UtilG.Destory, which returns the value stored back into mMenuCont, then creates one item
		/// per name.
		/// </summary>
		public void AddMenu(){
			mMenuCont=UtilG.Destory(mMenuCont);
			mMenuCont=RgCreator.CreateContainer(mWinCont,"mMenuCont",0,0,0,0);
			for (int i = 0; i < mMenuName.Length; i++) {

				// Item x is 26 + i*166, so three tabs land at 26, 192 and 358, on the backgrounds
				// placed in AddStatic.
				RgContainer item = RgCreator.CreateContainer (mMenuCont, "mItem", 26+i*(165+1), 235,1,0);

				RgSprite bg=null;
				// The selected tab gets an extra bg_13 sprite at depth 4 above its bg_10 base at
				// depth 2. Unselected tabs get only the base.
				if (i == mSelectMenuIndex) {
					RgSprite bg1=RgCreator.CreateSprite(item,"internalNGUI/Atlas/Base/Base", "bg_13",
						0, 0, 4, UIWidget.Pivot.Center, 0);
					bg1.SetStyle(UIBasicSprite.Type.Sliced);
					bg1.SetWH(146, 47);

					bg=RgCreator.CreateSprite(item,"internalNGUI/Atlas/Base/Base", "bg_10",
						0, 0, 2, UIWidget.Pivot.Center, 0);
					bg.SetStyle(UIBasicSprite.Type.Sliced);
					bg.SetWH(146, 47);
				} else {
					bg=RgCreator.CreateSprite(item,"internalNGUI/Atlas/Base/Base", "bg_10",
						0, 0, 2, UIWidget.Pivot.Center, 0);
					bg.SetStyle(UIBasicSprite.Type.Sliced);
					bg.SetWH(146, 47);
				}

				RgSprite SbText= RgCreator.CreateSprite(item,"internalNGUI/Atlas/Text/Text", mMenuName[i],
					0, 0, 6, UIWidget.Pivot.Center, 0);
				// Tab 0's label is scaled to 0.85 and the others are left at full size.
				if (i == 0) {
					SbText.SetScale (0.85f);
				}

				// The click goes on the bg_10 base, and the listener parameter carries the tab
				// index for ClickMenu to read back.
				UIEventListener listener=bg.GetEventLis(false);
				listener.parameter=i;
				listener.onClick+=ClickMenu;
			}

		}
		/// <summary>
		/// Reads the tab index from the clicked object's listener parameter. If that tab is new, it
		/// redraws the tabs with the new highlight and sends one HTTP request keyed by the target's
		/// u value. This method does not rebuild the content area itself.
		/// </summary>
		private void ClickMenu(GameObject _go){
			int index = (int)_go.GetListener ().parameter;
			if (mSelectMenuIndex == index) {
				return;
			} else {
				mSelectMenuIndex = index;
				AddMenu();
				// Tab 0 sends gdefense, tab 1 gwaruserdek and tab 2 gwaruserdef, each with fid set
				// to Dt.inst.dGuildDefense.u. Each request has its own trailing number, 0, 3 or 4.
				// Any other index sends nothing.
				if (index == 0) {
					RgNetwork.SendHttp (mRt, "gdefense", "&fid=" + Dt.inst.dGuildDefense.u, 0);
				} else if (index == 1) {
					RgNetwork.SendHttp (mRt, "gwaruserdek", "&fid=" + Dt.inst.dGuildDefense.u, 3);
				} else if (index == 2) {
					RgNetwork.SendHttp (mRt, "gwaruserdef", "&fid=" + Dt.inst.dGuildDefense.u, 4);
				}
			}

		}

		/// <summary>
		/// Builds the content of tab 0 for the mode in Cf.GF_SETDEF_TYPE. Buffer mode gets a close
		/// button, Attack mode gets an attack button, and every other mode gets the editable
		/// six-slot team setup with a roster and a finish button. In every mode it then recreates
		/// the model container and redraws the slots from mModelUnitDataDic or from the server
		/// list.
		/// </summary>
		public void AddSetDefense(){
			mInfoCont=UtilG.Destory(mInfoCont);
			mInfoCont=RgCreator.CreateContainer(mWinCont,"mInfoCont",0,0,0,0);

			//白色底
			RgSprite info_Bg= RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2",
				0, -8, 2, UIWidget.Pivot.Center, 0);
			info_Bg.SetStyle(UIBasicSprite.Type.Sliced);
			info_Bg.SetWH(908, 420);

			RgTexture team_Bg= RgCreator.CreateTexture(mInfoCont, "externalNGUI/Textures/gf_panel_1", "gf_panel_1", 
				0, -8, 2, UIWidget.Pivot.Center);

			RgTexture team_1= RgCreator.CreateTexture(mInfoCont, "externalNGUI/Textures/gf_panel_2", "gf_panel_2", 
				-220, -122, 3, UIWidget.Pivot.Center);

			RgTexture team_2= RgCreator.CreateTexture(mInfoCont, "externalNGUI/Textures/gf_panel_2", "gf_panel_2", 
				220, -122, 3, UIWidget.Pivot.Center);

			RgSprite team_1_name_bg=RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base", "panel_bg_4",
				-220, -184, 4, UIWidget.Pivot.Center, 0);
			team_1_name_bg.SetStyle(UIBasicSprite.Type.Sliced);
			team_1_name_bg.SetWH(432, 42);

			RgSprite team_1_name= RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Text/Text", "diyizushishen", -220, -184, 5, UIWidget.Pivot.Center, 0);

			RgSprite team_2_name_bg=RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Base/Base", "panel_bg_4",
				220, -184, 4, UIWidget.Pivot.Center, 0);
			team_2_name_bg.SetStyle(UIBasicSprite.Type.Sliced);
			team_2_name_bg.SetWH(432, 42);

			RgSprite team_2_name= RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Text/Text", "dierzushishen", 220, -184, 5, UIWidget.Pivot.Center, 0);

			// The leader badges sit over the first slot of each team, at x -350 for slot 0 and x
			// 88, near slot 3 at x 90.
			RgSprite leader_1_bg= RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "bg_16", -350, -150, 6, UIWidget.Pivot.Center, 0);
			leader_1_bg.SetWH (100, 30);

			RgSprite leader_1 = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "skill_flag_leader", -350, -150, 7, UIWidget.Pivot.Center, 0);

			RgSprite leader_2_bg= RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "bg_16", 88, -150, 6, UIWidget.Pivot.Center, 0);
			leader_2_bg.SetWH (100, 30);

			RgSprite leader_2 = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "skill_flag_leader", 88, -150, 7, UIWidget.Pivot.Center, 0);

			// Each leader line is a yellow caption with text 1185 and the team number, followed by
			// a white label. The white label starts with text 831 until a leader with a skill is
			// placed.
			RgLabel leader1Label = RgCreator.CreateText(mInfoCont,Lang.inst ().Get(2, 1185) + " 1：", -356, 168, 20, 18, UIWidget.Pivot.Center, 0,0xFAECBBFF);
			leader1Label.SetColor(Color.yellow);
			mLeaderSkillText1= RgCreator.CreateText(mInfoCont,Lang.inst ().Get (2, 831), -278, 168, 20, 18, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
			mLeaderSkillText1.SetColor(Color.white);

			RgLabel leader2Label = RgCreator.CreateText(mInfoCont,Lang.inst ().Get(2, 1185) + " 2：", -356, 136, 20, 18, UIWidget.Pivot.Center, 0,0xFAECBBFF);
			leader2Label.SetColor(Color.yellow);
			mLeaderSkillText2= RgCreator.CreateText(mInfoCont,Lang.inst ().Get (2, 831), -278, 136, 20, 18, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
			mLeaderSkillText2.SetColor(Color.white);

			Debug.Log ("Cf.GF_SETDEF_TYPE=========================="+Cf.GF_SETDEF_TYPE);
			// Buffer mode shows only a close button. Its handler calls base.CloseWin and then the
			// same exit effect and removal that this class's CloseWin override performs.
			if (Cf.GF_SETDEF_TYPE == (int)Cf.GfSetDefType.Buffer) {
				RgTexture grayTexture1= RgCreator.CreateTexture(mInfoCont, "externalNGUI/Textures/panel_33", "panel_33", 
					-416, -262, 2, UIWidget.Pivot.Center);
				RgTexture grayTexture2= RgCreator.CreateTexture(mInfoCont, "externalNGUI/Textures/panel_33", "panel_33", 
					416, -262, 2, UIWidget.Pivot.Center);
				// The second panel_33 texture is rotated -180 around Y, which mirrors it so the
				// pair frames the button from both sides.
				grayTexture2.RY = -180;

				RgSprite bg= RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "bg_3", 
					0,-262, 2, UIWidget.Pivot.Center, 0);

				RgSprite close = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Text/Text", "guanbi",
					0, -262, 3, UIWidget.Pivot.Center, 0);

				bg.SetStyle(UIBasicSprite.Type.Sliced);
				bg.SetWH(240, 66);

				UIEventListener listener=bg.GetEventLis();
				listener.onClick += delegate(GameObject _go) {
					base.CloseWin(_go);
					UtilUI.SetWinNewEffect3(mWinCont, ()=>{
						mRt.RemoveWinGFSetDefense();
					});
				};
			}else if (Cf.GF_SETDEF_TYPE == (int)Cf.GfSetDefType.Attack) {
				RgTexture grayTexture1= RgCreator.CreateTexture(mInfoCont, "externalNGUI/Textures/panel_33", "panel_33", 
					-416, -262, 2, UIWidget.Pivot.Center);
				RgTexture grayTexture2= RgCreator.CreateTexture(mInfoCont, "externalNGUI/Textures/panel_33", "panel_33", 
					416, -262, 2, UIWidget.Pivot.Center);
				grayTexture2.RY = -180;

				RgSprite bg= RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "bg_3", 
					0, -262, 2, UIWidget.Pivot.Center, 0);

				RgSprite close = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Text/Text", "gongji",
					0, -262, 3, UIWidget.Pivot.Center, 0);

				bg.SetStyle(UIBasicSprite.Type.Sliced);
				bg.SetWH(240, 66);

				// Attack mode enables the button only if pknum allows it and the map item for this
				// target does not have flag 1.
				bool show = true;
				// pknum is split on '/' and only the first part is read. For "0/3", i is 0 and the
				// button stays disabled. For "2/3" it is enabled, and for an empty or null pknum
				// show stays true. int.Parse throws if the first part is not an integer.
				if (!string.IsNullOrEmpty (Dt.inst.dGuildWar.pknum)) {
					string[] s1 = Dt.inst.dGuildWar.pknum.Split ('/');
					int i = int.Parse (s1 [0]);
					if (i <= 0) {
						show = false;
					}
				}
				// When the map item for target u has flag 1, a second bg_3 tinted with 0x99 is
				// placed over the button at depth 5 and no click handler is attached.
				if (Dt.inst.dGuildWar.GetGuideWarMapItemInfo (Dt.inst.dGuildDefense.u)!=null && Dt.inst.dGuildWar.GetGuideWarMapItemInfo (Dt.inst.dGuildDefense.u).flag == 1) {
					
					UnityEngine.Debug.Log ("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");
					RgSprite bg2 = RgCreator.CreateSprite (mInfoCont, "internalNGUI/Atlas/Base/Base", "bg_3", 
						                0, -262, 5, UIWidget.Pivot.Center, 0);
					bg2.SetColor (0x99);
					bg2.SetStyle (UIBasicSprite.Type.Sliced);
					bg2.SetWH (240, 66);
				} else {
					if (show) {
						// The attack click closes this window and the guild member window, then
						// asks the root to update the team window.
						UIEventListener listener=bg.GetEventLis();
						listener.onClick += delegate(GameObject _go) {
									mRt.RemoveWinGFSetDefense();
									mRt.RemoveWinGuildMember();
									mRt.UpdateWinGFTeam();
						};
					} else {
						// With no attacks left, the same tinted overlay is drawn and no handler is
						// added, so the button does nothing.
						RgSprite bg2 = RgCreator.CreateSprite (mInfoCont, "internalNGUI/Atlas/Base/Base", "bg_3", 
							                0, -262, 5, UIWidget.Pivot.Center, 0);
						bg2.SetColor (0x99);
						bg2.SetStyle (UIBasicSprite.Type.Sliced);
						bg2.SetWH (240, 66);
						UnityEngine.Debug.Log ("bbbbbbbbbbbbbbbbbbbbbbbbbbbbbb");
					}

				}

			}else{
				// Creates six nearly invisible click areas, one per slot, 140 by 260 each. Their x
				// comes from the same formula AddDunit uses, so each one sits over its model.
				// Slots 0 to 2 fall at -350, -220 and -90, and slots 3 to 5 at 90, 220 and 350.
				for (int i = 0; i < 6; i++) {
					//创建背景
					float x = 130;
					if(i < 3){
						x = -350 + i * 130;
					}else{
						x = 90 + (i - 3) * 130;
					}
					RgSprite itemBg = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "bg_white", 
						x, -20, 20, UIWidget.Pivot.Center, 0);
					itemBg.SetStyle(UIBasicSprite.Type.Sliced);
					itemBg.SetWH(140, 260);
					// Alpha 0.02 keeps the area effectively invisible while it still receives
					// clicks.
					itemBg.SetAlpha(0.02f);
					UIEventListener bgLis = itemBg.GetEventLis(false, false);
					// The slot index rides on the listener so ClickOneModel knows which slot was
					// tapped.
					bgLis.parameter = i;
					bgLis.onClick += ClickOneModel;
				}

				RgSprite bg0= RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "bg_5",
					380, -260, 5, UIWidget.Pivot.Center, 0);
				RgSprite text0= RgCreator.CreateSprite(mInfoCont,"internalNGUI/Atlas/Text/Text", "buzhiwancheng",
					380, -260, 6, UIWidget.Pivot.Center, 0);
				UIEventListener bgLis0 = bg0.GetEventLis(true);
				// The finish button checks that each team has at least one unit, then sends all
				// six slots to the server in a single request.
				bgLis0.onClick += delegate(GameObject _go) {
					
						// If slots 0, 1 and 2 are all empty, a prompt with text 1186 is shown and
						// nothing is sent. The next check applies the same rule to slots 3 to 5.
						if ((!mModelUnitDataDic.ContainsKey(0))
							&& (!mModelUnitDataDic.ContainsKey(1))
							&& (!mModelUnitDataDic.ContainsKey(2))) {
							//tip
							UWinTool.ShowTextPrompt(mInfoCont, Lang.inst().Get(2,1186), 20, 0);
							return;
						}
						if ((!mModelUnitDataDic.ContainsKey(3))
							&& (!mModelUnitDataDic.ContainsKey(4))
							&& (!mModelUnitDataDic.ContainsKey(5))) {
							//tip
							UWinTool.ShowTextPrompt(mInfoCont, Lang.inst().Get(2,1186), 20, 0);
							return;
						}
						// Builds six comma-separated values in slot order, with -1 for an empty
						// slot and no trailing comma after slot 5. For example, unit 12 in slot 0
						// and unit 34 in slot 4 give "12,-1,-1,-1,34,-1".
						string mtb = string.Empty;
						for (int i = 0; i < 6; i++)
						{
							if (i != 5)
							{
								if (mModelUnitDataDic.ContainsKey(i))
								{
									mtb += mModelUnitDataDic[i].id + ",";
								}
								else
								{
									mtb += "-1,";
								}
							}
							else
							{
								if (mModelUnitDataDic.ContainsKey(i))
								{
									mtb += mModelUnitDataDic[i].id;
								}
								else
								{
									mtb += "-1";
								}
							}
						}
						// Sent as action with key s1 and the slot string as b. Nothing local
						// changes here.
						RgNetwork.SendHttp(mRt,"action", "&key=s1&b=" + mtb, 2);
				};
				// The roster is built only in this team-setup branch, so mUnitListIcon is filled
				// only in this mode.
				AddUnitListForDefense();
			}

			// Recreated in every mode before any model is drawn, because AddDunit parents models
			// and effects to mModelCont.
			AddUnitModel();
			// The old models went with the container, so slots kept from before are drawn again
			// unless the list below rebuilds them. mModelDic is cleared first, because
			// mModelDic.Add in AddDunit throws on a slot key that is already present.
			mModelDic.Clear();
			// Keeps the current placement on screen when the server list cannot replace it. A null
			// list or one whose count is not 6 leaves mModelUnitDataDic as it is.
			if (Dt.inst.dGuildDefense.unitList == null || Dt.inst.dGuildDefense.unitList.Count != 6) {
				foreach (KeyValuePair<int, RDUnit> kv in mModelUnitDataDic) {
					AddDunit(kv.Value, kv.Key);
				}
			}

			if (Dt.inst.dGuildDefense.unitList != null) {
				// Slots are rebuilt only when the list has exactly six entries. With any other
				// count the current slots are kept, their models drawn again above.
				if (Dt.inst.dGuildDefense.unitList.Count == 6) {
					// The server list replaces the local placement completely, position by
					// position.
					mModelUnitDataDic.Clear();

					for (int i = 0; i < 6; i++) {
						// An entry whose id is 999999 is not placed, and that slot stays empty.
						if (Dt.inst.dGuildDefense.unitList [i].id != 999999) {
							if (!mModelUnitDataDic.ContainsKey (i)) {
								mModelUnitDataDic.Add (i, Dt.inst.dGuildDefense.unitList [i]);
							}
						}
					}
					// Draws each filled slot. In Team mode it also lights the roster frame of that
					// unit, and the indexer throws if the unit's id is not a key in mUnitListIcon.
					for (int i = 0; i < 6; i++) {
						if (mModelUnitDataDic.ContainsKey (i)) {
							AddDunit (mModelUnitDataDic [i], i);

							if (Cf.GF_SETDEF_TYPE == (int)Cf.GfSetDefType.Team) {
								mUnitListIcon [mModelUnitDataDic [i].id].active = true;
							}
						}
					}

					// Slot 0 leads team one and slot 3 leads team two. A description is shown only
					// for a skill that exists with a level above 0, and otherwise the label falls
					// back to text 831.
					if (mModelUnitDataDic.ContainsKey (0) && mModelUnitDataDic [0].leaderSkill != null 
						&&mModelUnitDataDic [0].leaderSkill.lv >0 ) {
						mLeaderSkillText1.Text = mModelUnitDataDic [0].leaderSkill.desc;
					} else {
						mLeaderSkillText1.Text = Lang.inst ().Get (2, 831);
					}
					if (mModelUnitDataDic.ContainsKey (3) && mModelUnitDataDic [3].leaderSkill != null 
						&&mModelUnitDataDic [3].leaderSkill.lv >0) {
						mLeaderSkillText2.Text = mModelUnitDataDic [3].leaderSkill.desc;
					} else {
						mLeaderSkillText2.Text = Lang.inst ().Get (2, 831);
					}
				}
			}
		}

		/// <summary>
		/// Builds the horizontally scrolling roster under mInfoCont. It sorts
		/// Dt.inst.dPetTest.unitList with UWinTool.SortUnit, shows one card per unit, lights cards
		/// already placed, and routes clicks to ClickOneUnit.
		/// </summary>
		public void AddUnitListForDefense(){
			mCardCont=UtilG.Destory(mCardCont);
			mCardCont=RgCreator.CreateContainer(mInfoCont,"mCardCont",0,0,0,0);

			//出战卡
			mUnitListIcon.Clear ();
			mCacheUnitList.Clear ();
			mCacheUnitList=UWinTool.SortUnit (Dt.inst.dPetTest.unitList);

			// Mask area 755 by 123 at (-76, -260) holds the cards. Card i is placed at x -333 +
			// i*90, so the first three sit at -333, -243 and -153.
			RgContainer mRoot = UtilUI.CreateMask(mCardCont, new Vector3(-76, -260, 0), new Vector4(0, 0, 755, 123),11,11);
			for (int i = 0; i < mCacheUnitList.Count; i++) {
				RDUnit unit 		= mCacheUnitList [i];
				RgContainer mItem = RgCreator.CreateContainer(mRoot, "mItem", -333 + i*90, 0, 1, 0);
				//增加底框
				RgSprite itemBg = RgCreator.CreateSprite(mItem, "internalNGUI/Atlas/Base/Base", "head_bg", 0, 0, 0, UIWidget.Pivot.Center, 0);
				// Dragging a card scrolls the mask's parent horizontally, so the whole row can be
				// swiped.
				itemBg.SetDragScroll(mRoot.parent.tf, UIScrollView.Movement.Horizontal,
					100, UIScrollView.DragEffect.MomentumAndSpring);
				itemBg.SetWH(93, 93);
				//增加图片
				KeyValuePair<string, string> kvp = UtilItem.GetUnitIconInfo(unit);

				RgSprite icon = RgCreator.CreateSprite(mItem, kvp.Value, kvp.Key, 0, 0, 1, UIWidget.Pivot.Center, 0);
				icon.SetWH(79, 79);
				//增加装备框
				RgSprite head_frame = RgCreator.CreateSprite(mItem, "internalNGUI/Atlas/Base/Base", "head_frame", 0, 0, 4, UIWidget.Pivot.Center, 0);

				// Units of kind Material get a lock badge, and their click is handled differently
				// below.
				if(unit.kindFunc == Cf.AtkOrDef.Material){
					RgCreator.CreateSprite(mItem, "internalNGUI/Atlas/Base/Base", "lock_1", 
						16, -15, 5 , UIWidget.Pivot.Center, 0);
				}

				RgSprite head_frame2 = RgCreator.CreateSprite(mItem, "internalNGUI/Atlas/Base/Base", "frame_4", 0, 0, 6, UIWidget.Pivot.Center, 0);
				head_frame2.SetWH(103, 103);
				// The frame_4 highlight starts visible if the unit is already in a slot. SetData
				// later flips it on each place or remove.
				head_frame2.active = IconSelect (unit);
				mUnitListIcon.Add (unit.id, head_frame2);
				//增加星级
				RgContainer mStarCont = UWinTool.GetUnitStar(unit, mItem, -27, 29, 4, 0, 22, false);
				//增加等级
				RgLabel leverNumberLabel = RgCreator.CreateText(mItem, "NGUI/Font/num", string.Empty, 32, -22, 4, 20, UIWidget.Pivot.Right, 0, 0xFAECBBFF);
				leverNumberLabel.Overflow = UILabel.Overflow.ResizeFreely;
				leverNumberLabel.Text = unit.lv + string.Empty;
				leverNumberLabel.SetOutline (255, 1, 1);

				string pic1=string.Empty;
				// The type badge name is "pet_type_" followed by the integer value of kindFunc.
				pic1="pet_type_" + (int)unit.kindFunc;
				RgSprite uMType=RgCreator.CreateSprite(mItem, "internalNGUI/Atlas/Base/Base",pic1, 31, 27.5f, 12, UIWidget.Pivot.Center,0);
				uMType.SetScale(0.9f);
				UIEventListener lis=itemBg.GetEventLis (false);
				// Material units cannot be chosen. Their click plays an error sound and shakes the
				// card instead of reaching SetData.
				if (unit.kindFunc == Cf.AtkOrDef.Material) {
					lis.onClick += delegate(GameObject _go) {
						Sound.instance.Play ("internalSound/Sound/UIError");
						UtilUI.SetShakeEffectWithAtten (mItem, 20, 30, 13, 16);
					};
				} else {
					// Other units carry their own RDUnit as the listener parameter, which
					// ClickOneUnit casts back.
					lis.parameter = mCacheUnitList [i];
					lis.onClick += ClickOneUnit;
				}
			}
		}


		/// <summary>
		/// Recreates the model container with panel depth and sortingOrder 11, one above the window
		/// panel's 10. Anything previously parented to the old container is destroyed with it.
		/// </summary>
		public void AddUnitModel(){
			mModelCont = UtilG.Destory(mModelCont);
			mModelCont=RgCreator.CreateContainer(mInfoCont,"mModelCont",0,0,0,0);
			mModelCont.SetPanel(false).depth =11;
			mModelCont.SetPanel(false).sortingOrder = 11;
		}
		/// <summary>
		/// A tap on an occupied slot passes that slot's unit to SetData. Because the id matches,
		/// SetData removes it. Taps on empty slots do nothing.
		/// </summary>
		public void ClickOneModel(GameObject _go) {
			int idx = (int)_go.GetListener().parameter;
			if (mModelUnitDataDic.ContainsKey(idx))
			{
				SetData(mModelUnitDataDic[idx]);
			}
		}
		/// <summary>
		/// A tap on a roster card passes the card's unit to SetData, which places, removes or
		/// rejects it.
		/// </summary>
		public void ClickOneUnit(GameObject _go) {
			RDUnit tUnit = (RDUnit)_go.GetListener().parameter;
			Debug.Log("tUnit==============" + tUnit.name);
			SetData(tUnit);
		}
		/// <summary>
		/// Draws the unit for slot _idx as a pre-fight model in idle animation, adds a foot effect
		/// under it, and records the model in mModelDic. The caller must keep mModelDic free of
		/// _idx, because Add throws on a duplicate key.
		/// </summary>
		private void AddDunit(RDUnit _unit, int _idx)
		{
			// For slot 4, tX = 90 + (4 - 3)*130 = 220. This matches the click area built for slot
			// 4 in AddSetDefense.
			float tX = 130;
			if(_idx < 3){
				tX = -350 + _idx * 130;
			}else{
				tX =  90 + (_idx - 3) * 130;
			}
			EPreFightUnit tU = EPreFightUnit.Create(new Vector3(0, 175, 0), this, mModelCont, _unit, true,
				tX, -140 , -250 , 1, true, false, true);
			tU.SetIdleAnim();



			//增加脚底效果
			GameObject particle = Util3D.PlayParticleEffect(mModelCont.tf, "Effect/Rg/Prefab/renwu_selected_effects",
				new Vector3(tX, -165.7f, -600), -1, -1, true );
			// The effect is moved to Layer_UI so it renders with the UI camera along with the
			// models.
			UtilG.SetTreeLayer (particle.transform, "Layer_UI");
			mModelDic.Add(_idx, tU);
		}

		/// <summary>
		/// Applies one unit tap to the slots. A unit already placed is removed. A unit sharing a
		/// kindId with a placed unit is rejected with text 1148. Any other unit takes the lowest
		/// empty slot, or prompts with text 1187 when all six are full. After every change except
		/// the rejection, both leader labels are refreshed.
		/// </summary>
		private void SetData(RDUnit _unit){
			bool isExist = false;
			int tSelectInex = -1;
			bool isExistKindUnit = false;
			// The scan stops at the first slot that matches by id or by kindId, whichever comes
			// first in slot order.
			for (int i = 0; i < 6; i++) {
				if (mModelUnitDataDic.ContainsKey (i) && mModelUnitDataDic [i].id == _unit.id) {
					isExist = true;
					tSelectInex = i;
					break;
				} else if (mModelUnitDataDic.ContainsKey (i) 
					&& mModelUnitDataDic [i].kindId == _unit.kindId) {
					isExistKindUnit = true;
					break;
				}
			}
			if (isExistKindUnit) {
				//友军不能一起布防
				UWinTool.ShowSubmitAlert (mWinCont, Lang.inst ().Get (2, 1148), 20, null, null, 1, false, true);
			} else {
				if (isExist) {
					//移除
					// 获取模型
					EPreFightUnit ePfUnit = mModelDic[tSelectInex];
					mModelDic.Remove(tSelectInex);
					ePfUnit.Dispose();
					mModelUnitDataDic.Remove(tSelectInex);

					if (mUnitListIcon.ContainsKey (_unit.id)) {
						// The roster highlight is flipped rather than set, so it relies on the
						// card's current state matching the placement.
						mUnitListIcon [_unit.id].active = !mUnitListIcon [_unit.id].active;
					} 
				} else {
					bool nowUnitFull = true;
					// Empty slots fill from index 0 upward. If slots 0 and 1 hold units and 2 is
					// empty, a new unit goes to slot 2, in team one.
					for (int i = 0; i < 6; i++) {
						if (!mModelUnitDataDic.ContainsKey (i)) {
							//赋值
							nowUnitFull = false;
							mModelUnitDataDic.Add (i, _unit);
							//加模型
							AddDunit (_unit, i);
							break;
						}
					}
					if (nowUnitFull) {
						//满了 提示
						UWinTool.ShowTextPrompt (mInfoCont, Lang.inst ().Get (2, 1187), 20, 0);
					} else {
						if (mUnitListIcon.ContainsKey (_unit.id)) {
							mUnitListIcon [_unit.id].active = !mUnitListIcon [_unit.id].active;
						} 
					}

				}

				if (mModelUnitDataDic.ContainsKey (0) && mModelUnitDataDic [0].leaderSkill != null 
					&&mModelUnitDataDic [0].leaderSkill.lv >0) {
					mLeaderSkillText1.Text = mModelUnitDataDic [0].leaderSkill.desc;

				} else {
					mLeaderSkillText1.Text = Lang.inst ().Get (2, 831);
				}
				if (mModelUnitDataDic.ContainsKey (3) && mModelUnitDataDic [3].leaderSkill != null 
					&&mModelUnitDataDic [3].leaderSkill.lv >0) {
					mLeaderSkillText2.Text = mModelUnitDataDic [3].leaderSkill.desc;
				} else {
					mLeaderSkillText2.Text = Lang.inst ().Get (2, 831);
				}
			}
		}

		/// <summary>
		/// Returns true when any of the six slots holds a unit with the same id as _unit.
		/// AddUnitListForDefense uses it for the initial highlight.
		/// </summary>
		private bool IconSelect(RDUnit _unit){
			bool isExist = false;
			for (int i = 0; i < 6; i++) {
				if (mModelUnitDataDic.ContainsKey(i) && mModelUnitDataDic[i].id == _unit.id)
				{
					isExist = true;
					break;
				}
			}
			return isExist;
		}

		/// <summary>
		/// Replaces the content area with the attack record list from Dt.inst.dGwaruserdek.ts, one
		/// 100-unit row per entry. Replacing mInfoCont also destroys the roster and models, while
		/// mModelUnitDataDic keeps its slots.
		/// </summary>
		public void AddAtkMessage(){
			mInfoCont=UtilG.Destory(mInfoCont);
			mInfoCont=RgCreator.CreateContainer(mWinCont,"mInfoCont",0,0,0,0);

			// In Attack mode the list area is shorter, 420 high at y -8, to leave room for the
			// attack button. That button uses the same flag 1 check as AddSetDefense but has no
			// pknum check.
			if (Cf.GF_SETDEF_TYPE == (int)Cf.GfSetDefType.Attack) {
				//白色底
				RgSprite info_Bg= RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2",
					0, -8, 2, UIWidget.Pivot.Center, 0);
				info_Bg.SetStyle(UIBasicSprite.Type.Sliced);
				info_Bg.SetWH(908, 420);

				RgTexture grayTexture1= RgCreator.CreateTexture(mInfoCont, "externalNGUI/Textures/panel_33", "panel_33", 
					-416, -262, 2, UIWidget.Pivot.Center);
				RgTexture grayTexture2= RgCreator.CreateTexture(mInfoCont, "externalNGUI/Textures/panel_33", "panel_33", 
					416, -262, 2, UIWidget.Pivot.Center);
				grayTexture2.RY = -180;

				RgSprite bg= RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "bg_3", 
					0,-262, 2, UIWidget.Pivot.Center, 0);

				RgSprite gongji = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Text/Text", "gongji",
					0, -262, 3, UIWidget.Pivot.Center, 0);

				bg.SetStyle(UIBasicSprite.Type.Sliced);
				bg.SetWH(240, 66);
				if (Dt.inst.dGuildWar.GetGuideWarMapItemInfo (Dt.inst.dGuildDefense.u)!=null && Dt.inst.dGuildWar.GetGuideWarMapItemInfo (Dt.inst.dGuildDefense.u).flag == 1) {
					RgSprite bg2 = RgCreator.CreateSprite (mInfoCont, "internalNGUI/Atlas/Base/Base", "bg_3", 
						0,-262, 5, UIWidget.Pivot.Center, 0);
					bg2.SetColor (0x99);
					bg2.SetStyle (UIBasicSprite.Type.Sliced);
					bg2.SetWH (240, 66);
				} else {
					UIEventListener listener = bg.GetEventLis ();
					listener.onClick += delegate(GameObject _go) {
						mRt.RemoveWinGFSetDefense ();
						mRt.RemoveWinGuildMember ();
						mRt.UpdateWinGFTeam ();
					};
				}

				RgContainer mRootCont = UtilUI.CreateMask(mInfoCont, new Vector3(0, -8, 0), new Vector4(0, 0, 900, 400),11, 11);

				// Row i sits at y 152 - i*100, so rows fall at 152, 52, -48 and onward down the
				// masked area.
				for (int i = 0; i < Dt.inst.dGwaruserdek.ts.Count; i++) {
					RgContainer itemCont = RgCreator.CreateContainer(mRootCont, "tItemCont", 0, 152 - i * 100, 5, 0);
					//道具背景
					RgSprite itemBg = RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base/Base", "panel_bg_11",
						0, 0, 1, UIWidget.Pivot.Center, 0);
					itemBg.SetStyle(UIBasicSprite.Type.Sliced);
					itemBg.SetWH(880, 90);
					itemBg.SetDragScroll(mRootCont.parent.tf, UIScrollView.Movement.Vertical,
						100, UIScrollView.DragEffect.MomentumAndSpring);

					RgSprite head_Bg= RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2",
						-390, 0 , 2, UIWidget.Pivot.Center, 0);
					// Every row uses the icon of kind 100001, whatever the entry holds.
					RDUnit unit = RDUnit.GetBaseByKindId(100001);
					KeyValuePair<string, string> kvp = UtilItem.GetUnitIconInfo(unit);
					RgSprite head_Icon = RgCreator.CreateSprite(itemCont, kvp.Value, kvp.Key,
						-390, 0 , 3, UIWidget.Pivot.Center, 0);
					RgLabel lvl = RgCreator.CreateText(itemCont, "LV." + Dt.inst.dGwaruserdek.ts [i].udeflvl, -332, -20, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					lvl.SetColor (Color.white);
					RgLabel name = RgCreator.CreateText(itemCont, Dt.inst.dGwaruserdek.ts [i].udefname, -254, -20, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					name.SetColor (Color.white);
					RgLabel member = RgCreator.CreateText(itemCont, Dt.inst.dGwaruserdek.ts [i].gdefname, -332, 20, 20, 24, UIWidget.Pivot.Left, 0, 0xFAECBBFF);

					string result = string.Empty;
					string resultDes = string.Empty;
					// dekres 0, 1 and -1 each select a result word and a description. Any other
					// value leaves both strings empty.
					if (Dt.inst.dGwaruserdek.ts[i].dekres == 0) {
						result = Lang.inst().Get(2, 1172);
						resultDes = Lang.inst().Get(2, 1175);
					}else if (Dt.inst.dGwaruserdek.ts[i].dekres == 1) {
						result = Lang.inst().Get(2, 1173);
						resultDes = Lang.inst().Get(2, 1177);
					} else if (Dt.inst.dGwaruserdek.ts [i].dekres == -1) {
						result = Lang.inst().Get(2, 1174);
						resultDes = Lang.inst().Get(2, 1176);
					}
					// The result line is text 1171 followed by the result word. AddDefMessage uses
					// 1178 in this position.
					RgLabel score= RgCreator.CreateText(itemCont, Lang.inst().Get(2, 1171) + result, 0,18, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					score.SetColor (Color.white);
					RgLabel des = RgCreator.CreateText(itemCont,resultDes, 0, -21, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					des.SetColor (Color.white);

					RgSprite score_Bg= RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base/Base", "panel_bg_3",
						318, 0 , 3, UIWidget.Pivot.Center, 0);
					score_Bg.SetStyle(UIBasicSprite.Type.Sliced);
					score_Bg.SetWH(226, 72);
					RgSprite score_Icon= RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base/Base", "guildmoney_icon",
						256, 0 , 4, UIWidget.Pivot.Center, 0);
					score_Icon.SetScale(0.6f);
					// The entry's score is shown with a "+" prefix beside the guild money icon.
					RgLabel score_Number= RgCreator.CreateText(itemCont, "+" + Dt.inst.dGwaruserdek.ts [i].score,370,0, 20, 24, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					score_Number.SetColor (Color.white);
				}
			} else {

				// In other modes there is no button, so the list area grows to 500 high at y -48
				// and rows start higher, at 190 - i*100.
				RgSprite info_Bg= RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2",
					0, -48, 2, UIWidget.Pivot.Center, 0);
				info_Bg.SetStyle(UIBasicSprite.Type.Sliced);
				info_Bg.SetWH(908, 500);

				RgContainer mRootCont = UtilUI.CreateMask(mInfoCont, new Vector3(0, -48, 0), new Vector4(0, 0, 900, 480),11, 11);

				for (int i = 0; i < Dt.inst.dGwaruserdek.ts.Count; i++) {
					RgContainer itemCont = RgCreator.CreateContainer(mRootCont, "tItemCont", 0, 190 - i * 100, 5, 0);
					//道具背景
					RgSprite itemBg = RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base/Base", "panel_bg_11",
						0, 0, 1, UIWidget.Pivot.Center, 0);
					itemBg.SetStyle(UIBasicSprite.Type.Sliced);
					itemBg.SetWH(880, 90);
					itemBg.SetDragScroll(mRootCont.parent.tf, UIScrollView.Movement.Vertical,
						100, UIScrollView.DragEffect.MomentumAndSpring);

					RgSprite head_Bg= RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2",
						-390, 0 , 2, UIWidget.Pivot.Center, 0);
					RDUnit unit = RDUnit.GetBaseByKindId(100001);
					KeyValuePair<string, string> kvp = UtilItem.GetUnitIconInfo(unit);
					RgSprite head_Icon = RgCreator.CreateSprite(itemCont, kvp.Value, kvp.Key,
						-390, 0 , 3, UIWidget.Pivot.Center, 0);
					RgLabel lvl = RgCreator.CreateText(itemCont, "LV." + Dt.inst.dGwaruserdek.ts [i].udeflvl, -332, -20, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					lvl.SetColor (Color.white);
					RgLabel name = RgCreator.CreateText(itemCont, Dt.inst.dGwaruserdek.ts [i].udefname, -254, -20, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					name.SetColor (Color.white);
					RgLabel member = RgCreator.CreateText(itemCont, Dt.inst.dGwaruserdek.ts [i].gdefname, -332, 20, 20, 24, UIWidget.Pivot.Left, 0, 0xFAECBBFF);

					string result = string.Empty;
					string resultDes = string.Empty;
					if (Dt.inst.dGwaruserdek.ts[i].dekres == 0) {
						result = Lang.inst().Get(2, 1172);
						resultDes = Lang.inst().Get(2, 1175);
					}else if (Dt.inst.dGwaruserdek.ts[i].dekres == 1) {
						result = Lang.inst().Get(2, 1173);
						resultDes = Lang.inst().Get(2, 1177);
					} else if (Dt.inst.dGwaruserdek.ts [i].dekres == -1) {
						result = Lang.inst().Get(2, 1174);
						resultDes = Lang.inst().Get(2, 1176);
					}
					RgLabel score= RgCreator.CreateText(itemCont, Lang.inst().Get(2, 1171) + result, 0,18, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					score.SetColor (Color.white);
					RgLabel des = RgCreator.CreateText(itemCont,resultDes, 0, -21, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					des.SetColor (Color.white);

					RgSprite score_Bg= RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base/Base", "panel_bg_3",
						318, 0 , 3, UIWidget.Pivot.Center, 0);
					score_Bg.SetStyle(UIBasicSprite.Type.Sliced);
					score_Bg.SetWH(226, 72);
					RgSprite score_Icon= RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base/Base", "guildmoney_icon",
						256, 0 , 4, UIWidget.Pivot.Center, 0);
					score_Icon.SetScale(0.6f);
					RgLabel score_Number= RgCreator.CreateText(itemCont,"+" + Dt.inst.dGwaruserdek.ts [i].score,370,0, 20, 24, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					score_Number.SetColor (Color.white);
				}
			}

		}

		/// <summary>
		/// Mirrors AddAtkMessage but reads Dt.inst.dGwaruserdef.ts and its udeklvl, udekname and
		/// gdekname fields, and uses heading text 1178. Layout, mode handling, result mapping and
		/// button gating are otherwise the same.
		/// </summary>
		public void AddDefMessage(){
			mInfoCont=UtilG.Destory(mInfoCont);
			mInfoCont=RgCreator.CreateContainer(mWinCont,"mInfoCont",0,0,0,0);
			if (Cf.GF_SETDEF_TYPE == (int)Cf.GfSetDefType.Attack) {
				//白色底
				RgSprite info_Bg= RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2",
					0, -8, 2, UIWidget.Pivot.Center, 0);
				info_Bg.SetStyle(UIBasicSprite.Type.Sliced);
				info_Bg.SetWH(908, 420);

				RgTexture grayTexture1= RgCreator.CreateTexture(mInfoCont, "externalNGUI/Textures/panel_33", "panel_33", 
					-416, -262, 2, UIWidget.Pivot.Center);
				RgTexture grayTexture2= RgCreator.CreateTexture(mInfoCont, "externalNGUI/Textures/panel_33", "panel_33", 
					416, -262, 2, UIWidget.Pivot.Center);
				grayTexture2.RY = -180;

				RgSprite bg= RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "bg_3", 
					0,-262, 2, UIWidget.Pivot.Center, 0);

				RgSprite gongji = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Text/Text", "gongji",
					0, -262, 3, UIWidget.Pivot.Center, 0);

				bg.SetStyle(UIBasicSprite.Type.Sliced);
				bg.SetWH(240, 66);
				if (Dt.inst.dGuildWar.GetGuideWarMapItemInfo (Dt.inst.dGuildDefense.u)!=null && Dt.inst.dGuildWar.GetGuideWarMapItemInfo (Dt.inst.dGuildDefense.u).flag == 1) {
					RgSprite bg2 = RgCreator.CreateSprite (mInfoCont, "internalNGUI/Atlas/Base/Base", "bg_3", 
						0,-262, 5, UIWidget.Pivot.Center, 0);
					bg2.SetColor (0x99);
					bg2.SetStyle (UIBasicSprite.Type.Sliced);
					bg2.SetWH (240, 66);
				} else {
					UIEventListener listener = bg.GetEventLis ();
					listener.onClick += delegate(GameObject _go) {
						mRt.RemoveWinGFSetDefense ();
						mRt.RemoveWinGuildMember ();
						mRt.UpdateWinGFTeam ();
					};
				}

				RgContainer mRootCont = UtilUI.CreateMask(mInfoCont, new Vector3(0, -8, 0), new Vector4(0, 0, 900, 400),11, 11);

				for (int i = 0; i < Dt.inst.dGwaruserdef.ts.Count; i++) {
					RgContainer itemCont = RgCreator.CreateContainer(mRootCont, "tItemCont", 0, 152 - i * 100, 5, 0);
					//道具背景
					RgSprite itemBg = RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base/Base", "panel_bg_11",
						0, 0, 1, UIWidget.Pivot.Center, 0);
					itemBg.SetStyle(UIBasicSprite.Type.Sliced);
					itemBg.SetWH(880, 90);
					itemBg.SetDragScroll(mRootCont.parent.tf, UIScrollView.Movement.Vertical,
						100, UIScrollView.DragEffect.MomentumAndSpring);

					RgSprite head_Bg= RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2",
						-390, 0 , 2, UIWidget.Pivot.Center, 0);
					RDUnit unit = RDUnit.GetBaseByKindId(100001);
					KeyValuePair<string, string> kvp = UtilItem.GetUnitIconInfo(unit);
					RgSprite head_Icon = RgCreator.CreateSprite(itemCont, kvp.Value, kvp.Key,
						-390, 0 , 3, UIWidget.Pivot.Center, 0);
					RgLabel lvl = RgCreator.CreateText(itemCont, "LV." + Dt.inst.dGwaruserdef.ts [i].udeklvl, -332, -20, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					lvl.SetColor (Color.white);
					RgLabel name = RgCreator.CreateText(itemCont, Dt.inst.dGwaruserdef.ts [i].udekname, -254, -20, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					name.SetColor (Color.white);
					RgLabel member = RgCreator.CreateText(itemCont, Dt.inst.dGwaruserdef.ts [i].gdekname, -332, 20, 20, 24, UIWidget.Pivot.Left, 0, 0xFAECBBFF);

					string result = string.Empty;
					string resultDes = string.Empty;
					if (Dt.inst.dGwaruserdef.ts[i].dekres == 0) {
						result = Lang.inst().Get(2, 1172);
						resultDes = Lang.inst().Get(2, 1175);
					}else if (Dt.inst.dGwaruserdef.ts[i].dekres == 1) {
						result = Lang.inst().Get(2, 1173);
						resultDes = Lang.inst().Get(2, 1177);
					} else if (Dt.inst.dGwaruserdef.ts [i].dekres == -1) {
						result = Lang.inst().Get(2, 1174);
						resultDes = Lang.inst().Get(2, 1176);
					}
					RgLabel score= RgCreator.CreateText(itemCont, Lang.inst().Get(2, 1178) + result, 0,18, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					score.SetColor (Color.white);
					RgLabel des = RgCreator.CreateText(itemCont,resultDes, 0, -21, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					des.SetColor (Color.white);

					RgSprite score_Bg= RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base/Base", "panel_bg_3",
						318, 0 , 3, UIWidget.Pivot.Center, 0);
					score_Bg.SetStyle(UIBasicSprite.Type.Sliced);
					score_Bg.SetWH(226, 72);
					RgSprite score_Icon= RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base/Base", "guildmoney_icon",
						256, 0 , 4, UIWidget.Pivot.Center, 0);
					score_Icon.SetScale(0.6f);
					RgLabel score_Number= RgCreator.CreateText(itemCont, "+" + Dt.inst.dGwaruserdef.ts [i].score,370,0, 20, 24, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					score_Number.SetColor (Color.white);
				}
			} else {

				RgSprite info_Bg= RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2",
					0, -48, 2, UIWidget.Pivot.Center, 0);
				info_Bg.SetStyle(UIBasicSprite.Type.Sliced);
				info_Bg.SetWH(908, 500);

				RgContainer mRootCont = UtilUI.CreateMask(mInfoCont, new Vector3(0, -48, 0), new Vector4(0, 0, 900, 480),11, 11);

				for (int i = 0; i < Dt.inst.dGwaruserdef.ts.Count; i++) {
					RgContainer itemCont = RgCreator.CreateContainer(mRootCont, "tItemCont", 0, 190 - i * 100, 5, 0);
					//道具背景
					RgSprite itemBg = RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base/Base", "panel_bg_11",
						0, 0, 1, UIWidget.Pivot.Center, 0);
					itemBg.SetStyle(UIBasicSprite.Type.Sliced);
					itemBg.SetWH(880, 90);
					itemBg.SetDragScroll(mRootCont.parent.tf, UIScrollView.Movement.Vertical,
						100, UIScrollView.DragEffect.MomentumAndSpring);

					RgSprite head_Bg= RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2",
						-390, 0 , 2, UIWidget.Pivot.Center, 0);
					RDUnit unit = RDUnit.GetBaseByKindId(100001);
					KeyValuePair<string, string> kvp = UtilItem.GetUnitIconInfo(unit);
					RgSprite head_Icon = RgCreator.CreateSprite(itemCont, kvp.Value, kvp.Key,
						-390, 0 , 3, UIWidget.Pivot.Center, 0);
					RgLabel lvl = RgCreator.CreateText(itemCont, "LV." + Dt.inst.dGwaruserdef.ts [i].udeklvl, -332, -20, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					lvl.SetColor (Color.white);
					RgLabel name = RgCreator.CreateText(itemCont, Dt.inst.dGwaruserdef.ts [i].udekname, -254, -20, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					name.SetColor (Color.white);
					RgLabel member = RgCreator.CreateText(itemCont, Dt.inst.dGwaruserdef.ts [i].gdekname, -332, 20, 20, 24, UIWidget.Pivot.Left, 0, 0xFAECBBFF);

					string result = string.Empty;
					string resultDes = string.Empty;
					if (Dt.inst.dGwaruserdef.ts[i].dekres == 0) {
						result = Lang.inst().Get(2, 1172);
						resultDes = Lang.inst().Get(2, 1175);
					}else if (Dt.inst.dGwaruserdef.ts[i].dekres == 1) {
						result = Lang.inst().Get(2, 1173);
						resultDes = Lang.inst().Get(2, 1177);
					} else if (Dt.inst.dGwaruserdef.ts [i].dekres == -1) {
						result = Lang.inst().Get(2, 1174);
						resultDes = Lang.inst().Get(2, 1176);
					}
					RgLabel score= RgCreator.CreateText(itemCont, Lang.inst().Get(2, 1178) + result, 0,18, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					score.SetColor (Color.white);
					RgLabel des = RgCreator.CreateText(itemCont,resultDes, 0, -21, 20, 20, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					des.SetColor (Color.white);

					RgSprite score_Bg= RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base/Base", "panel_bg_3",
						318, 0 , 3, UIWidget.Pivot.Center, 0);
					score_Bg.SetStyle(UIBasicSprite.Type.Sliced);
					score_Bg.SetWH(226, 72);
					RgSprite score_Icon= RgCreator.CreateSprite(itemCont, "internalNGUI/Atlas/Base/Base", "guildmoney_icon",
						256, 0 , 4, UIWidget.Pivot.Center, 0);
					score_Icon.SetScale(0.6f);
					RgLabel score_Number= RgCreator.CreateText(itemCont,"+" + Dt.inst.dGwaruserdef.ts [i].score,370,0, 20, 24, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					score_Number.SetColor (Color.white);
				}
			}
		}

		/// <summary>
		/// Draws the rank for value id by reading weekly award entry 15 - id, so an id of 3 reads
		/// entry 12. titleId 1 shows a single medal at half scale and returns early. Otherwise up
		/// to three stars are drawn at x -20, 0 and 20.
		/// </summary>
		private RgContainer StarCont(int id, RgContainer _parent, float _x, float _y, int _dep) {
			//星级
			RgContainer starCont = RgCreator.CreateContainer(_parent, "mStarCont", _x, _y, _dep, 0);
			RDPVPWeeklyAward.RDPVPWeeklyAwardItem pvpWeelkyItem = RDPVPWeeklyAward.GetById(15 - id);
			if (pvpWeelkyItem.titleId == 1) {
				RgSprite starUn = RgCreator.CreateSprite(starCont, "internalNGUI/Atlas/Base/Base", "medal_1",
					0, 0, 1, UIWidget.Pivot.Center, 0);

				starUn.SetScale(0.5f);
				return starCont;
			}
			// The star count comes from the entry, and titleId selects the sprite for filled
			// stars: 5 gives star_5, 4 gives star_4, 3 gives star_6 and 2 gives star_3. titleId 6
			// forces the count to 0 so that all three stars are empty.
			int num = pvpWeelkyItem.star;
			string colorHead = string.Empty;
			if (pvpWeelkyItem.titleId == 5) {
				colorHead = "star_5";
			} else if (pvpWeelkyItem.titleId == 4) {
				colorHead = "star_4";
			} else if (pvpWeelkyItem.titleId == 3) {
				colorHead = "star_6";
			} else if (pvpWeelkyItem.titleId == 2) {
				colorHead = "star_3";
			}else if (pvpWeelkyItem.titleId == 6) {
				num = 0;
			}
			RgSprite star1 = null;
			RgSprite star2 = null;
			RgSprite star3 = null;
			// The first num positions from the left use the filled sprite and the rest use star_7.
			// For num 2 that gives filled, filled, empty. Counts outside 0 to 3 draw no stars.
			switch (num){
				case 0:
					star1 = RgCreator.CreateSprite(starCont, "internalNGUI/Atlas/Base/Base", "star_7",
						-20, 0 , 4, UIWidget.Pivot.Center, 0);
					star2 = RgCreator.CreateSprite(starCont, "internalNGUI/Atlas/Base/Base", "star_7",
						0, 0, 4, UIWidget.Pivot.Center, 0);
					star3 = RgCreator.CreateSprite(starCont, "internalNGUI/Atlas/Base/Base", "star_7",
						20, 0 , 4, UIWidget.Pivot.Center, 0);
					break;
				case 1:
					star1 = RgCreator.CreateSprite(starCont, "internalNGUI/Atlas/Base/Base", colorHead,
						-20, 0 , 4, UIWidget.Pivot.Center, 0);
					star2 = RgCreator.CreateSprite(starCont, "internalNGUI/Atlas/Base/Base", "star_7",
						0, 0, 4, UIWidget.Pivot.Center, 0);
					star3 = RgCreator.CreateSprite(starCont, "internalNGUI/Atlas/Base/Base", "star_7",
						20, 0 , 4, UIWidget.Pivot.Center, 0);
					break;
				case 2:
					star1 = RgCreator.CreateSprite(starCont, "internalNGUI/Atlas/Base/Base", colorHead,
						-20, 0 , 4, UIWidget.Pivot.Center, 0);
					star2 = RgCreator.CreateSprite(starCont, "internalNGUI/Atlas/Base/Base", colorHead,
						0, 0, 4, UIWidget.Pivot.Center, 0);
					star3 = RgCreator.CreateSprite(starCont, "internalNGUI/Atlas/Base/Base", "star_7",
						20, 0 , 4, UIWidget.Pivot.Center, 0);
					break;
				case 3:
					star1 = RgCreator.CreateSprite(starCont, "internalNGUI/Atlas/Base/Base", colorHead,
						-20, 0 , 4, UIWidget.Pivot.Center, 0);
					star2 = RgCreator.CreateSprite(starCont, "internalNGUI/Atlas/Base/Base", colorHead,
						0, 0, 4, UIWidget.Pivot.Center, 0);
					star3 = RgCreator.CreateSprite(starCont, "internalNGUI/Atlas/Base/Base", colorHead,
						20, 0 , 4, UIWidget.Pivot.Center, 0);
					break;
				default:
					break;

			}
			return starCont;
		}
		#endregion

		/// <summary>
		/// Runs the base close, then applies UtilUI.SetWinNewEffect3 to mWinCont. The window is
		/// removed through mRt only in that effect's callback, so the container stays alive until
		/// the effect ends.
		/// </summary>
		public override void CloseWin(UnityEngine.GameObject _go)
		{ 
			base.CloseWin(_go);
			UtilUI.SetWinNewEffect3(mWinCont, ()=>{
				mRt.RemoveWinGFSetDefense();
			});
		}
	}
}
