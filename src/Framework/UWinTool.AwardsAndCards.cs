/*
 * Builds shared popups and icons for awards, item and unit detail cards, star rows and unit
 * portraits, and also sorts units and runs a post-defeat guide check. Floating award prompts are
 * kept in one static list, so each new prompt pushes the older ones up and each finished prompt
 * removes itself. Detail cards all go through ShowCard, which draws a common frame and buttons and
 * takes an icon-building callback from each public Show method. Most popups create their own panel
 * with SetPanel(false) and add a cover layer, so they sit above the screen beneath and block it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.rg.RgOne
{
	public partial class UWinTool : UnityEngine.Object
	{
		/// <summary> 唯一的提示框(ShowSubmitAlert 等共用), 新的打开前先销毁旧的 </summary>
		public static RgContainer alertContainer;
		/// <summary> 嵌在界面里的详情卡 (ShowCard _type 2) </summary>
		public static RgContainer maskContainer;
		/// <summary> 还在屏幕上的飘字(ShowTextPrompt, GetSingleAward), 新的出现时旧的往上推 </summary>
		private static List<RgContainer> mShowTextPromptContList = new List<RgContainer>();

		/// <summary>
		/// The number of star slots drawn when empty slots are shown; a unit with more stars than
		/// this still gets one sprite per star.
		/// </summary>
		private const int MAX_STAR = 6;

		/// <summary> 销毁还在飘的字(界面重建时) </summary>
		public static void ShowTextPromptContListClear()
		{
			// Destroys first and then clears the list; a fade that finishes later just fails to
			// find its entry, since Remove on a missing item does nothing.
			foreach (RgContainer tCont in mShowTextPromptContList) UtilG.Destory(tCont);
			mShowTextPromptContList.Clear();
		}

		/// <summary> 全屏透明底, 点到它(弹出框以外)时调用 _onClick </summary>
		public static void AddWinBg2(RgContainer _parent, UIEventListener.VoidDelegate _onClick)
		{
			RgSprite tBg = RgCreator.CreateSprite(_parent, RefPath.IN_BASE, "bg_white");
			// Twice the app-space screen size, so the backdrop still covers the whole screen when
			// the parent is offset from the centre.
			tBg.SetWH(Cf.screenToAppWidth * 2f, Cf.screenToAppHeight * 2f);
			// ToColor(1) is black with alpha 1/255: practically invisible, but still a widget that
			// gets a collider and receives clicks.
			tBg.SetColor(1u);
			tBg.GetEventLis().onClick += _onClick;
		}

		#region 奖励
		/// <summary> 一个奖励的飘字: 图标 + "+数量", 上升后淡出并销毁 </summary>
		public static RgContainer GetSingleAward(RDMail.Award _award, RgContainer _parent)
		{
			RgContainer tCont = RgCreator.CreateContainer(_parent, "singleAward", 0, 0, 10);
			// Depth and sorting order 30 place the prompt above award panels, which default to 10
			// in GetSpeacialAward.
			tCont.SetPanel(false).depth = 30;
			tCont.SetPanel(false).sortingOrder = 30;
			foreach (RgContainer tOld in mShowTextPromptContList)
			{
				// Skips entries whose objects are already gone; each live older prompt gets a
				// tween that makes room for the new one.
				if (tOld.tf != null) tOld.SetTweenPos(0, 50, 0.1f);
			}
			mShowTextPromptContList.Add(tCont);

			// 内层上升, 外层只被后来的奖励往上推
			RgContainer tSub = RgCreator.CreateContainer(tCont, "tSub");
			RgCreator.CreateSprite(tSub, RefPath.IN_BASE, "bg_18").SetStyle().SetWH(300, 56);
			KeyValuePair<string, string> tIcon = AwardIcon(_award);
			RgCreator.CreateSprite(tSub, tIcon.Value, tIcon.Key, -60, 0, 2).SetScale(0.6f);
			RgLabel tNum = RgCreator.CreateText(tSub, "+" + _award.num, -20, 0, 3, 26, UIWidget.Pivot.Left);
			tNum.SetColor(Color.yellow);

			// The sequence runs as follows: tSub rises for 1 second, then the whole panel fades to
			// alpha 0 over 0.4 seconds, and then the prompt leaves the list and is destroyed. Each
			// callback is added as one-shot, so it fires only once.
			TweenPosition tRise = tSub.SetTweenPos(0, 60, 1f);
			EventDelegate.Add(tRise.onFinished, delegate
			{
				RgTweenUIPanel tFade = RgTweenUIPanel.Begin(tCont.go, 0.4f, 0f);
				EventDelegate.Add(tFade.onFinished, delegate
				{
					mShowTextPromptContList.Remove(tCont);
					UtilG.Destory(tCont);
				}, true);
			}, true);
			return tCont;
		}

		/// <summary> 奖励类型(AWARD_FLAG)对应的图标: Key 精灵名, Value 图集 </summary>
		private static KeyValuePair<string, string> AwardIcon(RDMail.Award _award)
		{
			int tFlag = _award.flag;
			string tName = "icon_award_flag_" + tFlag;
			// Flags not listed fall back to a base-atlas sprite named from the flag number.
			if (tFlag == AWARD_FLAG.GOLD) tName = "gold_icon";
			else if (tFlag == AWARD_FLAG.DIAMOND) tName = "gem_icon";
			else if (tFlag == AWARD_FLAG.PHYSICAL_STRENGTH) tName = "physical_icon";
			else if (tFlag == AWARD_FLAG.ARENA_CURRENCY) tName = "pvp_icon";
			else if (tFlag == AWARD_FLAG.UNION_CURRENCY) tName = "item_6";
			else if (tFlag == AWARD_FLAG.ITEM) return new KeyValuePair<string, string>("icon_award_" + _award.cid, RefPath.EX_ICO_ITEM);
			return new KeyValuePair<string, string>(tName, RefPath.IN_BASE);
		}

		/// <summary>
		/// 获得奖励面板: _list 里每个奖励(RDItem, RDUnit, RDRune, RDEssence)一个图标, 每行 5 个.
		/// 点确定关闭, 然后调用 _callback.
		/// </summary>
		public static void GetSpeacialAward(SpeacialAward _kind, List<object> _list, RgContainer _parent, MDele.MCallback _callback = null,
			float _x = 0, float _y = 0, int _depth = 0, float _z = 0, int _panelDepth = 10)
		{
			RgContainer tCont = RgCreator.CreateContainer(_parent, "specialAward", _x, _y, _depth, _z);
			tCont.SetPanel(false).depth = _panelDepth;
			tCont.SetPanel(false).sortingOrder = _panelDepth;
			UtilUI.CreateCoverLayer(tCont);
			UtilUI.WinScaleEffect2(tCont, tCont);
			RgCreator.CreateSprite(tCont, RefPath.IN_BASE, "panel_bg_7", 0, 0, 1).SetStyle().SetWH(662, 420);
			RgCreator.CreateSprite(tCont, RefPath.IN_BASE, "panel_name_bg", 0, 190, 2);
			RgCreator.CreateSprite(tCont, RefPath.IN_TEXT, _kind == SpeacialAward.Map ? "baoxiangjiangli" : "huodewupin", 0, 192, 3);

			// A null list draws no icons but still shows the panel and the button.
			int tCount = _list == null ? 0 : _list.Count;
			for (int i = 0; i < tCount; i++)
			{
				// Counts the icons in the current row, up to 5, so that the row can be centred.
				int tInRow = Mathf.Min(5, tCount - i / 5 * 5);
				// Example with 7 awards: row 0 holds 5 icons at x -220 to 220, y 80; row 1 has
				// tInRow 2, so i 5 and 6 sit at x -55 and 55, y -40.
				AwardIcon(tCont, _list[i], (i % 5 - (tInRow - 1) * 0.5f) * 110, 80 - i / 5 * 120, 3);
			}

			// The panel is destroyed before the callback runs, so the callback can open a new
			// panel on the same parent.
			Button(tCont, "queren", 0, -160, delegate
			{
				UtilG.Destory(tCont);
				if (_callback != null) _callback();
			});
		}

		/// <summary>
		/// Objects of any other type draw nothing and leave an empty slot in the grid.
		/// </summary>
		private static void AwardIcon(RgContainer _parent, object _award, float _x, float _y, int _depth)
		{
			if (_award is RDItem) UtilIcon.GetItemIcon(_parent, (RDItem)_award, _x, _y, _depth);
			else if (_award is RDUnit) UtilIcon.GetUnitIcon((RDUnit)_award, _parent, _x, _y, _depth);
			else if (_award is RDRune) UtilIcon.GetRuneItem2(_parent, (RDRune)_award, _x, _y, _depth);
			else if (_award is RDEssence) UtilIcon.GetItemIcon(_parent, EssenceItem((RDEssence)_award), _x, _y, _depth);
		}

		/// <summary> 精魄按同 id 的道具显示 </summary>
		private static RDItem EssenceItem(RDEssence _essence)
		{
			RDItem tItem = RDItem.GetById(_essence.id);
			// When no item has that id, a bare RDItem carrying only the id is shown, so its name
			// and description stay at their defaults.
			if (tItem == null) tItem = new RDItem { id = _essence.id };
			return tItem;
		}

		/// <summary> 开宝箱: 打开的箱子和特效, 之后显示得到的 _item(为空时按 _id 查道具) </summary>
		public static void BaoxiangOpenEffect(RgContainer _parent, object _item, int _id)
		{
			RgContainer tBox = RgCreator.CreateContainer(_parent, "baoxiangCont", 0, 0, 50);
			// Panel depth 30 keeps the chest above the award panel that is later created on
			// _parent at depth 10.
			tBox.SetPanel(false).depth = 30;
			UtilUI.CreateCoverLayer(tBox);
			RgCreator.CreateTexture(tBox, "externalNGUI/Textures/victory_baoxiang_3", "victory_baoxiang_3", 0, 0, 3);
			GameObject tEffect = Util3D.PlayParticleEffect(tBox.tf, "Effect/Rg/Prefab/_Xinzengchangjingtexiao20150513/baoxiangtexiao",
				Vector3.zero, -1, -1, true);
			// The layer is set on the whole effect hierarchy, not only on its root object.
			UtilG.SetTreeLayer(tEffect.transform, "Layer_UI");
			tBox.RegisterDelay(delegate
			{
				// The chest is removed before the award panel opens; if _item is null and no item
				// has _id, nothing further appears.
				UtilG.Destory(tBox);
				object tItem = _item ?? RDItem.GetById(_id);
				if (tItem != null) GetSpeacialAward(SpeacialAward.NewItem, new List<object> { tItem }, _parent);
			}, 0.9f);
		}
		#endregion

		#region 详情卡(获得/购买/出售)
		/// <summary>
		/// 详情卡. _style 1: 一个确定按钮(_sul); 2: 两个按钮, _isSell 时 出售(_sul)/确定(_cal), 否则 购买(_sul)/取消(_cal).
		/// _type 1: 遮住全屏的弹出框, 点按钮先关闭; 2: 嵌在 _parent 里, 第二个按钮或 DestoryAlertContainer (第一个按钮的请求完成时) 关闭它.
		/// </summary>
		private static void ShowCard(RgContainer _parent, MDele.MCallback _sul, MDele.MCallback _cal, int _style, int _type, float _x, float _y,
			int _depth, float _z, bool _isSell, string _name, string _desc, System.Action<RgContainer> _icon)
		{
			RgContainer tCard = RgCreator.CreateContainer(_parent, "cardContainer", _x, _y, _depth, _z);
			if (_type == 1)
			{
				tCard.SetPanel(false).depth = _depth;
				tCard.SetPanel(false).sortingOrder = _depth;
				UtilUI.CreateCoverLayer(tCard);
				UtilUI.WinScaleEffect2(tCard, tCard);
			}
			else
			{
				// The popup kind is never stored; maskContainer always holds the most recent
				// embedded card and replaces any earlier one.
				maskContainer = tCard;
			}
			RgSprite tBg = RgCreator.CreateSprite(tCard, RefPath.IN_BASE, "panel_bg_7", 0, 0, 1).SetStyle();
			tBg.SetWH(400, 480);
			// A collider on the background stops clicks inside the card from reaching whatever
			// lies beneath it.
			tBg.GetCollider();
			// Each Show method supplies this callback to draw its own icon in a container above
			// the text.
			_icon(RgCreator.CreateContainer(tCard, "icon", 0, 140, 2));
			RgCreator.CreateText(tCard, _name, 0, 60, 3, 26, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
			RgLabel tDesc = RgCreator.CreateText(tCard, string.Empty, 0, 30, 3, 20, UIWidget.Pivot.Top, 0, 0xFAECBBFF);
			tDesc.SetMaxWidth(340);
			// The text is set after the width limit, and a null description shows as empty.
			tDesc.Text = _desc ?? string.Empty;

			if (_style == 1)
			{
				Button(tCard, "queren", 0, -190, delegate { CardClick(tCard, _sul, true); });
				// A single-button card always closes on click.
				return;
			}
			// The first button closes only a popup card; an embedded card stays open until it is
			// closed from elsewhere.
			Button(tCard, _isSell ? "chushou" : "goumai", -90, -190, delegate { CardClick(tCard, _sul, _type == 1); });
			// The second button always closes the card before it calls _cal.
			Button(tCard, _isSell ? "queren" : "quxiao", 90, -190, delegate { CardClick(tCard, _cal, true); });
		}

		private static void CardClick(RgContainer _card, MDele.MCallback _callback, bool _close)
		{
			if (_close) UtilG.Destory(_card);
			if (_callback != null) _callback();
		}

		/// <summary> 按钮: 底 + 文字, 按下时有高亮 </summary>
		private static void Button(RgContainer _parent, string _text, float _x, float _y, MDele.MCallback _onClick)
		{
			RgSprite tBg = RgCreator.CreateSprite(_parent, RefPath.IN_BASE, "bg_3", _x, _y, 3);
			RgCreator.CreateSprite(_parent, RefPath.IN_TEXT, _text, _x, _y, 5);
			// The highlight sits at depth 4, between the background at 3 and the text at 5, and
			// stays hidden until the button is pressed.
			RgSprite tPress = RgCreator.CreateSprite(_parent, RefPath.IN_BASE, "btn_3", _x, _y, 4);
			tPress.active = false;
			// Adds the collider and press scaling to the background only, so the text and the
			// highlight keep their size.
			UIEventListener tLis = tBg.GetEventLis(false, true);
			tLis.onClick += delegate (GameObject _go) { _onClick(); };
			tLis.onPress += delegate (GameObject _go, bool _pressed) { tPress.active = _pressed; };
		}

		public static void ShowItem(RgContainer _parent, MDele.MCallback _sul, MDele.MCallback _cal, int _style, int _type, float _x, float _y,
			int _depth, RDItem _item, bool _isSell = false)
		{
			// _item must not be null; its name and desc fill the card, and the icon is the
			// standard item icon.
			ShowCard(_parent, _sul, _cal, _style, _type, _x, _y, _depth, 0, _isSell, _item.name, _item.desc,
				delegate (RgContainer _c) { UtilIcon.GetItemIcon(_c, _item); });
		}

		public static void ShowEssence(RgContainer _parent, MDele.MCallback _sul, MDele.MCallback _cal, int _style, int _type, float _x, float _y,
			int _depth, RDEssence _essence, bool _isSell = false)
		{
			ShowItem(_parent, _sul, _cal, _style, _type, _x, _y, _depth, EssenceItem(_essence), _isSell);
		}

		public static void ShowMonsterCard(RgContainer _parent, MDele.MCallback _sul, MDele.MCallback _cal, int _style, int _type, float _x, float _y,
			int _depth, RDUnit _unit, bool _isSell = false)
		{
			RDUnitDescItem tDesc = RDUnitDesc.GetUnitDesc(_unit.kindId);
			// If the unit's kindId has no description entry, the description is null, and ShowCard
			// shows it as empty text.
			ShowCard(_parent, _sul, _cal, _style, _type, _x, _y, _depth, 0, _isSell, _unit.name, tDesc != null ? tDesc.evaluate5 : null,
				delegate (RgContainer _c) { UtilIcon.GetUnitIcon(_unit, _c); GetUnitStar(_unit, _c, -40, -60, 5, 0, 16); });
		}

		/// <summary> 素材式神的卡(同 ShowMonsterCard, 无星级, 参数顺序不同) </summary>
		public static void ShowMaterialCard(RgContainer _parent, RDUnit _unit, float _x, float _y, int _depth, MDele.MCallback _sul,
			MDele.MCallback _cal, float _z, int _style, int _type)
		{
			RDUnitDescItem tDesc = RDUnitDesc.GetUnitDesc(_unit.kindId);
			ShowCard(_parent, _sul, _cal, _style, _type, _x, _y, _depth, _z, false, _unit.name, tDesc != null ? tDesc.evaluate5 : null,
				delegate (RgContainer _c) { UtilIcon.GetUnitIcon(_unit, _c); });
		}

		public static void ShowRune(RgContainer _parent, MDele.MCallback _sul, MDele.MCallback _cal, int _style, int _type, float _x, float _y,
			int _depth, RDRune _rune, bool _isSell = false)
		{
			ShowCard(_parent, _sul, _cal, _style, _type, _x, _y, _depth, 0, _isSell, UtilText.RuneName(_rune, true), null,
				delegate (RgContainer _c) { UtilIcon.GetRuneItem2(_c, _rune); });
		}
		#endregion

		#region 式神
		/// <summary>
		/// 星级: 从 (_x, _y) 往右每隔 _space 一颗; _starStyle 不为 0 时用 star_{_starStyle}(觉醒后的星);
		/// _showEmpty 时没达到的星位显示空星(到 6 星).
		/// </summary>
		public static RgContainer GetUnitStar(RDUnit _unit, RgContainer _parent, float _x, float _y, int _depth = 0, int _starStyle = 0,
			int _space = 20, bool _showEmpty = true)
		{
			RgContainer tCont = RgCreator.CreateContainer(_parent, "tStar", _x, _y, _depth);
			// Example: 4 stars with _showEmpty gives 6 slots, the last two empty; 7 stars gives 7
			// filled; without _showEmpty only the filled stars are drawn.
			int tCount = _showEmpty ? Mathf.Max(MAX_STAR, _unit.star) : _unit.star;
			for (int i = 0; i < tCount; i++)
			{
				// A _starStyle of 0 selects the default star_1 sprite.
				string tName = i >= _unit.star ? "star_empty" : _starStyle == 0 ? "star_1" : "star_" + _starStyle;
				RgCreator.CreateSprite(tCont, RefPath.IN_BASE, tName, i * _space, 0, 1);
			}
			return tCont;
		}

		/// <summary> 立绘: 左侧的大幅式神图(_petId), _hasBg 时上下加背景条(样式 _bgStyle), 有自己的面板(_panelDepth) </summary>
		public static RgContainer CreatPetPainted(RgContainer _parent, float _x, float _y, int _depth, int _petId, int _bgStyle, bool _hasBg = true,
			int _panelDepth = 2, bool _flip = false)
		{
			RgContainer tCont = RgCreator.CreateContainer(_parent, "petPainted", _x, _y, _depth);
			tCont.SetPanel(false).depth = _panelDepth;
			if (_hasBg)
			{
				RgCreator.CreateSprite(tCont, RefPath.IN_BASE, "painted_bg_" + _bgStyle, 0, 230, 1).SetStyle().SetWH(420, 60);
				RgCreator.CreateSprite(tCont, RefPath.IN_BASE, "painted_bg_" + _bgStyle, 0, -230, 1).SetStyle().SetWH(420, 60);
			}
			string tName = "pet_painted_" + _petId;
			RgTexture tPet = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/PetPainted/" + tName, tName, 0, 0, 2);
			// Rotating 180 degrees about Y mirrors the picture horizontally.
			if (_flip) tPet.RY = 180;
			return tCont;
		}

		/// <summary> 式神评价: 名字和评价文字, 点任意处关闭 </summary>
		public static void UnitEvaluate(RgContainer _parent, RDUnit _unit, float _x, float _y, int _depth, float _z)
		{
			RgContainer tCont = RgCreator.CreateContainer(_parent, "unitEvaluate", _x, _y, _depth, _z);
			tCont.SetPanel(false).depth = _depth;
			tCont.SetPanel(false).sortingOrder = _depth;
			AddWinBg2(tCont, delegate (GameObject _go) { UtilG.Destory(tCont); });
			RgCreator.CreateSprite(tCont, RefPath.IN_BASE, "panel_bg_8", 0, 0, 1).SetStyle().SetWH(460, 260);
			RgCreator.CreateText(tCont, _unit.name, 0, 100, 2, 26, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
			RDUnitDescItem tDesc = RDUnitDesc.GetUnitDesc(_unit.kindId);
			RgLabel tText = RgCreator.CreateText(tCont, string.Empty, 0, 70, 2, 20, UIWidget.Pivot.Top, 0, 0xFAECBBFF);
			tText.SetMaxWidth(420);
			// The text is set after the width limit; a unit with no description entry shows empty
			// text.
			tText.Text = tDesc != null ? tDesc.evaluate5 : string.Empty;
		}

		/// <summary> 式神排序: 星级高的在前, 再按等级, 种类, id </summary>
		public static List<RDUnit> SortUnit(List<RDUnit> _units)
		{
			// Sorts a copy, so the caller's list keeps its order.
			List<RDUnit> tList = new List<RDUnit>(_units);
			tList.Sort(CompareUnit);
			return tList;
		}

		/// <summary> 防守式神排序(排第一的是队长): 按应答 (dPetTest) 里的顺序, 服务器按保存的顺序给出防守队伍; 在原表上排 </summary>
		public static void SortDefenceUnit(List<RDUnit> _units)
		{
			List<RDUnit> tAll = Dt.inst.dPetTest.unitList;
			// Requires dPetTest and its unitList to be loaded. Units missing from that list get
			// index -1 and come first; List.Sort is unstable, so such units can end up in any
			// order among themselves.
			_units.Sort((a, b) => tAll.IndexOf(a).CompareTo(tAll.IndexOf(b)));
		}

		private static int CompareUnit(RDUnit a, RDUnit b)
		{
			// Star and level compare b to a, giving descending order; kindId and id compare a to
			// b, giving ascending order. Example: a 5-star Lv.10 comes before a 5-star Lv.8, which
			// comes before any 4-star unit.
			if (a.star != b.star) return b.star.CompareTo(a.star);
			if (a.lv != b.lv) return b.lv.CompareTo(a.lv);
			if (a.kindId != b.kindId) return a.kindId.CompareTo(b.kindId);
			return a.id.CompareTo(b.id);
		}
		#endregion

		/// <summary>
		/// 战败后可以引导的第一个条件: {1} 等级到 8; {2, 闲置的式神} 有不在队伍里的式神; {3, null, 御守} 有御守.
		/// 都不满足时返回 null.
		/// </summary>
		public static object[] LoserGuideCondition()
		{
			Dt tDt = Dt.inst;
			// The checks run in this order and the first hit wins, so dCub.l of 8 or more returns
			// code 1 even when idle units or runes exist.
			if (tDt.dCub != null && UtilG.Int(tDt.dCub.l) >= 8) return new object[] { 1, null, null };
			if (tDt.dPetTest != null && tDt.dPetTest.unitList != null)
			{
				foreach (RDUnit tUnit in tDt.dPetTest.unitList)
				{
					// With no chosen team every unit counts as idle, so the first unit in the list
					// is returned.
					if (tDt.chooseFightTeamer == null || !tDt.chooseFightTeamer.Exists(u => u.id == tUnit.id)) return new object[] { 2, tUnit, null };
				}
			}
			if (tDt.dRune != null && tDt.dRune.runeList != null && tDt.dRune.runeList.Count > 0)
			{
				// Only the first rune in the list is returned.
				return new object[] { 3, null, tDt.dRune.runeList[0] };
			}
			return null;
		}
	}
}
