/*
 * Shows a help window: a static frame with a title and close button, then a scrolling list of help
 * entries read from RDGFHelp.list. Clicking an entry replaces the list with a detail view holding
 * the entry name in a header bar and its description below, split into separate labels at each
 * full-width semicolon. Clicking the header bar rebuilds the list. mInfoCont and mMask are shared
 * by both views, and each view destroys and recreates them, so only one view exists at a time.
 */
using UnityEngine;
using System.Collections.Generic;


namespace com.rg.RgOne
{
    public class UWinGFHelp : UWin
    {
		public UMain    mRt;
		public RgContainer mWinCont;

		private RgContainer mInfoCont;
		private RgContainer mMask;

		public override void Init(UMain _uMain)
		{
			// Help data must be loaded before HelpWin reads RDGFHelp.list.
			RDGFHelp.InitAll();
			mRt = _uMain;
			AddStatic();
			HelpWin();
		}

		private void AddStatic()
		{
			//winContainer
			mWinCont = RgCreator.CreateContainer(this, "mWinCont", 0, 0, 0);
			mWinCont.SetPanel(false).depth=(3);
			mWinCont.SetPanel(false).sortingOrder=(3);

			RgSprite mBg= RgCreator.CreateSprite(mWinCont,"internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 1, UIWidget.Pivot.Center);
			mBg.GetCollider();
			mBg.SetStyle(UIBasicSprite.Type.Sliced);
			mBg.SetColor(1);
			// The extra 50 units let the background overlap the screen edges slightly.
			mBg.SetWH(Cf.screenToAppWidth+50, Cf.screenToAppHeight+50);
			
			RgSprite winBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 0, 16, 2, UIWidget.Pivot.Center);
			winBg.SetStyle(UIBasicSprite.Type.Sliced);
			winBg.SetWH(800,504);
			UtilUI.WinScaleEffect(mWinCont, winBg);
			
			RgSprite appName = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 0, 254, 3, UIWidget.Pivot.Center);
			
			RgSprite nameLabel = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "bangzhu2", 0, 256, 4, UIWidget.Pivot.Center);
			
