/*
 * Builds and runs a modal terms-of-use window. Init stores the UMain root and builds the whole UI
 * once, listing each RDUseRule entry as a stacked label inside a vertically scrolled mask. The
 * bottom button either sends an agree request over HTTP or, after SetConfirmBtn, just closes the
 * window. ProcessSignUserAgreement takes a status string, shows it if it is not empty, removes the
 * window through UMain and asks the account module for the home screen. SetConfirmBtn uses the
 * container built by Init, so it must be called afterwards.
 */
using UnityEngine;
using System.Collections.Generic;
using MDele = RgSocketEvent.MDele;
using UDele = RgSocketEvent.UDele;
using iDele = RgSocketEvent.iDele;

namespace com.rg.RgOne{
	public class UWinUserAgreement : UWin{
		public UMain mRt;
		public RgContainer mWinCont;

		private RgSprite mConfirmSp;
		private bool mIsFromPhoto;

		public UWinUserAgreement(){

		}

		public override void Init(UMain _uMain){
			mRt = _uMain;

			AddStatic();
		}
		private void AddStatic(){
			mWinCont = UtilG.Destory(mWinCont);
			mWinCont = RgCreator.CreateContainer(this, "mWinCont");
			// Taking nextUnusedDepth puts this panel at a depth above the panels already in use.
			mWinCont.SetPanel(false).depth=UIPanel.nextUnusedDepth;
			UtilUI.CreateCoverLayer(mWinCont);
			RgSprite bgSp = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 0, 0, 0, UIWidget.Pivot.Center);
			bgSp.SetStyle(UIBasicSprite.Type.Sliced);
			bgSp.SetWH(692,506);
			bgSp.SetAlpha(0.9f);
			RgSprite bgSp2 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_3", 0, 28, 0, UIWidget.Pivot.Center);
			bgSp2.SetStyle(UIBasicSprite.Type.Sliced);
			bgSp2.SetWH(648,366);
			bgSp2.SetAlpha(0.9f);
			//scroll
			RgContainer scCont = UtilUI.CreateMask(mWinCont, new Vector3(0,28,0), new Vector4(0,0,650,350));
			float y=145;
			float tW=0;
			RgLabel txtL = RgCreator.CreateText(scCont, string.Empty, 0, y, 9, 22, UIWidget.Pivot.Center);
			txtL.SetMaxWidth(610);
			txtL.CancelOutline();
			txtL.SetShadow(0x333333AF);
			txtL.Text="利用規約";
			tW+=txtL.Height+30;
			y-=35;

			// A list that exists but is empty is filled through RDUseRule.InitAll. A null list
			// skips both this call and the item loop, leaving only the title.
			if(RDUseRule.roleList!=null && RDUseRule.roleList.Count==0){
				RDUseRule.InitAll();
			}
			if(RDUseRule.roleList!=null && RDUseRule.roleList.Count>0){
				List<RDUseRoleItem> mItemList = RDUseRule.roleList;
				float lasts=y;
				float subH=0;
				for(int i=0; i<mItemList.Count; i++){
					RDUseRoleItem ce = mItemList[i];
					string texts = string.Empty;
					texts += ce.name; 
					texts += "\n";
					texts += ce.des;
					texts += "\n";
					RgLabel txt2L = RgCreator.CreateText(scCont, string.Empty, -300, y, 9, 18, UIWidget.Pivot.TopLeft);
					txt2L.CancelOutline();
					txt2L.uiLabel.applyGradient=false;

					txt2L.SetMaxWidth(600);
					txt2L.SpacingY = 6;
					txt2L.Text = texts;
					// Each top-left-pivoted label goes below the previous one, with lasts as the
					// previous top and subH as its height. For example, the first label sits at
					// 110-0=110, and if it is 60 high the next sits at 110-60=50.
					txt2L.SetPos(new Vector3(-300, lasts-subH, 0), false);
					subH = txt2L.Height;
					lasts = txt2L.GetPos().y;
					// Forwarding drags to the scroll view lets the labels themselves scroll the
					// list vertically.
					txt2L.SetDragScroll(scCont.parent.tf, UIScrollView.Movement.Vertical, 35, UIScrollView.DragEffect.MomentumAndSpring);
				}
			}
			RgContainer scbarCont = UtilUI.SetScrollBar(mWinCont, 344);
			scbarCont.X = 311;
			scbarCont.Y = 28;
			UIScrollBar cbar = scbarCont.go.GetComponent<UIScrollBar>();

			y-=tW-60;
			//filter
			RgSprite filterSp = RgCreator.CreateSprite(scCont, "internalNGUI/Atlas/Base/Base", "panel_5", 0, 145, 4, UIWidget.Pivot.Center);
			filterSp.SetStyle(UIBasicSprite.Type.Sliced);
			filterSp.SetWH(610,42);
			//bg
			RgSprite bg2Sp = RgCreator.CreateSprite(scCont, "internalNGUI/Atlas/Base/Base", "panel_bg_3", 0, 171, 4, UIWidget.Pivot.Top);
			bg2Sp.SetAlpha(0.01f);
			bg2Sp.SetStyle(UIBasicSprite.Type.Sliced);
			// The nearly invisible backing sprite is never shorter than 350, about the mask's
			// visible height.
			if(tW<350){
				tW=350;
			}
			bg2Sp.SetWH(610,tW);

			RgSprite closeSp = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, -195, 7, UIWidget.Pivot.Center);
			mConfirmSp = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "tongyi", 0, -195, 8, UIWidget.Pivot.Center);
			closeSp.GetEventLis().onClick += GetSignUserAgreement;
		}
		public void SetConfirmBtn(){
			// From now on the bottom button closes the window instead of sending the agree
			// request. The button's text sprite is swapped at the same position and depth.
			mIsFromPhoto = true;
			UtilG.Destory(mConfirmSp);
			mConfirmSp = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "queding", 0, -195, 8, UIWidget.Pivot.Center);
			
		}
		
		private void GetSignUserAgreement(GameObject _go){
			if(mIsFromPhoto){
				CloseWin(null);
				return;
			}
			RgNetwork.SendHttp(mRt, "login", "&type=agree", (int)NWWinType.RgWinGetSignUserAgreementStart);
		}
		public void ProcessSignUserAgreement(string _stat){
			if(!string.IsNullOrEmpty(_stat)){
				UWinTool.ShowTextPrompt(mRt.uNetwork, _stat, (int)NWWinType.RgWinGetSignUserAgreementEnd);
			}
			// The window is removed whether or not a status prompt was shown.
			mRt.RemoveWinUserAgreement();		
			mRt.uAccount.GetHome();
		}

		public override void CloseWin(GameObject _go){
			base.CloseWin(_go);
			// UMain removes the window only when the closing effect calls back.
			UtilUI.SetWinNewEffect3(mWinCont, ()=>{
				mRt.RemoveWinUserAgreement();
			});
		}
	}
}
