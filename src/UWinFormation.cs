/*
 * Builds a window that shows two teams side by side, each with a near column and a far column of
 * five unit slots. Init stores the owning UMain and builds the view. AddStatic creates a root
 * container and a content container, then InitFormation adds the background, title and close
 * button, then the we side at negative x and the enemy side at positive x. Slot contents are read
 * once, at build time, from four unit dictionaries on UI.instance.uMain.uWinTeam. Closing plays an
 * effect and then asks the stored UMain to remove the window.
 */
using UnityEngine;
using System.Collections.Generic;

namespace com.rg.RgOne
{   
	public class UWinFormation : UWin 
	{
		/// <summary>
		/// Owner passed to Init. CloseWin calls RemoveWinFormation on it, so Init must have run
		/// before the close button is clicked.
		/// </summary>
		public UMain mRt; 
		
		/// <summary>
		/// Root container that holds the cover layer and mFormationMain. Its panel depth and
		/// sortingOrder are set in AddStatic.
		/// </summary>
		private RgContainer mWinCont;
		/// <summary>
		/// Parent of all visible content. Init applies the open effect to it, and AddBgAndTitle
		/// applies the scale effect to it.
		/// </summary>
		private RgContainer mFormationMain;

		public UWinFormation()
		{

		}

		public void Init(UMain _uMain)
		{
			// Store the owner before building so that CloseWin can reach it. AddStatic must run
			// before the effect because it creates mFormationMain, and the effect is skipped
			// unless that container and its transform exist.
			mRt = _uMain;
			AddStatic();
			if(mFormationMain != null && mFormationMain.tf != null)
				UtilUI.SetWinNewEffect2(mFormationMain);
		}

		void AddStatic()
		{
			mWinCont = RgCreator.CreateContainer(this, "mWinCont", 0, 0, 0);
			// Depth 20, sortingOrder 20 and Z -700 are set on the root, so every child of the
			// window shares these panel settings.
			mWinCont.SetPanel(false).depth = 20;
			mWinCont.SetPanel(false).sortingOrder = 20;
			mWinCont.Z = -700;

			// The cover layer is added to the root itself, beside mFormationMain rather than
			// inside it.
			UtilUI.CreateCoverLayer(mWinCont);
			mFormationMain = RgCreator.CreateContainer(mWinCont, "mFormationMain", 0, 0, 5);
			InitFormation();
		}

		void InitFormation()
		{
			// The background and title are built first; the two team sides follow.
			AddBgAndTitle();
			AddWeFormation();
			AddEnemyFormation();
		}

		void AddBgAndTitle()
		{
			RgSprite bg = RgCreator.CreateSprite(mFormationMain, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 0, 0, 0);
			bg.SetStyle(UIBasicSprite.Type.Sliced);
			bg.SetWH(461,455);
			UtilUI.WinScaleEffect(mFormationMain, bg);

			RgSprite titleBg = RgCreator.CreateSprite(mFormationMain, "internalNGUI/Atlas/Base/Base",
				"panel_name_bg", 0, 215, 1);

			RgCreator.CreateSprite(mFormationMain, "internalNGUI/Atlas/Text/Text",
				"zhenxing", 0, 218, 4);


			RgSprite bg1 = RgCreator.CreateSprite(mFormationMain, "internalNGUI/Atlas/Base/Base",
				"panel_bg_2", 0, -15, 1);
			bg1.SetStyle(UIBasicSprite.Type.Sliced);
			bg1.SetWH(430, 380);

			RgSprite bg2 = RgCreator.CreateSprite(mFormationMain, "internalNGUI/Atlas/Base/Base",
				"panel_bg_1", 0, -15, 2);
			bg2.SetStyle(UIBasicSprite.Type.Sliced);
			bg2.SetWH(400, 355);

			RgCreator.CreateSprite(mFormationMain, "internalNGUI/Atlas/Base/Base",
				"flag_127", 0, -35, 3);

			RgCreator.CreateSprite(mFormationMain, "internalNGUI/Atlas/Base/Base",
				"vs_2", 0, -35, 4);

			RgSprite close = RgCreator.CreateSprite(mFormationMain, "internalNGUI/Atlas/Base/Base",
				"close_btn", 181, 210, 10);
			// Clicking the close sprite runs CloseWin, which plays the exit effect before the
			// window is removed.
			UIEventListener eck = close.GetEventLis();
			eck.onClick += this.CloseWin;
		}

