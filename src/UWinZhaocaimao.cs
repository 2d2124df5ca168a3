/*
 * Runs a tap-for-gold screen: Init builds the fixed layout, plays the entrance effect and sends
 * the plutus request. AddMes, Yao and AddEffect read Dt.inst.dZhaocaimao. Its n field holds two
 * '/'-separated counts, the remaining count first and a second count compared against it; its l
 * field holds the gem and gold costs. AddMes draws these and stores the gold cost in mGoldNum for
 * ShowText. Yao chooses between a free request, a gem confirmation and a top-up prompt. AddEffect
 * plays the collect effect and a multiplier label read from hitCount. Closing waits for the exit
 * effect.
 */
using System;
using UnityEngine;
using com.rg.RgOne;

namespace com.rg.RgOne {
	public class UWinZhaocaimao : UWin {
		public UMain mRt;
		public RgContainer mWinCont;
		public RgContainer mMesCont;
		public RgContainer mEffCont;
		
		private RgSprite mArrow;
		private RgSprite mGoldIcon;
		private RgSprite mGemIcon;
		private GameObject mGo;
		private int mGoldNum;
		/// <summary>
		/// This is the multiplier that AddEffect shows; Yao resets it to 1 before each request, and
		/// a value of exactly 1 suppresses the label.
		/// </summary>
		public float hitCount = 1;
		private DNetZhaocaimao mData;
		
		public UWinZhaocaimao() {
		}
		
		public override void Init( UMain _uMain ) {
			mRt = _uMain;
			AddStatic();
			if (mWinCont != null && mWinCont.tf != null) {
				UtilUI.SetWinNewEffect2(mWinCont, null);
			}
			// The request goes out only after the layout has been built.
			RgNetwork.SendHttp(mRt, "plutus", string.Empty);
		}
		
		private void AddStatic() {
			//白色遮罩
			UtilUI.CreateColorCoverLayer(this, 1f);
			
			mWinCont = UtilG.Destory(mWinCont);
			mWinCont = RgCreator.CreateContainer(this, "mWinCont", 0, 0);
			mWinCont.SetPanel(false).depth = 3;
			
			RgSprite spBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 0, -6 , 1, UIWidget.Pivot.Center, 0);
			spBg.SetStyle(UIBasicSprite.Type.Sliced);
			spBg.SetWH(764, 536);
			
			//右上关闭按钮
			RgSprite spCloseBtn = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "close_btn", 893-549, 790-536, 5, UIWidget.Pivot.Center, 0);
			UIEventListener lisCloseBtn = spCloseBtn.GetEventLis();
			lisCloseBtn.onClick += CloseWin;
			
