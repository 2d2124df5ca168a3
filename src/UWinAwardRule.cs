/*
 * Displays a rule board for one gacha activity type, with the title and description taken from
 * RDGachaHelp.helpList. Init only creates the empty root panel; ShowRuleBoard must be called
 * afterwards to fill it through AddRuleBoard. Closing tears the window down and refreshes UMain
 * from a callback handed to a closing effect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.RgOne{
	public class UWinAwardRule : UWin{
		
		public static string awardRuleState = string.Empty;

		public UMain mRt;
		RgContainer mWinCont;
		RgContainer mInfoBoard;
		RgContainer mRuleBoard;

		float mMaskPosY = float.MaxValue;
		float mMaskOffsetPosY = float.MaxValue;

		public UWinAwardRule(){

		}

		public override void Init (UMain _uMain)
		{
			mRt = _uMain;
			if(mWinCont != null && mWinCont.tf != null){
				UtilUI.SetWinNewEffect2(mWinCont);
			}

			AddStatic ();
		}

		void AddStatic(){
			if(mWinCont != null){
				UtilG.Destory<RgContainer>(mWinCont);
			}

			mWinCont = RgCreator.CreateContainer (this, "mWinCont");
			mWinCont.SetPanel().sortingOrder = 8;
			mWinCont.SetPanel().depth = 20;
		}

		//展示活动规则
		public void ShowRuleBoard(int _type){
			// Only types 0 to 3 are accepted; any other type logs a warning and shows nothing.
			if(_type < 0 || _type > 3){
				UtilG.LogWarning("Gacha Activity Rule Type is Error, Pass Type = " + _type);
				return;
			}
			// Help data is loaded on demand when the list exists but is empty; a null list is left
			// as it is, and nothing is shown.
			if(RDGachaHelp.helpList != null && RDGachaHelp.helpList.Count == 0){
				RDGachaHelp.InitAll();
			}
			string ruleContent = string.Empty;
			if(RDGachaHelp.helpList != null && RDGachaHelp.helpList.Count > 0){
				// A type within 0 to 3 can still exceed a shorter list, so the count is checked as
				// well.
				if(_type > RDGachaHelp.helpList.Count - 1){
					UtilG.LogWarning("The Count of Gacha Help List is short, The Count is " + RDGachaHelp.helpList.Count);
					return;
				}
				string ruleTitle = RDGachaHelp.helpList[_type].name;
				ruleContent = RDGachaHelp.helpList[_type].desc;
				AddRuleBoard(ruleTitle, ruleContent);
			}
		}

		private void AddRuleBoard(string _title, string _content){
			RgSprite panel_bg_7 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 0, -10, 2);
			panel_bg_7.SetStyle(UIBasicSprite.Type.Sliced);
			panel_bg_7.SetWH(0x2a8, 0x20c);
			panel_bg_7.SetOffsetBoxCollider(new Vector2(0x2a8, 0x20c));
			UtilUI.CreateCoverLayer(mWinCont, 1);
			RgSprite flag_30 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_30", - 188, 204, 3);
			RgSprite flag_30_1 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_30", + 188, 204, 3);

			RgLabel title_name = RgCreator.CreateText(mWinCont, _title, 0, +207, 3, 0x19,UIWidget.Pivot.Center, 0, 4209818623u);
			title_name.SetOutline(2272548607u, 1f, 1f);
			title_name.SetColor(uint.MaxValue);

			// Rule text goes into a clipped 680 by 415 mask. Its panel sits at depth 21, above the
			// window's 20, with the same sorting order 8.
			RgContainer board = UtilUI.CreateMask(mWinCont, new Vector3( 0, -30, 0), new Vector4(0, 0, 680, 415), 2, 0, true);
			UIPanel p5 = board.parent.SetPanel();
			p5.depth = 21;
			p5.sortingOrder = 8;
			p5.clipOffset = new Vector2(p5.clipOffset.x, p5.clipOffset.y);

			//活动规则
			RgLabel p2 = RgCreator.CreateText(board, _content, -316, +147, 4, 0x14,UIWidget.Pivot.Center, 0, 4209818623u);
			p2.SpacingY = 10;
			p2.SetAlign(UIWidget.Pivot.TopLeft);
			// ResizeHeight lets the label grow with the text at width 640, and dragging it scrolls
			// the mask's scroll view for long rules.
			p2.Overflow = UILabel.Overflow.ResizeHeight;
			p2.SetMaxWidth(640);
			p2.SetPos(new Vector3(-324, +182), false);

			p2.SetDragScroll(board.parent.tf, UIScrollView.Movement.Vertical, 100, UIScrollView.DragEffect.MomentumAndSpring);


			RgSprite panel_33 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "close_btn", 290, 228, 10);
			UIEventListener l6 = panel_33.GetEventLis();
			l6.onClick += CloseWin;
		}

		public override void CloseWin(GameObject _go) {
			// Teardown is wrapped in an action and passed as the callback to SetWinNewEffect3, so
			// it is handed to the closing effect instead of running right away.
			Action acListener = delegate{
				base.CloseWin(_go);
				mRt.RemoveWinAWardRule();
				mRt.UpdateInitial(false);

				mRt.RemoveUBg();
			};
			UtilUI.SetWinNewEffect3(mRuleBoard,()=>{
				acListener();
			});
		}

	}
}
