/*
 * Builds and refreshes a guild-war member window. Init lays out the static frame and requests the
 * member list with the "gwarusers" command. UpdateData then rebuilds everything that depends on
 * Dt.inst.dGuildWarMember. It draws one row per member through SingleItem, which fills
 * mApplyIDList with ticked member IDs, and then builds the bottom action button and the header
 * counts, both of which read that list. Row checkboxes change mApplyIDList and rewrite the
 * mMemberNum label in place, and the action button joins the list into a comma-separated request.
 * Each rebuild destroys the previous rows, button and header first, so UpdateData can run
 * repeatedly.
 */
using UnityEngine;

namespace com.rg.RgOne
{
	using System.Collections.Generic;
	public class UWinGuildMember:UWin
	{
		/// <summary>
		/// Root object passed to Init. It is the target of every SendHttp call and unregisters the
		/// window on close.
		/// </summary>
		UMain mRt;
		/// <summary>
		/// Root container of the window. Every other widget, including the rebuilt header and
		/// button containers, is parented under it.
		/// </summary>
		RgContainer mWinGuildMember;
		/// <summary>
		/// Masked scroll area created in AddStatic. Member rows are parented to it, and its parent
		/// transform is what row backgrounds drag-scroll.
		/// </summary>
		RgContainer mMask;
		
		/// <summary>
		/// Header row at y 235 holding the count texts. It is destroyed and recreated on every
		/// GuildWarMemberInfo call.
		/// </summary>
		RgContainer mGuildWarMemberInfoCont;
		/// <summary>
		/// Bottom action button container at y -265. FightBtn rebuilds it and destroys it again in
		/// the states that offer no action.
		/// </summary>
		RgContainer mFightBtnCont;
		
		/// <summary>
		/// Snapshot taken at the start of UpdateData. Later click handlers read tdeknum and
		/// isbeginwar from it.
		/// </summary>
		RDGuildWarMember.DNetGuildWarMember mGuildWarMemberData;
		/// <summary>
		/// IDs (the u field) of the currently ticked members. It is filled from defflag while rows
		/// are built, toggled by checkbox clicks, and joined into the s2/s3 requests. It is cleared
		/// on every UpdateData, so only defflag members are ticked after a refresh.
		/// </summary>
		List<string> mApplyIDList = new List<string>();
		/// <summary>
		/// Row containers made by SingleItem, kept so UpdateData can destroy them before redrawing.
		/// </summary>
		List<RgContainer> mItemContList = new List<RgContainer>();
		/// <summary>
		/// Header label showing the ticked count. Row click handlers rewrite its text only when it
		/// is non-null.
		/// </summary>
		RgLabel mMemberNum;

		public UWinGuildMember()
		{
	
		}
		
		public override void Init( UMain _uMain )
		{
			base.Init( _uMain );
			mRt = _uMain;
			AddStatic();
		}
		
