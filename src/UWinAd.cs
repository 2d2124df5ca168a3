/*
 * Shows a full-screen ad overlay: tapping the ad image opens an external store page in the
 * browser, and the close button removes the window through UMain. The panel gets depth 30 and
 * sorting order 25, and a near-invisible, collider-backed sprite twice the app's size catches
 * touches outside the ad.
 */
using System;
using UnityEngine;

namespace com.rg.RgOne{
	public class UWinAd : UWin{
		
		public UMain mRt;
		public RgContainer mWinCont;
		
		public RgContainer mMesCont;
		public RgContainer mEffCont;

		MDele.MCallback mCloseCallback = null;

		public UWinAd(){
			
		}

		//初始化窗口
		public override void Init(UMain _uMain){
			base.Init(_uMain);
			mRt = _uMain;

			AddStatic();
		}

		void AddStatic(){
			mWinCont = UtilG.Destory<RgContainer>(mWinCont);
			mWinCont = RgCreator.CreateContainer(this, "mWinCont");
			mWinCont.SetPanel().depth = 30;
			mWinCont.SetPanel().sortingOrder = 25;
			// An extra colour cover layer is added only while the first guide step is active.
			if(Cf.IsHaveGuide(Cf.GuideStep.Step_one)){
				UtilUI.CreateColorCoverLayer(mWinCont, 1);
			}

			RgSprite win_com_4 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 1);
			win_com_4.SetStyle(UIBasicSprite.Type.Sliced);
			// At twice the app size, with alpha 0.01 and a collider, this sprite catches taps
			// anywhere instead of letting them reach what lies behind it.
			win_com_4.SetWH( 2 * Cf.screenToAppWidth, 2 * Cf.screenToAppHeight);
			win_com_4.SetAlpha(0.01f);
			win_com_4.GetCollider();
			
			RgTexture panel_tx_110 = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/panel_tx_110", "panel_tx_110", 0, 0, 2);
			UIEventListener l5 = panel_tx_110.GetEventLis(true);
			l5.onClick += GoHttp;

			RgSprite panel_124 = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "close_btn", 208, 149, 5);
			UIEventListener l6 = panel_124.GetEventLis(true);
			l6.onClick += CloseWin;
		}

		void GoHttp(GameObject _go){
			Application.OpenURL("https://appsto.re/jp/APP_LINK_ID");
		}
		
		public void SetCloseCallback(MDele.MCallback _callback){
			mCloseCallback = _callback;
		}

		public override void CloseWin(GameObject _go){

			base.CloseWin(_go);
			mRt.RemoveWinAd();
		}
	}
}
