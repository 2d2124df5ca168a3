/*
 * Builds the activity-notice window: a scrollable column of tags on the left, one for each news
 * item in Dt.inst.dActivityNews.ts, and a masked content area on the right for the selected item.
 * Init creates the static frame first, because the tag list and the content masks are parented to
 * mWinActivityNotice. Clicking a tag or the Next button sets mCurrIndex and calls ClickTag, which
 * moves the single highlight and rebuilds the content through NoticeContent. mCurrChoosed and
 * rd.ts share indexes, so both must describe the same list. Content is either a downloaded image,
 * when the item's description is a link, or stacked labels for time, id and description.
 */
using UnityEngine;
using System.IO;
using System;
using System.Collections.Generic;

namespace com.rg.RgOne {
	public class UWinActivityNotice : UWin {
		public UMain mRt;
		public RgContainer mWinActivityNotice;
		RgTexture mTagLight;
		RgContainer mTagMask;
		RgContainer mContentMask;
		
		/// <summary>
		/// Index of the selected item, shared by rd.ts and mCurrChoosed; tag clicks set it from the
		/// listener parameter and OnClickNext advances it.
		/// </summary>
		int mCurrIndex = 0;
		UIScrollView mListScroll;
		/// <summary>
		/// Tag containers in rd.ts order, filled by ActicityNoticeTag after a Clear, so
		/// mCurrChoosed[i] is the tag for rd.ts[i].
		/// </summary>
		List<RgContainer> mCurrChoosed = new List<RgContainer>();

		public UWinActivityNotice() {

		}

		public override void Init(UMain _uMain) {
			mRt = _uMain;
			AddStatic();
			
			// Must follow AddStatic, since the tag mask is created under mWinActivityNotice.
			ActicityNoticeTag();
			
			if(mWinActivityNotice != null && mWinActivityNotice.tf != null){
				UtilUI.SetWinScaleEffect(mWinActivityNotice);
			}
		}

		void AddStatic() {
			mWinActivityNotice = RgCreator.CreateContainer(this, "mWinActivityNotice");
			mWinActivityNotice.SetPanel().depth = 4;
			mWinActivityNotice.RegulateAdapter(UIWidget.Pivot.Bottom);

			//cover
			UtilUI.CreateCoverLayer(mWinActivityNotice, 170);
			
			RgTexture panel_0 = RgCreator.CreateTexture(mWinActivityNotice, "internalNGUI/Textures/panel_0", "panel_0", 0, -14, 3);
			panel_0.SetStyle(UIBasicSprite.Type.Sliced, new Vector4(53, 35, 53, 125));
			panel_0.SetWH(890, 544);

			RgSprite panel_bg_2 = RgCreator.CreateSprite(mWinActivityNotice, "internalNGUI/Atlas/Base/Base", "panel_bg_2", 0, -7, 4);
			panel_bg_2.SetStyle(UIBasicSprite.Type.Sliced);
			panel_bg_2.SetWH(845, 395);

			RgSprite panel_bg_12 = RgCreator.CreateSprite(mWinActivityNotice, "internalNGUI/Atlas/Base/Base", "panel_bg_12", 112.3f, -8, 5);
			panel_bg_12.SetStyle(UIBasicSprite.Type.Sliced);
			panel_bg_12.SetWH(590, 368);
			//tag
			RgSprite tLeftTagFlag = RgCreator.CreateSprite(mWinActivityNotice, "internalNGUI/Atlas/Base/Base", "flag_130", -440, -185, 4);
			RgSprite tRightTagFlag = RgCreator.CreateSprite(mWinActivityNotice, "internalNGUI/Atlas/Base/Base", "flag_130", 440, -185, 4);
			tRightTagFlag.tf.localEulerAngles = new Vector3(0, 180, 0);
			
			RgSprite award_title_bg = RgCreator.CreateSprite(mWinActivityNotice, "internalNGUI/Atlas/Base/Base", "award_title_bg", 0, +235, 5);
			RgSprite title = RgCreator.CreateSprite(mWinActivityNotice, "internalNGUI/Atlas/Text/Text", "huodonggonggao", 0, +243, 6);

			RgContainer tNextBtCont = RgCreator.CreateContainer(mWinActivityNotice, "tNextBtCont", 0, -237);
			RgSprite tBtSpBg = RgCreator.CreateSprite(tNextBtCont, "internalNGUI/Atlas/Base/Base", "bg_5", 0, 0, 4);
			tBtSpBg.SetStyle(UIBasicSprite.Type.Sliced);
			tBtSpBg.SetWH(144, 68);
			RgSprite tTextBt = RgCreator.CreateSprite(tNextBtCont, "internalNGUI/Atlas/Text/Text", "xiayiguan_1", 0, 0, 5);
			UIEventListener tNextBtLis = tBtSpBg.GetEventLis();
			tNextBtLis.onClick = OnClickNext;

			RgSprite close_btn = RgCreator.CreateSprite(mWinActivityNotice, "internalNGUI/Atlas/Base/Base", "close_btn", +383, +233, 10);
			UIEventListener l5 = close_btn.GetEventLis();
			l5.onClick += CloseWin;
		}

