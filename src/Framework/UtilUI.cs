/*
 * Builds shared UI pieces on top of the Rg widget wrappers: full-screen covers that block clicks,
 * a clipping mask container, a scroll bar, and label animations that run every frame or every
 * second. Each timed helper (NumScroll, CountDown, SetShakeEffectWithAtten) keeps its own counters
 * in a closure. It registers that closure on a container's update list and unregisters it when
 * finished, so the animation lives only as long as its host. All show and close effects go through
 * Slide or ScaleEffect. Each of these starts one eased tween and attaches the caller's callback as
 * a one-shot finish handler.
 */
using System;
using UnityEngine;
using com.rg.RgOne;

/// <summary> 界面的公共部件(遮罩层, 裁剪框, 滚动条, 倒计时)和界面的出现/关闭效果 </summary>
public static class UtilUI
{
	/// <summary>
	/// Atlas path shared by every sprite these helpers create; sprite names passed in are looked up
	/// in it.
	/// </summary>
	public const string ATLAS_BASE = "internalNGUI/Atlas/Base/Base";

	#region 遮罩和裁剪
	/// <summary> 全屏黑色半透明层(alpha 0~255), 挡住下面的点击 </summary>
	public static RgSprite CreateCoverLayer(RgContainer _parent, uint alpha = 153)
	{
		RgSprite tCover = RgCreator.CreateSprite(_parent, ATLAS_BASE, "bg_white");
		tCover.SetStyle();
		// Twice the app-space screen size leaves margin, so the cover still fills the screen when
		// its parent is offset; e.g. 1136 by 640 becomes 2272 by 1280.
		tCover.SetWH(Cf.screenToAppWidth * 2f, Cf.screenToAppHeight * 2f);
		// Alpha here uses the 0 to 255 scale, so the default 153 is the same 60 percent as the 0.6
		// default of CreateColorCoverLayer.
		tCover.SetColor(alpha);
		// The collider is what makes the layer swallow clicks meant for widgets beneath it.
		tCover.GetCollider();
		return tCover;
	}

	/// <summary> 全屏黑色贴图层(alpha 0~1), 挡住下面的点击 </summary>
	public static RgTexture CreateColorCoverLayer(RgContainer _parent, float _alpha = 0.6f)
	{
		RgTexture tCover = RgCreator.CreateTexture(_parent, "internalNGUI/Textures/bg_white", "bg_white");
		tCover.SetWH(Cf.screenToAppWidth * 2f, Cf.screenToAppHeight * 2f);
		// Color is set before alpha, so the opaque black does not override the requested alpha.
		tCover.SetColor(Color.black);
		tCover.SetAlpha(_alpha);
		tCover.GetCollider();
		return tCover;
	}

	/// <summary> 不透明的界面底(全屏) </summary>
	public static void CreateCoverLayerBg(RgContainer _parent)
	{
		// Alpha 1 makes the black texture fully opaque, hiding everything behind the window.
		CreateColorCoverLayer(_parent, 1f);
	}

	/// <summary>
	/// 裁剪框: 在 _pos 建一个带裁剪面板(中心/大小 _clip, 软边 _softness)的容器, 返回它里面放内容的容器.
	/// 面板在返回容器的 parent 上(拖动滚动也用 parent.tf). _softClip 为 false 时只约束不裁剪.
	/// </summary>
	public static RgContainer CreateMask(RgContainer _parent, Vector3 _pos, Vector4 _clip, int _depth = 0, int _panelDepth = 0,
		bool _softClip = true, Vector2 _softness = default(Vector2))
	{
		// The outer container carries the clipping panel, and callers fill and scroll the inner
		// content container, so the panel always sits on the content's parent.
		RgContainer tClip = RgCreator.CreateContainer(_parent, "mask", _pos.x, _pos.y, _depth, _pos.z);
		// 遮罩面板在列表所在的窗口面板之上(_parent 不在面板里时, 在窗口里它旁边各自带面板的容器之上, 如窗口底板),
		// 调用处给的 _panelDepth 是绝对深度, 更高时用它(如 8: 在窗口 6 之上, 之后打开的 9 之下)
		UIPanel tOwner = NGUITools.FindInParents<UIPanel>(_parent.go);
		// When no panel is found above _parent, -1 lets the mask start at depth 0.
		int tTop = tOwner != null ? tOwner.depth : -1;
		// With no owning panel, look at _parent's siblings (only when _parent has a grandparent)
		// and take the highest panel depth among them.
		if (tOwner == null && _parent.tf.parent != null && _parent.tf.parent.parent != null)
			foreach (Transform tSib in _parent.tf.parent) if (tSib.GetComponent<UIPanel>() != null) tTop = Mathf.Max(tTop, tSib.GetComponent<UIPanel>().depth);
		UIPanel tPanel = tClip.SetPanel(false);
		// The mask always sits at least one above the surrounding panels; a higher caller depth
		// wins. With owner depth 6, _panelDepth 8 gives 8 and _panelDepth 0 gives 7.
		tPanel.depth = Mathf.Max(_panelDepth, tTop + 1);
		tPanel.clipping = _softClip ? UIPanel.Clipping.SoftClip : UIPanel.Clipping.ConstrainButDontClip;
		tPanel.baseClipRegion = _clip;
		// With the default zero softness the clip edge is hard.
		tPanel.clipSoftness = _softness;
		return RgCreator.CreateContainer(tClip, "content");
	}

