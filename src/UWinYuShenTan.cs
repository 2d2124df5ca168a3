/*
 * Builds a window whose one container holds a top-right close button. Init runs base.Init before
 * AddStatic; closing calls base.CloseWin, removes the window through UMain and refreshes the
 * initial screen with false.
 */
using UnityEngine;
using com.rg.RgOne;

namespace com.rg.RgOne {
	/// <summary>
	/// 预审坛界面
	/// </summary>
	public class UWinYuShenTan : UWin {
		public UMain mRt;	 		 			//操控类
		
		public RgContainer mWinCont;
		
		
		//回调
		private MDele.MCallback mCloseCallback;
		
		//初始化
		public UWinYuShenTan() {
		}
				
		public override void Init( UMain _uMain) {
			base.Init( _uMain);	
			
			mRt = _uMain;
			
			AddStatic();
		}
		
		private void AddStatic() {   
			//正常==============
			mWinCont = UtilG.Destory(mWinCont);
			mWinCont = RgCreator.CreateContainer(this, "mWinCont", 0, 0);
			RgSprite spCloseBtn = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "close_btn", 208, 149, 5, UIWidget.Pivot.Center, 0);	//右上角关闭按钮
			UIEventListener lisCloseBtn = spCloseBtn.GetEventLis();
			lisCloseBtn.onClick += CloseWin;
		}

		//关闭窗口
		public override void CloseWin( GameObject _go ) {
			base.CloseWin( _go );
			mRt.RemoveWinYuShenTan();
			mRt.UpdateInitial(false);
		}
	}
}
