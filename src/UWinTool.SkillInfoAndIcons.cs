/*
 * Builds NGUI content for a skill detail panel and for reward item icons. SkillInfoWin puts a
 * dimmed cover, three framed regions, the skill icon and its texts into one container, which the
 * window background's callback destroys. Both icon builders follow one scheme: a framed container,
 * a count label hidden for single items, and artwork chosen by the numeric range that _id falls
 * in. They differ only in sizes, scales and how the count label is shown.
 */
using UnityEngine;

namespace com.rg.RgOne
{
	public partial class UWinTool : Object {

		/// <summary>
		/// 技能详细解释面板
		/// </summary>
		public static void SkillInfoWin(RgContainer _parent, RDSkill _skill, 
		                                float _x, float _y,
		                                int _depth = E_DEPTH.D0, 
		                                float _z = 0)
		{
			//紫色背景
			RgContainer tSkillInfoWin = RgCreator.CreateContainer(_parent, "tSkillInfoWin", 0, 0, E_DEPTH.D0, _z);
			UtilUI.CreateCoverLayer(tSkillInfoWin, 0x00000070);
			// Depth and sortingOrder both take _depth, so the same value orders the panel under
			// either setting.
			tSkillInfoWin.SetPanel(false).depth = _depth;
			//+ＮＧＵＩ升级引起
			tSkillInfoWin.SetPanel(false).sortingOrder = _depth;
			// The callback handed to AddWinBg2 destroys the whole panel and stores UtilG.Destory's
			// result back in the captured variable.
			AddWinBg2(tSkillInfoWin, delegate(GameObject _obj) 
			{ 
				tSkillInfoWin = UtilG.Destory(tSkillInfoWin); });
			
			// 上方框
			RgSprite tSkillInfoWinTop = RgCreator.CreateSprite(tSkillInfoWin, 
			                                                   Cf.ATLAS_INTERNAL_BASE, 
			                                                   "bg_85",
			                                                   0, 125,
			                                                   E_DEPTH.D2,
			                                                   UIWidget.Pivot.Center);
			// Frames are centred: the top one at y=125 with height 110 spans 70 to 180, and the
			// bottom one at y=-76.5 with height 280 spans -216.5 to 63.5. The cost bar at y=-185
			// sits inside the bottom frame.
			tSkillInfoWinTop.SetStyle(UIBasicSprite.Type.Sliced);
			tSkillInfoWinTop.SetWH(410, 110);

			// 下方框 
			RgSprite tSkillInfoWinBottom = RgCreator.CreateSprite(tSkillInfoWin, 
			                                                      Cf.ATLAS_INTERNAL_BASE, 
			                                                      "bg_85",
			                                                      0, -70-6.5f,
			                                                      E_DEPTH.D2,
			                                                      UIWidget.Pivot.Center);
			tSkillInfoWinBottom.SetStyle(UIBasicSprite.Type.Sliced);
			tSkillInfoWinBottom.SetWH(410, 280);
			
			//消耗面板
			RgSprite tCost = RgCreator.CreateSprite(tSkillInfoWin, 
			                                        Cf.ATLAS_INTERNAL_BASE,
			                                        "bg_88", 
			                                        0, -185, 
			                                        E_DEPTH.D2,
			                                        UIWidget.Pivot.Center);
			tCost.SetStyle(UIBasicSprite.Type.Sliced);
			tCost.SetWH(380,34);
			
			// The cost text is the localized entry (2, 219) followed by the skill's consumption
			// value.
			RgLabel tCostLabel = RgCreator.CreateText(tSkillInfoWin, Lang.inst().Get(2, 219) + _skill.consumption,
			                                          -11, -187.2f, 
			                                          E_DEPTH.D3,
			                                          18, 
			                                          UIWidget.Pivot.Center,
			                                          0,
			                                          0xFAECBBFF);
			
			//技能精图片
			UtilIcon.SkillCont(tSkillInfoWin, 
			                   _skill, 
			                   -150, 125, 
			                   E_DEPTH.D4,
			                   null,
			                   null,
			                   false,//技能精不显示等级
			                   true);//显示灰色

			//技能名称
			RgLabel tWordName = RgCreator.CreateText(tSkillInfoWin, _skill.name, 
			                                         -97, 150, 
			                                         E_DEPTH.D4,
			                                         25, 
			                                         UIWidget.Pivot.Left,
													 0,
			                                         0xFAECBBFF);
			// This overrides the 0xFAECBBFF colour passed at creation, so the name shows white.
			tWordName.SetColor(Color.white);
			
			
			// Name and short description start at x=-97, to the right of the icon at x=-150.
			// Wrapping at 290 keeps the text within the 410-wide top frame, since -97 + 290 = 193
			// < 205.
			RgLabel tWordSkill = RgCreator.CreateText(tSkillInfoWin, _skill.desc, 
			                                          -97, 133, 
			                                          E_DEPTH.D4,
			                                          18, 
			                                          UIWidget.Pivot.TopLeft, 
													  0,
			                                          0xFAECBBFF);
			tWordSkill.SetMaxWidth(290);
			
			
			// The long description is created empty, then given desc2, wrapped at 360 and
			// recoloured; it hangs down from y=45 into the bottom frame.
			RgLabel tWordDesc = RgCreator.CreateText(tSkillInfoWin, string.Empty, 
			                                         -180, 50-5, 
			                                         E_DEPTH.D5,
			                                         20, 
			                                         UIWidget.Pivot.TopLeft, 
													 0,
			                                         0xFAECBBFF);
			tWordDesc.SetMaxWidth(360);
			tWordDesc.Text = _skill.desc2;
			tWordDesc.SetColor(0xFDD395FF);
		}

