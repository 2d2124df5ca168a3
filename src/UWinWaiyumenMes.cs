/*
 * Builds a static popup over a full cover layer: a background panel, a painted figure sliding in
 * from the left, gem and gold readouts, the Transport build record's description and a trigger
 * button. Init builds everything through AddStatic, then plays an entrance effect on the main
 * container. Both exits first slide the figure back out to x -1000, the x it was created at. They
 * then run an exit effect whose callback does the teardown through UMain: GoWin swaps the home
 * screens for the world map, while CloseWin returns to the initial screen.
 */
using UnityEngine;
using com.rg.RgOne;

namespace com.rg.RgOne {
	public class UWinWaiyumenMes : UWin {
		public UMain mRt;
		public RgContainer mWinWaiyumenMes;
		private RgContainer mBgCont;
		
		public UWinWaiyumenMes() {
		}
		
		public override void Init( UMain _uMain ) {
			mRt=_uMain;
			AddStatic();
			if (mWinWaiyumenMes != null && mWinWaiyumenMes.tf != null) {
				UtilUI.SetWinNewEffect2(mWinWaiyumenMes, null);
			}
		}
		
		//======非动态创建=======
		private void AddStatic() {
			//白色遮罩
			UtilUI.CreateColorCoverLayer(this, 1f);
			
			// Any earlier container is destroyed first, so a repeated AddStatic call replaces the
			// panel instead of stacking a second one; every sprite and label below hangs under it.
			mWinWaiyumenMes = UtilG.Destory(mWinWaiyumenMes);
			mWinWaiyumenMes = RgCreator.CreateContainer(this, "mWinSummon", 0, 0);
			mWinWaiyumenMes.SetPanel(false).depth=3;
			
			RgSprite spBg = RgCreator.CreateSprite(mWinWaiyumenMes, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 242, -6 , 1, UIWidget.Pivot.Center, 0);
			spBg.SetStyle(UIBasicSprite.Type.Sliced);
			spBg.SetWH(458, 626);
			
			mBgCont = UWinTool.CreatPetPainted( this, -1000, -86, 5, 3, 4, true, 2, false);	//添加人
			UtilUI.ContLeftShowEffect( mBgCont, -323, 0.35f, -800, 35, null);	//由左至右显示
			
			//右上关闭按钮
			RgSprite spCloseBtn = RgCreator.CreateSprite(mWinWaiyumenMes, "internalNGUI/Atlas/Base/Base", "close_btn" , 418, 284, 2, UIWidget.Pivot.Center, 0);
			UIEventListener lisCloseBtn = spCloseBtn.GetEventLis();
			lisCloseBtn.onClick += CloseWin;
			
			RgCreator.CreateSprite(mWinWaiyumenMes, "internalNGUI/Atlas/Base/Base", "panel_name_bg" , 248, 290, 2, UIWidget.Pivot.Center, 0);	//门面板文字背景
			RgCreator.CreateSprite(mWinWaiyumenMes, "internalNGUI/Atlas/Text/Text", "yijiezhimen" , 248, 292, 3, UIWidget.Pivot.Center, 0);	//门面板文字
			RgCreator.CreateTexture(mWinWaiyumenMes, "externalNGUI/Textures/panel_tx_6", "panel_tx_6", 242, 113, 2, UIWidget.Pivot.Center);
			//现有资源
			UtilIcon.GetResourceIcon(mWinWaiyumenMes, -57.5f, 233, 2, Cf.ItemKindEnum.Gem, Vector3.zero,false);	//红宝石
			UtilIcon.GetResourceIcon(mWinWaiyumenMes, -57.5f, 273, 2, Cf.ItemKindEnum.Gold, Vector3.zero,false);	//金币
			
			RgSprite spbBonusMes = RgCreator.CreateSprite(mWinWaiyumenMes, "internalNGUI/Atlas/Base/Base", "panel_bg_1" , 242, -131, 2, UIWidget.Pivot.Center, 0);	//传送阵描述
			spbBonusMes.SetStyle(UIBasicSprite.Type.Sliced);
			spbBonusMes.SetWH(426, 188);
			
			// The body text is the desc field of the Transport build record, wrapped at a width of
			// 404.
			RgLabel lblBonusMes = RgCreator.CreateText(mWinWaiyumenMes, RDBuild.GetById(Cf.BuildEnum.Transport).desc, 40, -49, 10, 18, UIWidget.Pivot.TopLeft, 0, 0xFAECBBFF);
			lblBonusMes.SetMaxWidth(404);
			lblBonusMes.SetSpacling(1, 5);
			lblBonusMes.SetShadow(Color.black,1,1);
			
			//触发传送阵按钮
			RgSprite spDefTransportTX=UtilUI.AddPressEffect(mWinWaiyumenMes, "bg_3", 242, -266, 9);	//激活
			spDefTransportTX.SetStyle(UIBasicSprite.Type.Sliced);
			spDefTransportTX.SetWH(430, 66);
			spDefTransportTX.active = false;
				
			RgSprite spDefTransport = RgCreator.CreateSprite(mWinWaiyumenMes, "internalNGUI/Atlas/Base/Base", "bg_3" , 242, -266, 9, UIWidget.Pivot.Center, 0);	//默认
			spDefTransport.SetStyle(UIBasicSprite.Type.Sliced);
			spDefTransport.SetWH(430, 66);
			RgSprite spText = RgCreator.CreateSprite(mWinWaiyumenMes, "internalNGUI/Atlas/Text/Text", "chufa" , 242, -266, 10, UIWidget.Pivot.Center, 0);	//触发
		    UIEventListener lisDefTransport = spDefTransport.GetEventLis(false,true);
	        lisDefTransport.onClick += GoWin;
			lisDefTransport.onPress += (GameObject _go, bool _press) => {
				if(_press == true) {
					spDefTransportTX.active=true;
				} else {
					spDefTransportTX.active=false;
				}
			};
		}
		
		//============================
		
		public void GoWin( GameObject _go ) {

			UtilG.Log( "打开了哥这个板子" );
			UtilUI.ContLeftOutEffect(
				mBgCont, -1000,0.35f, 35, null
			);
			// Every UMain call runs only in the exit effect's callback, so the window stays on
			// screen until the effect ends; RemoveUBg comes last, after UpdateUBg and
			// UpdateWorldMap have already run.
			UtilUI.SetWinNewEffect3(mWinWaiyumenMes,()=>{
				mRt.RemoveWinWaiyumenMes();
				mRt.UpdateUBg();
				mRt.UpdateWorldMap();
				mRt.RemoveHomeMenu();
				mRt.RemoveHomeInfo();
				mRt.RemoveInitial();
				mRt.RemoveUBg();//去除灰色遮罩
			});
		}
		
		public override void CloseWin( GameObject _go ) {
			UtilUI.ContLeftOutEffect(
				mBgCont, -1000,0.35f, 35, null
			);
			// base.CloseWin runs before UMain removes this window, and the initial screen is
			// refreshed with false last.
			UtilUI.SetWinNewEffect3(mWinWaiyumenMes,()=>{
				base.CloseWin(_go);
				mRt.RemoveWinWaiyumenMes();
				mRt.RemoveUBg();//去除灰色遮罩
				mRt.UpdateInitial(false);
			});
		}
	}
}
