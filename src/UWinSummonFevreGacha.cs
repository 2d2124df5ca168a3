/*
 * Builds and runs a fever-gacha summon window. AddStatic lays out the fixed art and the single and
 * ten-pull buttons, then fills the unit list, award list and info text from Dt.inst.dFevergacha.
 * Tapping a unit opens PetPanel, a layered popup with the 3D model, awakening effects, stats,
 * skill buttons and a hold-to-view wake panel; holding a skill button shows SkillPress's detail
 * box inside that popup. UpdateContents redraws the event countdown bar from the event's start,
 * end and remaining seconds. CloseWin plays the exit effect, then restores the light angle and
 * asks mRt to remove the window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace com.rg.RgOne
{
	public class UWinSummonFevreGacha : UWin
	{
		/// <summary>
		/// Orders StageAward entries by ascending pt, delegating to pt's own CompareTo, so equal pt
		/// values compare as 0.
		/// </summary>
		private class AwardCompare : IComparer<StageAward>
		{
			public AwardCompare() { }
			public int Compare(StageAward a, StageAward b)
			{
				return a.pt.CompareTo(b.pt);
			}
		}

		/// <summary>
		/// Root UMain used to send summon requests, open the rule board and remove this window when
		/// it closes.
		/// </summary>
		public UMain mRt;
		/// <summary>
		/// Root container of the window; AddStatic recreates it, and every section, popup and the
		/// countdown container hang under it.
		/// </summary>
		public RgContainer mWinCont;
		RgTexture mBg;
		RgContainer mUnitListCont;
		RgContainer mInfoCont;
		RgContainer mAwardListCont;
		/// <summary>
		/// Unit detail popup built by PetPanel; it is also the parent of mSkillPanel, so SkillPress
		/// expects PetPanel to have run first.
		/// </summary>
		RgContainer mPetPanelCont;
		private RgContainer mSkillPanel;
		/// <summary>
		/// Wake info box that exists only while the awakening icon in the detail popup is held
		/// down.
		/// </summary>
		RgContainer tWakePanel;
		/// <summary>
		/// 3D model shown in the detail popup; it is disposed before a new one is created and is
		/// spun by UnitRoation.
		/// </summary>
		EPreFightUnit mUnitGo; //显示宠物
		private RgContainer mExtraAwardCont;
		private RgContainer mAwardCont;
		private RgLabel mSummonBtnWord;
		private RgSprite mSummonBtnMask;
		private RgLabel mChangeTxt;
		private int mCurrStage = 0;
		private int mActiveStage;

		string mStrStage = "第{0}步";

		RgContainer mTimeCountCont;
		/// <summary>
		/// Remaining event seconds, seeded from etime in UpdateTimeCount and decremented once a
		/// second by the countdown callback.
		/// </summary>
		int mSecond;

		public UWinSummonFevreGacha() { }

		/// <summary>
		/// Keeps the root first because the click handlers built in AddStatic use mRt; the opening
		/// effect runs only if the container and its transform exist.
		/// </summary>
		public override void Init(UMain _uMain)
		{
			mRt = _uMain;
			AddStatic();
			if (mWinCont != null && mWinCont.tf != null)
			{
				UtilUI.SetWinNewEffect2(mWinCont);
			}
		}

		void AddStatic()
		{
			// Light is set to zero rotation while the window is open; CloseWin sets it back to (0,
			// 20, 0).
			World.mLight.transform.localEulerAngles = new Vector3(0f, 0f, 0f);

			// The previous container goes to UtilG.Destory and the field takes its return value
			// before a fresh one is made; every section container follows this pattern.
			mWinCont = UtilG.Destory(mWinCont);
			mWinCont = RgCreator.CreateContainer(this, "mWinCont");
			// Depth and sorting order 7 form the base layer; the detail popup uses 9, the wake box
			// 10 and the skill box 12, so each popup draws above the one it opens from.
			mWinCont.SetPanel().depth = 7;
			mWinCont.SetPanel().sortingOrder = 7;

			mBg = UtilUI.CreateColorCoverLayer(mWinCont, 1.0f);
			RgSprite bg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 242f, -6f);
			bg.SetStyle();
			bg.SetWH(458f, 626f);
			//关闭按钮
			RgSprite closeBtn = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "back_btn_1", 418f, 284f, 2);
			UIEventListener closeBtnLis = closeBtn.GetEventLis();
			closeBtnLis.onClick += CloseWin;

			RgSprite titleBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 248f, 290f, 2);
			RgSprite head = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "fevertitle", 248f, 292f, 3);
			head.SetScale(0.75f);
			RgLabel evalueTxt = RgCreator.CreateText(mWinCont, Lang.inst().Get(2, 1504), 240f, 245f, 12, 21);
			evalueTxt.SetColor(Color.white);

			RgSprite infoBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_box_2", 237f, 189f);
			infoBg.SetStyle(UIBasicSprite.Type.Sliced);
			infoBg.SetWH(424f, 118f);
			RgLabel infoTxg = RgCreator.CreateText(mWinCont, Lang.inst().Get(2, 1521), 241f, 107f, 12, 21);

			infoTxg.SetColor(Color.white);

			RgSprite listBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_box_2", 238f, -39f, 2);
			listBg.SetStyle(UIBasicSprite.Type.Sliced);
			listBg.SetWH(424f, 288f);
			RgLabel listTxg = RgCreator.CreateText(mWinCont, Lang.inst().Get(2, 1527), 238f, -48f, 12, 21);
			listTxg.SetColor(Color.white);
			RgSprite listBgDown = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_box_2", 237f, -114f, 2);
			listBgDown.SetStyle(UIBasicSprite.Type.Sliced);
			listBgDown.SetWH(424f, 135f);

			// 箭头底
			RgSprite infoArrow = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 240f, 244.5f, 2);
			infoArrow.SetStyle();
			infoArrow.SetWH(182f, 34f);
			RgSprite awardListArrow = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 238f, 107f, 2);
			awardListArrow.SetStyle();
			awardListArrow.SetWH(163f, 34f);
			RgSprite unitListArrow = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 238f, -49f, 2);
			unitListArrow.SetStyle();
			unitListArrow.SetWH(163f, 34f);

			// 抽卡按钮
			RgSprite summonBtnDown = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_5", 104f, -255f, 3);
			RgSprite summonBtnText = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "zhaohuan", 104f, -235f, 5);
			RgSprite gem = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "gem_icon", 82f, -272f, 5);
			gem.SetStyle();
			gem.SetWH(45f, 45f);
			RgLabel priceTxt = RgCreator.CreateText(mWinCont, "200", 130f, -272f, 12, 27);
			priceTxt.SetColor(Color.white);

			// 活动 PT
			RgLabel ptTxt = RgCreator.CreateText(mWinCont, "[ffff00]+2[-]PT", 60.7f, -200.8f, 12, 16);
			ptTxt.SetColor(Color.white);

			// 点击深泽
			RgSprite tPress = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_1", 104f, -255f, 4);
			tPress.active = false;

			// The listener is on summonBtnDown, not on the text or gem sprites; parameter 1 is
			// read back in SummonClick, and tPress is visible only while the button is pressed.
			UIEventListener tPressLis = summonBtnDown.GetEventLis();
			tPressLis.parameter = 1;
			tPressLis.onClick += SummonClick;
			tPressLis.onPress += (obj, _press) => { tPress.active = _press; };

			//问号
			RgSprite tQuestionBg = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_123", -443f, 286f, 2);
			tQuestionBg.GetEventLis().onClick += this.OnClickQuestion;
			RgSprite tQustionSp = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "flag_118", -444f, 287f, 3);
			tQustionSp.SetScale(0.6f);
			tQustionSp.GetEventLis().onClick += this.OnClickQuestion;

			// 抽十连
			RgSprite summonTenBtn = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "bg_5", 317f, -255f, 3);
			summonTenBtn.SetStyle();
			summonTenBtn.SetWH(270f, 85f);
			RgSprite summonTenBtnText = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Text/Text", "shilianzhaohuan", 323f, -239f, 5);
			RgSprite GemIcon = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "gem_icon", 272f, -272f, 5);
			GemIcon.SetStyle();
			GemIcon.SetWH(45f, 45f);
			RgLabel PriceText = RgCreator.CreateText(mWinCont, "1800", 333f, -275f, 12, 27);

			PriceText.SetColor(Color.white);

			RgLabel ptTxt2 = RgCreator.CreateText(mWinCont, "[ffff00]+20[-]PT", 423f, -200f, 12, 16);
			ptTxt2.SetColor(Color.white);

			RgSprite tPressTen = RgCreator.CreateSprite(mWinCont, "internalNGUI/Atlas/Base/Base", "btn_3", 317f, -255f, 4);
			tPressTen.SetStyle();
			tPressTen.SetWH(270f, 90f);
			tPressTen.active = false;

			UIEventListener tPressLisTen = summonTenBtn.GetEventLis();
			// Parameter 10 makes SummonClick send the ten-pull request.
			tPressLisTen.parameter = 10;
			tPressLisTen.onClick += SummonClick;
			tPressLisTen.onPress += (obj, _press) => { tPressTen.active = _press; };

			// 人物图
			RgTexture SummonTexture = RgCreator.CreateTexture(mWinCont, "externalNGUI/Textures/summon_texture_200010", "summon_texture_200010", -235f, 0f, 1);
			SummonTexture.SetWH(472f, 622f);

			AddUnitList();
			AddAwardList();
			AddInfo();
		}

		// 抽扭蛋
		public void SummonClick(GameObject _obj)
		{
			// Only a parameter of exactly 1 sends a=1; any other value, such as the ten-pull
			// button's 10, sends a=10. Both requests carry the current gachaid as c.
			int tNum = (int)RgView.GetListener(_obj).parameter;
			if (tNum == 1)
				RgNetwork.SendHttp(mRt, "action", "&key=u2&a=1&c=" + Dt.inst.dFevergacha.gachaid);
			else
				RgNetwork.SendHttp(mRt, "action", "&key=u2&a=10&c=" + Dt.inst.dFevergacha.gachaid);
		}

		void AddUnitList()
		{
			mUnitListCont = UtilG.Destory(mUnitListCont);
			mUnitListCont = RgCreator.CreateContainer(mWinCont, "mUnitListCont");

			// Unit icons are placed in this masked area; listCont.parent is the scroll view that
			// each frame's drag-scroll points at.
			RgContainer listCont = UtilUI.CreateMask(mWinCont, new Vector3(240f, 179f, 0), new Vector4(0, 0, 400f, 130f), 8, 8, false);

			for (int i = 0; i < Dt.inst.dFevergacha.cts.Count; i++)
			{
				// Icons are spaced 90 apart from x = -152, so i = 0 sits at -152 and i = 3 at 118.
				RgContainer unitCont = RgCreator.CreateContainer(listCont, "tCont", -152 + i * 90, 0, 1);
				RDUnit tUnit = RDUnit.GetBaseByKindId(Dt.inst.dFevergacha.cts[i].cid);
				UtilIcon.GetUnitIcon(tUnit, unitCont, 0f, 0f, 1, 1f); //添加头像
				RgSprite frame = RgCreator.CreateSprite(unitCont, "internalNGUI/Atlas/Base/Base", "head_frame", 0f, 0f, 3);
				// The frame is almost fully transparent, yet it is the sprite that takes the
				// clicks and drags over the head icon.
				frame.SetAlpha(0.02f);
				frame.SetDragScroll(listCont.parent.tf, UIScrollView.Movement.Horizontal, 100, UIScrollView.DragEffect.MomentumAndSpring);

				UIEventListener tLis = frame.GetEventLis();
				// tUnit is declared inside the loop, so each lambda captures its own unit and each
				// frame opens the matching details.
				tLis.onClick += (_obj) => { ShowPet(tUnit); };
			}
		}

		void PetPanel(RDUnit _unit)
		{
			World.mLight.transform.localEulerAngles = Vector3.zero;
			mPetPanelCont = UtilG.Destory(mPetPanelCont);
			mPetPanelCont = RgCreator.CreateContainer(mWinCont, "mPetPanelCont");
			mPetPanelCont.SetPanel().depth = 9;
			mPetPanelCont.SetPanel().sortingOrder = 9;

			// Cover layer behind the popup, created before the background so it sits under the
			// rest of the panel.
			UtilUI.CreateCoverLayer(mPetPanelCont, 124u);

			RgSprite petBg = RgCreator.CreateSprite(mPetPanelCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 0f, -14f, 0);
			petBg.SetStyle();
			petBg.SetWH(620f, 515f);
			petBg.GetCollider();

			RgSprite titleBg = RgCreator.CreateSprite(mPetPanelCont, "internalNGUI/Atlas/Base/Base", "panel_bg_bar_1", 0f, 150f);
			titleBg.SetStyle();
			titleBg.SetWH(550f, 6f);

			RgLabel unitName = RgCreator.CreateText(mPetPanelCont, _unit.name, 0f, 185f, 1, 28);
			// The name is centred at x = 0, the right-pivoted element icon ends 10 left of the
			// name, and the stars start 20 right of it; a name 100 wide puts the icon's right edge
			// at -60 and the stars at 70.
			RgSprite elementSp = RgCreator.CreateSprite(mPetPanelCont, "internalNGUI/Atlas/Base/Base", "element_" + Cf.GetTexSuffixByElement(_unit.element), -10f - unitName.Width / 2, 185f, 1, UIWidget.Pivot.Right);
			UWinTool.GetUnitStar(_unit, mPetPanelCont, unitName.Width / 2 + 20, 185f);

			//-----造模型--------
			if (mUnitGo != null)
				mUnitGo.Dispose();

			mUnitGo = EPreFightUnit.Create(new Vector3(0, -180, 0), this, mPetPanelCont, _unit, true, 0, -165, -500, 1f, true, false, true);
			mUnitGo.SetIdleAnim();
			mUnitGo.tf.localEulerAngles = new Vector3(-10, 0, 0);

			RgSprite shadow = RgCreator.CreateSprite(mPetPanelCont, "internalNGUI/Atlas/Base/Base", "ShadowPlanTex", 0, -170, 5);
			shadow.SetWH(180, 64);

			AddPetEffect(mPetPanelCont, _unit);

			//拖拽
			RgSprite tMask = RgCreator.CreateSprite(mPetPanelCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0f, -33f, 20);
			tMask.SetWH(300, 300);
			tMask.SetAlpha(0.005f);
			UIEventListener tListener = tMask.GetEventLis(false, false);
			tListener.onDrag += UnitRoation;
			//---------------------
			UnitProperty(_unit, mPetPanelCont);
			UnitSkill(_unit, mPetPanelCont);

			//--觉醒--
			RgContainer tWakeAllCont = RgCreator.CreateContainer(mPetPanelCont, "tItem", 232f, 92.5f);
			UtilIcon.GetUnitIconImage(_unit, tWakeAllCont);
			RgSprite tCheckWake = RgCreator.CreateSprite(tWakeAllCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 5);
			tCheckWake.SetWH(80, 80);
			tCheckWake.SetAlpha(0.005f);
			UIEventListener tWakePress = tCheckWake.GetEventLis(false, false);
			// Pressing builds the wake box and releasing destroys it, so the box shows only while
			// the icon is held.
			tWakePress.onPress += (obj, _press) =>
			{
				if (_press)
					WakePanel(_unit, mPetPanelCont);
				else
					tWakePanel = UtilG.Destory(tWakePanel);
			};

			//--关闭查看界面--
			RgSprite closeBtn = RgCreator.CreateSprite(mPetPanelCont, "internalNGUI/Atlas/Base/Base", "back_btn_1", 260f, 224f);
			UIEventListener closeBtnLis = closeBtn.GetEventLis();
			// Destroys the whole detail popup and resets its field through the Destory return
			// value.
			closeBtnLis.onClick += delegate (GameObject _obj)
			{
				mPetPanelCont = UtilG.Destory(mPetPanelCont);
			};

			RgContainer tEvaluateBtnCont = RgCreator.CreateContainer(mPetPanelCont, "tEvaluateBtnCont", -255f, 110f, 5);
			RgSprite tEvaluateBtnBg = RgCreator.CreateSprite(tEvaluateBtnCont, "internalNGUI/Atlas/Base/Base", "bg_76");
			RgSprite tEvaluateTxt = RgCreator.CreateSprite(tEvaluateBtnCont, "internalNGUI/Atlas/Text/Text", "pingjia", 0f, 0f, 2);
			tEvaluateBtnBg.GetEventLis(true).onClick += delegate (GameObject _obj)
			{
				UWinTool.UnitEvaluate(mPetPanelCont, _unit, 0f, 0f, 12, -1000f);
			};
		}

		void AddPetEffect(RgContainer _parent, RDUnit _unit)
		{
			GameObject tEffect = null;
			string tEffectPath = string.Empty;
			string tAttributeSuffix = Cf.GetTexSuffixByElement(_unit.element);
			// The path takes the element suffix and the star capped at 6, so a 8-star unit uses
			// "_LV06_jiaoxiaguang"; the path is logged even when no effect is played.
			tEffectPath = "juexingxiaoguo_" + tAttributeSuffix + "/juexingxiaoguo_" + tAttributeSuffix + "_LV0" + (_unit.star <= 6 ? _unit.star : 6) + "_jiaoxiaguang";
			UtilG.Log("tEffectPath = " + tEffectPath);

			// The under-model glow plays only for 4 stars or more; scale 57 and the Layer_UI layer
			// let it render with the UI model.
			if (_unit.star >= 4)
			{
				tEffect = Util3D.PlayParticleEffect(_parent.tf, "Effect/Rg/Prefab/juexingxiaoguo_20150406/" + tEffectPath, new Vector3(0, -167, -350), -1, -1, true);
				tEffect.transform.localScale = new Vector3(57f, 57f, 57f);
				UtilG.SetTreeLayer(tEffect.transform, "Layer_UI");
			}

			GameObject tEffect2 = null;
			string tEffectPath2 = string.Empty;
			tEffectPath2 = "juexingxiaoguo_" + tAttributeSuffix + "/juexingxiaoguo_" + tAttributeSuffix + "_LV0" + (_unit.star <= 6 ? _unit.star : 6) + "_beihouyan";
			// The back effect needs both more than 4 stars and a wakeFromData unit.
			if (_unit.wakeFromData != null && _unit.star > 4)
			{
				tEffect2 = Util3D.PlayParticleEffect(_parent.tf, "Effect/Rg/Prefab/juexingxiaoguo_20150406/" + tEffectPath2, new Vector3(0, -175, -350), -1, -1, true);
				tEffect2.transform.localScale = new Vector3(57f, 57f, 57f);
				UtilG.SetTreeLayer(tEffect2.transform, "Layer_UI");
			}
		}

		void UnitProperty(RDUnit _unit, RgContainer _parent)
		{
			// 属性
			RgContainer propertyCont = RgCreator.CreateContainer(_parent, "tPropertyCont");

			// 属性
			RgLabel tAtk = RgCreator.CreateText(propertyCont, "Max Lv.", -285, -107, 1, 22, UIWidget.Pivot.Left);
			RgLabel tHp = RgCreator.CreateText(propertyCont, Lang.inst().Get(1, 11), -285, -139, 1, 22, UIWidget.Pivot.Left);
			RgLabel tDef = RgCreator.CreateText(propertyCont, Lang.inst().Get(1, 12), -285, -170, 1, 22, UIWidget.Pivot.Left);

			RgLabel tJianJu = RgCreator.CreateText(propertyCont, Lang.inst().Get(1, 13), -285, -203, 1, 22, UIWidget.Pivot.Left);
			RgLabel tCritty = RgCreator.CreateText(propertyCont, Lang.inst().Get(1, 14), -285, -234, 1, 22, UIWidget.Pivot.Left);
			tAtk.SetColor(0xfff799ff);
			tHp.SetColor(0xfff799ff);
			tDef.SetColor(0xfff799ff);
			tJianJu.SetColor(0xfff799ff);
			tCritty.SetColor(0xfff799ff);

			//星级数值
			Dictionary<int, int> tMax = new Dictionary<int, int>
			{
				{1,15},
				{2,20},
				{3,25},
				{4,30},
				{5,35},
				{6,40},
			};

			// tMax maps star rating to maximum level for keys 1 to 6; stars above 6 use the 6-star
			// value. A star below 1 makes the indexer throw KeyNotFoundException.
			if (_unit.star > 6) tMax[_unit.star] = tMax[6];
			// A 3-star unit shows 25 as its max level; each following row calls
			// UWinStrength.CurrentProperty again at that max level and truncates the value to int.
			RgLabel tAtkText = RgCreator.CreateText(propertyCont, "NGUI/Font/num", tMax[_unit.star] + string.Empty, -123, -107, 1, 22, UIWidget.Pivot.Right);
			RgLabel tHpText = RgCreator.CreateText(propertyCont, "NGUI/Font/num", (int)(UWinStrength.CurrentProperty(_unit, tMax[_unit.star]).hp) + string.Empty, -123f, -139, 1, 22, UIWidget.Pivot.Right);
			RgLabel tDefText = RgCreator.CreateText(propertyCont, "NGUI/Font/num", (int)(UWinStrength.CurrentProperty(_unit, tMax[_unit.star]).atk) + string.Empty, -123f, -170, 1, 22, UIWidget.Pivot.Right);
			RgLabel tJianJuText = RgCreator.CreateText(propertyCont, "NGUI/Font/num", (int)(UWinStrength.CurrentProperty(_unit, tMax[_unit.star]).def) + string.Empty, -123f, -203, 1, 22, UIWidget.Pivot.Right);
			// This label starts with CurrentProperty's atkSpeed, but the text is replaced a few
			// lines below by the seconds-per-attack figure.
			RgLabel tCrittyText = RgCreator.CreateText(propertyCont, (int)UWinStrength.CurrentProperty(_unit, tMax[_unit.star]).atkSpeed + string.Empty, -70, -234, 1, 22, UIWidget.Pivot.Right);

			//单独处理攻速
			float tAtkSpeedNum = _unit.atkSpeedBase / 1000.0f; //无士气的原始值
			if (_unit.atkSpeedBase == 0f)
				tAtkSpeedNum = _unit.atkSpeed / 1000.0f; //没有基础值，取成长值
			float scale = 1 + (_unit.atkSpeedExt / 100.0f); //缩放系数
			tCrittyText.Text = Math.Round((tAtkSpeedNum / scale), 2) + "秒/次"; //除以缩放系数

			// 对应标签截
			string tTextSuffix = string.Empty;
			// Picks the text sprite for the unit's role; any kindFunc not listed leaves the suffix
			// empty.
			switch (_unit.kindFunc)
			{
				case Cf.AtkOrDef.Aid:
					tTextSuffix = "fuzhuxing";
					break;
				case Cf.AtkOrDef.Attack:
					tTextSuffix = "gongjixing";
					break;
				case Cf.AtkOrDef.Defence:
					tTextSuffix = "fangyuxing";
					break;
				case Cf.AtkOrDef.Power:
					tTextSuffix = "tilixing";
					break;
				case Cf.AtkOrDef.Doctor:
					tTextSuffix = "zhiliaoxing";
					break;
				case Cf.AtkOrDef.Material:
					tTextSuffix = "cailiaoxing";
					break;
				default:
					break;
			}
			// Material units get only the role tag; other units also get a range tag, "jinzhan"
			// when castRange is 1 or less and "yuancheng" otherwise.
			if (_unit.kindFunc == Cf.AtkOrDef.Material)
			{
				RgSprite tJobTag1 = RgCreator.CreateSprite(propertyCont, "internalNGUI/Atlas/Text/Text", tTextSuffix, -248, -73);
			}
			else
			{
				string tCast = string.Empty;
				if (_unit.castRange <= 1)
					tCast = "jinzhan";
				else
					tCast = "yuancheng";
				RgSprite tJobTag1 = RgCreator.CreateSprite(propertyCont, "internalNGUI/Atlas/Text/Text", tCast, -247f, -73f, 1, UIWidget.Pivot.Center);
				RgSprite tJobTag2 = RgCreator.CreateSprite(propertyCont, "internalNGUI/Atlas/Text/Text", tTextSuffix, -154, -73);
			}
		}

		void UnitSkill(RDUnit _unit, RgContainer _parent)
		{
			// 技能
			RgContainer skillCont = RgCreator.CreateContainer(_parent, "tSkillCont", 171.7f, -205.6f, 2);

			// Skills come from the base unit looked up by kindId, so that record's star and wake
			// data decide which skills appear.
			RDUnit tUnit0 = RDUnit.GetBaseByKindId(_unit.kindId);
			List<RDSkill> tSkills = new List<RDSkill>();

			// 对技能进行排序 0：处理一般技能   1：处理队长技能
			for (int i = 0; i < tUnit0.skillList.Count; i++)
			{
				// openCondition 99 marks skills shown only when the base unit has wakeFromData;
				// any other skill appears when star is at least its openCondition, so a 4-star
				// unit with conditions 3 and 5 shows just the first.
				if (tUnit0.skillList[i].openCondition == 99)
				{
					if (tUnit0.wakeFromData != null)
					{
						tSkills.Add(tUnit0.skillList[i]);
					}
				}
				else if (tUnit0.star >= tUnit0.skillList[i].openCondition)
				{
					tSkills.Add(tUnit0.skillList[i]);
				}
			}

			// The leader skill is appended last, so it takes the final grid slot.
			if (tUnit0.leaderSkill != null && tUnit0.star >= tUnit0.leaderSkill.openCondition)
				tSkills.Add(tUnit0.leaderSkill);

			if (tSkills != null)
			{
				//处理技能按钮背景 排列 每行两个按钮，第二个按钮在每行的最右边
				int tCol = 0;
				int tRom = 0;
				for (int i = 0; i < tSkills.Count; i++)
				{
					//返回技能按钮
					RgContainer tabilitytab = UtilIcon.SkillFightCont2(tSkills[i], skillCont, 85 - tCol * 85, tRom * 93, 2, SkillPress, tSkills[i], true, -62f);
					tabilitytab.SetScale(0.75f);
					tCol++;
					if (i % 2 == 1 && i != 0)
					{
						tCol = 0;
						tRom++;
					}
				}
			}
		}

		//觉醒属性
		void WakePanel(RDUnit rdunit, RgContainer _parent)
		{
			// The wake box sits at z -800 with depth 10, above the detail popup's 9.
			tWakePanel = UtilG.Destory(tWakePanel);
			tWakePanel = RgCreator.CreateContainer(_parent, "tWakePanel", 26, 80, 0, -800);
			tWakePanel.SetPanel().depth = 10;
			tWakePanel.SetPanel().sortingOrder = 10;

			//触发觉醒的对象
			RDUnit tWakeUnit = null;
			// A unit with wakeResultData is itself the one that awakens; a unit made by awakening
			// uses its wakeFromData, so both ends of the pair show the same new skill.
			if (rdunit.wakeResultData != null)
			{
				tWakeUnit = rdunit;
			}
			else if (rdunit.wakeFromData != null)
			{
				tWakeUnit = rdunit.wakeFromData;
			}

			if (tWakeUnit != null && tWakeUnit.wakeResultData.skillList.Count > tWakeUnit.skillList.Count)
			{
				//觉醒后新增的技能
				RDSkill tNewSkill = null;
				// Finds the first result skill whose id is not in the pre-wake list, using id 0 as
				// the "already owned" mark; result ids [11, 12, 15] against [11, 12] yield 15.
				for (int i = 0; i < tWakeUnit.wakeResultData.skillList.Count; i++)
				{
					int tSkillId = tWakeUnit.wakeResultData.skillList[i].id;
					for (int j = 0; j < tWakeUnit.skillList.Count; j++)
					{
						if (tSkillId == tWakeUnit.skillList[j].id)
						{
							tSkillId = 0;
							break;
						}
					}
					if (tSkillId > 0)
					{
						tNewSkill = tWakeUnit.wakeResultData.skillList[i];
						break;
					}
				}

				RgSprite skillBg = RgCreator.CreateSprite(tWakePanel, "internalNGUI/Atlas/Base/Base", "panel_bg_8", 0f, 5f);
				skillBg.SetStyle();
				skillBg.SetWH(300, 100);

				RgSprite skillBg2 = RgCreator.CreateSprite(tWakePanel, "internalNGUI/Atlas/Base/Base", "panel_bg_bar_1", 0f, 20f);
				skillBg2.SetStyle();
				skillBg2.SetWH(270, 6);

				RgSprite skillBgleft = RgCreator.CreateSprite(tWakePanel, "internalNGUI/Atlas/Base/Base", "flag_30", -130, 34);
				RgSprite skillBgright = RgCreator.CreateSprite(tWakePanel, "internalNGUI/Atlas/Base/Base", "flag_30", 130, 34);

				// When no new id is found, a general text from Lang entry 382 replaces the skill
				// name line.
				if (tNewSkill != null)
				{
					RgLabel skillName = RgCreator.CreateText(tWakePanel, Lang.inst().Get(2, 359) + "：[" + tNewSkill.name + "]", 0, -2, 2, 16);
                    skillName.SetMaxWidth(258);

                    //为什么要加个判断呢(若是该对象触发进化则进来，否则则是一直存在且觉醒的卡片，这个判断主要是为了区别是否为进化的卡片)
                    if (rdunit.wakeFromData != null)
                    {
                        RgLabel skillTitle = RgCreator.CreateText(tWakePanel, Lang.inst().Get(2, 362), 0, 34, 2, 21);
                        skillTitle.SetColor(Color.yellow);

                    }
                    else if (rdunit.wakeResultData != null)//为什么要加个判断呢(是否该卡片在在查询该卡片是否觉醒成功)
                    {
                        RgLabel skillTitle = RgCreator.CreateText(tWakePanel, Lang.inst().Get(2, 381), 0, 34, 2, 21);
                        skillTitle.SetColor(Color.yellow);
                    }
				}
				else
				{
					RgLabel skillName = RgCreator.CreateText(tWakePanel, Lang.inst().Get(2, 382), 0, -2, 2, 16);
                    skillName.SetMaxWidth(258);
				}

				// The description line from Lang entry 383 is added whether or not a new skill was
				// found.
				RgLabel skillDesc = RgCreator.CreateText(tWakePanel, Lang.inst().Get(2, 383), 0, -24, 2, 16);
                skillDesc.SetMaxWidth(258);
			}
		}

		//技能详情
		void SkillPress(GameObject _obj, bool _press)
		{
			// The parameter is the RDSkill that UnitSkill attached to this button.
			RDSkill tSkill = (RDSkill)RgView.GetListener(_obj).parameter;

			if (_press)
			{
				mSkillPanel = UtilG.Destory(mSkillPanel);
				// Built inside the detail popup with depth 12, so it covers the wake box as well.
				mSkillPanel = RgCreator.CreateContainer(mPetPanelCont, "mSkillPanel", 0, -100, 0, -800);
				mSkillPanel.SetPanel().depth = 12;
				mSkillPanel.SetPanel().sortingOrder = 12;

				RgSprite skillBg = RgCreator.CreateSprite(mSkillPanel, "internalNGUI/Atlas/Base/Base", "panel_bg_8", 0f, 60f, 1, UIWidget.Pivot.Top);
				skillBg.SetStyle();

				RgSprite skillBgleft = RgCreator.CreateSprite(mSkillPanel, "internalNGUI/Atlas/Base/Base", "flag_30", -130f, 33f);
				RgSprite skillBgright = RgCreator.CreateSprite(mSkillPanel, "internalNGUI/Atlas/Base/Base", "flag_30", 130f, 33f);

				RgSprite skillBg2 = RgCreator.CreateSprite(mSkillPanel, "internalNGUI/Atlas/Base/Base", "panel_bg_bar_1", 0f, 15f);
				skillBg2.SetStyle();
				skillBg2.SetWH(270f, 6f);

				RgLabel skillName = RgCreator.CreateText(mSkillPanel, tSkill.name, 0f, 34f, 32, 21);
				skillName.SetMaxLines(1);
				skillName.SetMaxWidth(160);  //只显示六个字
				skillName.SetColor(Color.yellow);

				RgLabel skillDesc = RgCreator.CreateText(mSkillPanel, tSkill.desc, -130f, 0f, 22, 16, UIWidget.Pivot.TopLeft);
				skillDesc.SetMaxWidth(260);
				skillDesc.SpacingY = 10;
				UtilG.Log("_skill.desc.Length / 260 + 1======" + tSkill.desc.Length + "======" + (tSkill.desc.Length * 16 / 260 + 1));
				// Height uses integer math: a 40-character description gives 40 * 16 / 260 + 1 = 3
				// lines, so the box is 3 * 26 + 60 = 138 high.
				skillBg.SetWH(300f, (tSkill.desc.Length * 16 / 260 + 1) * 26 + 60);
			}
			else
				mSkillPanel = UtilG.Destory(mSkillPanel);
		}

		//-------模型旋转----------
		void UnitRoation(GameObject _obj, Vector2 delta)
		{
			// Drags do nothing while no model exists.
			if (mUnitGo != null)
				mUnitGo.tf.Rotate(Vector3.up, -delta.x);
		}

		/// <summary>
		/// Public entry point that opens the detail popup for any unit.
		/// </summary>
		public void ShowPet(RDUnit _rdUnit)
		{
			PetPanel(_rdUnit);
		}

		void AddInfo()
		{
			mInfoCont = UtilG.Destory(mInfoCont);
			mInfoCont = RgCreator.CreateContainer(mWinCont, "mInfoCont");

			// The Lang text is followed by a {0} placeholder that string.Format fills with userpt
			// in yellow.
			string temp = Lang.inst().Get(2, 1532) + "\t[ffff00]{0}[-] \tPT";
			RgLabel myPt = RgCreator.CreateText(mInfoCont, string.Format(temp, Dt.inst.dFevergacha.userpt), 131f, 66f, 12, 21);
            myPt.SetColor(Color.white);
			// 活动说明
			RgLabel tExplain = RgCreator.CreateText(mInfoCont, Lang.inst().Get(2, 1533), 244f, 12f, 12, 24);
			// The description shrinks to fit the 420x50 box instead of overflowing it.
			tExplain.Overflow = UILabel.Overflow.ShrinkContent;
			tExplain.Alignment = NGUIText.Alignment.Left;
			tExplain.SetSpacling(0, 4);
			tExplain.SetGradient(0xe57046ff, 0xd5a82aff);
			tExplain.SetWH(420f, 50f);
		}

		void AddAwardList()
		{
			mAwardListCont = UtilG.Destory(mAwardListCont);
			mAwardListCont = RgCreator.CreateContainer(mWinCont, "mAwardListCont");

			// Same masked scroll area as the unit list, placed lower at y -108.
			RgContainer listCont = UtilUI.CreateMask(mWinCont, new Vector3(240f, -108f, 0), new Vector4(0, 0, 400f, 130f), 8, 8, false);

			for (int i = 0; i < Dt.inst.dFevergacha.rts.Count; i++)
			{
				RgContainer awardCont = RgCreator.CreateContainer(listCont, "tCont", -152 + i * 90, 0, 1);

				RgSprite frame = RgCreator.CreateSprite(awardCont, "internalNGUI/Atlas/Base/Base", "head_frame", 0f, 0f, 3);
				// Both the container and the icon forward drags to the scroll view, so dragging
				// anywhere on an item scrolls the list.
				awardCont.SetDragScroll(listCont.parent.tf, UIScrollView.Movement.Horizontal, 100, UIScrollView.DragEffect.MomentumAndSpring);

				int tType = Dt.inst.dFevergacha.rts[i].type;
				int tId = Dt.inst.dFevergacha.rts[i].iid;
				int tNum = Dt.inst.dFevergacha.rts[i].num;

				RgSprite awardIcon = UWinTool.CreateGachaItemIcon(awardCont, tType, tId, tNum, tNum);
				awardIcon.SetDragScroll(listCont.parent.tf, UIScrollView.Movement.Horizontal, 100, UIScrollView.DragEffect.MomentumAndSpring);
				// A long press on the icon shows the item's details through UWinLongPress, using
				// the same type, id and count.
				UWinLongPress.Instance.SetLongPress(mAwardListCont, awardIcon, 240, 34, tId, tType, tNum, tNum);

				// Lang entry 2,1522 is a format string that receives the award's pt.
				RgLabel StageText = RgCreator.CreateText(awardCont, string.Format(Lang.inst().Get(2, 1522), Dt.inst.dFevergacha.rts[i].pt), 2f, -57f, 10, 15);
				StageText.SetColor(Color.white);
			}
		}

		//定时活动
		public void UpdateContents()
		{
			// Public refresh hook; it rebuilds the countdown from the current event data each time
			// it is called.
			UpdateTimeCount();
		}

		void UpdateTimeCount()
		{
			// Destory's return is not stored here, but the field is overwritten by the new
			// container on the next line.
			if (mTimeCountCont != null)
			{
				UtilG.Destory(mTimeCountCont);
			}
			mTimeCountCont = RgCreator.CreateContainer(mWinCont, "mTimeCountCont");

			// tRate is bar pixels per second: an event lasting 864000 seconds gives 426 / 864000,
			// so 432000 seconds left draws a 213-wide bar. A total of 0 or less keeps the rate at
			// 0 and the bar empty.
			mSecond = Dt.inst.dFevergacha.etime;
			int tTotalSecond = Dt.inst.dFevergacha.end - Dt.inst.dFevergacha.start;
			float tRate = 0f;
			if (tTotalSecond > 0)
				tRate = 426f / tTotalSecond;

			// 86400 seconds per day; integer division, so 86399 seconds counts as 0 days and takes
			// the ticking branch.
			int tDay = mSecond / 86400;

			RgSprite tTimeBg = RgCreator.CreateSprite(mTimeCountCont, "internalNGUI/Atlas/Base/Base", "panel_box_3", -235f, -258f, 2);
			tTimeBg.SetStyle();
			tTimeBg.SetWH(450, 80);
			tTimeBg.SetAlpha(0.8f);

			RgSprite tTimeBarBg = RgCreator.CreateSprite(mTimeCountCont, "internalNGUI/Atlas/Base/Base", "flag_94", -235, -276, 3);
			tTimeBarBg.SetStyle();
			tTimeBarBg.SetWH(426, 26);

			RgSprite tTimeBarBg2 = RgCreator.CreateSprite(mTimeCountCont, "internalNGUI/Atlas/Base/Base", "flag_92", -235, -276, 5);
			tTimeBarBg2.SetStyle();
			tTimeBarBg2.SetWH(426, 26);

			// The bar is left-pivoted at -448, the left edge of the 426-wide track centred at
			// -235, so a shorter width shrinks it toward the left.
			RgSprite tTimeBar = RgCreator.CreateSprite(mTimeCountCont, "internalNGUI/Atlas/Base/Base", "flag_93", -448, -276, 4, UIWidget.Pivot.Left);
			tTimeBar.SetStyle();
			tTimeBar.SetWH(426, 26);

			RgLabel tTimeTitle = RgCreator.CreateText(mTimeCountCont, Lang.inst().Get(2, 1509), -447, -245, 3, 25, UIWidget.Pivot.Left);
			tTimeTitle.SetColor(Color.yellow);

			RgLabel tTimeText = RgCreator.CreateText(mTimeCountCont, string.Empty, -235, -276, 6, 25);

			// A whole day or more left shows a static "days + hours" text with no ticking.
			// Below that threshold, a per-second countdown is registered instead.
			if (tDay >= 1)
			{
				// 183600 seconds becomes 2 days and 3 hours; this text is set once and does not
				// tick.
				TimeSpan timeSpan = new TimeSpan(0, 0, mSecond);
				tTimeText.Text = timeSpan.Days + Lang.inst().Get(2, 87) + timeSpan.Hours + Lang.inst().Get(2, 157);
				tTimeBar.Width = tRate * mSecond;
			}
			else
			{
				// Two callbacks each run every second: this one lowers mSecond, the next redraws
				// the text and bar, so 3725 seconds shows as 1 hour, 2 minutes, 5 seconds.
				MDele.MCallback action1 = () =>
				{
					mSecond -= 1;
				};
				mTimeCountCont.RegisterTimedUpdate(action1, 1f, true);


				MDele.MCallback action2 = () =>
				{
					// From zero on, the text shows the end message and the bar is emptied; mSecond
					// keeps falling below zero, which stays under this check.
					if (mSecond <= 0)
					{
						tTimeText.Text = "活动结束了";
						tTimeBar.Width = 0f;
						return;
					}
					TimeSpan timeSpan = new TimeSpan(0, 0, mSecond);
					tTimeText.Text = timeSpan.Hours + Lang.inst().Get(2, 157) + timeSpan.Minutes + Lang.inst().Get(2, 158) + timeSpan.Seconds + Lang.inst().Get(2, 159);
					tTimeBar.Width = tRate * mSecond;
				};
				mTimeCountCont.RegisterTimedUpdate(action2, 1f, true);

				// If the event had already ended when the countdown was built, the redraw callback
				// is removed and the end message is shown at once.
				if (mSecond <= 0)
				{
					mTimeCountCont.UnRegisterTimedUpdate(action2);
					tTimeText.Text = "活动结束了";
				}
			}
		}

		void OnClickQuestion(GameObject _go)
		{
			// The rule board is refreshed first, then shown with argument 1.
			mRt.UpdateWinAWardRule();
			mRt.uWinAwardRule.ShowRuleBoard(1);
		}
        public override void CloseWin(GameObject _go) 
		{
			// Cleanup runs inside the exit effect's callback: it restores the light angle that
			// AddStatic changed, closes through the base class, then has mRt remove this window.
			UtilUI.SetWinNewEffect3(mWinCont, () =>
			{
                World.mLight.transform.localEulerAngles = new Vector3(0f, 20f, 0f);
                base.CloseWin(_go);

                this.mRt.RemoveWinSummonFevergacha();
			});
		}
	}
}