	/// <summary> 竖直滚动条(底 + 滑块), 交给 SetDragScroll 和滚动面板联动 </summary>
	public static RgContainer SetScrollBar(RgContainer _parent, int _height, int _depth = 0)
	{
		RgContainer tCont = RgCreator.CreateContainer(_parent, "scrollBar", 0, 0, _depth);
		// The track is at depth 1 and the thumb at depth 2 within the container, so the thumb
		// always draws over the track.
		RgSprite tBg = RgCreator.CreateSprite(tCont, ATLAS_BASE, "scroll_bar_bg", 0, 0, 1).SetStyle();
		tBg.SetWH(10, _height);
		RgSprite tThumb = RgCreator.CreateSprite(tCont, ATLAS_BASE, "scroll_bar", 0, 0, 2).SetStyle();
		// The thumb starts at the full track length; the UIScrollBar added next takes over the
		// foreground widget.
		tThumb.SetWH(10, _height);
		UIScrollBar tBar = tCont.go.AddComponent<UIScrollBar>();
		tBar.backgroundWidget = tBg.widget;
		tBar.foregroundWidget = tThumb.widget;
		return tCont;
	}
	#endregion

	#region 小部件
	/// <summary> 按下时盖在按钮上的暗色高亮(调用处负责显示/隐藏) </summary>
	public static RgSprite AddPressEffect(RgContainer _parent, string _spriteName, float _x, float _y, int _depth)
	{
		RgSprite tPress = RgCreator.CreateSprite(_parent, ATLAS_BASE, _spriteName, _x, _y, _depth);
		// Black at 30 percent alpha darkens the sprite's shape rather than replacing it.
		tPress.SetColor(Color.black);
		tPress.SetAlpha(0.3f);
		return tPress;
	}

	/// <summary> 有奖励在邮件里的提示: 两个按钮(去看邮件 / 关闭) </summary>
	public static void CreateLookMail(RgContainer _parent, string _msg, float _x, float _y, MDele.MCallback _onLook, MDele.MCallback _onClose)
	{
		// The alert uses depth 10 and the two-button type, and its own callbacks handle both
		// choices.
		RgContainer tAlert = UWinTool.ShowSubmitAlert(_parent, _msg, 10, _onLook, _onClose, (int)DRCfg.AlertTypeEnum.Two);
		// When ShowSubmitAlert returns null there is nothing to position.
		if (tAlert == null) return;
		tAlert.X = _x;
		tAlert.Y = _y;
	}

	/// <summary> 小图标的精灵名: 2001 钻石, 2002 金币, 2003 体力, 2004 竞技点 </summary>
	public static string GetPngByIdSmall(int _id)
	{
		switch (_id)
		{
			case 2001: return "gem_icon";
			case 2002: return "gold_icon";
			case 2003: return "physical_icon";
			case 2004: return "pvp_icon";
		}
		// Any other id falls back to a generic award sprite built from the id, e.g. 3005 gives
		// icon_award_3005.
		return "icon_award_" + _id;
	}