			RgSprite bg1=RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 0, 257, 2, UIWidget.Pivot.Center, 0);
			bg1.SetScale(1.5f);
			RgTexture bg2=RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/dajinzhaolai_bg_1", "dajinzhaolai_bg_1", 0, 263, 5, UIWidget.Pivot.Center);
			RgTexture bg3=RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/dajinzhaolai_bg_2", "dajinzhaolai_bg_2", 140, -45, 3, UIWidget.Pivot.Center);
			RgSprite bg4=RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_box_2", -230, -46, 2, UIWidget.Pivot.Center, 0);
			bg4.SetStyle(UIBasicSprite.Type.Sliced);
			bg4.SetWH(272, 414);

			RgSprite spGoldIcon = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "gold_icon_3", 302, 158.3f-359, 
				4, UIWidget.Pivot.Center, -800);	//背景奖励图标
			
			//边框
			RgSprite bg5=RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_130", -373, 185, 5, UIWidget.Pivot.Center, 0);	//左上
			RgSprite bg6=RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_130", 373, 185, 5, UIWidget.Pivot.Center, 0);	//右上
			// The right-hand corner flags reuse flag_130 and are mirrored by a 180-degree turn
			// about Y.
			bg6.tf.localEulerAngles=new Vector3(0,180,0);
			RgSprite bg7=RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_130", -381, -235, 5, UIWidget.Pivot.Center, 0);	//左下
			RgSprite bg8=RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_130", 381, -235, 5, UIWidget.Pivot.Center, 0);	//右下
			bg8.tf.localEulerAngles=new Vector3(0,180,0);
			RgSprite bg9=RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_box_3", 0, 190, 2, UIWidget.Pivot.Center, 0);	//资金周转池
			bg9.SetStyle(UIBasicSprite.Type.Sliced);
			bg9.SetWH(734, 36);
			RgLabel lblmTime =  RgCreator.CreateText(mWinCont, Lang.inst().Get(2, 241), 0, 190, 10, 26, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
			lblmTime.SetGradient(0xFFFF00FF,0xEB6100FF);
			lblmTime.SetOutline(0x66,1,1);
			
			RgSprite bg11=RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "gold_icon_5", -239, 90, 4, UIWidget.Pivot.Center, 0);	//图标
		
			RgSprite bg12=RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_box_2", -230, -9, 2, UIWidget.Pivot.Center, 0);	//大财猫可增加剩余次数
			bg12.SetStyle(UIBasicSprite.Type.Sliced);
			bg12.SetWH(250, 90);
			RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "jinrishengyu", -282, 6, 3, UIWidget.Pivot.Center, 0);
			RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "baojilv", -293, -29, 3, UIWidget.Pivot.Center, 0);	//文本
		
			RgSprite bg13=RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2", -230, -153, 2, UIWidget.Pivot.Center, 0);	//预计获得
			bg13.SetStyle(UIBasicSprite.Type.Sliced);
			bg13.SetWH(250, 184);
			RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "yujihuode", -230, -87, 3, UIWidget.Pivot.Center, 0);	//预计获得
			RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_30", -330, -87, 3, UIWidget.Pivot.Center, 0);
			RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_30", -130, -87, 3, UIWidget.Pivot.Center, 0);
			
			RgSprite bg15=RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_13", -230, -129, 3, UIWidget.Pivot.Center, 0);	//边框
			bg15.SetStyle(UIBasicSprite.Type.Sliced);
			bg15.SetWH(236, 46);
			RgSprite bg16=RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_14", -230, -196, 3, UIWidget.Pivot.Center, 0);
			bg16.SetStyle(UIBasicSprite.Type.Sliced);
			bg16.SetWH(236, 87);
			// mArrow and mGoldIcon are created only here; AddMes destroys them when no count
			// remains, and nothing in this class rebuilds them.
			mArrow = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_1", -243, -130, 4, UIWidget.Pivot.Center, 0);
			mArrow.SetScale(.5f);
			mArrow.RZ = 180;
			mGoldIcon = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "gold_icon", -135, -130, 4, UIWidget.Pivot.Center, 0);
			mGoldIcon.SetScale(.6f);
		}
		
		//猫
		public void AddCat() {

			RgSprite bg1=RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_14", 140, -53, 9, UIWidget.Pivot.Center, 0);
			bg1.SetStyle(UIBasicSprite.Type.Sliced);
			bg1.SetWH(470, 400);
			bg1.SetColor(0xFFFFFF01);
			// The sprite laid over the cat area is the click target that triggers Yao.
			UIEventListener lis=bg1.GetEventLis(false, false);
			lis.onClick += Yao;
			
			// The model is loaded from Resources, put under mWinCont, moved to Layer_UI and
			// started on its yao animation state; Yao later hides and shows this object around
			// dialogs.
			mGo=(GameObject)GameObject.Instantiate(Resources.Load("Model/zhaocaimao/zhaocaimao",typeof(GameObject)));
			mGo.transform.parent = mWinCont.tf;
			mGo.transform.localScale = new Vector3(150, 150, 150);
			mGo.transform.localPosition=new Vector3(150, -170, -300);
			mGo.transform.localEulerAngles = new Vector3(20, 180, 0);
			UtilG.SetTreeLayer(mGo.transform, "Layer_UI");
			Animator animator=mGo.GetComponent<Animator>();
			animator.Play("yao");
			
		}
		
		//字
		public void AddMes() {
			// The text container is rebuilt on every call, so earlier labels are cleared even when
			// the null check then returns.
			mMesCont = UtilG.Destory(mMesCont);
			mMesCont = RgCreator.CreateContainer(mWinCont, "mMesCont", 0, 0);
			if (Dt.inst.dZhaocaimao==null) {	//Dt里面没有东西
				return;
			}
			DNetZhaocaimao d = Dt.inst.dZhaocaimao;
			RgLabel lblNum = RgCreator.CreateText(mMesCont, "NGUI/Font/num", d.n, -182, 6, 9, 24, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
			RgLabel lblPer = RgCreator.CreateText(mMesCont, "NGUI/Font/num", d.b + "%", -182, -29, 9, 24, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
			mData=Dt.inst.dZhaocaimao;
			string[] ns =null;
			// n and l must each split into at least two integers, or the indexing and int.Parse
			// throw. For example, n "2/3" with l "20/5000" shows a gem cost of 20 with a gem icon
			// and gold of 5000. n "3/3" shows the Lang(2,148) text in place of a gem cost, and n
			// "0/3" removes the icons and shows Lang(2,242).
			ns = d.n.Split('/');	//次数必须字符串分割，需要变成string数组
			if (int.Parse(ns[0])==0) {	
				mArrow=UtilG.Destory(mArrow);
				mGoldIcon=UtilG.Destory(mGoldIcon);
				mGemIcon=UtilG.Destory(mGemIcon);
				RgLabel lbl1 = RgCreator.CreateText(mMesCont, Lang.inst().Get(2, 242), -341, -132, 9, 22, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
			} else {							//第一次有消耗，没点击后面也可以花宝石点
				string[] costs = d.l.Split('/');
				int gem = int.Parse(costs[0]);
				if (int.Parse(ns[0])==int.Parse(ns[1])) {//如果还剩次数和免费的相等，则依然是免费状态
					RgLabel lbl1 = RgCreator.CreateText(mMesCont, Lang.inst().Get(2, 148), -304, -132, 9, 22, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
				} else {
					
					RgLabel lb = RgCreator.CreateText(mMesCont, "NGUI/Font/num", gem + string.Empty, -341, -132, 9, 22, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					lb.SetMaxWidthAndHeight(37, 22);
					// The gem icon is recreated on mWinCont rather than on mMesCont, so the
					// container rebuild at the top does not clear it; it is cleared here and in
					// the zero-count branch instead.
					mGemIcon=UtilG.Destory(mGemIcon);
					mGemIcon = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "gem_icon", -280, -132, 3, UIWidget.Pivot.Center, 0);
					mGemIcon.SetScale(0.6f);
				}
				// mGoldNum is set only when a count remains; ShowText multiplies it.
				mGoldNum = int.Parse(costs[1]);
				RgLabel lbl2 = RgCreator.CreateText(mMesCont, "NGUI/Font/num", mGoldNum + string.Empty, -235, -132, 9, 22, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
				lbl2.SetMaxWidthAndHeight(76, 22);
			}
		}
		
		//字
		public void ShowText( float _double = 1 ) {
			UtilG.Log("_double====================="+_double);
			RDMail.Award a = new RDMail.Award();
			a.flag = 6;
			// The award amount is the gold cost times the multiplier, truncated: mGoldNum 5000
			// with _double 1.5 gives 7500. The award is placed in mEffCont, so AddEffect must have
			// built that container first.
			a.num = (int)(mGoldNum * _double);
			RgContainer cont = UWinTool.GetSingleAward(a, mEffCont);
			cont.Z = -500;
		}
		
		//动画特效
		public void AddEffect() {
			Sound.instance.Play("internalSound/Effect/zhaocaimao_golden_collect");
			// Replacing mEffCont on each call drops the previous effect container and any
			// multiplier label still attached to it.
			mEffCont=UtilG.Destory(mEffCont);
			mEffCont = RgCreator.CreateContainer(mWinCont, "mEffCont", 0, 0);
			
			GameObject go2 = Util3D.PlayParticleEffect(mEffCont.tf, "Effect/Rg/Prefab/zhaocaimao/zhaocaimao_effects", new Vector3(140, 200, -500), -1,-1,true);
			go2.transform.localScale=new Vector3(100, 100, 100);
			UtilG.SetTreeLayer(go2.transform,"Layer_UI");
			
			mEffCont.RegisterDelay(()=>{
				// The 0.1 s delay reads hitCount only when it fires. For hitCount 2 the label
				// reads 倍率 x2 and grows from 0.1 to 1 over 0.2 s. It then rises to y 143 while
				// fading to alpha 0 over 3 s, and is destroyed when the move ends.
				if (hitCount==1) {
					return;
				}
				RgLabel text1 = RgCreator.CreateText( mEffCont, "倍率 x"+hitCount, 156, -200, 10, 50, UIWidget.Pivot.Center, -1000, 0xFAECBBFF);
				text1.SetGradient(0xFF0000FF,0xFFFF00FF);
				text1.SetScale(0.1f);
				TweenScale tweenS = text1.SetTweenTowardScale(1,0.2f);
				EventDelegate.Add(tweenS.onFinished, new EventDelegate.Callback(()=>{
					TweenPosition tweenP = text1.SetTweenTowardPos(156, 143, 3);
					TweenColor tweenC = text1.SetTweenTowardAlpha(0, 3);
					EventDelegate.Add(tweenP.onFinished, new EventDelegate.Callback(()=>{
						text1 = UtilG.Destory(text1);
					}),true);
				}),true);
			},0.1f);
		}
		
		public void Yao( GameObject _go) {
			hitCount = 1;
			DNetZhaocaimao d = Dt.inst.dZhaocaimao;
			string[] ns =null;
			ns = d.n.Split('/');	//次数必须字符串分割，需要变成string数组
			// The same parsing rules as in AddMes apply here, and dZhaocaimao must be non-null.
			if (int.Parse(ns[0])==0) {			//剩余次数为0
				UWinTool.ShowTextPrompt(mWinCont, Lang.inst().Get(2, 243), 10, 0);
			} else {
				string[] costs = d.l.Split('/');
				int gem = int.Parse(costs[0]);
				if (int.Parse(ns[0])==int.Parse(ns[1])) {	//第一次免费，直接摇
					RgNetwork.SendHttp(mRt, "action", string.Format("&key={0}", "o1"), 9);
				} else {			//第一次之后需要判断宝石数量
					UtilG.Log(gem+"======================"+Dt.inst.dCub.g);
					// On a paid tap, a gem cost above the held gems (dCub.g) leads to the top-up
					// prompt; otherwise a confirmation for the gem cost appears. The cat model is
					// hidden while either dialog is open, and every choice shows it again except
					// the top-up yes, which removes this window.
					if (gem>Dt.inst.dCub.g) {			//宝石不足
						mGo.SetActive(false);
						UWinTool.ShowSubmitAlert(mWinCont, Lang.inst().Get(2, 103),10,()=>{	//是
							mRt.RemoveInitial();
							mRt.UpdateUBg();
							mRt.UpdateWinFirstPay();
							mRt.RemoveWinZhaocaimao();
						},()=>{//否
							mGo.SetActive(true);
						},5);
					} else {
						mGo.SetActive(false);
						UWinTool.SaleSurePanel(mWinCont, gem, Cf.ItemKindEnum.Gem, 3, 10, ()=>{
							RgNetwork.SendHttp(mRt, "action", string.Format("&key={0}", "o1"), 9);
							mGo.SetActive(true);
						},()=>{
							mGo.SetActive(true);
						});
					}
				}
			}
		}
		
		//关闭窗口
		public override void CloseWin( GameObject _go ) {
			// Teardown waits for the exit effect's callback, and base.CloseWin runs before UMain
			// removes the window.
			UtilUI.SetWinNewEffect3(mWinCont,()=>{
				base.CloseWin( _go );
				mRt.RemoveWinZhaocaimao();
				mRt.UpdateInitial(false);
				mRt.RemoveUBg();
			});
		}
	}
}
