/*
 * Shows a help image with a close button; closing it also advances the game's compulsory guide.
 */
using UnityEngine;

namespace com.rg.RgOne{
	public class UWinAmuletHelp : UWin{
		
		public UMain mRt;
		public RgContainer mWinAmuletHelp;
		
		public UWinAmuletHelp(){
		}
		
		//初始化窗口
		public override void Init(UMain _uMain){
			mRt = _uMain;
			
			AddStatic();
		}
		
		void AddStatic(){
			mWinAmuletHelp = RgCreator.CreateContainer(this, "mWinGuideHelp", 0, 0, 0, -700);
			mWinAmuletHelp.SetPanel().depth = 4;
			UtilUI.CreateCoverLayer(mWinAmuletHelp, 204);
			
			RgTexture panel_guide_tx2 = RgCreator.CreateTexture(mWinAmuletHelp, "internalNGUI/Textures/panel_guide_tx2", "panel_guide_tx2", 0, 0, 1);
			UtilUI.WinScaleEffect(mWinAmuletHelp, panel_guide_tx2);

			RgSprite panel_136 = RgCreator.CreateSprite(mWinAmuletHelp, "internalNGUI/Atlas/Base/Base", "close_btn", 260, 203, 2);
			UIEventListener l = panel_136.GetEventLis();
			l.onClick += CloseWin;
		}
		
		/// <summary>
		/// After the window is removed, the guide callback runs, GUIDE_STEP_IDX is set to 2 and the
		/// compulsory guide resumes from UMain, so closing this help is what moves the guide on.
		/// </summary>
		public override void CloseWin(GameObject _go){
			base.CloseWin(_go);
			mRt.RemoveWinAmuletHelp();
			World.instance.policyCenterWe.CallGuidFunc();
			Cf.GUIDE_STEP_IDX = 2;
			GuideManager.DoCompulsionGuide(this, UI.instance.uMain);
		}
	}
}
