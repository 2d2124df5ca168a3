/*
 * Builds the standard icon blocks for items, units, runes, skills and resource counters. Most
 * start from IconFrame, which lays an 84x84 box at depth 1 and a 92x92 frame at depth 4, so the
 * picture at depth 2 and the count label at depth 5 stack between and above them. Clickable icons
 * put the collider and listener on the picture sprite and pass context through the listener's
 * parameter. CountDown drives a resource counter from a timed update registered on its container.
 */
using System.Collections.Generic;
using UnityEngine;
using com.rg.RgOne;

/// <summary> 道具/式神/御守/技能/资源的图标 </summary>
public static class UtilIcon
{
	public const string ATLAS_SKILL = "externalNGUI/Atlas/IconSkill/IconSkill";

	#region 道具和资源
	/// <summary> 道具图标: 框 + 图 + 数量(_showCount 且多于 1 个时) </summary>
	public static RgContainer GetItemIcon(RgContainer _parent, RDItem _item, float _x = 0, float _y = 0, int _depth = 0, bool _showCount = true,
		float _scale = 1f)
	{
		RgContainer tCont = IconFrame(_parent, "tItemIcon", _x, _y, _depth, "frame_1");
		RgCreator.CreateSprite(tCont, RefPath.EX_ICO_ITEM, "icon_award_" + _item.id, 0, 0, 2);
		// The count appears only above 1, so a single item shows no number.
		if (_showCount && _item.count > 1) CountLabel(tCont, "x" + _item.count);
		// The scale applies to the whole finished icon, label included.
		tCont.SetScale(_scale);
		return tCont;
	}

	/// <summary> 资源条: 底 + 图标 + 当前数量(金币/钻石/体力从玩家数据取, 公会币从公会商店数据取, 其他由调用处填), 返回数量文字 </summary>
	public static RgLabel GetResourceIcon(RgContainer _parent, float _x, float _y, int _depth, Cf.ItemKindEnum _kind,
		Vector3 _labelOffset = default(Vector3), bool _showBg = true)
	{
		RgContainer tCont = RgCreator.CreateContainer(_parent, "tResource" + _kind, _x, _y, _depth);
		if (_showBg) RgCreator.CreateSprite(tCont, UtilUI.ATLAS_BASE, "bg_28", 40, 0, 1).SetStyle().SetWH(140, 34);
		RgCreator.CreateSprite(tCont, UtilUI.ATLAS_BASE, ResourceSprite(_kind), -30, 0, 2).SetScale(0.5f);
		// Kinds without a stored value leave the text empty, for the caller to fill through the
		// returned label.
		string tValue = string.Empty;
		MCub tCub = Dt.inst.dCub;
		if (tCub != null)
		{
			if (_kind == Cf.ItemKindEnum.Gold) tValue = tCub.s.ToString();
			else if (_kind == Cf.ItemKindEnum.Gem) tValue = tCub.g.ToString();
			else if (_kind == Cf.ItemKindEnum.Power) tValue = tCub.p + string.Empty;
		}
		// GuildAwardPoint is read outside the dCub check, so it is filled even when dCub is
		// missing.
		if (_kind == Cf.ItemKindEnum.GuildAwardPoint && Dt.inst.dGuildShop != null) tValue = Dt.inst.dGuildShop.f.ToString();
		// _labelOffset only shifts the label; with its default of zero the label sits at x -10,
		// left-aligned to the right of the icon at -30.
		return RgCreator.CreateText(tCont, "NGUI/Font/num", tValue, -10 + _labelOffset.x, _labelOffset.y, 3, 20, UIWidget.Pivot.Left);
	}

	public static string ResourceSprite(Cf.ItemKindEnum _kind)
	{
		switch (_kind)
		{
			case Cf.ItemKindEnum.Gold: return "gold_icon";
			case Cf.ItemKindEnum.Gem: return "gem_icon";
			case Cf.ItemKindEnum.Power: return "physical_icon";
			case Cf.ItemKindEnum.Honor: return "start_icon";
			case Cf.ItemKindEnum.FriendPoint: return "item_6";
			case Cf.ItemKindEnum.PVPPoint: return "pvp_icon";
			case Cf.ItemKindEnum.GuildAwardPoint: return "guildmoney_icon";
		}
		// Kinds not listed fall back to icon_ plus the lower-case enum name; for example,
		// GuildWarPower gives icon_guildwarpower.
		return "icon_" + _kind.ToString().ToLower();
	}

