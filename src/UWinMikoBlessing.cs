/*
 * Builds a window that lists the entries of Dt.inst.dWitchwish.ts and opens a detail panel for one
 * of them, where the player can view or upgrade it. Init switches the tree camera on, then
 * AddStatic builds the shell, the scrolling row list (AddListCont, one AddItem per entry) and the
 * item counter (UpdateGoddessCont). Clicking a row button stores that row's index in mClickIdx and
 * calls UpdateMikoSmallPanelCont. That method rebuilds the counter, refreshes the cached row
 * widgets through mBtnList, and rebuilds the detail panel, whose upgrade button sends an HTTP
 * request after a confirmation. CloseWin plays an exit effect, then restores the camera and light
 * and notifies mRt.
 */
using System.Collections.Generic;
using UnityEngine;
namespace com.rg.RgOne
{
	public class UWinMikoBlessing : UWin
	{
		public UMain mRt;

		public RgContainer mWinCont; //界面容器
		RgContainer mMikoCont;
		public RgContainer MikoSmallPanelCont;
		RgContainer mGoddessCont;
		/// <summary>
		/// Index into Dt.inst.dWitchwish.ts of the last clicked row; UpdateMikoSmallPanelCont reads
		/// ts[mClickIdx], so it must be set to a valid index before that call.
		/// </summary>
		int mClickIdx;
		/// <summary>
		/// Keyed by entry id; each array holds id, view sprite, upgrade sprite, level label and
		/// advice label at positions 0 to 4, and UpdateBtn casts by those positions, so the order
		/// must match AddItem.
		/// </summary>
		Dictionary<int, object[]> mBtnList = new Dictionary<int, object[]>();

		public override void Init(UMain _uMain)
		{
			base.Init(_uMain);
			mRt = _uMain;

			// Paired with TreeCamera(false) in the CloseWin callback.
			Cam.instance.TreeCamera(true);
			AddStatic();
		}
		//创建外壳
		void AddStatic()
		{
			// Destroys any earlier shell before creating a new one, so a second call does not
			// stack duplicate containers.
			mWinCont = UtilG.Destory(mWinCont);
			mWinCont = RgCreator.CreateContainer(this, "mWinCont", 0f, 0f);
			UtilUI.CreateCoverLayerBg(mWinCont);

			RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/tree_bg", "tree_bg", 0f, 0f, 1);

			RgSprite sp = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 242f, -6f, 2);
			sp.SetStyle(UIBasicSprite.Type.Sliced);
			sp.SetWH(458, 626);

			RgSprite spClose = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "close_btn", 418f, 284f, 10);
			UIEventListener lis = spClose.GetEventLis();
			lis.onClick += CloseWin;

			RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 248f, 290f, 3);
			RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "wunvzhizhufu", 248f, 292f, 5);

			RgSprite sp1 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_box_2", 242f, -20f, 3);
			sp1.SetStyle(UIBasicSprite.Type.Sliced);
			sp1.SetWH(424, 530);

			RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_130", 14f, 267f, 5);
			RgSprite spFlag1 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_130", 463f, 274f, 5);
			// A 180 degree turn around Y mirrors the same flag sprite for the opposite corner;
			// spFlag4 below does the same.
			spFlag1.tf.eulerAngles = new Vector3(0f, 180, 0f);
			RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_130", 14, -285, 5);
			RgSprite spFlag4 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_130", 464, -285, 5);
			spFlag4.tf.eulerAngles = new Vector3(0f, 180, 0f);

			// The list and the counter are both children of mWinCont, so destroying the shell
			// removes them too.
			AddListCont();
			UpdateGoddessCont();
		}
		void UpdateGoddessCont()
		{
			// Rebuilt on every detail-panel open so the displayed count matches the current bag
			// contents.
			if (mGoddessCont != null)
			{
				mGoddessCont = UtilG.Destory(mGoddessCont);
			}
			mGoddessCont = RgCreator.CreateContainer(mWinCont, "mGoddessCont", -545f, 370f, 5);

			RgSprite sp = RgCreator.CreateSprite(mGoddessCont, "internalNGUI/Atlas/Base/Base", "star_water", 105f, -100f, 7);
			sp.SetScale(0.5f);
			// Shows the bag count of item 40010, the same count the detail panel compares against
			// the item cost.
			RgLabel txtLv = RgCreator.CreateText(mGoddessCont, "NGUI/Font/num", RDBag.GetBagItemNum(40010).ToString(), 123, -102, 12, 22);
			txtLv.SetColor(0xffffffff);
		}
		//创建板子
		void AddListCont()
		{
			// Recreates the whole list container; every row is rebuilt from the current ts data.
			if (mMikoCont != null)
			{
				mMikoCont = UtilG.Destory(mMikoCont);
			}
			mMikoCont = RgCreator.CreateContainer(mWinCont, "mMikoCont", 0f, 0f, 5);

			// Rows are parented to this masked container (centered at 242,-20 with a 420 by 508
			// area) so rows beyond that area are clipped.
			RgContainer mikoListCont = UtilUI.CreateMask(mMikoCont, new Vector3(242, -20, 0), new Vector4(0, 0, 420, 508));
			// Cleared before rebuilding so the map holds no widgets from rows that were just
			// destroyed.
			mBtnList.Clear();
			if (Dt.inst.dWitchwish != null && Dt.inst.dWitchwish.ts.Count != 0)
			{
				int tLen = Dt.inst.dWitchwish.ts.Count;
				for (int i = 0; i < tLen; i++)
				{
					// Rows are 110 units apart from y 202 down: index 0 at 202, index 1 at 92,
					// index 2 at -18.
					AddItem(mikoListCont, 0, 202 - i * 110, Dt.inst.dWitchwish.ts[i], i);
				}
			}
		}
		//创建信息
		void AddItem(RgContainer _parent, float _x, float _y, RDWitchwish.Ts _ts, int _i)
		{
			// Builds one row: background, icon, name, level or unlock text, advice text and, for
			// unlocked entries only, a button whose widgets are cached in mBtnList.
			RgContainer tCont = RgCreator.CreateContainer(_parent, "tCont", _x, _y);
			RgSprite sp = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "panel_bg_17");
			sp.SetStyle(UIBasicSprite.Type.Sliced);
			sp.SetWH(400, 100);
			sp.SetColor(new Color(0.8f, 0.72f, 0.54f, 1));
			// Passes the transform two levels above the row container, so drags that start on the
			// row background go to that object.
			sp.SetDragScroll(_parent.parent.tf);
			RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "tree_frame", -150f, 0f, 3);
			// The icon sprite name is built from the id, e.g. id 3 gives "tree_icon_3", so the
			// atlas needs one sprite per id.
			RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "tree_icon_" + _ts.id, -150f, 0f, 2);
			RgLabel txtName = RgCreator.CreateText(tCont, GetString(_ts.id, 1), -100f, 15f, 12, 28);
			txtName.SetOutline(0x877456ff);
			txtName.SetColor(0xf9f30fff);
			// Created empty; it gets text only in the unlocked branch, so locked rows show no
			// level.
			RgLabel txtLv = RgCreator.CreateText(tCont, "", 41, 11, 12, 22);
			txtLv.SetOutline(0x877456ff);
			txtLv.SetColor(0xffffffff);
			// Locked when the unlock level exceeds dCub.l; the unlock text is placed right after
			// the name by adding the name's width to its x.
			if (_ts.open > Dt.inst.dCub.l)
			{
				RgLabel txt1 = RgCreator.CreateText(tCont, Lang.inst().Get(2, 759, _ts.open), -100f + txtName.Width, 15, 2, 22);
				txt1.SetOutline(0x877456ff);
				txt1.SetColor(0xffffffff);
			}
			else
			{
				txtLv.Text = " Lv." + _ts.lv;
			}
			// Called without a value argument, so the default empty string is passed into the text
			// template.
			RgLabel txtAdvice = RgCreator.CreateText(tCont, GetString(_ts.id, 2), -100f, -18f, 2, 22);
			txtAdvice.SetColor(0xff);
			txtAdvice.CancelOutline();
			txtAdvice.Overflow = UILabel.Overflow.ShrinkContent;
			txtAdvice.SetWH(330, 22);
			// Locked rows get no button and no mBtnList entry, so UpdateBtn skips them.
			if (_ts.open <= Dt.inst.dCub.l)
			{
				string[] tArr = _ts.addvals.Split(','); //下一次加成
				string first = string.Empty;
				if (_ts.lv == 0)
				{
					first = "0";
				}
				else
				{
					first = tArr[_ts.lv - 1];
				}
				RgSprite spBtn = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "bg_75", 155f, 22f, 5);
				spBtn.SetStyle(UIBasicSprite.Type.Sliced);
				spBtn.SetWH(86, 48);
				UIEventListener lis = spBtn.GetEventLis();
				// The row index is stored on the listener and read back (unboxed to int) in the
				// click handler.
				lis.parameter = _i;
				lis.onClick += delegate(GameObject _go)
				{
					int i = (int)RgView.GetListener(_go).parameter;
					mClickIdx = i;
					UpdateMikoSmallPanelCont();
				};
				string spName = string.Empty;
				RgSprite spChakan = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Text/Text", "chakan", 155f, 21, 6);
				spChakan.SetScale(0.8f);
				RgSprite spShengji = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Text/Text", "shengji_1", 155f, 21, 6);
				spShengji.SetScale(0.8f);
				// At max level the view label replaces the upgrade label on the same button.
				if (_ts.lv == _ts.maxlv)
				{
					spChakan.active = true;
					spShengji.active = false;
				}
				else
				{
					spChakan.active = false;
					spShengji.active = true;
				}
				// If two entries share an id, only the first row's widgets are kept.
				if (!mBtnList.ContainsKey(_ts.id))
				{
					object[] tObjs = new object[] { _ts.id, spChakan, spShengji, txtLv, txtAdvice };
					mBtnList.Add(_ts.id, tObjs);
				}
			}
		}
		/// <summary>
		/// Refreshes the cached widgets of existing rows in place from the current ts data,
		/// matching by id, without rebuilding the list; rows without an mBtnList entry stay as
		/// built.
		/// </summary>
		void UpdateBtn()
		{
			if (Dt.inst.dWitchwish != null && Dt.inst.dWitchwish.ts.Count != 0)
			{
				int tLen = Dt.inst.dWitchwish.ts.Count;
				for (int i = 0; i < tLen; i++)
				{
					if (mBtnList.ContainsKey(Dt.inst.dWitchwish.ts[i].id))
					{
						object[] tObjs = mBtnList[Dt.inst.dWitchwish.ts[i].id];
						RgSprite spChakan = (RgSprite)tObjs[1];
						RgSprite spShengji = (RgSprite)tObjs[2];
						RgLabel txtLv = (RgLabel)tObjs[3];
						RgLabel txtAdvice = (RgLabel)tObjs[4];
						RDWitchwish.Ts tTs = Dt.inst.dWitchwish.ts[i];
						if(tTs.lv==tTs.maxlv)
						{
							spChakan.active = true;
							spShengji.active = false;
						}
						else
						{
							spChakan.active = false;
							spShengji.active = true;
						}
						if (txtLv != null)
						{
							// Overwrites the level text on every refresh.
							txtLv.Text = " Lv." + tTs.lv;
						}
						if (txtAdvice != null)
						{
							string[] tArr = tTs.addvals.Split(','); //下一次加成
							string first = string.Empty;
							if (tTs.lv == 0)
							{
								first = "0";
							}
							else
							{
								first = tArr[tTs.lv - 1];
							}
						}
					}
				}
			}
		}
		//详细界面
		public void UpdateMikoSmallPanelCont()
		{
			// Rebuilds the counter first, then replaces any open detail panel with a new one at
			// depth 100 above the list.
			UpdateGoddessCont();
			if (MikoSmallPanelCont != null)
			{
				MikoSmallPanelCont = UtilG.Destory(MikoSmallPanelCont);
			}
			MikoSmallPanelCont = RgCreator.CreateContainer(mWinCont, "MikoSmallPanelCont", 0f, 0f, 100);
			MikoSmallPanelCont.SetPanel(false).depth=100;

			UtilUI.CreateCoverLayer(MikoSmallPanelCont, 1u);
			// Syncs the row buttons and levels before reading the clicked entry.
			UpdateBtn();
			RDWitchwish.Ts tTs = Dt.inst.dWitchwish.ts[mClickIdx];
			RgSprite sp = RgCreator.CreateSprite(MikoSmallPanelCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 0f, 0f, 2);
			sp.SetStyle(UIBasicSprite.Type.Sliced);
			sp.SetWH(458, 455);

			RgCreator.CreateSprite(MikoSmallPanelCont, "internalNGUI/Atlas/Base/Base", "flag_130", -228, -120, 5);
			RgSprite spFlag2 = RgCreator.CreateSprite(MikoSmallPanelCont, "internalNGUI/Atlas/Base/Base", "flag_130", 228, -120, 5);
			spFlag2.tf.eulerAngles = new Vector3(0f, 180, 0f);
			RgCreator.CreateSprite(MikoSmallPanelCont, "internalNGUI/Atlas/Base/Base", "flag_30", -188f, 190f, 3);
			RgCreator.CreateSprite(MikoSmallPanelCont, "internalNGUI/Atlas/Base/Base", "flag_30", 188, 190, 3);

			RgLabel txtName = RgCreator.CreateText(MikoSmallPanelCont, GetString(tTs.id, 1), 0, 190, 14, 28, UIWidget.Pivot.Center);
			txtName.SetOutline(0x877456ff);
			txtName.SetColor(0xf9f30fff);

			RgSprite spBox = RgCreator.CreateSprite(MikoSmallPanelCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2", 0f, 13f, 3);
			spBox.SetStyle(UIBasicSprite.Type.Sliced);
			spBox.SetWH(430, 310);
			RgSprite spBox1 = RgCreator.CreateSprite(MikoSmallPanelCont, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 0f, 13f, 4);
			spBox1.SetStyle(UIBasicSprite.Type.Sliced);
			spBox1.SetWH(405, 290);

			RgCreator.CreateTexture(MikoSmallPanelCont, "externalNGUI/Textures/panel_33", "panel_33", 67f, 103f, 5);
			RgTexture scrollL = RgCreator.CreateTexture(MikoSmallPanelCont, "externalNGUI/Textures/panel_33", "panel_33", -67f, 103f, 5);
			scrollL.tf.eulerAngles = new Vector3(0f, 180f, 0f);
			RgCreator.CreateSprite(MikoSmallPanelCont, "internalNGUI/Atlas/Base/Base", "tree_frame", 0, 103, 7);
			RgCreator.CreateSprite(MikoSmallPanelCont, "internalNGUI/Atlas/Base/Base", "tree_icon_" + tTs.id, 0f, 103f, 6);

			RgLabel txtTip = RgCreator.CreateText(MikoSmallPanelCont, Lang.inst().Get(2, 740), -190, 36, 12, 22);
			txtTip.SetColor(uint.MaxValue);
			txtTip.CancelOutline();
			// addvals holds one bonus per level: level n uses index n-1 and level 0 shows "0".
			// With addvals "5,10,15" and lv 2, current shows "10" and next shows "15".
			string[] tArr = tTs.addvals.Split(','); //下一次加成
			string str = string.Empty;
			string next = string.Empty;
			if (tTs.lv == 0)
			{
				str = "Lv." + tTs.lv + " " + GetString(tTs.id, 2, "0");
			}
			else
			{
				str = "Lv." + tTs.lv + " " + GetString(tTs.id, 2, tArr[tTs.lv - 1]);
			}
			if(tTs.lv==tTs.maxlv)
			{
				next = string.Empty;
			}
			else
			{
				// Reads tArr[lv], so below max level addvals needs more than lv entries.
				next = "Lv." + (tTs.lv + 1) + " " + GetString(tTs.id, 2, tArr[tTs.lv]);
			}
			
			RgLabel txt = RgCreator.CreateText(MikoSmallPanelCont, str, -134, 36, 12, 22);
			txt.SetColor(0x8fc31fff);
			txt.CancelOutline();
			RgLabel txt1 = RgCreator.CreateText(MikoSmallPanelCont, next, -134, 6, 12, 22);
			txt1.SetColor(0xf39800ff);
			txt1.CancelOutline();
			bool tIsboolGlod = false;
			bool tIsboolPro = false;
			// Costs appear only below max level; the two flags stay false at max level.
			if (tTs.lv != tTs.maxlv)
			{
				RgLabel txtCon = RgCreator.CreateText(MikoSmallPanelCont, Lang.inst().Get(2, 741), -190, -50, 12, 22);
				txtCon.SetColor(0xffffffff);
				txtCon.CancelOutline();

				RgSprite spgold = RgCreator.CreateSprite(MikoSmallPanelCont, "internalNGUI/Atlas/Base/Base", "gold_icon", -68f, -50f, 7);
				spgold.SetScale(0.5f);
				// Cost lists are indexed by the current level: silvers "100,200" at lv 1 gives
				// 200.
				string[] tArrI = tTs.silvers.Split(',');
				RgLabel txtcurValue = RgCreator.CreateText(MikoSmallPanelCont, "NGUI/Font/num",tArrI[tTs.lv], -48, -52, 12, 22);
				txtcurValue.SetColor(0xffffffff);
				// Records a gold shortage now; it is acted on only when the button is clicked.
				if (UtilG.Int(tArrI[tTs.lv]) > Dt.inst.dCub.s)
				{
					tIsboolGlod = true;
				}

				RgSprite spgold1 = RgCreator.CreateSprite(MikoSmallPanelCont, "internalNGUI/Atlas/Base/Base", "star_water", 105f, -50f, 7);
				spgold1.SetScale(0.5f);
				string[] tArrI1 = tTs.items.Split(',');
				RgLabel txtcurValue1 = RgCreator.CreateText(MikoSmallPanelCont, "NGUI/Font/num", tArrI1[tTs.lv], 123, -52, 12, 22);
				txtcurValue1.SetColor(0xffffffff);
				// Same check for the item cost against the bag count of item 40010.
				if (UtilG.Int(tArrI1[tTs.lv]) > RDBag.GetBagItemNum(40010))
				{
					tIsboolPro = true;
				}
			}
			// The owned amounts are shown at every level, including max.
			RgLabel txtContdi = RgCreator.CreateText(MikoSmallPanelCont, Lang.inst().Get(2, 742), -190, -100, 12, 22);
			txtContdi.SetColor(0xffffffff);
			txtContdi.CancelOutline();

			RgSprite spgold2 = RgCreator.CreateSprite(MikoSmallPanelCont, "internalNGUI/Atlas/Base/Base", "gold_icon", -68f, -100f, 7);
			spgold2.SetScale(0.5f);
			RgLabel txtValue = RgCreator.CreateText(MikoSmallPanelCont, "NGUI/Font/num", Dt.inst.dCub.s.ToString(), -48, -102, 12, 22);
			txtValue.SetColor(0xffffffff);
			RgSprite spgold3 = RgCreator.CreateSprite(MikoSmallPanelCont, "internalNGUI/Atlas/Base/Base", "star_water", 105f, -100f, 7);
			spgold3.SetScale(0.5f);
			RgLabel txtValue1 = RgCreator.CreateText(MikoSmallPanelCont, "NGUI/Font/num", RDBag.GetBagItemNum(40010).ToString(), 123, -102, 12, 22);
			txtValue1.SetColor(0xffffffff);
			RgSprite sp2 = RgCreator.CreateSprite(MikoSmallPanelCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0f, -176f, 8);
			sp2.SetStyle(UIBasicSprite.Type.Sliced);
			sp2.SetWH(430, 66);
			string ss = string.Empty;
			if(tTs.lv==tTs.maxlv)
			{
				ss = "queren";
			}
			else
			{
				ss = "shengji_2";
			}
			RgCreator.CreateSprite(MikoSmallPanelCont, "internalNGUI/Atlas/Text/Text", ss, 0, -176, 10);

			UIEventListener lis1 = sp2.GetEventLis();
			// The handler reads the entry back from the listener parameter; the closure also
			// captures tTs and both shortage flags as computed when the panel was built.
			lis1.parameter = tTs;
			lis1.onClick += delegate(GameObject _go)
			{
				// At max level the button only closes the detail panel.
				if (tTs.lv==tTs.maxlv)
				{
					MikoSmallPanelCont = UtilG.Destory(MikoSmallPanelCont);
				}
				else
				{
					// Gold shortage is checked before item shortage; each shows a prompt and
					// returns before any request is sent.
					if(tIsboolGlod)
					{
						UWinTool.ShowTextPrompt(UI.instance.uMain, Lang.inst().Get(2, 212), 30);
						return;
					}
					if(tIsboolPro)
					{
						UWinTool.ShowTextPrompt(UI.instance.uMain, Lang.inst().Get(2, 757), 30);
						return;
					}
					RDWitchwish.Ts tClickTs = (RDWitchwish.Ts)RgView.GetListener(_go).parameter;
					UWinTool.ShowSubmitAlert(UI.instance.uMain, Lang.inst().Get(2, 758, GetString(tClickTs.id,1)), 300, delegate
					{
						// Sent only on confirmation; for id 4 the query is "&key=n1&a=4".
						RgNetwork.SendHttp(UI.instance.uMain, "action", "&key=n1&a=" + tClickTs.id, 0);
					}, null, 2, false);
				}
			};
			RgSprite sp3 = RgCreator.CreateSprite(MikoSmallPanelCont, "internalNGUI/Atlas/Base/Base", "close_btn", 175f, 208f, 10);

			UIEventListener lis2 = sp3.GetEventLis();
			lis2.onClick += delegate(GameObject _go)
			{
				// Closes only the detail panel; the list window stays open.
				MikoSmallPanelCont = UtilG.Destory(MikoSmallPanelCont);
			};
		}
		/// <summary>
		/// Maps ids 1 to 7 to text ids: type 1 uses 743 to 749 and type 2 uses 750 to 756 with _str
		/// inserted, e.g. id 3 with type 2 calls Get(2, 752, _str). Any other id or type returns an
		/// empty string.
		/// </summary>
		string GetString(int _id, int _type, string _str = "")
		{
			string str = string.Empty;
			if (_type == 1)
			{
				switch (_id)
				{
					case 1:
						str = Lang.inst().Get(2, 743);
						break;
					case 2:
						str = Lang.inst().Get(2, 744);
						break;
					case 3:
						str = Lang.inst().Get(2, 745);
						break;
					case 4:
						str = Lang.inst().Get(2, 746);
						break;
					case 5:
						str = Lang.inst().Get(2, 747);
						break;
					case 6:
						str = Lang.inst().Get(2, 748);
						break;
					case 7:
						str = Lang.inst().Get(2, 749);
						break;
				}
			}
			else if (_type == 2)
			{
				switch (_id)
				{
					case 1:
						str = Lang.inst().Get(2, 750, _str);
						break;
					case 2:
						str = Lang.inst().Get(2, 751, _str);
						break;
					case 3:
						str = Lang.inst().Get(2, 752, _str);
						break;
					case 4:
						str = Lang.inst().Get(2, 753, _str);
						break;
					case 5:
						str = Lang.inst().Get(2, 754, _str);
						break;
					case 6:
						str = Lang.inst().Get(2, 755, _str);
						break;
					case 7:
						str = Lang.inst().Get(2, 756, _str);
						break;
				}
			}
			return str;
		}
		//关闭界面
		public override void CloseWin(GameObject _go)
		{
			// All teardown runs in the effect callback: the camera goes back, the light is reset
			// to (0,20,0), the base window closes, and mRt removes this window and refreshes.
			UtilUI.SetWinNewEffect3(mWinCont, delegate
			{
				Cam.instance.TreeCamera(false);
				World.mLight.transform.localEulerAngles = new Vector3(0f, 20f, 0f);
				base.CloseWin(_go);
				mRt.RemoveWinMikoBlessing();
				mRt.UpdateInitial(false);
			});
		}
	}
}