		/// <summary>
		/// Creates the widgets that never change: cover layer, mask, background, title, close
		/// button and decorations. It ends by sending the "gwarusers" request with no parameters,
		/// and draws nothing that depends on data.
		/// </summary>
		private void AddStatic()
		{
			mWinGuildMember = RgCreator.CreateContainer( this, "mUWinGuildMember", 0, 0, 0 );
			mWinGuildMember.SetPanel(false).depth = 3;
			mWinGuildMember.SetPanel(false).sortingOrder = 3;
			UtilUI.CreateColorCoverLayer( mWinGuildMember, 1f );
			
			mMask = UtilUI.CreateMask(mWinGuildMember, new Vector3(0, -3, 0), new Vector4(0, 0, 890, 415));
			
			RgTexture tbgPic = RgCreator.CreateTexture( mWinGuildMember, "internalNGUI/Textures/panel_0", "panel_0", 0, -13f, 0, UIWidget.Pivot.Center );
			tbgPic.SetStyle( UIBasicSprite.Type.Sliced, new Vector4( 53f, 35f, 53f, 125f ) );
			tbgPic.SetWH( 952, 621 );
			tbgPic.GetCollider();
			UtilUI.WinScaleEffect( mWinGuildMember, tbgPic );
			
			RgSprite tTitleBar = RgCreator.CreateSprite( mWinGuildMember, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 0f, 282.5f, 9, UIWidget.Pivot.Center );
			tTitleBar.SetStyle( UIBasicSprite.Type.Sliced );
			tTitleBar.SetWH( 420, 48 );
			RgCreator.CreateSprite( mWinGuildMember, "internalNGUI/Atlas/Text/Text", "gonghuizhanchengyuan", 0f, 287.7f, 10, UIWidget.Pivot.Center );
			
			RgSprite tCloseBtn = RgCreator.CreateSprite( mWinGuildMember, "internalNGUI/Atlas/Base/Base", "close_btn", 416, 280, 3, UIWidget.Pivot.Center );
			// The close button routes to CloseWin, which unregisters the window from mRt before
			// the base close.
			tCloseBtn.GetEventLis( true, true ).onClick += CloseWin;
			
			RgSprite tBgSpr = RgCreator.CreateSprite(mWinGuildMember, "internalNGUI/Atlas/Base/Base", "panel_bg_2", 0, -3, 1, UIWidget.Pivot.Center);
			tBgSpr.SetStyle( UIBasicSprite.Type.Sliced );
			tBgSpr.SetWH( 910, 440 );
			
			//小丁左右
			RgTexture tXiaolLeft = RgCreator.CreateTexture(mWinGuildMember, "externalNGUI/Textures/panel_33", "panel_33", -412, -265, 4, UIWidget.Pivot.Center);
			RgTexture tXiaolRight = RgCreator.CreateTexture(mWinGuildMember, "externalNGUI/Textures/panel_33", "panel_33", 412, -265, 4, UIWidget.Pivot.Center);
			// Rotating the second copy 180 degrees about Y mirrors it, so the pair at x -412 and
			// 412 is symmetric.
			tXiaolRight.tf.localEulerAngles = new Vector3(0, -180, 0);
			
			// No response is handled here. Rows, header and button appear only when UpdateData is
			// called.
			RgNetwork.SendHttp(mRt, "gwarusers", string.Empty);
		}
		
		/// <summary>
		/// Rebuilds all data-driven content. Rows come first because SingleItem adds every defflag
		/// member to mApplyIDList, and the header built afterwards shows mApplyIDList.Count.
		/// </summary>
		public void UpdateData()
		{
			mGuildWarMemberData = (RDGuildWarMember.DNetGuildWarMember)Dt.inst.dGuildWarMember;
			// Clearing before the rows are rebuilt stops IDs from earlier data from staying
			// ticked. The rows re-add defflag members.
			mApplyIDList.Clear();
			for (int i = 0; i < mItemContList.Count; i++)
			{
				UtilG.Destory(mItemContList[i]);
			}
			mItemContList.Clear();
			
			
			// With null or empty ts no rows are drawn, but the button and header are still rebuilt
			// below.
			if (mGuildWarMemberData.ts != null && mGuildWarMemberData.ts.Count > 0)
			{
				for (int i = 0; i < mGuildWarMemberData.ts.Count; i++)
				{
					// Rows are 90 high and spaced 100 apart from y 160 down; for example, the
					// third member (i = 2) sits at y -40. When wtime is positive every row uses
					// the plain layout. Otherwise rows get the checkbox layout unless guildlvl is
					// 1.
					if(Dt.inst.dGuildWar.wtime > 0)
					{
						SingleItem(mMask, mGuildWarMemberData.ts[i], 0, 160 - 100 * i, 10, false);
					}
					else
					{
						SingleItem(mMask, mGuildWarMemberData.ts[i], 0, 160 - 100 * i, 10, Dt.inst.dCub.guildlvl == 1 ? false : true);
					}
				}
				
			}
			
			FightBtn();
			GuildWarMemberInfo();
		}
		