	/// <summary>
	/// 会恢复的资源: _value 小于 _max 时, _timeLabel 显示距下一点的时间(每 _interval 秒恢复 1 点, 第一点还差 _seconds 秒),
	/// _valueLabel 显示 "当前/上限". 计时跟着 _cont 销毁.
	/// </summary>
	public static void CountDown(RgContainer _cont, object _seconds, int _interval, int _value, int _max, RgLabel _timeLabel, RgLabel _valueLabel,
		Cf.ItemKindEnum _kind = Cf.ItemKindEnum.GuildWarPower)
	{
		int tLeft = System.Convert.ToInt32(_seconds);
		// Convert.ToInt32 takes a number or a numeric string, and null becomes 0; zero or less
		// starts a full interval instead.
		if (tLeft <= 0) tLeft = _interval;
		int tValue = _value;
		MDele.MCallback tTick = null;
		tTick = delegate
		{
			// A point is added only while below the cap and once the countdown has run out, and
			// the countdown then restarts.
			if (tValue < _max && tLeft <= 0)
			{
				tValue++;
				tLeft = _interval;
			}
			_valueLabel.Text = tValue + "/" + _max;
			_timeLabel.Text = tValue < _max ? UtilUI.TimeText(tLeft) : string.Empty;
			// The decrement comes after the display, so each tick shows the seconds left before
			// that tick. Example: with _seconds 2, _value 4 and _max 5, the first two ticks show
			// 4/5 with 2 and then 1, and the third tick reaches 5/5 and clears the time.
			tLeft--;
		};
		// The tick closure keeps tValue and tLeft as its own state; _value is never written back.
		_cont.RegisterTimedUpdate(tTick, 1f, true);
	}
	#endregion

	#region 式神
	/// <summary> 式神图标: 框 + 头像(缩放 _scale) + 等级(_showLv 不为 0 时) </summary>
	public static RgContainer GetUnitIcon(RDUnit _unit, RgContainer _parent, float _x = 0, float _y = 0, int _depth = 0, float _scale = 1f,
		int _showLv = 1)
	{
		RgContainer tCont = IconFrame(_parent, "tUnitIcon", _x, _y, _depth, "frame_1");
		UnitImage(_unit, tCont);
		// The level label uses the same bottom-right spot as an item count.
		if (_showLv != 0) CountLabel(tCont, "Lv." + _unit.lv);
		tCont.SetScale(_scale);
		return tCont;
	}

	/// <summary> 式神头像本身(_withFrame 不为 0 时加框, _withStar 不为 0 时加星级), 返回头像 </summary>
	public static RgSprite GetUnitIconImage(RDUnit _unit, RgContainer _parent, float _x = 0, float _y = 0, int _depth = 0, int _withFrame = 1,
		int _withStar = 0)
	{
		RgContainer tCont = RgCreator.CreateContainer(_parent, "tUnitImage", _x, _y, _depth);
		if (_withFrame != 0) RgCreator.CreateSprite(tCont, UtilUI.ATLAS_BASE, "frame_1", 0, 0, 4).SetWH(92, 92);
		RgSprite tImage = UnitImage(_unit, tCont);
		// The stars sit below the portrait at y -34, 12 apart.
		if (_withStar != 0) UWinTool.GetUnitStar(_unit, tCont, -30, -34, 5, 0, 12);
		return tImage;
	}

	/// <summary>
	/// 可选的式神卡: 点击调用 _onClick, 监听参数是 List{卡片容器, _parent, _unit, _index}.
	/// _frameStyle 选框的样式, _gray 时变灰.
	/// </summary>
	public static void GetUnitIconTwo(RDUnit _unit, RgContainer _parent, float _x, float _y, int _depth = 0, float _scale = 1f, int _frameStyle = 0,
		UIEventListener.VoidDelegate _onClick = null, bool _showLv = true, bool _showStar = true, bool _gray = false, int _index = 0)
	{
		// A _frameStyle of 0 selects frame_1, 1 selects frame_2, and so on.
		RgContainer tCont = IconFrame(_parent, "tUnitCard", _x, _y, _depth, "frame_" + (_frameStyle + 1));
		RgSprite tImage = UnitImage(_unit, tCont);
		// 0x808080FF tints the picture to about half brightness at full alpha.
		if (_gray) tImage.SetColor(0x808080FF);
		if (_showLv) CountLabel(tCont, "Lv." + _unit.lv);
		if (_showStar) UWinTool.GetUnitStar(_unit, tCont, -30, 34, 5, 0, 12);
		tCont.SetScale(_scale);
		if (_onClick == null) return;
		// The listener goes on the picture, so only the 84x84 portrait is clickable, not the
		// frame.
		UIEventListener tLis = tImage.GetEventLis();
		tLis.parameter = new List<object> { tCont, _parent, _unit, _index };
		tLis.onClick += _onClick;
	}

	private static RgSprite UnitImage(RDUnit _unit, RgContainer _cont)
	{
		// Key is the sprite name and Value the atlas, matching how the sprite below is created.
		KeyValuePair<string, string> tInfo = UtilItem.GetUnitIconInfo(_unit);
		RgSprite tImage = RgCreator.CreateSprite(_cont, tInfo.Value, tInfo.Key, 0, 0, 2);
		tImage.SetWH(84, 84);
		return tImage;
	}
	#endregion