		/// <summary>
		/// 创建一个抽奖物品图标
		/// 0:表示金币，1000~9999表示特殊道具，10000~89999表示装备，
		/// 90000~99999表示符文，100000~999999表示兵种
		/// </summary>
		public static RgSprite CreateGachaItemIcon(RgContainer _parent, int _type, int _id, int _num,int star, float _x = 0, float _y = 0, int _depth = 0)
		{
			// Every part is drawn inside this container, but the method returns the frame sprite
			// tBg.
			RgContainer tCont = RgCreator.CreateContainer(_parent, "tCont", _x, _y, _depth);
			//绘制白色边框
			RgSprite tBg = RgCreator.CreateSprite(tCont, Cf.ATLAS_INTERNAL_BASE, "frame_1",
			                                      0, 0, E_DEPTH.D4);
			tBg.SetWH(92, 92);
			//底色
			RgSprite qualityball = RgCreator.CreateSprite (tCont, Cf.ATLAS_INTERNAL_BASE, "panel_box_3", 0, 0, E_DEPTH.D1);
			qualityball.SetStyle (UIBasicSprite.Type.Sliced);
			qualityball.SetWH (84, 84);
			//+
			RgLabel tWordCpt = RgCreator.CreateText(tCont, "NGUI/Font/num", string.Empty + _num, 
			                                        22, -18, E_DEPTH.D3, 
			                                        14, UIWidget.Pivot.Right, 0, 0xFAECBBFF);
			// The count shows as a bare number and is hidden at 1 or less, so a single reward
			// shows only its picture.
			if(_num <= 1) {
				tWordCpt.active = false;
			}
			
			//绘制物品图片
			if (_id == 0)
			{
				RgCreator.CreateSprite(tCont, Cf.ATLAS_INTERNAL_BASE,"magicshop_sence", 1, 0, E_DEPTH.D2, UIWidget.Pivot.Center);
			}
			else if (_id >= 1000 && _id <= 9999)
			{
				string res = string.Empty;
				
				// Only the listed ids get a sprite name; any other id from 1000 to 9999 leaves res
				// empty when it is passed to CreateSprite.
				switch (_id)
				{
				case 1001:
					res = "physical_icon";
					break;
				case 1002:
					res = "gold_icon";
					break;
				case 1003:
					res = "gem_icon";
					break;
				case 1004:
					res = "pvp_icon";
					break;
				case 1005:
					res = "flag_21";
					break;
				case 1007:
					res = "start_icon";
					break;
				}
				
				RgCreator.CreateSprite(tCont, Cf.ATLAS_INTERNAL_BASE, res, 1, 0, E_DEPTH.D2, UIWidget.Pivot.Center);
			}
			else if (_id >= 10000 && _id <= 89999)
			{
				RgCreator.CreateSprite(tCont, "externalNGUI/Atlas/IconItem/IconItem","icon_award_" + _id, 0, 0, E_DEPTH.D3, UIWidget.Pivot.Center);
			}
			else if (_id >= 100000 && _id <= 999999)
			{
				RDUnit tUnit = RDUnit.GetBaseByKindId(_id);
				// The unit's base record is looked up by kind id and drawn at 0.9 scale.
				UtilIcon.GetUnitIcon(tUnit, tCont, 0, 0, E_DEPTH.D1, 0.9f,0);
			}
			else if (_id >= 90000 && _id <= 99999)
			{
				RDRune tRune =new RDRune ();
				// The last two digits give the rune index and the two before them give the set;
				// for example, 90312 gives index 12 and set 3 (90312 / 100 = 903, 903 % 100 = 3),
				// with star as quality.
				tRune.runeIdx = (RDRune.RuneIdx)(_id % 100);
				tRune.runeSet = (RDRune.RuneSet)(_id / 100 % 100);
				tRune.quality = (RDRune.RuneQuality)star;
				
				RgContainer tObjRuneShow = UtilIcon.GetRuneItem2 (tCont, tRune, 0,0,(int)E_DEPTH.D1);
				// For runes the count label is hidden even when _num exceeds 1.
				tWordCpt.active = false;
			}
			else
			{
				// Reached by negative ids, 1 to 999 and anything above 999999; _type is used only
				// in this message.
				UtilG.LogWarning("The Type and id of Item is not exist ----- Type = " + _type + "id = " + _id);
			}
			
			return tBg;
		}	
		