		/// <summary>
		/// Rebuilds the header. The left text depends on applytime, isbeginwar, guildlvl and
		/// isapply. When members exist and either isapply is 1 before the war or the war has begun,
		/// a right-aligned surnum/totalnum text gets a flag placed against it.
		/// </summary>
		private void GuildWarMemberInfo()
		{
			mGuildWarMemberInfoCont = UtilG.Destory(mGuildWarMemberInfoCont);
			mGuildWarMemberInfoCont = RgCreator.CreateContainer(mWinGuildMember, "mGuildWarMemberInfoCont", 0, 235, 0);
			
			// The label field is reassigned here and again in each branch that draws the left
			// text. Row handlers read the field at click time, so they update the current header.
			mMemberNum = UtilG.Destory(mMemberNum);
			
			if(Dt.inst.dGuildWar.applytime <= 0)
			{
				if(mGuildWarMemberData.isbeginwar == 0)
				{
					if(Dt.inst.dCub.guildlvl == 2 || Dt.inst.dCub.guildlvl == 3)
					{
						if(Dt.inst.dGuildWar.isapply == 1)
						{
							if(mGuildWarMemberData.ts != null && mGuildWarMemberData.ts.Count > 0)
							{
								// Text 1111 gets the ticked count and tdeknum twice. The row click
								// handler rewrites the same text with the same arguments.
								mMemberNum = RgCreator.CreateText(mGuildWarMemberInfoCont, Lang.inst().Get(2, 1111, mApplyIDList.Count, mGuildWarMemberData.tdeknum, mGuildWarMemberData.tdeknum), -448, 0, 10, 25, UIWidget.Pivot.Left, 0, 4209818623u);
								var temp = RgCreator.CreateText(mGuildWarMemberInfoCont, mGuildWarMemberData.surnum + "/" + mGuildWarMemberData.totalnum, 448, 0, 10, 25, UIWidget.Pivot.Right, 0, 4209818623u);
								// The count text is right-pivoted, so x minus width is its left
								// edge. The flag is centred half its own width further left, so it
								// ends where the text begins. For example, text at 448 with width
								// 60 gives 388, and a 40-wide flag is centred at 368.
								var posx = temp.GetPos().x - temp.Width;
								var defFlag = RgCreator.CreateSprite(mGuildWarMemberInfoCont, "internalNGUI/Atlas/Base/Base", "gf_flag_12", 360, 4, 9, UIWidget.Pivot.Center);
								var defWidth = defFlag.Width;
								defFlag.SetPos(new Vector3(posx - defWidth * 0.5f, 4, 0), false);
							}
						}
						else
						{
							// Text 1116 pairs the ticked count with the fixed limit of 25 that the
							// row handlers enforce.
							mMemberNum = RgCreator.CreateText(mGuildWarMemberInfoCont, Lang.inst().Get(2, 1116, mApplyIDList.Count, 25), -448, 0, 10, 25, UIWidget.Pivot.Left, 0, 4209818623u);
						}
					}
					else
					{
						mMemberNum = RgCreator.CreateText(mGuildWarMemberInfoCont, Lang.inst().Get(2, 1117), -448, 0, 10, 25, UIWidget.Pivot.Left, 0, 4209818623u);
					}
				}
				else
				{
					// Once isbeginwar is non-zero, the header shows text 1118 whatever guildlvl
					// is.
					mMemberNum = RgCreator.CreateText(mGuildWarMemberInfoCont, Lang.inst().Get(2, 1118), -448, 0, 10, 25, UIWidget.Pivot.Left, 0, 4209818623u);
					if(mGuildWarMemberData.ts != null && mGuildWarMemberData.ts.Count > 0)
					{
						var temp = RgCreator.CreateText(mGuildWarMemberInfoCont, mGuildWarMemberData.surnum + "/" + mGuildWarMemberData.totalnum, 448, 0, 10, 25, UIWidget.Pivot.Right, 0, 4209818623u);
						var posx = temp.GetPos().x - temp.Width;
						var defFlag = RgCreator.CreateSprite(mGuildWarMemberInfoCont, "internalNGUI/Atlas/Base/Base", "gf_flag_12", 360, 4, 9, UIWidget.Pivot.Center);
						var defWidth = defFlag.Width;
						defFlag.SetPos(new Vector3(posx - defWidth * 0.5f, 4, 0), false);
					}
				}
			}
			else
			{
				// While applytime is positive, only guildlvl 2 or 3 get the count text; every
				// other level gets text 1117.
				if(Dt.inst.dCub.guildlvl == 2 || Dt.inst.dCub.guildlvl == 3)
				{
					mMemberNum = RgCreator.CreateText(mGuildWarMemberInfoCont, Lang.inst().Get(2, 1116, mApplyIDList.Count, 25), -448, 0, 10, 25, UIWidget.Pivot.Left, 0, 4209818623u);
					
				}
				else
				{
					Debug.Log("cccccccccccccccccccccccc");
					mMemberNum = RgCreator.CreateText(mGuildWarMemberInfoCont, Lang.inst().Get(2, 1117), -448, 0, 10, 25, UIWidget.Pivot.Left, 0, 4209818623u);
				}
			}
		}
		