		void OnClickNext(GameObject _go) {
			// The index advances before any check, so with no data it still increments but nothing
			// is shown.
			mCurrIndex++;

			RDActivityNews rd = Dt.inst.dActivityNews;
			if(rd == null || rd.ts.Count == 0){
				return;
			}
			// Past the last item the selection wraps to the first, and the list scrolls back to
			// its top.
			if(mCurrIndex > rd.ts.Count - 1){
				mCurrIndex = 0;
				mListScroll.SetDragAmount(0, 0, false);
			}
			// From the fifth tag on, the list scrolls in proportion: with 8 items and mCurrIndex
			// 6, amount is 6 / 8 = 0.75.
			if(mCurrIndex > 3 && mListScroll != null){
				float amount = mCurrIndex / (float)rd.ts.Count;
				mListScroll.SetDragAmount(0, amount, false);
			}
			RgContainer _parent = mCurrChoosed[mCurrIndex];
			DNetActivityNews.NewsItem item = rd.ts[mCurrIndex];
			ClickTag(_parent, item);
		}

		public void ActicityNoticeTag() {
			RDActivityNews rd = Dt.inst.dActivityNews;
			if(rd == null){
				return;
			}
			// The previous mask is destroyed before a new one is made, so calling this again
			// rebuilds the tag list instead of stacking a second one.
			mTagMask = UtilG.Destory<RgContainer>(mTagMask);
			mTagMask = UtilUI.CreateMask(mWinActivityNotice, new Vector3(-300, -7, 0), new Vector4(0, 0, 235, 370), 5);
			RgContainer parentCont = mTagMask.parent;
			SetDragScroll(parentCont.tf, UIScrollView.Movement.Vertical, 100, UIScrollView.DragEffect.MomentumAndSpring);
			// The scroll view lives on the mask's parent, and OnClickNext uses it to scroll the
			// list.
			mListScroll = parentCont.go.GetComponent<UIScrollView>();

			mCurrChoosed.Clear();
			for(int i = 0; i < rd.ts.Count; i++) {
				DNetActivityNews.NewsItem tDataItem = rd.ts[i];
				// Tags are spaced 86 units apart going down from y 140: item 0 is at 140, item 1
				// at 54, item 2 at -32. The 86-high highlight in ClickTag matches this step.
				RgContainer tTagCont = RgCreator.CreateContainer(mTagMask, "tTagCont", 0, (140 - i * 86));

				RgTexture panel_53 = RgCreator.CreateTexture(tTagCont, "externalNGUI/Textures/panel_53", "panel_53", 0, 0, 3);
				// Each tag forwards drags to the list's scroll view, so the list scrolls even when
				// the drag starts on a tag.
				panel_53.SetDragScroll(mTagMask.parent.tf, UIScrollView.Movement.Vertical, 100, UIScrollView.DragEffect.MomentumAndSpring);
				UIEventListener l5 = panel_53.GetEventLis(false, false);
				l5.parameter = i;
				// tTagCont and tDataItem are declared inside the loop, so each handler captures
				// its own tag. The index comes from the listener parameter, so OnClickNext
				// continues from the clicked tag.
				l5.onClick += delegate(GameObject go) {
					mCurrIndex = (int)RgView.GetListener(go).parameter;
					ClickTag(tTagCont, tDataItem);
				};
				mCurrChoosed.Add(tTagCont);
				
				string title = tDataItem.title;
				string tk = string.IsNullOrEmpty(title) ? string.Empty : title.Substring(0, Mathf.Max(0, title.IndexOf("http://")));
				if(string.IsNullOrEmpty(tk)){
					tk = title;
				}
				string _title = string.IsNullOrEmpty(title) ? string.Empty : title.Substring(tk.Length);
				RgLabel p4 = RgCreator.CreateText(tTagCont, tk, 0, 0, 20, 25);
				p4.SetColor(Color.white);
				// The first item is selected while the list is built, so the content pane starts
				// on item 0.
				if(i == 0) {
					ClickTag(tTagCont, tDataItem);
				}
				string uuu = _title;
				// The image is added to the tag only on success with a non-null result, and only
				// if the tag still exists when the callback runs.
				EWWW.Create(go, uuu, false, delegate(bool _bool, object _obj) {
					if(_bool == true) {
						if(tTagCont != null && tTagCont.tf != null) {
							if(_obj != null) {
								RgTexture _panel_517 = RgCreator.CreateTexture(tTagCont, (Texture2D)_obj, 0, 0, 10);
							}
						}
					}
				});
			}
		}

