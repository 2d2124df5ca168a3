/*
 * Builds a window that shows a friendly defense team: a screen cover and panel, a title with a
 * close button, a row of card slots with the first marked as leader, and unit models standing over
 * the slots. Init creates the root container and draws the static parts with an empty team.
 * LoadData then stores the unit list, spawns a model per unit and redraws the team row so the
 * leader text follows the first unit. Each Load method destroys its previous container before
 * recreating it, so repeated calls replace rather than stack.
 */
using UnityEngine;
using System.Collections.Generic;


namespace com.rg.RgOne
{
    /**
     * 说明：友方需要配置信息   

     */
    public class UWinFriendDef:UWin
    {
		public UMain mRt;

		//容器
		public RgContainer mWinDefense;

		private RgContainer titleContainer;

		private RgContainer bgContainer;

		private RgContainer teamContainer;
	
		/// <summary>
		/// Replaced by reference in LoadData and may become null there; LoadTeam and AddDunit both
		/// read it.
		/// </summary>
		private List<RDUnit> petList=new List<RDUnit>();

		/// <summary>
		/// Keyed by unit id; a unit whose id is already present still gets a model created, but
		/// only the first model for that id is recorded here.
		/// </summary>
		private Dictionary<int,EPreFightUnit> fUnitDict =new Dictionary<int, EPreFightUnit>();

		/// <summary>
		/// Number of card slots drawn; slot i sits at x = -340 + 170*i, so five slots span -340 to
		/// 340.
		/// </summary>
		private int teamCount=5;//小队伍的人数

		private RgLabel leaderLabel;

		/// <summary>
		/// 加载BG
		/// </summary>
		private void LoadBG()
		{
			// The scene light is zeroed while this window is open; CloseWin sets it back to (0,
			// 20, 0).
			World.mLight.transform.localEulerAngles = Vector3.zero;

			if (bgContainer != null)
			{
				UtilG.Destory (bgContainer);
			}
			bgContainer = RgCreator.CreateContainer (mWinDefense, "bgContainer", 0, 0, 1);

			RgSprite bgSprite=RgCreator.CreateSprite(bgContainer,"internalNGUI/Atlas/Base/Base","bg_white",0,0,1,UIWidget.Pivot.Center);
			bgSprite.SetStyle(UIBasicSprite.Type.Sliced);
			bgSprite.SetColor(1);
			// Three times the screen size because the root is later scaled by 0.6, so the cover
			// still ends up 1.8 screens wide and high.
			bgSprite.SetWH(Cf.screenToAppWidth*3,Cf.screenToAppHeight*3);

			RgTexture mBg=RgCreator.CreateTexture(bgContainer,"internalNGUI/Textures/panel_0","panel_0",0,-6,3);//背景
			mBg.SetStyle(UIBasicSprite.Type.Sliced,new Vector4(53,35,53,125));
			mBg.SetWH(952,627);
			mBg.GetCollider();
			
			RgTexture bbg=RgCreator.CreateTexture(bgContainer,"externalNGUI/Textures/picture_3","picture_3",0,6,4);//背景
			bbg.GetCollider();

			UtilUI.WinScaleEffect(bgContainer, bbg);
		}
		
		/// <summary>
		/// 加载标题
		/// </summary>
		private void LoadTitle()
		{
			if (titleContainer != null)
			{
				UtilG.Destory (titleContainer);
			}
			titleContainer = RgCreator.CreateContainer (mWinDefense, "titleContainer", -42.7f,-20.3f, 6);

			RgSprite ttt = RgCreator.CreateSprite (titleContainer, "internalNGUI/Atlas/Text/Text", "haoyoufangyu", -296, 276, 1);

			RgSprite btnClose= RgCreator.CreateSprite(titleContainer,"internalNGUI/Atlas/Base/Base","close_btn",445,285,1);
			btnClose.SetScale(1.6f);
			UIEventListener btnList =btnClose.GetEventLis(true,true);
			btnList.onClick += BcakClick;
		}

		//创建一个单位
		private void AddDunit(int index,int loc)
		{
			// index must be within petList; a null entry is skipped and gets no model.
			RDUnit item = this.petList [index];
			if (item != null) {
				// x uses the same formula as the card slots, so loc 2 gives x = 0, the centre
				// slot; a sixth unit (loc 5) would land at 510, past the last slot.
				EPreFightUnit fu =EPreFightUnit.Create (new Vector3 (0, 180, 0), this, mWinDefense,item, true, -340+loc * 170, -150, -100, 0.6f, true, false,true);
				fu.SetIdleAnim ();

				if (!this.fUnitDict.ContainsKey(item.id))
				{
					this.fUnitDict.Add(item.id, fu);				
				}
			}
		}