	/// <summary> 数字在 _duration 秒内从 _from 滚到 _to </summary>
	public static void NumScroll(RgLabel _label, int _from, int _to, Cf.ItemKindEnum _kind, float _duration = 1f)
	{
		// Elapsed time lives in the closure, so separate calls animate independently.
		float tTime = 0f;
		MDele.MCallback tStep = null;
		// Runs every frame until the target is reached. It then removes itself through the
		// captured reference, which is why tStep is declared before it is assigned.
		tStep = delegate
		{
			tTime += Time.deltaTime;
			// A zero or negative duration jumps straight to the end value. Going from 100 to 200
			// over 1 s, the label shows 125 at 0.25 s.
			float tRate = _duration > 0f ? Mathf.Clamp01(tTime / _duration) : 1f;
			_label.Text = Mathf.RoundToInt(Mathf.Lerp(_from, _to, tRate)).ToString();
			if (tRate >= 1f) _label.UnRegisterUpdate(tStep);
		};
		// Shows the start value at once, so the old text never appears for a frame.
		_label.Text = _from.ToString();
		_label.RegisterUpdate(tStep);
	}

	/// <summary> _label 每秒显示剩余时间(时:分:秒, _showDay 时超过一天先显示天数), 到 0 时调用 _onEnd; 计时跟着 _cont 销毁 </summary>
	public static void CountDown(RgContainer _cont, object _seconds, RgLabel _label, MDele.MCallback _onEnd, bool _showDay = false)
	{
		// _seconds may be any boxed number or numeric string that Convert accepts, such as a JSON
		// long.
		int tLeft = Convert.ToInt32(_seconds);
		MDele.MCallback tTick = null;
		// Each tick shows the current value and then decrements. The label therefore starts at the
		// full count, and the last tick shows 00:00:00 just before _onEnd.
		tTick = delegate
		{
			_label.Text = TimeText(Mathf.Max(tLeft, 0), _showDay);
			if (tLeft <= 0)
			{
				// The timer is stopped before the callback, so _onEnd runs once.
				_cont.UnRegisterTimedUpdate(tTick);
				if (_onEnd != null) _onEnd();
				return;
			}
			tLeft--;
		};
		_cont.RegisterTimedUpdate(tTick, 1f, true);
	}

	/// <summary>
	/// Formats seconds as hh:mm:ss, where hours are the total when _showDay is off. For example,
	/// 90061 s gives 25:01:01; with _showDay it gives 1, the localized day text, then 01:01:01.
	/// </summary>
	public static string TimeText(int _seconds, bool _showDay = false)
	{
		TimeSpan t = new TimeSpan(0, 0, _seconds);
		string tHms = string.Format("{0:00}:{1:00}:{2:00}", _showDay ? t.Hours : (int)t.TotalHours, t.Minutes, t.Seconds);
		// The day prefix appears only when at least one full day remains; its suffix comes from
		// the language table.
		return _showDay && t.Days > 0 ? t.Days + Lang.inst().Get(2, 87) + " " + tHms : tHms;
	}
	#endregion

	#region 效果
	/// <summary> 左侧立绘从 _fromX 滑进来, 冲过 _bounce 再回到 _x </summary>
	public static void ContLeftShowEffect(RgContainer _cont, float _x, float _duration = 0.35f, float _fromX = -1000f, float _bounce = 35f,
		MDele.MCallback _callback = null)
	{
		// Jumps to the start position first, so the tween always runs from _fromX.
		_cont.X = _fromX;
		// Two chained slides: an overshoot to _x + _bounce in _duration, then a settle back in a
		// third of that. For _x 0 this is -1000 to 35 in 0.35 s, then back to 0 in about 0.117 s,
		// and only then does _callback run.
		Slide(_cont, _x + _bounce, _duration, delegate { Slide(_cont, _x, _duration / 3f, _callback); });
	}

	/// <summary> 左侧立绘先往回收 _bounce 再滑出到 _x </summary>
	public static void ContLeftOutEffect(RgContainer _cont, float _x, float _duration = 0.35f, float _bounce = 35f, MDele.MCallback _callback = null)
	{
		// First a short move of +_bounce from the current X in a third of the time, then the full
		// slide. From 0 with _x -1000 this is 0 to 35 in about 0.117 s, then to -1000 in 0.35 s.
		Slide(_cont, _cont.X + _bounce, _duration / 3f, delegate { Slide(_cont, _x, _duration, _callback); });
	}

	/// <summary>
	/// Starts an eased tween on X only, keeping the current Y.
	/// </summary>
	private static void Slide(RgContainer _cont, float _x, float _duration, MDele.MCallback _callback)
	{
		// A destroyed or missing container is ignored, and the callback is not called in that
		// case, so a chained slide stops there.
		if (_cont == null || _cont.tf == null) return;
		TweenPosition tTween = _cont.SetTweenTowardPos(_x, _cont.Y, _duration);
		tTween.method = UITweener.Method.EaseOut;
		// The true flag makes the handler one-shot, so it fires for this tween run only.
		if (_callback != null) EventDelegate.Add(tTween.onFinished, _callback.Invoke, true);
	}