			RgSprite bgClose = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "close_btn", 338, 246, 2, UIWidget.Pivot.Center);
			UIEventListener bgClosel =bgClose.GetEventLis(false, true);
			// The close button goes straight to CloseWin, which hands removal to the main object.
			bgClosel.onClick+=(CloseWin);
			
			RgSprite centerBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_box_2", 0, 0, 2, UIWidget.Pivot.Center);
			centerBg.SetStyle(UIBasicSprite.Type.Sliced);
			centerBg.SetWH(760,422);
		}

		private void HelpWin()
		{

			if (RDGFHelp.list != null && RDGFHelp.list.Count>0)
            {

				List<RDGFHelpItem> items = RDGFHelp.list;
				
				// Removes whichever view (list or detail) is currently shown before building the
				// list.
				mInfoCont = UtilG.Destory(mInfoCont);
				mInfoCont = RgCreator.CreateContainer(mWinCont, "mInfoCont", 0, -5, 0);
				
				
				mMask = UtilG.Destory(mMask);
				// Clip area 760 by 400 inside the info container; rows are added under the mask so
				// they scroll and clip with it.
				mMask = UtilUI.CreateMask(mInfoCont, new Vector3(0, +5, 0), new Vector4(0,0, 760,400));
				
				for (int i=0;i< items.Count; i++)
				{
					// Rows are 80 tall, spaced 90 apart from y = 160 down: row 0 at 160, row 1 at
					// 70, row 2 at -20.
					RgContainer mHelpItem = RgCreator.CreateContainer(mMask, "mHelpItem", 0, 160 - i * 90, 0);
					
					
					RgSprite itemBg = RgCreator.CreateSprite(mHelpItem, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 0, 0, 0, UIWidget.Pivot.Center);
					itemBg.SetStyle(UIBasicSprite.Type.Sliced);
					itemBg.SetWH(740,80);
					// Dragging a row scrolls the mask's parent vertically, so the whole list
					// moves.
					itemBg.SetDragScroll(this.mMask.parent.tf, UIScrollView.Movement.Vertical, 100, UIScrollView.DragEffect.MomentumAndSpring, null);
					UIEventListener itemBgL =itemBg.GetEventLis(false, true);
					// The listener carries its help item, which OneHelpMessage reads back from the
					// clicked object.
					itemBgL.parameter = items[i];
					itemBgL.onClick+=(OneHelpMessage);
					
					RgSprite icon = RgCreator.CreateSprite(mHelpItem, "internalNGUI/Atlas/Base/Base", "flag_80", -334, 0, 0, UIWidget.Pivot.Center);
					
					RgLabel hName = RgCreator.CreateText(mHelpItem, items[i].name, -300, 0, 2,25,UIWidget.Pivot.Left,0,0xFACB7FFF);
					hName.SetOutline(0x412612FF);
					
				}
			}
            else
            {
				Debug.Log("ccccccccccccccccccccccc");
				// When the list is still empty the data is reloaded, but nothing is redrawn, so
				// only the static frame shows.
				RDGFHelp.InitAll();
            }
			
		}
		private void OneHelpMessage(GameObject _obj)
		{
			
			UtilG.Log("显示当前的帮助具体信息");
			
			// The listener parameter was set to the clicked row's item in HelpWin.
			RDGFHelpItem item = (RDGFHelpItem)RgView.GetListener(_obj).parameter;
			mInfoCont = UtilG.Destory(mInfoCont);
			mInfoCont = RgCreator.CreateContainer(mWinCont, "mInfoCont", 0, -5, 0);
			
			RgSprite infoBg = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 0, 160, 7, UIWidget.Pivot.Center);
			infoBg.SetStyle(UIBasicSprite.Type.Sliced);
			infoBg.SetWH(740,80);
			UIEventListener infoBgL=	infoBg.GetEventLis(false, false);
			
			// Clicking the header returns to the list; HelpWin destroys this detail view as it
			// rebuilds.
			infoBgL.onClick+=((_go) => {
				
				UtilG.Log("退到帮助界面");
				
				HelpWin();
				
				
			});

			RgLabel infoName = RgCreator.CreateText(mInfoCont, item.name, 0, 160, 8,24,UIWidget.Pivot.Center,0,0xFACB7FFF);
			
			RgSprite infoIcon = RgCreator.CreateSprite(mInfoCont, "internalNGUI/Atlas/Base/Base", "flag_1", -334, 160, 9, UIWidget.Pivot.Center);
			
			
			mMask = UtilG.Destory(mMask);
			// Text area is 760 by 300, shifted down 40 so it sits below the header bar.
			mMask = UtilUI.CreateMask(mInfoCont, new Vector3(0, -40, 0), new Vector4(0,0, 760,300));
			
			
			
			// originHeigh is the top y of the next label and totalHeigh the summed content height.
			// Example: pieces 40 and 60 tall are placed at 136 and 66, and totalHeigh becomes 70 +
			// 90 = 160.
			float originHeigh=136;
			float totalHeigh=0f;
			RgLabel labelTemp = null;
			// The full-width semicolon separates paragraphs; without one the whole description is
			// a single label.
			if (item.desc.IndexOf("；") == -1)
			{
				
				
				Debug.Log("1111111111111111111111111");
				
				labelTemp = RgCreator.CreateText(mMask, "",-360,originHeigh,1,18,UIWidget.Pivot.TopLeft,0,0xFACB7FFF);
				labelTemp.SetMaxWidth(730);
				labelTemp.CancelOutline();
				labelTemp.SetSpacling(0, 4);
				labelTemp.Text=item.desc;

				// The single-label case adds only the label height, without the 30-unit gap.
				totalHeigh += labelTemp.Height;
				
			}else
			{
				Debug.Log("2222222222222222222222222222");
				string[] strArray = null;
				// Split keeps empty pieces, so a trailing semicolon produces an empty last label
				// that still adds its 30-unit gap.
				strArray =item.desc.Split('；');
				
				for (int i = 0; i < strArray.Length; i++)
				{
					
					labelTemp = RgCreator.CreateText(mMask, "",-360,originHeigh,1,18,UIWidget.Pivot.TopLeft,0,0xFACB7FFF);
					labelTemp.SetMaxWidth(730);
					labelTemp.CancelOutline();
					
					
					labelTemp.Text=strArray[i];
					labelTemp.SetSpacling(0, 4);
					
					Debug.Log("tMes.Height ==========="+i+"============"+labelTemp.Height);
					originHeigh -= labelTemp.Height+30;
					totalHeigh += labelTemp.Height+30;
				}
			}
			if (totalHeigh <= 280)
			{
				// A floor of 280 keeps a drag surface of at least that height even for short text.
				totalHeigh = 280;
			}
			// Placed at the labels' top edge (y 136, 10 units further left) and sized to
			// totalHeigh, so dragging anywhere over the text scrolls it.
			RgSprite back =RgCreator.CreateSprite(mMask, "internalNGUI/Atlas/Base/Base", "bg_white",-370,136,3,UIWidget.Pivot.TopLeft);
			back.SetStyle(UIBasicSprite.Type.Sliced);
			back.SetWH(740, totalHeigh);
			back.SetColor(1);
			back.SetDragScroll(this.mMask.parent.tf, UIScrollView.Movement.Vertical, 100, UIScrollView.DragEffect.MomentumAndSpring, null);
		}

		public override void CloseWin(GameObject _go)
		{
			// Closing is left entirely to the main object's RemoveWinGFHelp.
			mRt.RemoveWinGFHelp();
		}
    }
}