		void AddWeFormation()
		{
			RgContainer weTeamCont = RgCreator.CreateContainer(mFormationMain, "tWeFormationCont", 0f, 0f, 5);

			RgCreator.CreateSprite(weTeamCont, "internalNGUI/Atlas/Base/Base", "flag_30", -183, 145, 3);
			RgCreator.CreateSprite(weTeamCont, "internalNGUI/Atlas/Base/Base", "flag_30", -72, 145, 3);

			RgLabel weTeamLabel = RgCreator.CreateText(weTeamCont, Lang.inst().Get(1, 36), -128, 145, 20, 20, UIWidget.Pivot.Center, 0, 0xfb00ffff);
			weTeamLabel.SetColor(0xffffffff);
			RgSprite weTeamLine = RgCreator.CreateSprite(weTeamCont, "internalNGUI/Atlas/Base/Base", "flag_125", -128, 130, 3);
			weTeamLine.SetStyle(UIBasicSprite.Type.Sliced);
			weTeamLine.SetWH(125, 4);
			weTeamLine.SetColor(0xcef09fff);
			// A column is built only when uMain, uWinTeam and its dictionary are all non-null.
			// Otherwise that column gets no slots at all, not even placeholders.
			if (UI.instance.uMain != null && UI.instance.uMain.uWinTeam != null && UI.instance.uMain.uWinTeam.mWeNearUnitData != null)
			{
				// Units are copied in the dictionary's enumeration order. At most five slots
				// exist, so units past the fifth are not shown.
				List<RDUnit> near = new List<RDUnit>();

				foreach(KeyValuePair<int, RDUnit> kv in UI.instance.uMain.uWinTeam.mWeNearUnitData)
				{
					RDUnit du = kv.Value;
					near.Add(du);
				}

				int count = near.Count;

				// With no units, all five slots get the head_bg_2 placeholder. Slot y is -33 +
				// dui*PN*62 with dui taking 0, 1, 1, 2, 2. Here PN starts at -1, so i=0..4 land at
				// y -33, 29, -95, 91 and -157.
				if (count == 0)
				{
					for(int i = 0; i < 5; i++)
					{
						int PN = i % 2 == 0 ? -1 : 1;
						int dui = (i + 1) / 2;
						if (i == 0)
						{
							dui = 0;
						}
						RgContainer iconCont = RgCreator.CreateContainer(weTeamCont, "cont" + (i + 1), -95, -33 + dui * PN * 62, 0);
						RgSprite icon = RgCreator.CreateSprite(iconCont, "internalNGUI/Atlas/Base/Base", "head_bg_2", 0, 0, 4);
						icon.SetStyle(UIBasicSprite.Type.Sliced);
						icon.SetWH(52, 52);
					}
				}
				else
				{
					for(int i = 0; i < 5; i++)
					{
						// With units, PN starts at +1, which flips the sign order: i=0..4 give y
						// -33, -95, 29, -157 and 91. Both branches use the same five rows. The
						// first unit sits in the centre and later ones alternate below and above
						// it, moving outwards.
						int PN = i % 2 == 0 ? 1 : -1;
						int dui = (i + 1) / 2;
						if (i == 0)
						{
							dui = 0;
						}
						RgContainer iconCont = RgCreator.CreateContainer(weTeamCont, "cont" + (i + 1), -95, -33 + dui * PN * 62, 0);
						// Slot i shows unit i while i < count. For example, count 2 fills i=0 and
						// i=1 (y -33 and -95), and the other three slots get placeholders.
						if (i <= count - 1)
						{
							// The unit icon is scaled by 0.65. Empty slots use a 52x52 sprite
							// instead.
							RgContainer frinedic = UtilIcon.GetUnitIconImage(near[i], iconCont,
								0, 0, 3);
							frinedic.SetScale(0.65f);
						}
						else
						{
							RgSprite icon = RgCreator.CreateSprite(iconCont, "internalNGUI/Atlas/Base/Base", "head_bg_2", 0, 0, 4);
							icon.SetStyle(UIBasicSprite.Type.Sliced);
							icon.SetWH(52, 52);
						}
					}
				}
			}

			// The far column repeats the near logic at x -162, outside the near column at -95. Its
			// slot containers reuse the names cont1 to cont5, which the near slots already use
			// under the same parent.
			if (UI.instance.uMain != null && UI.instance.uMain.uWinTeam != null && UI.instance.uMain.uWinTeam.mWeFarUnitData != null)
			{
				List<RDUnit> far = new List<RDUnit>();
				foreach(KeyValuePair<int, RDUnit> kv in UI.instance.uMain.uWinTeam.mWeFarUnitData)
				{
					RDUnit du = kv.Value;
					far.Add(du);
				}

				int countFar = far.Count;

				if (countFar == 0)
				{
					for(int i = 0; i < 5; i++)
					{
						int PN = i % 2 == 0 ? -1 : 1;
						int dui = (i + 1) / 2;
						if (i == 0)
						{
							dui = 0;
						}
						RgContainer iconCont = RgCreator.CreateContainer(weTeamCont, "cont" + (i + 1), -162, -33 + dui * PN * 62, 0);
						RgSprite icon = RgCreator.CreateSprite(iconCont, "internalNGUI/Atlas/Base/Base", "head_bg_2", 0, 0, 4);
						icon.SetStyle(UIBasicSprite.Type.Sliced);
						icon.SetWH(52, 52);
					}
				}
				else
				{
					for(int i = 0; i < 5; i++)
					{
						int PN = i % 2 == 0 ? 1 : -1;
						int dui = (i + 1) / 2;
						if (i == 0)
						{
							dui = 0;
						}
						RgContainer iconCont = RgCreator.CreateContainer(weTeamCont, "cont" + (i + 1), -162, -33 + dui * PN * 62, 0);
						if (i <= countFar - 1)
						{
							RgContainer frinedic = UtilIcon.GetUnitIconImage(far[i], iconCont,
								0, 0, 3);
							frinedic.SetScale(0.65f);
						}
						else
						{
							RgSprite icon = RgCreator.CreateSprite(iconCont, "internalNGUI/Atlas/Base/Base", "head_bg_2", 0, 0, 4);
							icon.SetStyle(UIBasicSprite.Type.Sliced);
							icon.SetWH(52, 52);
						}
					}
				}
			}
		}

