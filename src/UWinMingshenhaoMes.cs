/*
 * Builds an information window with a cover layer, a panel, a character painting sliding in from
 * the left, resource icons, a description taken from the Hospital build entry, a clickable texture
 * and a return button. Clicking the texture calls GoWin, which compares the player level with the
 * unlock level of function 3; it either removes the window and requests skilltrees or shows an
 * alert. CloseWin slides the painting out and tears everything down after the window effect ends.
 */
using UnityEngine;

namespace com.rg.RgOne
{
	public class UWinMingshenhaoMes : UWin
	{
		public UMain mRt;

		public RgContainer mWinMingshenhaoMes;
		RgContainer mBgCont;
		public override void Init(UMain _uMain)
		{
			mRt = _uMain;
			AddStatic();
			//动画 
			if (mWinMingshenhaoMes != null && mWinMingshenhaoMes.tf != null)
			{
				UtilUI.SetWinNewEffect2(mWinMingshenhaoMes, null);
			}
		}
		void AddStatic()
		{
			UtilUI.CreateColorCoverLayer(this);
			mWinMingshenhaoMes = UtilG.Destory(mWinMingshenhaoMes);
			mWinMingshenhaoMes = RgCreator.CreateContainer(this, "mWinSummon", 0f, 0f);
			mWinMingshenhaoMes.SetPanel(false).depth = 3;
			RgSprite sp = RgCreator.CreateSprite(mWinMingshenhaoMes, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 242f, -6f, 1);
			sp.SetStyle(UIBasicSprite.Type.Sliced);
			sp.SetWH(458, 626);

			// Created at x -1000 and moved to -323; CloseWin moves it back to -1000.
			mBgCont = UWinTool.CreatPetPainted(this, -1000f, -86f, 5, 15, 1, true, 2, false);
			UtilUI.ContLeftShowEffect(mBgCont, -323f);
			RgSprite spClose = RgCreator.CreateSprite(mWinMingshenhaoMes, "internalNGUI/Atlas/Base/Base", "close_btn", 418f, 284f, 2);
			UIEventListener lis = spClose.GetEventLis(true);
			lis.onClick += CloseWin;

			RgCreator.CreateSprite(mWinMingshenhaoMes, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 248f, 290f, 2);
			RgCreator.CreateSprite(mWinMingshenhaoMes, "internalNGUI/Atlas/Text/Text", "wunvshenxiang", 248f, 295f, 3);
			RgCreator.CreateTexture(mWinMingshenhaoMes, "externalNGUI/Textures/panel_tx_8", "panel_tx_8", 242f, 113f, 2).GetEventLis().onClick += GoWin;

			UtilIcon.GetResourceIcon(mWinMingshenhaoMes, -57.5f, 233f, 3, Cf.ItemKindEnum.Gem);
			UtilIcon.GetResourceIcon(mWinMingshenhaoMes, -57.5f, 273f, 3, Cf.ItemKindEnum.Gold);

			RgSprite sp1 = RgCreator.CreateSprite(mWinMingshenhaoMes, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 242f, -131f, 2);
			sp1.SetStyle(UIBasicSprite.Type.Sliced);
			sp1.SetWH(426, 188);

			RgLabel txt = RgCreator.CreateText(mWinMingshenhaoMes, RDBuild.GetById(Cf.BuildEnum.Hospital).desc, 40f, -49f, 10, 18, UIWidget.Pivot.TopLeft);
			txt.SetMaxWidth(404);
			txt.SetSpacling(1, 5);
			txt.SetShadow(Color.black);

			RgSprite sp2 = RgCreator.CreateSprite(mWinMingshenhaoMes, "internalNGUI/Atlas/Base/Base", "bg_3", 242f, -266f, 9);
			RgCreator.CreateSprite(mWinMingshenhaoMes, "internalNGUI/Atlas/Text/Text", "fanhui", 242f, -266f, 10);
			sp2.SetStyle(UIBasicSprite.Type.Sliced);
			sp2.SetWH(430, 66);
			UIEventListener lis1 = sp2.GetEventLis();
			lis1.onClick += CloseWin;
			// A hidden overlay with the same position and size as the return button; onPress shows
			// it only while the button is held.
			RgSprite spPress = UtilUI.AddPressEffect(mWinMingshenhaoMes, "bg_3", 242f, -266f, 9);
			spPress.SetStyle(UIBasicSprite.Type.Sliced);
			spPress.SetWH(430, 66);
			spPress.active = false;
			lis1.onPress += delegate(GameObject _go, bool _press)
			{
				if(_press)
				{
					spPress.active = true;
				}
				else
				{
					spPress.active = false;
				}
			};
		}
		public void GoWin(GameObject _go)
		{
			// The level is compared with the same unlock value that the alert text shows.
			if (Dt.inst.dCub.l >= RDBuild.GetFunctionUnlockLv(3))
			{
				UtilG.Log("打开了哥这个板子");
				// This window is removed before the skilltrees request is sent.
				mRt.RemoveWinMingshenhaoMes();
				RgNetwork.SendHttp(mRt, "skilltrees", string.Empty, 0);
			}
			else
			{
				UWinTool.ShowSubmitAlert(this, "[ffff00]科技树 [-] 人物等级到达[ffff00]" + RDBuild.GetFunctionUnlockLv(3) + "[-]级开启！", 20, null);
			}
		}
		//关闭界面
		public override void CloseWin(GameObject _go)
		{
			// The painting slide-out and the window effect start together; removal and refresh
			// happen in the callback.
			UtilUI.ContLeftOutEffect(mBgCont, -1000f, 0.35f, 35f, null);
			UtilUI.SetWinNewEffect3(mWinMingshenhaoMes, delegate
			{
				base.CloseWin(_go);
				mRt.RemoveWinMingshenhaoMes();
				mRt.RemoveUBg();
				mRt.UpdateInitial(false);
			});
		}
	}
}
