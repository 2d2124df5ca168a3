/*
 * Builds the guild-war result window: AddStatic rebuilds the owned container mWinCont with a
 * full-screen backdrop and then picks a view from its arguments. Type 1 shows one sliding result
 * card; when it has finished sliding in, the card either starts the next fight scene or sends the
 * fight result over HTTP, then removes the window through mRt. Type 2 shows a final panel (draw,
 * victory or fail) with both sides' icons and names and two score rows read from the global
 * Dt.inst data. Init must run before AddStatic, because the delayed callbacks and the return
 * button call back into mRt.
 */
namespace com.rg.RgOne
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	
    /// <summary>
    /// Window that shows guild-war results; all of its widgets hang under mWinCont, so destroying
    /// that one container clears the whole view.
    /// </summary>
    public class UWinGFResult : UWin//公会战最终胜负界面
    {
        /// <summary>
        /// Root UI object set in Init; it is used to remove this window and the other screens.
        /// </summary>
        public UMain mRt;
        /// <summary>
        /// Container that owns every widget this window creates; AddStatic replaces it on each
        /// call.
        /// </summary>
        public RgContainer mWinCont;
		
		public UWinGFResult() : base()
        {
        }
		
		/// <summary>
		/// Stores the root before base.Init runs, so mRt is set before any later call uses it.
		/// </summary>
		public void Init(UMain _uMain)
        {
            this.mRt = _uMain;
            base.Init(_uMain);
        }
        
        /// <summary>
        /// Entry point. _type 1 shows a single result card for side _idx. _type 2 shows the final
        /// panel, where _res -1 gives a draw, 1 a victory and 0 a fail. Any other _type, or a
        /// type-2 _res outside those three values, leaves only the backdrop on screen. All
        /// arguments default to 1, which gives a card for side 1 with result 1.
        /// </summary>
        public void AddStatic(int _type = 1, int _idx = 1, int _res = 1)
        {
            // Calling AddStatic again first destroys the previous container, so widgets never pile
            // up across calls; the value Destory returns is written back to the field.
            if (this.mWinCont != null)
            {
                this.mWinCont = UtilG.Destory<RgContainer>(this.mWinCont);
            }
            // New root container at the window's origin; every branch below adds its widgets here.
            this.mWinCont = RgCreator.CreateContainer(this, "mGuildMain", 0f, 0f, 0, 0f);
            RgSprite rgSprite = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0f, 0f, 1, UIWidget.Pivot.Center, 0f);
            // GetCollider is called only for its effect on the backdrop sprite; its return value
            // is not kept.
            rgSprite.GetCollider();
            rgSprite.SetStyle(UIBasicSprite.Type.Sliced);
            rgSprite.SetColor(1u);
            // Each side is 50 units larger than the app-space screen, for example 1280 x 720
            // becomes 1330 x 770, so with a centre pivot the backdrop reaches 25 units past each
            // edge.
            rgSprite.SetWH(Cf.screenToAppWidth + 50f, Cf.screenToAppHeight + 50f);
            if (_type == 1)
            {
                this.AddOneResult(_idx, _res);
            }
            else if (_type == 2)
            {
                if (_res == -1)
                {
                    this.AddDraw();
                }
                else if (_res == 1)
                {
                    this.AddVictory();
                }
                else if (_res == 0)
                {
                    this.AddFail();
                }
            }
        }

        /// <summary>
        /// Creates a card 200 units below centre and slides it to the centre in 0.8, then waits 0.8
        /// and acts on _idx. _idx 1 loads the next fight. Any other _idx reports the fight result
        /// to the server. Both paths then remove this window. The label text id is 1141 for _idx 1
        /// and 1142 otherwise. The flag is gf_flag_31 for _res 1 and gf_flag_32 for any other
        /// value.
        /// </summary>
        public void AddOneResult(int _idx, int _res)
        {
            RgContainer tCont = RgCreator.CreateContainer(this.mWinCont, "tCont", 0f, -200f, 0, 0f);
            RgSprite rgSprite = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "bg_16", 0f, 0f, 2, UIWidget.Pivot.Center, 0f);
            if (_idx == 1)
            {
                RgLabel rgLabel = RgCreator.CreateText(tCont, Lang.inst().Get(2, 1141, new object[]
				{

				}), -100f, 0f, 20, 22, UIWidget.Pivot.Right, 0f, 4209818623u);
            }
            else
            {
                RgLabel rgLabel2 = RgCreator.CreateText(tCont, Lang.inst().Get(2, 1142, new object[]
				{

				}), -100f, 0f, 20, 22, UIWidget.Pivot.Right, 0f, 4209818623u);
            }
            if (_res == 1)
            {
                RgSprite rgSprite2 = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "gf_flag_31", 0f, 0f, 2, UIWidget.Pivot.Center, 0f);
            }
            else
            {
                RgSprite rgSprite3 = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "gf_flag_32", 0f, 0f, 2, UIWidget.Pivot.Center, 0f);
            }
            // The tween runs from y -200 to 0; the delay below uses the same 0.8 value, so the
            // card's action follows its slide-in.
            tCont.SetTweenTowardPos(0f, 0f, 0.8f, UITweener.Style.Once);
            tCont.RegisterDelay(delegate()
            {
                // The closure captured tCont, so destroying it here removes the card before the
                // scene change or request, whichever branch runs.
                tCont = UtilG.Destory<RgContainer>(tCont);
                if (_idx == 1)
                {
                    // Reset the world before building the new level, so state from the last fight
                    // is not carried into it.
                    World.instance.Reset();
                    // Wraps the enemy list stored at index 2 into a level with a single team;
                    // chooseFightGuildTeamer[2] below supplies the player's side for the same
                    // fight.
                    LSTeam lsteam = new LSTeam();
                    lsteam.monsterList = Dt.inst.enemyFightGuildTeamer[2];
                    List<LSTeam> list = new List<LSTeam>();
                    list.Add(lsteam);
                    RDMap.Levels currentLevel = new RDMap.Levels
                    {
                        monsterList = list
                    };
                    Dt.inst.currentLevel = currentLevel;
                    Dt.inst.chooseFightTeamer = new List<RDUnit>();
                    // The mode is set to GuildWar before the scene loads, so the loaded scene sees
                    // guild-war mode.
                    Dt.inst.mapOrCity = Cf.MapOrCityEnum.GuildWar;
                    Dt.inst.chooseFightTeamer = Dt.inst.chooseFightGuildTeamer[2];
                    // Stores 0 under the PlayerPrefs key "BackgroundSound"; PlayerPrefs keeps the
                    // value between sessions.
                    PlayerPrefs.SetInt("BackgroundSound", 0);
                    // destScene is static, and the two point strings are set on it before
                    // BeginLoadScene receives it. The scene comes from RDScene.GetById(10).
                    ULoading.destScene = RDScene.GetById(10);
                    ULoading.destScene.point0 = "14.77,5.536,36.18";
                    ULoading.destScene.point1 = "1.3,6.3,36";
                    ULoading.BeginLoadScene(ULoading.destScene);
                }
                else
                {
                    // Builds a comma-separated list of the ids of the non-null units in
                    // Cf.weDeathUnitList. Ids 5, null, 9 give "5,9". An empty list gives an empty
                    // string, so the b parameter goes out with no value.
                    string text = string.Empty;
                    int index = 0;
                    int count = Cf.weDeathUnitList.Count;
                    while (index < count)
                    {
                        RDUnit rDUnit = Cf.weDeathUnitList[index];
                        if (rDUnit != null)
                        {
                            // The comma is added only after the first id, so the string never
                            // starts or ends with a separator.
                            if (text.Length == 0)
                            {
                                text += rDUnit.id;
                            }
                            else
                            {
                                text = text + "," + rDUnit.id;
                            }
                        }
                        index++;
                    }
                    // Sends the query fragment as one concatenated string. With fid 7, fight
                    // results [3, 1] and text "5,9" it reads "&key=s5&fid=7&a=3&c=1&b=5,9".
                    // GetFightResult is called once for each of a and c.
                    RgNetwork.SendHttp(UI.instance.uMain, "action", string.Concat(new object[]
					{
						"&key=s5&fid=",
						Cf.FIGHT_FID,
						"&a=",
						World.instance.GetFightResult(Cf.GUILD_RESULT_LIST)[0],
						"&c=",
						World.instance.GetFightResult(Cf.GUILD_RESULT_LIST)[1],
						"&b=",
						text
					}), 0);
                }
                // Runs after either branch, so the window closes whether a scene load began or a
                // request was sent.
                this.mRt.RemoveWinGFResult();
            }, 0.8f);
        }
		
		/// <summary>
		/// Adds the shared panel frame: a sliced 1250 x 434 texture, an inner sliced background,
		/// title plates, and two 910 x 86 boxes at y -17 and y -130. Those two y values match the
		/// score rows that AddVictory, AddFail and AddDraw place for ts[0] and ts[1]. It also adds
		/// the return button at (380, -270).
		/// </summary>
		public void AddBg()
        {
            RgTexture rgTexture = RgCreator.CreateTexture(this.mWinCont, "internalNGUI/Textures/panel_0", "panel_0", 0f, -6f, 1, UIWidget.Pivot.Center);
            rgTexture.SetStyle(UIBasicSprite.Type.Sliced, new Vector4(53f, 35f, 53f, 125f));
            rgTexture.SetWH(1250f, 434f);
            // The panel frame texture gets a collider through GetCollider.
            rgTexture.GetCollider();
            RgSprite rgSprite = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2", 0f, -28f, 2, UIWidget.Pivot.Center, 0f);
            rgSprite.SetStyle(UIBasicSprite.Type.Sliced);
            rgSprite.SetWH(1250f, 340f);
            RgSprite rgSprite2 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_name_bg", 0f, 178f, 3, UIWidget.Pivot.Center, 0f);
            RgSprite rgSprite3 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_name_bg_1", 0f, 194f, 4, UIWidget.Pivot.Center, 0f);
            RgSprite rgSprite4 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "gf_flag_34", 0f, 80f, 4, UIWidget.Pivot.Center, 0f);
            RgSprite rgSprite5 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_box_3", 0f, -17f, 2, UIWidget.Pivot.Center, 0f);
            rgSprite5.SetStyle(UIBasicSprite.Type.Sliced);
            rgSprite5.SetWH(910f, 86f);
            RgSprite rgSprite6 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_box_3", 0f, -130f, 2, UIWidget.Pivot.Center, 0f);
            rgSprite6.SetStyle(UIBasicSprite.Type.Sliced);
            rgSprite6.SetWH(910f, 86f);
            RgSprite rgSprite7 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "bg_3", 380f, -270f, 3, UIWidget.Pivot.Center, 0f);
            // The text sprite sits over bg_3 at the same position; the click listener is attached
            // to bg_3, not to this text.
            RgSprite rgSprite8 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Text/Text", "fanhui", 380f, -270f, 5, UIWidget.Pivot.Center, 0f);
            UIEventListener eventLis = rgSprite7.GetEventLis(true, true, null);
            // Return closes this window, the fight and the menu, refreshes the guild fight map,
            // clears the home menu type, starts loading Home, then sets ifError on uLoading and
            // resets the world, in that order after the load has begun.
            eventLis.onClick += delegate(GameObject _obj)
            {
                this.mRt.RemoveWinGFResult();
                this.mRt.RemoveUFight();
                this.mRt.RemoveUMenu();
                this.mRt.UpdateUGuildFightMap();
                Cf.HOMEMENU_TYPE = Cf.BuildEnum.Undefined;
                ULoading.BeginLoadScene(RDScene.Home);
                this.mRt.uLoading.ifError = true;
                World.instance.Reset();
            };
        }
		
		/// <summary>
		/// Runs a chain of animations before the panel appears. The title grows from 0.01 to 3 in
		/// 0.2. It is then replaced by a copy that shrinks from 3 to 1 in 0.2. After a 0.2 wait the
		/// copy rises to y 200 in 0.5. After another 0.3 wait the frame and both sides are built.
		/// That adds up to about 1.4 before the score rows exist.
		/// </summary>
		public void AddVictory()//胜利
        {
            RgContainer rgContainer = RgCreator.CreateContainer(this.mWinCont, "tNameCont", 0f, 0f, 0, 0f);
            // The title container gets its own panel with depth and sortingOrder both set to 1.
            rgContainer.SetPanel(false).depth = 1;
            rgContainer.SetPanel(false).sortingOrder = 1;
            RgSprite tNameTxt = RgCreator.CreateSprite(rgContainer, "internalNGUI/Atlas/Text/Text", "shengli_2", 0f, 194f, 4, UIWidget.Pivot.Center, 0f);
            tNameTxt.SetScale(0.01f);
            TweenScale tweenScale = tNameTxt.SetTweenTowardScale(3f, 0.2f, UITweener.Style.Once);
            // Each onFinished handler is added with true, which NGUI's EventDelegate.Add treats as
            // one-shot, so each step fires once.
            EventDelegate.Add(tweenScale.onFinished, delegate()
            {
                tNameTxt = UtilG.Destory<RgSprite>(tNameTxt);
                // The replacement title is parented to mWinCont, not to the panel container, at x
                // 19; the later move keeps x 19 and only raises y.
                RgSprite tNameTxt2 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Text/Text", "shengli_2", 19f, 0f, 4, UIWidget.Pivot.Center, 0f);
                tNameTxt2.SetScale(3f);
                TweenScale tweenScale2 = tNameTxt2.SetTweenTowardScale(1f, 0.2f, UITweener.Style.Once);
                EventDelegate.Add(tweenScale2.onFinished, delegate()
                {
                    base.RegisterDelay(delegate()
                    {
                        TweenPosition tweenPosition = tNameTxt2.SetTweenTowardPos(19f, 200f, 0.5f, UITweener.Style.Once);
                        EventDelegate.Add(tweenPosition.onFinished, delegate()
                        {
                            base.RegisterDelay(delegate()
                            {
                                this.AddBg();
                                // A light texture behind the title, drawn at half alpha, turns 360
                                // degrees every 10 in a loop for as long as the window lives.
                                RgTexture rgTexture = RgCreator.CreateTexture(this.mWinCont, "externalNGUI/Textures/light_flash", "light_flash", 7f, 200f, 0, UIWidget.Pivot.Center);
                                rgTexture.SetAlpha(0.5f);
                                rgTexture.SetTweenRot(0f, 0f, 360f, 10f, UITweener.Style.Loop, false);
                                RgSprite rgSprite = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2", -406f, 80f, 2, UIWidget.Pivot.Center, 0f);
                                // Left side: the icon comes from the unit kind in
                                // Dt.inst.dCub.img. GetUnitIconInfo returns a pair whose Value is
                                // passed as the atlas path and whose Key as the sprite name, the
                                // same order as the literal CreateSprite calls.
                                RDUnit rDUnit = RDUnit.GetBaseByKindId(Dt.inst.dCub.img);
                                KeyValuePair<string, string> unitIconInfo = UtilItem.GetUnitIconInfo(rDUnit);
                                RgSprite rgSprite2 = RgCreator.CreateSprite(this.mWinCont, unitIconInfo.Value, unitIconInfo.Key, -406f, 80f, 3, UIWidget.Pivot.Center, 0f);
                                RgLabel rgLabel = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuild.gn, -340f, 97f, 20, 26, UIWidget.Pivot.Left, 0f, 4209818623u);
                                rgLabel.SetColor(Color.yellow);
                                RgLabel rgLabel2 = RgCreator.CreateText(this.mWinCont, Dt.inst.dCub.n, -340f, 60f, 20, 22, UIWidget.Pivot.Left, 0f, 4209818623u);
                                rgLabel2.SetColor(Color.white);
                                RgSprite rgSprite3 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2", 406f, 80f, 2, UIWidget.Pivot.Center, 0f);
                                // Right side: if the map item for Cf.FIGHT_FID exists, its i gives
                                // the icon kind and its n the name. Otherwise kind 100049 is used
                                // with an empty name. The lookup is repeated for each read.
                                string text = string.Empty;
                                int gameNo = 100049;
                                if (Dt.inst.dGuildWar.GetGuideWarMapItemInfo(Cf.FIGHT_FID) != null)
                                {
                                    gameNo = Dt.inst.dGuildWar.GetGuideWarMapItemInfo(Cf.FIGHT_FID).i;
                                    text = Dt.inst.dGuildWar.GetGuideWarMapItemInfo(Cf.FIGHT_FID).n;
                                }
                                RDUnit rDUnit2 = RDUnit.GetBaseByKindId(gameNo);
                                KeyValuePair<string, string> unitIconInfo2 = UtilItem.GetUnitIconInfo(rDUnit2);
                                RgSprite rgSprite4 = RgCreator.CreateSprite(this.mWinCont, unitIconInfo2.Value, unitIconInfo2.Key, 406f, 80f, 3, UIWidget.Pivot.Center, 0f);
                                // The right-hand names use Pivot.Right at x 340, which mirrors the
                                // left-hand labels' Pivot.Left at x -340.
                                RgLabel rgLabel3 = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuildWar.bname, 340f, 97f, 20, 26, UIWidget.Pivot.Right, 0f, 4209818623u);
                                rgLabel3.SetColor(Color.yellow);
                                RgLabel rgLabel4 = RgCreator.CreateText(this.mWinCont, text, 340f, 60f, 20, 22, UIWidget.Pivot.Right, 0f, 4209818623u);
                                rgLabel4.SetColor(Color.white);
                                RgLabel rgLabel5 = RgCreator.CreateText(this.mWinCont, Lang.inst().Get(2, 1141, new object[]
								{

								}), -340f, -17f, 20, 22, UIWidget.Pivot.Right, 0f, 4209818623u);
                                rgLabel5.SetColor(Color.white);
                                string lName = string.Empty;
                                // Row for ts[0] at y -17: w equal to 1 gives gf_flag_31, and any
                                // other w gives gf_flag_32, the same flag as for w 2.
                                if (Dt.inst.dGuildpkres.ts[0].w == 1)
                                {
                                    lName = "gf_flag_31";
                                }
                                else if (Dt.inst.dGuildpkres.ts[0].w == 2)
                                {
                                    lName = "gf_flag_32";
                                }
                                else
                                {
                                    lName = "gf_flag_32";
                                }
                                RgSprite rgSprite5 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", lName, -200f, -17f, 6, UIWidget.Pivot.Center, 0f);
                                RgSprite rgSprite6 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "gf_flag_37", -15f, -17f, 6, UIWidget.Pivot.Center, 0f);
                                rgSprite6.SetScale(0.6f);
                                // r is followed by a percent sign, so r 65 shows as "65%"; s is
                                // shown beside the guildmoney icon.
                                RgLabel rgLabel6 = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuildpkres.ts[0].r + "%", 30f, -17f, 20, 22, UIWidget.Pivot.Left, 0f, 4209818623u);
                                rgLabel6.SetColor(Color.white);
                                RgSprite rgSprite7 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "guildmoney_icon", 220f, -17f, 6, UIWidget.Pivot.Center, 0f);
                                rgSprite7.SetScale(0.6f);
                                RgLabel rgLabel7 = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuildpkres.ts[0].s.ToString(), 270f, -17f, 20, 22, UIWidget.Pivot.Left, 0f, 4209818623u);
                                rgLabel7.SetColor(Color.white);
                                // Second row at y -130 for ts[1]. Dt.inst.dGuildpkres.ts must hold
                                // at least two entries, or indexing [1] throws and the rest of the
                                // panel is not built.
                                RgLabel rgLabel8 = RgCreator.CreateText(this.mWinCont, Lang.inst().Get(2, 1142, new object[]
								{

								}), -340f, -130f, 20, 22, UIWidget.Pivot.Right, 0f, 4209818623u);
                                rgLabel8.SetColor(Color.white);
                                string rName = string.Empty;
                                // Same flag choice as the first row: only w 1 gives gf_flag_31.
                                if (Dt.inst.dGuildpkres.ts[1].w == 1)
                                {
                                    rName = "gf_flag_31";
                                }
                                else if (Dt.inst.dGuildpkres.ts[1].w == 2)
                                {
                                    rName = "gf_flag_32";
                                }
                                else
                                {
                                    rName = "gf_flag_32";
                                }
                                RgSprite rgSprite8 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", rName, -200f, -130f, 6, UIWidget.Pivot.Center, 0f);
                                RgSprite rgSprite9 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "gf_flag_37", -15f, -130f, 6, UIWidget.Pivot.Center, 0f);
                                rgSprite9.SetScale(0.6f);
                                RgLabel rgLabel9 = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuildpkres.ts[1].r + "%", 30f, -130f, 20, 22, UIWidget.Pivot.Left, 0f, 4209818623u);
                                rgLabel9.SetColor(Color.white);
                                RgSprite rgSprite10 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "guildmoney_icon", 220f, -130f, 6, UIWidget.Pivot.Center, 0f);
                                rgSprite10.SetScale(0.6f);
                                RgLabel rgLabel10 = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuildpkres.ts[1].s.ToString(), 270f, -130f, 20, 22, UIWidget.Pivot.Left, 0f, 4209818623u);
                                rgLabel10.SetColor(Color.white);
                            }, 0.3f);
                        }, true);
                    }, 0.2f);
                }, true);
            }, true);
        }
		
		/// <summary>
		/// Builds the same frame, sides and score rows as the victory path, but all at once with no
		/// animations. The title is shibai_2 at y 200, with a smoke effect behind it. AddBg runs
		/// first, so the frame exists before the rest of the content is created.
		/// </summary>
		public void AddFail()//失败
        {
            this.AddBg();
            RgContainer rgContainer = RgCreator.CreateContainer(this.mWinCont, "tNameCont", 0f, 0f, 0, 0f);
            rgContainer.SetPanel(false).depth = 1;
            rgContainer.SetPanel(false).sortingOrder = 1;
            RgSprite rgSprite = RgCreator.CreateSprite(rgContainer, "internalNGUI/Atlas/Text/Text", "shibai_2", 0f, 200f, 4, UIWidget.Pivot.Center, 0f);
            // The smoke effect is parented to mWinCont's transform at (3.6, 200, 0), so it is
            // destroyed along with the container.
            GameObject gameObject = Util3D.PlayParticleEffect(this.mWinCont.tf, "Effect/Rg/Prefab/false_smoke", new Vector3(3.6f, 200f, 0f), -1f, -1f, true);
            // The spawned effect is given the Layer_UI layer through SetTreeLayer.
            UtilG.SetTreeLayer(gameObject.transform, "Layer_UI");
            RgSprite rgSprite2 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2", -406f, 80f, 2, UIWidget.Pivot.Center, 0f);
            RDUnit rDUnit = RDUnit.GetBaseByKindId(Dt.inst.dCub.img);
            KeyValuePair<string, string> unitIconInfo = UtilItem.GetUnitIconInfo(rDUnit);
            RgSprite rgSprite3 = RgCreator.CreateSprite(this.mWinCont, unitIconInfo.Value, unitIconInfo.Key, -406f, 80f, 3, UIWidget.Pivot.Center, 0f);
            RgLabel rgLabel = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuild.gn, -340f, 97f, 20, 26, UIWidget.Pivot.Left, 0f, 4209818623u);
            rgLabel.SetColor(Color.yellow);
            RgLabel rgLabel2 = RgCreator.CreateText(this.mWinCont, Dt.inst.dCub.n, -340f, 60f, 20, 22, UIWidget.Pivot.Left, 0f, 4209818623u);
            rgLabel2.SetColor(Color.white);
            RgSprite rgSprite4 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2", 406f, 80f, 2, UIWidget.Pivot.Center, 0f);
            string text = string.Empty;
            int gameNo = 100049;
            // If the map item for the current fight id is missing, the fallback kind 100049 and an
            // empty name are used, just as in AddVictory.
            if (Dt.inst.dGuildWar.GetGuideWarMapItemInfo(Cf.FIGHT_FID) != null)
            {
                gameNo = Dt.inst.dGuildWar.GetGuideWarMapItemInfo(Cf.FIGHT_FID).i;
                text = Dt.inst.dGuildWar.GetGuideWarMapItemInfo(Cf.FIGHT_FID).n;
            }
            RDUnit rDUnit2 = RDUnit.GetBaseByKindId(gameNo);
            KeyValuePair<string, string> unitIconInfo2 = UtilItem.GetUnitIconInfo(rDUnit2);
            RgSprite rgSprite5 = RgCreator.CreateSprite(this.mWinCont, unitIconInfo2.Value, unitIconInfo2.Key, 406f, 80f, 3, UIWidget.Pivot.Center, 0f);
            RgLabel rgLabel3 = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuildWar.bname, 340f, 97f, 20, 26, UIWidget.Pivot.Right, 0f, 4209818623u);
            rgLabel3.SetColor(Color.yellow);
            RgLabel rgLabel4 = RgCreator.CreateText(this.mWinCont, text, 340f, 60f, 20, 22, UIWidget.Pivot.Right, 0f, 4209818623u);
            rgLabel4.SetColor(Color.white);
            RgLabel rgLabel5 = RgCreator.CreateText(this.mWinCont, Lang.inst().Get(2, 1141, new object[]
			{

			}), -340f, -17f, 20, 22, UIWidget.Pivot.Right, 0f, 4209818623u);
            rgLabel5.SetColor(Color.white);
            string lName = string.Empty;
            // Row for ts[0]: only w 1 gives gf_flag_31; w 2 and every other value give gf_flag_32.
            if (Dt.inst.dGuildpkres.ts[0].w == 1)
            {
                lName = "gf_flag_31";
            }
            else if (Dt.inst.dGuildpkres.ts[0].w == 2)
            {
                lName = "gf_flag_32";
            }
            else
            {
                lName = "gf_flag_32";
            }
            RgSprite rgSprite6 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", lName, -200f, -17f, 6, UIWidget.Pivot.Center, 0f);
            RgSprite rgSprite7 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "gf_flag_37", -15f, -17f, 6, UIWidget.Pivot.Center, 0f);
            rgSprite7.SetScale(0.6f);
            // r is shown with a percent sign and s beside the guildmoney icon; the row sits at y
            // -17, matching the first AddBg box.
            RgLabel rgLabel6 = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuildpkres.ts[0].r + "%", 30f, -17f, 20, 22, UIWidget.Pivot.Left, 0f, 4209818623u);
            rgLabel6.SetColor(Color.white);
            RgSprite rgSprite8 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "guildmoney_icon", 220f, -17f, 6, UIWidget.Pivot.Center, 0f);
            rgSprite8.SetScale(0.6f);
            RgLabel rgLabel7 = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuildpkres.ts[0].s.ToString(), 270f, -17f, 20, 22, UIWidget.Pivot.Left, 0f, 4209818623u);
            rgLabel7.SetColor(Color.white);
            RgLabel rgLabel8 = RgCreator.CreateText(this.mWinCont, Lang.inst().Get(2, 1142, new object[]
			{

			}), -340f, -130f, 20, 22, UIWidget.Pivot.Right, 0f, 4209818623u);
            rgLabel8.SetColor(Color.white);
            string rName = string.Empty;
            // Row for ts[1] at y -130. As in the other views, ts needs at least two entries.
            if (Dt.inst.dGuildpkres.ts[1].w == 1)
            {
                rName = "gf_flag_31";
            }
            else if (Dt.inst.dGuildpkres.ts[1].w == 2)
            {
                rName = "gf_flag_32";
            }
            else
            {
                rName = "gf_flag_32";
            }
            RgSprite rgSprite9 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", rName, -200f, -130f, 6, UIWidget.Pivot.Center, 0f);
            RgSprite rgSprite10 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "gf_flag_37", -15f, -130f, 6, UIWidget.Pivot.Center, 0f);
            rgSprite10.SetScale(0.6f);
            RgLabel rgLabel9 = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuildpkres.ts[1].r + "%", 30f, -130f, 20, 22, UIWidget.Pivot.Left, 0f, 4209818623u);
            rgLabel9.SetColor(Color.white);
            RgSprite rgSprite11 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "guildmoney_icon", 220f, -130f, 6, UIWidget.Pivot.Center, 0f);
            rgSprite11.SetScale(0.6f);
            RgLabel rgLabel10 = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuildpkres.ts[1].s.ToString(), 270f, -130f, 20, 22, UIWidget.Pivot.Left, 0f, 4209818623u);
            rgLabel10.SetColor(Color.white);
        }

        /// <summary>
        /// Same immediate layout as AddFail, with the pingshou title at y 200 and no particle
        /// effect.
        /// </summary>
        public void AddDraw()//平手
        {
            this.AddBg();
            RgContainer rgContainer = RgCreator.CreateContainer(this.mWinCont, "tNameCont", 0f, 0f, 0, 0f);
            rgContainer.SetPanel(false).depth = 1;
            rgContainer.SetPanel(false).sortingOrder = 1;
            RgSprite rgSprite = RgCreator.CreateSprite(rgContainer, "internalNGUI/Atlas/Text/Text", "pingshou", 0f, 200f, 4, UIWidget.Pivot.Center, 0f);
            RgSprite rgSprite2 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2", -406f, 80f, 2, UIWidget.Pivot.Center, 0f);
            RDUnit rDUnit = RDUnit.GetBaseByKindId(Dt.inst.dCub.img);
            KeyValuePair<string, string> unitIconInfo = UtilItem.GetUnitIconInfo(rDUnit);
            RgSprite rgSprite3 = RgCreator.CreateSprite(this.mWinCont, unitIconInfo.Value, unitIconInfo.Key, -406f, 80f, 3, UIWidget.Pivot.Center, 0f);
            RgLabel rgLabel = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuild.gn, -340f, 97f, 20, 26, UIWidget.Pivot.Left, 0f, 4209818623u);
            rgLabel.SetColor(Color.yellow);
            RgLabel rgLabel2 = RgCreator.CreateText(this.mWinCont, Dt.inst.dCub.n, -340f, 60f, 20, 22, UIWidget.Pivot.Left, 0f, 4209818623u);
            rgLabel2.SetColor(Color.white);
            RgSprite rgSprite4 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "panel_bg_2", 406f, 80f, 2, UIWidget.Pivot.Center, 0f);
            string text = string.Empty;
            int gameNo = 100049;
            // Same fallback as the other views: kind 100049 and an empty name when the current
            // fight's map item is missing.
            if (Dt.inst.dGuildWar.GetGuideWarMapItemInfo(Cf.FIGHT_FID) != null)
            {
                gameNo = Dt.inst.dGuildWar.GetGuideWarMapItemInfo(Cf.FIGHT_FID).i;
                text = Dt.inst.dGuildWar.GetGuideWarMapItemInfo(Cf.FIGHT_FID).n;
            }
            RDUnit rDUnit2 = RDUnit.GetBaseByKindId(gameNo);
            KeyValuePair<string, string> unitIconInfo2 = UtilItem.GetUnitIconInfo(rDUnit2);
            RgSprite rgSprite5 = RgCreator.CreateSprite(this.mWinCont, unitIconInfo2.Value, unitIconInfo2.Key, 406f, 80f, 3, UIWidget.Pivot.Center, 0f);
            RgLabel rgLabel3 = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuildWar.bname, 340f, 97f, 20, 26, UIWidget.Pivot.Right, 0f, 4209818623u);
            rgLabel3.SetColor(Color.yellow);
            RgLabel rgLabel4 = RgCreator.CreateText(this.mWinCont, text, 340f, 60f, 20, 22, UIWidget.Pivot.Right, 0f, 4209818623u);
            rgLabel4.SetColor(Color.white);
            RgLabel rgLabel5 = RgCreator.CreateText(this.mWinCont, Lang.inst().Get(2, 1141, new object[]
			{

			}), -340f, -17f, 20, 22, UIWidget.Pivot.Right, 0f, 4209818623u);
            rgLabel5.SetColor(Color.white);
            string lName = string.Empty;
            // Flag for ts[0]: w 1 gives gf_flag_31, and any other value gives gf_flag_32.
            if (Dt.inst.dGuildpkres.ts[0].w == 1)
            {
                lName = "gf_flag_31";
            }
            else if (Dt.inst.dGuildpkres.ts[0].w == 2)
            {
                lName = "gf_flag_32";
            }
            else
            {
                lName = "gf_flag_32";
            }
            RgSprite rgSprite6 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", lName, -200f, -17f, 6, UIWidget.Pivot.Center, 0f);
            RgSprite rgSprite7 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "gf_flag_37", -15f, -17f, 6, UIWidget.Pivot.Center, 0f);
            rgSprite7.SetScale(0.6f);
            RgLabel rgLabel6 = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuildpkres.ts[0].r + "%", 30f, -17f, 20, 22, UIWidget.Pivot.Left, 0f, 4209818623u);
            rgLabel6.SetColor(Color.white);
            RgSprite rgSprite8 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "guildmoney_icon", 220f, -17f, 6, UIWidget.Pivot.Center, 0f);
            rgSprite8.SetScale(0.6f);
            RgLabel rgLabel7 = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuildpkres.ts[0].s.ToString(), 270f, -17f, 20, 22, UIWidget.Pivot.Left, 0f, 4209818623u);
            rgLabel7.SetColor(Color.white);
            RgLabel rgLabel8 = RgCreator.CreateText(this.mWinCont, Lang.inst().Get(2, 1142, new object[]
			{

			}), -340f, -130f, 20, 22, UIWidget.Pivot.Right, 0f, 4209818623u);
            rgLabel8.SetColor(Color.white);
            string rName = string.Empty;
            // Flag for ts[1] at y -130; it uses the same rule as the first row.
            if (Dt.inst.dGuildpkres.ts[1].w == 1)
            {
                rName = "gf_flag_31";
            }
            else if (Dt.inst.dGuildpkres.ts[1].w == 2)
            {
                rName = "gf_flag_32";
            }
            else
            {
                rName = "gf_flag_32";
            }
            RgSprite rgSprite9 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", rName, -200f, -130f, 6, UIWidget.Pivot.Center, 0f);
            RgSprite rgSprite10 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "gf_flag_37", -15f, -130f, 6, UIWidget.Pivot.Center, 0f);
            rgSprite10.SetScale(0.6f);
            RgLabel rgLabel9 = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuildpkres.ts[1].r + "%", 30f, -130f, 20, 22, UIWidget.Pivot.Left, 0f, 4209818623u);
            rgLabel9.SetColor(Color.white);
            RgSprite rgSprite11 = RgCreator.CreateSprite(this.mWinCont, "internalNGUI/Atlas/Base/Base", "guildmoney_icon", 220f, -130f, 6, UIWidget.Pivot.Center, 0f);
            rgSprite11.SetScale(0.6f);
            RgLabel rgLabel10 = RgCreator.CreateText(this.mWinCont, Dt.inst.dGuildpkres.ts[1].s.ToString(), 270f, -130f, 20, 22, UIWidget.Pivot.Left, 0f, 4209818623u);
            rgLabel10.SetColor(Color.white);
        }
		
        /// <summary>
        /// Before the base close logic runs, this asks the root to remove its level-up window
        /// through RemoveWinLvUp.
        /// </summary>
        public override void CloseWin(GameObject _go)
        {
            this.mRt.RemoveWinLvUp();
            base.CloseWin(_go);
        }
    }
}