		//队伍的创建
		private RgContainer GetTeamShowCard(RgContainer parent, int x, int y, int depth, int index, int show)
		{
			RgContainer con = RgCreator.CreateContainer(parent, "mItem", x, y, depth);

			RgSprite bgContainer=RgCreator.CreateSprite(con,"internalNGUI/Atlas/Base/Base","bg_white",0,95,5,UIWidget.Pivot.Center);
			bgContainer.SetStyle(UIBasicSprite.Type.Sliced);
			bgContainer.SetColor(1);
			bgContainer.SetWH(195,255);

			RgContainer mCon =RgCreator.CreateContainer(con, "tmItem", 0, 0, 1);
			// Tilts the ring container 70 degrees about X, so the two ring sprites are drawn
			// foreshortened under the unit.
			mCon.tf.eulerAngles=new Vector3(70, 0, 0);
			

			RgSprite kuang1 = RgCreator.CreateSprite(mCon, "internalNGUI/Atlas/Base/Base", "effect_4", 0, 00, 1, UIWidget.Pivot.Center,0);
			RgSprite kuang2 = RgCreator.CreateSprite(mCon, "internalNGUI/Atlas/Base/Base", "effect_5", 0, 00, 1, UIWidget.Pivot.Center,0);
			
			// Only slot 0 gets the leader badge; its spinning ring is added only when show is 1.
			if (index == 0)
			{
				if(show==1)
				{
					RgTexture kuang3=RgCreator.CreateTexture(mCon,"internalNGUI/Textures/BaseBig/effect_6","effect_6",0,0,1);
					// One full turn (-360 degrees) every 3.6 seconds, looping.
					kuang3.SetTweenRot (0, 0, -360, 3.6f, UITweener.Style.Loop,false);
				}
				RgSprite bg1 = RgCreator.CreateSprite(con, "internalNGUI/Atlas/Base/Base", "bg_56", 0.5f, -18, 4, UIWidget.Pivot.Center,0);
				RgSprite t1 = RgCreator.CreateSprite(con, "internalNGUI/Atlas/Base/Base", "skill_flag_leader", 0, -18, 5, UIWidget.Pivot.Center,0);
			}

			return con;
		}


		/**
		 * 队长技
		 */
		private void LoadTeam()
		{
			// leader
			if (teamContainer != null)
			{
				UtilG.Destory (teamContainer);
			}
			teamContainer= RgCreator.CreateContainer(mWinDefense, "teamContainer", 0, 0, 18);
			// Starts with text 522; replaced by text 523 plus the skill description when the first
			// unit has a leader skill of level above 0.
			leaderLabel= RgCreator.CreateText(teamContainer, "", -420, 190, 4,22,UIWidget.Pivot.Left,0,0xFACB7FFF);
			leaderLabel.Text= Lang.inst().Get(ELang.ELang_Common,522);
			leaderLabel.SetOutline(0xFF);
			int show = 0;
			if (petList != null && petList.Count > 0)
			{
				// show is 1 only when at least one unit is loaded, so the empty team drawn by
				// AddStatic has no spinning ring.
				show = 1;
				RDUnit DUnit = petList[0];
				if (DUnit.leaderSkill != null && DUnit.leaderSkill.lv > 0)
				{
					bool isShow=true;
					if (isShow)
                    {
						leaderLabel.Text = Lang.inst().Get(ELang.ELang_Common, 523) + "：" + DUnit.leaderSkill.desc;
					}
                    else
                    {
						leaderLabel.Text = Lang.inst().Get(ELang.ELang_Common, 522);
					}
				}
			}

			int dis = 170;
			for (int i = 0; i < teamCount; i++)
			{
				if (i != 0)
				{
					// Reset for every slot after the first, so only slot 0 can ever receive the
					// ring.
					show = 0;
				}
				GetTeamShowCard(teamContainer, (-340) + dis*i, -150, 1, i, show);
			}
		}

		//返回按钮单击事件
		private void BcakClick(GameObject _obj)
		{
			mRt.RemoveWinFriendDef ();
		}


		public void LoadData(List<RDUnit> deUnitList)
		{
			petList = deUnitList;
			if (petList != null) {
				for (int i = 0; i < petList.Count; i++) {
					// loc equals the list index, so unit i stands over slot i. The models are
					// children of mWinDefense, not teamContainer, so the LoadTeam call below
					// leaves them in place.
					AddDunit (i,i);
				}
			}
			// Runs after the models exist and redraws the row now that petList holds the team.
			LoadTeam ();
		}

		public override void Init(UMain _uMain)
		{
			// The base window is initialised first, before anything is added under this window.
			base.Init(_uMain);
			mRt = _uMain;
			AddStatic();
		}

		private void AddStatic()
		{
			mWinDefense = RgCreator.CreateContainer(this, "mWinDefense", 0, 15, 1);
			mWinDefense.SetPanel(false).depth=(20);
			mWinDefense.SetPanel(false).sortingOrder=(20);

			LoadBG();

			LoadTitle ();	

			LoadTeam ();

			// Scaling is applied after all children exist, shrinking the whole window, models
			// included, to 60 percent.
			mWinDefense.SetScale (0.6f);
		}

		public override void CloseWin(GameObject _go)
		{
			World.mLight.transform.localEulerAngles = new Vector3 (0, 20, 0);
			base.CloseWin(_go);	
			mRt.RemoveWinFriendDef();
		}
    }
}