		void ClickTag(RgContainer _parent, DNetActivityNews.NewsItem _data) {
			// Destroying the old highlight first keeps a single highlight in mTagLight, and the
			// new one is parented to the chosen tag.
			mTagLight = UtilG.Destory<RgTexture>(mTagLight);
			mTagLight = RgCreator.CreateTexture(_parent, "externalNGUI/Textures/panel_54", "panel_54", 0, 0, 5);
			mTagLight.SetStyle(UIBasicSprite.Type.Sliced, new Vector4(30, 45, 30, 45));
			mTagLight.SetWH(223, 86);

			NoticeContent(_data);
		}

		void NoticeContent(DNetActivityNews.NewsItem _data) {
			DNetActivityNews.NewsItem tItem = _data;
			// The content mask is rebuilt for every selection, discarding whatever the previous
			// item showed.
			mContentMask = UtilG.Destory<RgContainer>(mContentMask);
			mContentMask = UtilUI.CreateMask(mWinActivityNotice, new Vector3(+112.3f, -8, 0), new Vector4(0, 0, 570, 350), 5);

			if(!string.IsNullOrEmpty(_data.des) && _data.des.StartsWith("http://", StringComparison.CurrentCultureIgnoreCase)) {
				string uu = _data.des;
				EWWW.Create(go, uu, false, delegate(bool _bool, object _obj) {
					if(_bool == true) {
						if(mContentMask != null && mContentMask.tf != null) {
							if(_obj != null) {
								RgTexture _tTexture = RgCreator.CreateTexture(mContentMask, (Texture2D)_obj, 0, 0, 10);
								_tTexture.SetDragY();
								// The downloaded image can be dragged vertically, and its Y starts
								// at minus a quarter of its height.
								_tTexture.Y = - _tTexture.Height / 4;
							}
						}
					}
				});
			} else {
				// Lays out three heading/value pairs top-down from (-280, 166). Headings come from
				// Lang tip entries 620, 621 and 622, and the values are the item's time, id and
				// des.
				int fontSize = 20;
				float tempX = -280;
				float tempY = +166;

				float _intervalY = -8;

				//活動时间
				string sContent_Time = Lang.inst().Get(LangType._tip, 620);

				RgLabel p1_0 = RgCreator.CreateText(mContentMask, sContent_Time, tempX, tempY, 2, fontSize, UIWidget.Pivot.TopLeft);
				p1_0.SetColor(4294416895u);
				p1_0.SpacingY = 4;
				p1_0.SetMaxWidth(560);
				
				// Each heading's backdrop sits 2 units left of and 6 above the label, as wide as
				// the label and 30 high; the same pattern repeats for the other two headings.
				RgSprite p1_bg0 = RgCreator.CreateSprite(mContentMask, "internalNGUI/Atlas/Base/Base", "panel_bg_9", tempX - 2, tempY + 6, 2, UIWidget.Pivot.TopLeft);
				p1_bg0.SetStyle(UIBasicSprite.Type.Sliced);
				p1_bg0.SetWH(p1_0.Width, 30);		

				// tempY moves down by each label's height plus an 8-unit gap, so later rows follow
				// however many lines the 560-wide wrapping produced.
				tempY = tempY - p1_0.Height + _intervalY;

				RgLabel p1 = RgCreator.CreateText(mContentMask, string.Empty + tItem.time, tempX, tempY, 2, fontSize, UIWidget.Pivot.TopLeft);
				p1.SetColor(4025015039u);
				p1.SpacingY = 4;
				p1.SetMaxWidth(560);
				p1.Text = tItem.time + " ";

				//交换次数
				string sContent_2 = Lang.inst().Get(LangType._tip, 621);

				tempY = tempY - p1.Height + _intervalY;

				RgLabel p2_0 = RgCreator.CreateText(mContentMask, sContent_2, tempX, tempY, 2, fontSize, UIWidget.Pivot.TopLeft);
				p2_0.SetColor(2231207167u);
				p2_0.SpacingY = 4;
				p2_0.SetMaxWidth(560);
				
				RgSprite p2_bg0 = RgCreator.CreateSprite(mContentMask, "internalNGUI/Atlas/Base/Base", "panel_bg_9", tempX - 2, tempY + 6, 2, UIWidget.Pivot.TopLeft);
				p2_bg0.SetStyle(UIBasicSprite.Type.Sliced);
				p2_bg0.SetWH(p2_0.Width, 30);		

				tempY = tempY - p2_0.Height + _intervalY;

				RgLabel p2 = RgCreator.CreateText(mContentMask, string.Empty + tItem.id, tempX, tempY, 2, fontSize, UIWidget.Pivot.TopLeft);
				p2.SetColor(4025015039u);
				p2.SpacingY = 4;
				p2.SetMaxWidth(560);
				p2.Text = tItem.id + " ";

				//交换条件
				string sContent_3 = Lang.inst().Get(LangType._tip, 622);
				
				tempY = tempY - p2.Height + _intervalY;
				
				RgLabel p3_0 = RgCreator.CreateText(mContentMask, sContent_3, tempX, tempY, 2, fontSize, UIWidget.Pivot.TopLeft);
				p3_0.SetColor(4086825215u);
				p3_0.SpacingY = 4;
				p3_0.SetMaxWidth(560);
				
				RgSprite p3_bg0 = RgCreator.CreateSprite(mContentMask, "internalNGUI/Atlas/Base/Base", "panel_bg_9", tempX - 2, tempY + 6, 2, UIWidget.Pivot.TopLeft);
				p3_bg0.SetStyle(UIBasicSprite.Type.Sliced);
				p3_bg0.SetWH(p3_0.Width, 30);		
				
				tempY = tempY - p3_0.Height + _intervalY;
				
				RgLabel p3 = RgCreator.CreateText(mContentMask, string.Empty, tempX, tempY, 2, fontSize, UIWidget.Pivot.TopLeft);
				p3.SetColor(4025015039u);
				p3.SpacingY = 4;
				p3.SetMaxWidth(560);
				p3.Text = string.Empty + tItem.des;

				// Height of the text block, measured from y 170 to the bottom of the description
				// label. If tempY ends at -100 and p3 is 60 high, this is 170 + 100 + 60 = 330.
				float scrollPosY = 170 - tempY + p3.Height;

				RgSprite panel_49 = RgCreator.CreateSprite(mContentMask, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 170, 3, UIWidget.Pivot.Top);
				// This sprite is a drag surface at least 340 high, so the 330 case still gets 340.
				panel_49.SetWH(550, scrollPosY < 340 ? 340 : scrollPosY);
				panel_49.SetColor(1u);
				
				// Only content taller than 340 gets a drag handler on the mask's scroll view;
				// shorter content stays fixed.
				if(scrollPosY > 340){
					panel_49.SetDragScroll(mContentMask.parent.tf, UIScrollView.Movement.Vertical, 100, UIScrollView.DragEffect.MomentumAndSpring);
				}
			}
		}

		public override void CloseWin(GameObject _go) {
			base.CloseWin(_go);
			mRt.RemoveWinActivityNotice();

			// Runs after the window is removed from UMain: clears the ActivityNotice PlayerPrefs
			// key, then moves the camera out of the scene.
			PlayerPrefs.DeleteKey("ActivityNotice");			
			Cam.instance.MoveOutCameraScene(true);
		}
	}
}
