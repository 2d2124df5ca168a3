/*
 * Plays a timed reveal that swaps one unit model for another and then labels the second one. The
 * model, its parent container, the shader tween and the spin angle are shared fields, so UpdateRot
 * and SetEffect act on whichever model CreateModel built last. UpdateCont schedules each step with
 * RegisterDelay: the second model at 2.7 s, the second particle effect at 2.9 s, and the element
 * icon, name, stars and close handler at 4 s. The window can be closed from the cover only after
 * that last step attaches CloseWin.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.rg.RgOne;

namespace com.rg.RgOne {
	//唤醒结果界面
	public class UWinWakeResult : UWin {
		private UMain mRt;
		private RgContainer mBaseCont;
		private RgContainer mParentCont;
		
		private RgContainer mCont;
		private RgSprite mBg;
		
		private RDUnit mRDUnit;
		private EPreFightUnit mPet;
		private RgContainer mPetContainer;
		
		//材质闪光
		private RgTweenShader mBodyShaderTween;
		private GameObject mModelGo;
		//宠物转圈
		private float mTotalRot;
		private float mRotSpeed = 10;
		
		public UWinWakeResult() {
		}
		
		public override void Init( UMain _uMain) {
			mRt = _uMain;
			SetPanel(false).depth = UIPanel.nextUnusedDepth; 
			AddStatic();
			base.Init(_uMain);
		}
		
		//============================ ↓ 添加静态对象 =============================
		private void AddStatic() {
			mCont = RgCreator.CreateContainer(this, "Cont", 0, 0, 0, 0);
			//背景图
			RgTexture bg2 = RgCreator.CreateTexture(mCont, "externalNGUI/Textures/summon_bg_2", "summon_bg_2", 0, -20, 1, UIWidget.Pivot.Center);
			bg2.SetWH(1280, 800);
			
			mBaseCont = RgCreator.CreateContainer(mCont, "Cont", 0, 0, 0, 0);
			//增加关闭的遮罩
			mBg = UtilUI.CreateCoverLayer(mCont, 255);
			mBg.GetCollider();
		}
		//============================ ↑ 添加静态对象 =============================
		
		private void UpdateRot() {
			// The spin adds 10 degrees per call and stops at 540. After 54 increments the angle is
			// exactly 540; the next call clamps it, unregisters itself and applies 540 again, one
			// and a half turns in all. mTotalRot is not reset when CreateModel swaps mPet, so any
			// later call applies the running angle to the new model.
			if (mTotalRot >= 540) {
				mTotalRot = 540;
				UnRegisterTimedUpdate(UpdateRot);
			} else {
				mTotalRot += mRotSpeed;
			}
			mPet.tf.localEulerAngles = new Vector3(0, mTotalRot, 0);
		}
		
		//刷新容器
		public void UpdateCont( RDUnit _forUnit, RDUnit _backUnit ) {
			//改变的宠物
			CreateModel(_forUnit);
			RegisterTimedUpdate(UpdateRot, 0.05f);
				
			GameObject go=Util3D.PlayParticleEffect(mBaseCont.tf, "Effect/Rg/Prefab/juexing_step_1", new Vector3(0,-180,0), -1, -1, true);
			go.transform.localRotation = Quaternion.Euler(new Vector3(0,0,0));
			UtilG.SetTreeLayer(go.transform,"Layer_UI");	
			SetEffect(0, 1, 2, null);
			Sound.instance.Play("internalSound/Effect/yushouqianghua");
			
			RegisterDelay(()=>{ 
				GameObject go1=Util3D.PlayParticleEffect(mBaseCont.tf, "Effect/Rg/Prefab/juexing_step_2", new Vector3(0,-180,0), -1, -1, true);
				go1.transform.localRotation = Quaternion.Euler(new Vector3(0,0,0));
				UtilG.SetTreeLayer(go1.transform,"Layer_UI");
			},2.9f);
			
			RegisterDelay(()=>{
				CreateModel(_backUnit);
				// The new model starts at full flash, held from 1 to 1 for 0.9 s; the callback
				// then fades it from 1 to 0 over 0.3 s. Each SetEffect call destroys the previous
				// tween first.
				SetEffect(1, 1, 0.9f, ()=>{
					SetEffect(1, 0, 0.3f, null);
				});
			},2.7f);
			
			RegisterDelay(()=>{
				GameObject go3=Util3D.PlayParticleEffect(mBaseCont.tf, "Effect/Rg/Prefab/juexing_step_3", new Vector3(0,-220,0), -1, -1, true);
				go3.transform.localRotation = Quaternion.Euler(new Vector3(0,0,0));
				UtilG.SetTreeLayer(go3.transform,"Layer_UI");
				
				//绘制屬性圖標和精靈 --------
				string eName=string.Empty;
				switch (_backUnit.element) {
				case Cf.ElementEnum.Water: 
					eName="element_water";
					break;
				case Cf.ElementEnum.Fire: 
					eName="element_fire";
					break;
				case Cf.ElementEnum.Wind: 
					eName="element_wind";
					break;
				case Cf.ElementEnum.Light: 
					eName="element_light";
					break;
				case Cf.ElementEnum.Dark: 
					eName="element_dark";
					break;
				default:
					break;
				}			
				RgCreator.CreateSprite(mCont, "internalNGUI/Atlas/Base/Base", eName, -74, -230, 4, UIWidget.Pivot.Center, 0);
				RgLabel lbName = RgCreator.CreateText(mCont, _backUnit.name, -38, -230, 5, 25, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
				lbName.SetColor(0xFF00FFFF);
				//绘制星级
				UWinTool.GetUnitStar(_backUnit, mCont, lbName.Width, -230, 3, 2, 23, false);
				
				UIEventListener lis = mBg.GetEventLis(false, false);
				lis.onClick += CloseWin;
							
			},4);
			
		}
		
		//创建場景影響模型函數
		private void CreateModel( RDUnit _unit ) {
			// The previous parent container, which holds the earlier pet after reparenting, is
			// handed to UtilG.Destory before a new one is made 194 below the base.
			mParentCont=UtilG.Destory(mParentCont);
			mRDUnit=_unit;
			mPetContainer = UtilG.Destory(mPetContainer);						//删除creatContainer的宠物
			mParentCont = RgCreator.CreateContainer(mBaseCont, "mPet", 0, -194, 0, 0);
			mParentCont.tf.localRotation = Quaternion.Euler(new Vector3(0,0,0));
			
			//创建宠物
			mPet = EPreFightUnit.Create(Vector3.zero, null ,mBaseCont, _unit, true);
			mPet.SetIdleAnim();	//设置待机动画
			UtilG.SetTreeLayer(mPet.tf,"Layer_UI");
			mPet.tf.parent=mParentCont.tf;
			mPet.tf.localPosition = new Vector3(0, 10, -300);
			mPet.tf.localScale = new Vector3(180, 180, 180);
			mPet.tf.localRotation = Quaternion.Euler(new Vector3(0,0,0));
		}
		
		public void SetEffect( float _from, float _to, float _duration, MDele.MCallback _callback ) {
			// Collects each distinct material using the Rg/Toon/Base shader on the model's
			// renderers and sets its _Color to white and _ColorFactor to _from. It then tweens
			// _ColorFactor to _to over _duration; _callback fires when that tween finishes.
			List<Material> materList = new List<Material>();
			mModelGo = mPet.go;
			if (mModelGo != null) {
				Renderer[] rens = mModelGo.GetComponentsInChildren<Renderer>();
				foreach (Renderer ren in rens) {
					Material[] mats = ren.materials;
					foreach (Material mat in mats) {
						if (mat.shader.name == "Rg/Toon/Base" && !materList.Contains(mat)) {
							materList.Add(mat);
						}
					}
				}
			}
			
			foreach (Material mat in materList) {
				mat.SetColor("_Color", Color.white);
				mat.SetFloat("_ColorFactor", _from);
			}
			
			Destroy(mBodyShaderTween);
			mBodyShaderTween = RgTweenShader.Begin(mPet.go, _duration, materList, "_ColorFactor", _to);
			mBodyShaderTween.tweenGroup = 1;
			EventDelegate.Add(mBodyShaderTween.onFinished, ()=>{
				if (_callback != null) {
					_callback();
				}
			}, true);
		}
		
		//關閉窗口
		public override void CloseWin( GameObject _go )	{
			mRt.RemoveWinWakeResult();//去除唤醒结果界面
			mRt.UpdateWinPet();//更新宠物界面
			base.CloseWin( _go );
		}
	}
}