	/// <summary> 抖动(位置 _x/_y, 角度 _angle), _frames 帧内逐渐减弱后复位 </summary>
	public static void SetShakeEffectWithAtten(RgContainer _cont, int _x, int _y, int _angle, int _frames)
	{
		// The rest pose is captured once and every frame offsets from it, so the shake cannot
		// drift.
		Vector3 tPos = _cont.tf.localPosition;
		Vector3 tRot = _cont.tf.localEulerAngles;
		int tFrame = 0;
		MDele.MCallback tStep = null;
		tStep = delegate
		{
			tFrame++;
			// k falls linearly and flips sign every frame, reaching 0 on the last frame. With
			// _frames 4 it goes -0.75, 0.5, -0.25, 0, so _x 20 gives offsets of -15, 10, -5, 0.
			float k = tFrame >= _frames ? 0f : (1f - (float)tFrame / _frames) * (tFrame % 2 == 0 ? 1f : -1f);
			_cont.tf.localPosition = tPos + new Vector3(_x * k, _y * k, 0f);
			_cont.tf.localEulerAngles = tRot + new Vector3(0f, 0f, _angle * k);
			// On the final frame k is 0, which restores the rest pose before the step removes
			// itself; _frames of 0 or less does this on the first frame.
			if (tFrame >= _frames) _cont.UnRegisterUpdate(tStep);
		};
		_cont.RegisterUpdate(tStep);
	}

	/// <summary> 窗口弹出: _bg 挡住点击, 整个窗口从 0.8 放大到 1 </summary>
	public static void WinScaleEffect(RgContainer _cont, RgView _bg)
	{
		// The background gets a collider, so clicks cannot reach what lies under the window.
		_bg.GetCollider();
		ScaleEffect(_cont, 0.8f, 1f, 0.2f, null);
	}

	/// <summary> 提示框弹出: _content 从 0.8 放大到 1, 完成后调用 _callback </summary>
	public static void WinScaleEffect2(RgContainer _cont, RgContainer _content, MDele.MCallback _callback = null)
	{
		// Scales the inner content when one is given, otherwise the whole container.
		ScaleEffect(_content ?? _cont, 0.8f, 1f, 0.2f, _callback);
	}

	/// <summary> 公告窗口出现 </summary>
	public static void SetWinNewEffect1(RgContainer _win)
	{
		ScaleEffect(_win, 0.5f, 1f, 0.25f, null);
	}

	/// <summary> 窗口出现 </summary>
	public static void SetWinNewEffect2(RgContainer _cont, MDele.MCallback _callback = null)
	{
		ScaleEffect(_cont, 0.8f, 1f, 0.2f, _callback);
	}

	/// <summary> 窗口关闭: 缩小后调用 _callback(通常在里面移除窗口) </summary>
	public static void SetWinNewEffect3(RgContainer _cont, MDele.MCallback _callback)
	{
		// Shrinks from 1 to 0.8 in 0.15 s; if _cont is already gone, ScaleEffect still runs
		// _callback at once, so removal is not skipped.
		ScaleEffect(_cont, 1f, 0.8f, 0.15f, _callback);
	}

	/// <summary> 结果界面从 0 弹出 </summary>
	public static void SetWinScaleEffect(RgContainer _cont, MDele.MCallback _callback = null)
	{
		ScaleEffect(_cont, 0f, 1f, 0.3f, _callback);
	}

	/// <summary>
	/// Common path of all scale effects: set the start scale, tween to the end scale with ease-out,
	/// and run _callback once when it finishes.
	/// </summary>
	private static void ScaleEffect(RgContainer _cont, float _from, float _to, float _duration, MDele.MCallback _callback)
	{
		// A missing container calls _callback immediately, so close effects still remove their
		// window.
		if (_cont == null || _cont.tf == null)
		{
			if (_callback != null) _callback();
			return;
		}
		// The start scale is applied before the tween, so the first drawn frame is already at
		// _from (e.g. 0.8) and not at the old scale.
		_cont.SetScale(_from);
		TweenScale tTween = _cont.SetTweenTowardScale(_to, _duration);
		tTween.method = UITweener.Method.EaseOut;
		// The handler is one-shot, so it fires for this run only.
		if (_callback != null) EventDelegate.Add(tTween.onFinished, _callback.Invoke, true);
	}
	#endregion
}