		/// <summary>
		/// Rebuilds the bottom button for guildlvl 2 or 3. With applytime positive it sends an s2
		/// request. With applytime zero or less it sends s3 only while isapply is 1 and isbeginwar
		/// is 0; otherwise the container is destroyed again. guildlvl 1 also destroys it.
		/// </summary>
		private void FightBtn()
		{
			mFightBtnCont = UtilG.Destory(mFightBtnCont);
			mFightBtnCont = RgCreator.CreateContainer(mWinGuildMember, "mFightBtnCont", 0, -265, 10);
			var tBtn = RgCreator.CreateSprite( mFightBtnCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, 0, 2, UIWidget.Pivot.Center );
			tBtn.SetStyle( UIBasicSprite.Type.Sliced );
			tBtn.SetWH( 230f, 66 );
			var tBtnPress = RgCreator.CreateSprite( mFightBtnCont, "internalNGUI/Atlas/Base/Base", "btn_3", 0, 0, 3, UIWidget.Pivot.Center );
			tBtnPress.SetStyle( UIBasicSprite.Type.Sliced );
			tBtnPress.SetWH( 230f, 66 );
			// The press overlay starts hidden. The onPress handlers show it only while the button
			// is held.
			tBtnPress.active = false;
			
			if(Dt.inst.dCub.guildlvl == 2 || Dt.inst.dCub.guildlvl == 3)
			{
				if(Dt.inst.dGuildWar.applytime <= 0)
				{
					if(Dt.inst.dGuildWar.isapply == 1)
					{
						if(mGuildWarMemberData.isbeginwar == 0)
						{
							var tFightWordSpr = RgCreator.CreateSprite(mFightBtnCont, "internalNGUI/Atlas/Text/Text", "kaishizhandou", 0, 0, 4, UIWidget.Pivot.Center);
							// IDs are read at click time, so ticks changed after the rebuild are
							// included. Three IDs join as "a,b,c". This s3 request is sent even
							// when the list is empty.
							tBtn.GetEventLis(false, true).onClick += (GameObject _obj)=>{
								string fids = string.Empty;
								for (int i = 0; i < mApplyIDList.Count; i++)
								{
									if (string.IsNullOrEmpty(fids))
									{
										fids += mApplyIDList[i];
									}
									else
									{
										fids = fids + "," + mApplyIDList[i];
									}
								}
								RgNetwork.SendHttp(mRt, "action", "&key=s3" + "&b=" + fids);
							};
							
							
							tBtn.GetEventLis(false, true).onPress += (GameObject _obj, bool _press)=>{
								tBtnPress.active = _press;
							};
						}
						else
						{
							mFightBtnCont = UtilG.Destory<RgContainer>(mFightBtnCont);
						}
					}
					else
					{
						mFightBtnCont = UtilG.Destory<RgContainer>(mFightBtnCont);
					}
				}
				else
				{
					var tFightWordSpr = RgCreator.CreateSprite(mFightBtnCont, "internalNGUI/Atlas/Text/Text", "shenqingcanjia", 0, 0, 4, UIWidget.Pivot.Center);
					tBtn.GetEventLis(false, true).onClick += (GameObject _obj)=>{
						string fids = string.Empty;
						for (int i = 0; i < mApplyIDList.Count; i++)
						{
							if (string.IsNullOrEmpty(fids))
							{
								fids += mApplyIDList[i];
							}
							else
							{
								fids = fids + "," + mApplyIDList[i];
							}
						}
						
						Debug.Log("fid = " + fids + ", mApplyIDList.Count = " + mApplyIDList.Count);
						// Unlike the s3 path, s2 is not sent when no member is ticked.
						if(!string.IsNullOrEmpty(fids))
						{
							RgNetwork.SendHttp(mRt, "action", "&key=s2" + "&b=" + fids);
						}
						
					};
					
					
					tBtn.GetEventLis(false, true).onPress += (GameObject _obj, bool _press)=>{
						tBtnPress.active = _press;
					};
				}
			}
			else if(Dt.inst.dCub.guildlvl == 1)
			{
				mFightBtnCont = UtilG.Destory<RgContainer>(mFightBtnCont);
			}
		}
		