		void AddEnemyFormation()
		{
			// The enemy side mirrors AddWeFormation across x=0. Flags, label and line use the
			// positive x values, and the near and far columns sit at 95 and 162.
			RgContainer enemyTeamCont = RgCreator.CreateContainer(mFormationMain, "tEnemyFormationCont", 0f, 0f, 0);

			RgCreator.CreateSprite(enemyTeamCont, "internalNGUI/Atlas/Base/Base", "flag_30", 183, 145, 3);
			RgCreator.CreateSprite(enemyTeamCont, "internalNGUI/Atlas/Base/Base", "flag_30", 72, 145, 3);

			RgLabel enemyTeamLabel = RgCreator.CreateText(enemyTeamCont, Lang.inst().Get(1, 37), 128, 145, 20, 20, UIWidget.Pivot.Center, 0, 0xfb00ffff);
			enemyTeamLabel.SetColor(0xffffffff);

			RgSprite enemyTeamLine = RgCreator.CreateSprite(enemyTeamCont, "internalNGUI/Atlas/Base/Base", "flag_125", 128, 130, 3);
			enemyTeamLine.SetStyle(UIBasicSprite.Type.Sliced);
			enemyTeamLine.SetWH(125, 4);
			enemyTeamLine.SetColor(0xcef09fff);
			// Uses the same null checks, row order and fill rule as the we side, reading the enemy
			// near dictionary.
			if (UI.instance.uMain != null && UI.instance.uMain.uWinTeam != null && UI.instance.uMain.uWinTeam.mEnemyNearUnitData != null)
			{
				List<RDUnit> enemyNear = new List<RDUnit>();

				foreach(KeyValuePair<int, RDUnit> kv in UI.instance.uMain.uWinTeam.mEnemyNearUnitData)
				{
					RDUnit du = kv.Value;
					enemyNear.Add(du);
				}

				int countEnemyNear = enemyNear.Count;

				if (countEnemyNear == 0)
				{
					for(int i = 0; i < 5; i++)
					{
						int PN = i % 2 == 0 ? -1 : 1;
						int dui = (i + 1) / 2;
						if (i == 0)
						{
							dui = 0;
						}
						RgContainer iconCont = RgCreator.CreateContainer(enemyTeamCont, "cont" + (i + 1), 95, -33 + dui * PN * 62, 0);
						RgSprite icon = RgCreator.CreateSprite(iconCont, "internalNGUI/Atlas/Base/Base", "head_bg_2", 0, 0, 4);
						icon.SetStyle(UIBasicSprite.Type.Sliced);
						icon.SetWH(52, 52);
					}
				}
				else
				{
					for(int i = 0; i < 5; i++)
					{
						int PN = i % 2 == 0 ? 1 : -1;
						int dui = (i + 1) / 2;
						if (i == 0)
						{
							dui = 0;
						}
						RgContainer iconCont = RgCreator.CreateContainer(enemyTeamCont, "cont" + (i + 1), 95, -33 + dui * PN * 62, 0);
						if (i <= countEnemyNear - 1)
						{
							RgContainer frinedic = UtilIcon.GetUnitIconImage(enemyNear[i], iconCont,
								0, 0, 3);
							frinedic.SetScale(0.65f);
						}
						else
						{
							RgSprite icon = RgCreator.CreateSprite(iconCont, "internalNGUI/Atlas/Base/Base", "head_bg_2", 0, 0, 4);
							icon.SetStyle(UIBasicSprite.Type.Sliced);
							icon.SetWH(52, 52);
						}
					}
				}
			}

			// The enemy far column follows the same rules at x 162, reading mEnemyFarUnitData.
			if (UI.instance.uMain != null && UI.instance.uMain.uWinTeam != null && UI.instance.uMain.uWinTeam.mEnemyFarUnitData != null)
			{
				List<RDUnit> enemyFar = new List<RDUnit>();

				foreach(KeyValuePair<int, RDUnit> kv in UI.instance.uMain.uWinTeam.mEnemyFarUnitData)
				{
					RDUnit du = kv.Value;
					enemyFar.Add(du);
				}

				int countEnemyFar = enemyFar.Count;

				if (countEnemyFar == 0)
				{
					for(int i = 0; i < 5; i++)
					{
						int PN = i % 2 == 0 ? -1 : 1;
						int dui = (i + 1) / 2;
						if (i == 0)
						{
							dui = 0;
						}
						RgContainer iconCont = RgCreator.CreateContainer(enemyTeamCont, "cont" + (i + 1), 162, -33 + dui * PN * 62, 0);
						RgSprite icon = RgCreator.CreateSprite(iconCont, "internalNGUI/Atlas/Base/Base", "head_bg_2", 0, 0, 4);
						icon.SetStyle(UIBasicSprite.Type.Sliced);
						icon.SetWH(52, 52);
					}
				}
				else
				{
					for(int i = 0; i < 5; i++)
					{
						int PN = i % 2 == 0 ? 1 : -1;
						int dui = (i + 1) / 2;
						if (i == 0)
						{
							dui = 0;
						}
						RgContainer iconCont = RgCreator.CreateContainer(enemyTeamCont, "cont" + (i + 1), 162, -33 + dui * PN * 62, 0);
						if (i <= countEnemyFar - 1)
						{
							RgContainer frinedic = UtilIcon.GetUnitIconImage(enemyFar[i], iconCont,
								0, 0, 3);
							frinedic.SetScale(0.65f);
						}
						else
						{
							RgSprite icon = RgCreator.CreateSprite(iconCont, "internalNGUI/Atlas/Base/Base", "head_bg_2", 0, 0, 4);
							icon.SetStyle(UIBasicSprite.Type.Sliced);
							icon.SetWH(52, 52);
						}
					}
				}
			}
		}