		/// <summary>
		/// Uses the same id ranges and artwork as CreateGachaItemIcon at a smaller size: a 66-pixel
		/// frame, pictures and units scaled to 0.6, and runes scaled to 0.7.
		/// </summary>
		public static RgSprite CreateItemIconSmall(RgContainer _parent, int _type, int _id, int _num,int star, float _x = 0, float _y = 0, int _depth = 0)
		{
			RgContainer tCont = RgCreator.CreateContainer(_parent, "tCont", _x, _y, _depth);
			//绘制白色边框
			RgSprite tBg = RgCreator.CreateSprite(tCont, Cf.ATLAS_INTERNAL_BASE, "frame_1",
			                                      0, 0, E_DEPTH.D4);
			tBg.SetWH(66, 66);
			//底色
			RgSprite qualityball = RgCreator.CreateSprite (tCont, Cf.ATLAS_INTERNAL_BASE, "panel_box_3", 0, 0, E_DEPTH.D1);
			qualityball.SetStyle (UIBasicSprite.Type.Sliced);
			qualityball.SetWH (60, 60);
			//+
			RgLabel tWordCpt = RgCreator.CreateText(tCont, "NGUI/Font/num", "+"+ _num, 
			                                        22, -18, E_DEPTH.D3, 
			                                        14, UIWidget.Pivot.Right, 0, 0xFAECBBFF);
			// The label reads "+" followed by the count and shrinks to fit a 50 by 14 box, so long
			// counts stay inside the frame.
			tWordCpt.Overflow = UILabel.Overflow.ShrinkContent;
			tWordCpt.SetWH(50, 14);
			if(_num <= 1) {
				tWordCpt.active = false;
			}
			
			//绘制物品图片
			if (_id == 0)
			{
				RgSprite spriteGold = RgCreator.CreateSprite(tCont, Cf.ATLAS_INTERNAL_BASE,"magicshop_sence", 1, 0, E_DEPTH.D2, UIWidget.Pivot.Center);
				spriteGold.SetScale (0.6f);
			}
			else if (_id >= 1000 && _id <= 9999)
			{
				string res = string.Empty;
				
				switch (_id)
				{
				case 1001:
					res = "physical_icon";
					break;
				case 1002:
					res = "gold_icon";
					break;
				case 1003:
					res = "gem_icon";
					break;
				case 1004:
					res = "pvp_icon";
					break;
				case 1005:
					res = "flag_21";
					break;
				case 1007:
					res = "start_icon";
					break;
				}
				
				RgSprite spriteRes = RgCreator.CreateSprite(tCont, Cf.ATLAS_INTERNAL_BASE, res, 1, 0, E_DEPTH.D2, UIWidget.Pivot.Center);
				spriteRes.SetScale (0.6f);
			}
			else if (_id >= 10000 && _id <= 89999)
			{
				RgSprite spriteRes = RgCreator.CreateSprite(tCont, "externalNGUI/Atlas/IconItem/IconItem","icon_award_" + _id, 0, 0, E_DEPTH.D3, UIWidget.Pivot.Center);
				spriteRes.SetScale (0.6f);
			}
			else if (_id >= 100000 && _id <= 999999)
			{
				RDUnit tUnit = RDUnit.GetBaseByKindId(_id);
				UtilIcon.GetUnitIcon(tUnit, tCont, 0, 0, E_DEPTH.D1, 0.6f,0);
			}
			else if (_id >= 90000 && _id <= 99999)
			{
				RDRune tRune =new RDRune ();
				tRune.runeIdx = (RDRune.RuneIdx)(_id % 100);
				tRune.runeSet = (RDRune.RuneSet)(_id / 100 % 100);
				tRune.quality = (RDRune.RuneQuality)star;
				RgContainer tObjRuneShow = UtilIcon.GetRuneItem2 (tCont, tRune, 0,0,(int)E_DEPTH.D1);
				// Unlike the larger icon, the count label stays visible for runes whenever _num is
				// above 1.
				tObjRuneShow.SetScale (0.7f);
			} 
			else
			{
				UtilG.LogWarning("The Type and id of Item is not exist ----- Type = " + _type + "id = " + _id);
			}
			
			return tBg;
		}	

	}	
}