	#region 御守和技能
	/// <summary> 御守图标: 品质框 + 图; 有 _onClick/_onPress 时可点, 监听参数是 _rune; _showName 时下面显示名字 </summary>
	public static RgContainer GetRuneItem2(RgContainer _parent, RDRune _rune, float _x = 0, float _y = 0, int _depth = 0,
		UIEventListener.VoidDelegate _onClick = null, UIEventListener.BoolDelegate _onPress = null, bool _showName = false)
	{
		RgContainer tCont = IconFrame(_parent, "tRuneIcon", _x, _y, _depth, "frame_1");
		// The quality sprite is named from the enum's numeric value and is drawn under the rune
		// picture.
		RgCreator.CreateSprite(tCont, RefPath.EX_RUNE_ATLAS, "fuwen_quality_" + (int)_rune.quality, 0, 0, 1);
		RgSprite tImage = RgCreator.CreateSprite(tCont, RefPath.EX_RUNE_ATLAS, "rune_" + (int)_rune.runeSet + "_" + (int)_rune.runeIdx, 0, 0, 2);
		if (_showName) RgCreator.CreateText(tCont, UtilText.RuneName(_rune), 0, -58, 3, 18);
		if (_onClick != null || _onPress != null)
		{
			UIEventListener tLis = tImage.GetEventLis();
			tLis.parameter = _rune;
			if (_onClick != null) tLis.onClick += _onClick;
			if (_onPress != null) tLis.onPress += _onPress;
		}
		return tCont;
	}

	/// <summary> 技能图标: 框 + 图 + 等级(_showLv); _gray 时变灰; 按下调用 _onPress, 监听参数是 _param </summary>
	public static RgContainer SkillCont(RgContainer _parent, RDSkill _skill, float _x, float _y, int _depth,
		UIEventListener.BoolDelegate _onPress = null, object _param = null, bool _showLv = true, bool _gray = false)
	{
		RgContainer tCont = IconFrame(_parent, "tSkill", _x, _y, _depth, "frame_skill");
		RgSprite tImage = RgCreator.CreateSprite(tCont, ATLAS_SKILL, "icon_skill_" + _skill.id, 0, 0, 2);
		if (_gray) tImage.SetColor(0x808080FF);
		if (_showLv) CountLabel(tCont, "Lv." + _skill.lv);
		if (_onPress != null)
		{
			UIEventListener tLis = tImage.GetEventLis();
			tLis.parameter = _param;
			tLis.onPress += _onPress;
		}
		return tCont;
	}

	/// <summary> 战斗技能按钮: 技能图标 + 下方(_nameY)技能名 </summary>
	public static RgContainer SkillFightCont2(RDSkill _skill, RgContainer _parent, float _x, float _y, int _depth,
		UIEventListener.BoolDelegate _onPress, RDSkill _param, bool _showLv, float _nameY = -50f)
	{
		// No _gray argument is passed, so fight buttons are never greyed here.
		RgContainer tCont = SkillCont(_parent, _skill, _x, _y, _depth, _onPress, _param, _showLv);
		RgCreator.CreateText(tCont, _skill.name, 0, _nameY, 4, 20);
		return tCont;
	}
	#endregion

	/// <summary> 左侧大幅背景(双子图) </summary>
	public static RgContainer CreatePanelBgShuangzi(RgContainer _parent, float _x, float _y, int _depth)
	{
		RgContainer tCont = RgCreator.CreateContainer(_parent, "tPanelBgShuangzi", _x, _y, _depth);
		RgCreator.CreateTexture(tCont, "externalNGUI/Textures/panel_bg_shuangzi", "panel_bg_shuangzi", 0, 0, 1);
		return tCont;
	}

	private static RgContainer IconFrame(RgContainer _parent, string _name, float _x, float _y, int _depth, string _frame)
	{
		RgContainer tCont = RgCreator.CreateContainer(_parent, _name, _x, _y, _depth);
		RgCreator.CreateSprite(tCont, UtilUI.ATLAS_BASE, "panel_box_3", 0, 0, 1).SetStyle().SetWH(84, 84);
		RgCreator.CreateSprite(tCont, UtilUI.ATLAS_BASE, _frame, 0, 0, 4).SetWH(92, 92);
		return tCont;
	}

	private static void CountLabel(RgContainer _cont, string _text)
	{
		// A right pivot at x 38 keeps the text's right edge near the frame's right side, at the
		// bottom of the icon.
		RgCreator.CreateText(_cont, "NGUI/Font/num", _text, 38, -28, 5, 18, UIWidget.Pivot.Right, 0, 0xFAECBBFF);
	}
}