		//====  Near type	1 :: Near    2 :: Far=== 
		void AddFormationItem(RgContainer _cont, int _idx,  int type)
		{
			// Builds one labelled slot in _cont: a 52x52 placeholder, a 64x64 frame, and a text
			// made of the near or far character followed by _idx. Type 1 selects near; any other
			// value selects far.
			RgSprite icon = RgCreator.CreateSprite(_cont, "internalNGUI/Atlas/Base/Base", "head_bg_2", 0, 0, 4);
			icon.SetStyle(UIBasicSprite.Type.Sliced);
			icon.SetWH(52, 52);
			RgSprite frame = RgCreator.CreateSprite(_cont, "internalNGUI/Atlas/Base/Base", "head_frame", 0, 0, 5);
			frame.SetStyle(UIBasicSprite.Type.Sliced);
			frame.SetWH(64, 64);
			var txt = string.Empty;
			if (type == 1)
				txt = "近" + _idx;
			else{
				txt = "远" + _idx;
			}
			// The label is created with one colour and then set to white, so white is what shows.
			RgLabel label = RgCreator.CreateText(_cont, txt, 0, 0, 20, 20, UIWidget.Pivot.Center, 0, 0xfb00ffff);
			label.SetColor(0xffffffff);
		}

		public override void CloseWin(GameObject _go)
		{
			// base.CloseWin and RemoveWinFormation are passed as the callback, so they run only
			// when SetWinNewEffect3 invokes it, after the exit effect has started.
			UtilUI.SetWinNewEffect3(this, () => 
			{
				base.CloseWin(_go);
				this.mRt.RemoveWinFormation();
			});
		}
    }
}