		/// <summary>
		/// Draws one member row under _parent and registers it in mItemContList. _leader chooses
		/// the wide checkbox layout (head at -305, checkbox at -400) over the plain one (head at
		/// -393). In both layouts a defflag of 1 puts the member in mApplyIDList. Every row also
		/// gets a detail button and either a score or defence flags.
		/// </summary>
		private void SingleItem(RgContainer _parent, RDGuildWarMember.DNetGuildWarMemberItem _data, float _x, float _y, int _depth, bool _leader = false)
		{
			var tItemCont = RgCreator.CreateContainer( _parent, "tItemCont", _x, _y, _depth );
			mItemContList.Add(tItemCont);
			// The right pivot at x 440 keeps the right edge fixed. The 792 width ends the
			// background at -352, leaving room for the checkbox at -400, while 880 reaches -440.
			var tBg = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "panel_bg_1", 440, 0, 1, UIWidget.Pivot.Right);
			tBg.SetStyle( UIBasicSprite.Type.Sliced );
			tBg.SetWH( _leader ? 792 : 880, 90 );
			// Dragging a row scrolls the mask's parent vertically, so the list scrolls even when a
			// drag starts on a row.
			tBg.SetDragScroll( mMask.parent.tf, UIScrollView.Movement.Vertical, 70, UIScrollView.DragEffect.MomentumAndSpring );
			
			Vector2 flagPos = new Vector2(0f, 0f);
			if(_leader)
			{
				flagPos = new Vector2(-20f, 20f);
			}
			else
			{
				flagPos = new Vector2(-110f,20f);
			}
			
			// An m of 2 or 3 picks the flag sprite; any other value draws none.
			if(_data.m == 2)
			{
				var defFlag = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "flag_201", flagPos.x, flagPos.y, 10, UIWidget.Pivot.Center);
			}
			else if(_data.m == 3)
			{
				var defFlag = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "flag_110", flagPos.x, flagPos.y, 10, UIWidget.Pivot.Center);
			}
			
			if(_leader)
			{
				RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "panel_box_1", -305, 0, 3, UIWidget.Pivot.Center);
				
				var tHeadInfo = new KeyValuePair<string, string>();
				// Key is passed as the sprite name and Value as the atlas path.
				tHeadInfo = UtilItem.GetFriendHeadInfo((int)_data.i);
				var head = RgCreator.CreateSprite(tItemCont, tHeadInfo.Value, tHeadInfo.Key, -305, 0, 2, UIWidget.Pivot.Center);
				head.SetWH(80,80);
				
				var lvlWord = RgCreator.CreateText(tItemCont, "NGUI/Font/num", "Lv." + _data.l, -232, 20, 4, 25, UIWidget.Pivot.Left, 0, 4209818623u);
				
				if(_data.defflag == 1)
				{
					var defFlag = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "gf_flag_35", -278, -22.2f, 10, UIWidget.Pivot.Center);
				}
				
				var word = RgCreator.CreateText(tItemCont, "" + _data.n, -232, -20, 4, 25, UIWidget.Pivot.Left, 0, 4209818623u);
				StarCont(tItemCont, (int)_data.s, -95, 20, 12);
				
				var tBoxBg = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "flag_53", -400, 0, 2, UIWidget.Pivot.Center);
				
				// tHook is captured by the click handler below and serves as the row's ticked
				// state: non-null means ticked.
				RgSprite tHook = null;
				if(_data.defflag == 1)
				{
					tHook = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "hook_1", -400 + 5f, 7, 3, UIWidget.Pivot.Center);
					if(!mApplyIDList.Contains(_data.u))
					{
						mApplyIDList.Add(_data.u);
					}
				}
				
				// Toggles the tick. When isapply is 1 and applytime is 0, any member can be ticked
				// up to tdeknum. Whenever applytime is non-zero, only members with isdefense 1 can
				// be ticked, the cap is 25, and other members get alert 1112. When isapply is not
				// 1 and applytime is 0, the click does nothing.
				tBoxBg.GetEventLis(true, true).onClick += (GameObject _obj)=>
				{
					if(Dt.inst.dGuildWar.isapply == 1)
					{
						if(Dt.inst.dGuildWar.applytime != 0)
						{
							if(_data.isdefense == 1)
							{
								if(tHook == null)
								{
									// The cap is checked only when adding; removing a tick is
									// never refused.
									if(mApplyIDList.Count >= 25)
									{
										UWinTool.ShowSubmitAlert(mWinGuildMember, Lang.inst().Get(2, 1115), 10);
									}
									else
									{
										tHook = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "hook_1", -400 + 5f, 7, 3, UIWidget.Pivot.Center);
										
										if(!mApplyIDList.Contains(_data.u))
										{
											mApplyIDList.Add(_data.u);
										}
										
										if(mMemberNum != null)
										{
											mMemberNum.Text = Lang.inst().Get(2, 1116, mApplyIDList.Count, 25);
										}
									}
								}
								else
								{
									tHook = UtilG.Destory(tHook);
									if(mApplyIDList.Contains(_data.u))
									{
										mApplyIDList.Remove(_data.u);
									}
									
									if(mMemberNum != null)
									{
										mMemberNum.Text = Lang.inst().Get(2, 1116, mApplyIDList.Count, 25);
									}
								}
							}
							else
							{
								UWinTool.ShowSubmitAlert(mWinGuildMember, Lang.inst().Get(2, 1112), 10);
							}
						}
						else
						{
							if(tHook == null)
							{
								// For example, with tdeknum 5 and five IDs ticked, a sixth click
								// shows alert 1113 and adds nothing.
								if(mApplyIDList.Count >= mGuildWarMemberData.tdeknum)
								{
									UWinTool.ShowSubmitAlert(mWinGuildMember, Lang.inst().Get(2, 1113), 10);
								}
								else
								{
									tHook = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "hook_1", -400 + 5f, 7, 3, UIWidget.Pivot.Center);
									
									if(!mApplyIDList.Contains(_data.u))
									{
										mApplyIDList.Add(_data.u);
									}
									
									if(mMemberNum != null)
									{
										mMemberNum.Text = Lang.inst().Get(2, 1111, mApplyIDList.Count, mGuildWarMemberData.tdeknum, mGuildWarMemberData.tdeknum);
									}
								}
							}
							else
							{
								tHook = UtilG.Destory(tHook);
								if(mApplyIDList.Contains(_data.u))
								{
									mApplyIDList.Remove(_data.u);
								}
								
								if(mMemberNum != null)
								{
									mMemberNum.Text = Lang.inst().Get(2, 1111, mApplyIDList.Count, mGuildWarMemberData.tdeknum, mGuildWarMemberData.tdeknum);
								}
							}
						}
					}
					else if(Dt.inst.dGuildWar.applytime != 0)
					{
						if(_data.isdefense == 1)
						{
							if(tHook == null)
							{
								if(mApplyIDList.Count >= 25)
								{
									UWinTool.ShowSubmitAlert(mWinGuildMember, Lang.inst().Get(2, 1115), 10);
								}
								else
								{
									tHook = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "hook_1", -400 + 5f, 7, 3, UIWidget.Pivot.Center);
									
									if(!mApplyIDList.Contains(_data.u))
									{
										mApplyIDList.Add(_data.u);
									}
									
									if(mMemberNum != null)
									{
										mMemberNum.Text = Lang.inst().Get(2, 1116, mApplyIDList.Count, 25);
									}
								}
							}
							else
							{
								tHook = UtilG.Destory(tHook);
								if(mApplyIDList.Contains(_data.u))
								{
									mApplyIDList.Remove(_data.u);
								}
								
								if(mMemberNum != null)
								{
									mMemberNum.Text = Lang.inst().Get(2, 1116, mApplyIDList.Count, 25);
								}
							}
						}
						else
						{
							UWinTool.ShowSubmitAlert(mWinGuildMember, Lang.inst().Get(2, 1112), 10);
						}
					}
				};
			}
			else
			{
				// Plain layout: there is no checkbox, and the head sits at -393 where the checkbox
				// would be.
				RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "panel_box_1", -400 + 7, 0, 3, UIWidget.Pivot.Center);
				var tHeadInfo = new KeyValuePair<string, string>();
				tHeadInfo = UtilItem.GetFriendHeadInfo((int)_data.i);
				var head = RgCreator.CreateSprite(tItemCont, tHeadInfo.Value, tHeadInfo.Key, -400 + 7, 0, 2, UIWidget.Pivot.Center);
				head.SetWH(80,80);
				
				var lvlWord = RgCreator.CreateText(tItemCont, "NGUI/Font/num", "Lv." + _data.l, -400 + 80, 20, 4, 25, UIWidget.Pivot.Left, 0, 4209818623u);
				var word = RgCreator.CreateText(tItemCont, "" + _data.n, -400 + 80, -20, 4, 25, UIWidget.Pivot.Left, 0, 4209818623u);
				
				if(_data.defflag == 1)
				{
					var defFlag = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "gf_flag_35", -364.5f, -22.2f, 10, UIWidget.Pivot.Center);
				}
				StarCont(tItemCont, (int)_data.s, -185, 20, 12);
				
				// Plain rows still add defflag members, so the count and the s2/s3 requests
				// include them even though they cannot be unticked here.
				if(_data.defflag == 1)
				{
					if(!mApplyIDList.Contains(_data.u))
					{
						mApplyIDList.Add(_data.u);
					}
				}
			}
			
			
			
			// The detail button sits at x 335 on every row, in both layouts.
			var tBtnCont = RgCreator.CreateContainer( tItemCont, "tBtnCont", 335, 0, 0 );
			var tBtn = RgCreator.CreateSprite(tBtnCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, 0, 2, UIWidget.Pivot.Center);
			tBtn.SetStyle( UIBasicSprite.Type.Sliced );
			tBtn.SetWH( 170f, 66 );
			var tBtnPress = RgCreator.CreateSprite(tBtnCont, "internalNGUI/Atlas/Base/Base", "btn_3", 0, 0, 3, UIWidget.Pivot.Center);
			tBtnPress.SetStyle( UIBasicSprite.Type.Sliced );
			tBtnPress.SetWH( 170f, 66 );
			tBtnPress.active = false;
			var tWord = RgCreator.CreateSprite(tBtnCont, "internalNGUI/Atlas/Text/Text", "zhandouxinxi", 0, 0, 4, UIWidget.Pivot.Center);
			tWord.SetScale(0.8f);
			tBtn.GetEventLis(false, true).onClick += (GameObject _obj)=>{
				// The global type is set to 3 before the gdefense request for this member's u is
				// sent.
				Cf.GF_SETDEF_TYPE = (int)3;
				RgNetwork.SendHttp(mRt, "gdefense", "&fid=" + _data.u);
			};
			
			
			tBtn.GetEventLis(false, true).onPress += (GameObject _obj, bool _press)=>{
				tBtnPress.active = _press;
			};
			
			
			// Before the war (isbeginwar 0) the row shows the score beside a sword icon; after
			// that it shows udeknum flags.
			if(mGuildWarMemberData.isbeginwar == 0)
			{
				var tSword = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "icon_fight", 80, 0, 2, UIWidget.Pivot.Center);
				tSword.SetScale(0.6f);
				var tGuildFightValue = RgCreator.CreateText(tItemCont, "" + _data.score, 80+35+10, 0, 20, 22, UIWidget.Pivot.Left, 0, 4209818623u);
				tGuildFightValue.SetColor(Color.white);
			}
			else
			{
				var tXTransPos = 80;
				// Flags start at x 80 and are 60 apart, so udeknum 3 gives x 80, 140 and 200. Each
				// one is a gf_flag_11 background under a gf_flag_12. A count of zero or less draws
				// none.
				for (int i = 0; i < _data.udeknum; i++)
				{
					var tDefFlagBg = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "gf_flag_11", tXTransPos + i * 60, 0, 8, UIWidget.Pivot.Center);
					var tDefFlag = RgCreator.CreateSprite(tItemCont, "internalNGUI/Atlas/Base/Base", "gf_flag_12", tXTransPos + i * 60, 0, 9, UIWidget.Pivot.Center);
				}
			}
		}
		
		/// <summary>
		/// Draws a rank badge at (_x, _y) from the RDPVPWeeklyAward row with ID 15 minus id; for
		/// example, id 3 reads row 12. titleId 1 draws a half-scale medal and returns. Otherwise it
		/// draws up to three stars at x -25, 0 and 25.
		/// </summary>
		private void StarCont(RgContainer _parent, int id, float _x, float _y, int _depth = 0)
		{
			RgContainer StarCont = RgCreator.CreateContainer(_parent, "mStarCont", _x, _y, 12);	
			var data = RDPVPWeeklyAward.GetById(15 - id);
			if(data.titleId == 1)
			{
				var crow = RgCreator.CreateSprite(StarCont, "internalNGUI/Atlas/Base/Base", "medal_1", 0, 0, 1, UIWidget.Pivot.Center);
				crow.SetScale(0.5f);
				return;
			}
			// titleId picks the filled star sprite, and titleId 6 forces zero filled stars.
			var starNum = data.star;
			var starSprName = string.Empty;
			if(data.titleId == 5)
			{
				starSprName = "star_5";
			}
			else if(data.titleId == 4)
			{
				starSprName = "star_4";
			}
			else if(data.titleId == 3)
			{
				starSprName = "star_6";
			}
			else if(data.titleId == 2)
			{
				starSprName = "star_3";
			}
			else if(data.titleId == 6)
			{
				starNum = 0;
			}
			
			RgSprite star1 = null;
			RgSprite star2 = null;
			RgSprite star3 = null;
			// The first starNum stars use the filled sprite and the rest use star_7, so 2 gives
			// two filled stars and one star_7. Values outside 0 to 3 draw no stars.
			switch(starNum)
			{
			case 0:
				star1 = RgCreator.CreateSprite(StarCont, "internalNGUI/Atlas/Base/Base", "star_7", -25, 0, 4, UIWidget.Pivot.Center);
				star2 = RgCreator.CreateSprite(StarCont, "internalNGUI/Atlas/Base/Base", "star_7", 0, 0, 4, UIWidget.Pivot.Center);
				star3 = RgCreator.CreateSprite(StarCont, "internalNGUI/Atlas/Base/Base", "star_7", 25, 0, 4, UIWidget.Pivot.Center);
				break;
			case 1:
				star1 = RgCreator.CreateSprite(StarCont, "internalNGUI/Atlas/Base/Base", starSprName, -25, 0, 4, UIWidget.Pivot.Center);
				star2 = RgCreator.CreateSprite(StarCont, "internalNGUI/Atlas/Base/Base", "star_7", 0, 0, 4, UIWidget.Pivot.Center);
				star3 = RgCreator.CreateSprite(StarCont, "internalNGUI/Atlas/Base/Base", "star_7", 25, 0, 4, UIWidget.Pivot.Center);
				break;
			case 2:
				star1 = RgCreator.CreateSprite(StarCont, "internalNGUI/Atlas/Base/Base", starSprName, -25, 0, 4, UIWidget.Pivot.Center);
				star2 = RgCreator.CreateSprite(StarCont, "internalNGUI/Atlas/Base/Base", starSprName, 0, 0, 4, UIWidget.Pivot.Center);
				star3 = RgCreator.CreateSprite(StarCont, "internalNGUI/Atlas/Base/Base", "star_7", 25, 0, 4, UIWidget.Pivot.Center);
				break;
			case 3:
				star1 = RgCreator.CreateSprite(StarCont, "internalNGUI/Atlas/Base/Base", starSprName, -25, 0, 4, UIWidget.Pivot.Center);
				star2 = RgCreator.CreateSprite(StarCont, "internalNGUI/Atlas/Base/Base", starSprName, 0, 0, 4, UIWidget.Pivot.Center);
				star3 = RgCreator.CreateSprite(StarCont, "internalNGUI/Atlas/Base/Base", starSprName, 25, 0, 4, UIWidget.Pivot.Center);
				break;
			default:
				break;
			}
		}
		
		/// <summary>
		/// Unregisters the window from mRt before the base close runs.
		/// </summary>
		public override void CloseWin( GameObject _go )
		{
			mRt.RemoveWinGuildMember();
			base.CloseWin( _go );
		}
	}
}
