/*
 * Plays a first-run intro cartoon made of numbered scenes and then hands control to the main scene
 * flow. Init checks a per-user PlayerPrefs flag and either starts at CartoonIdx 1 or goes straight
 * to NextScene. PlayCartoon removes containers of scenes already passed, rebuilds the text layer
 * and calls the builder for the current index; each builder has an animated form and an ADD form
 * that shows the scene's finished state at once. ClickNextCartoon runs a two-click cycle per scene
 * through mIsNextCartoon, and NextCartoonDelegate arms an automatic click so the cartoon also
 * advances unattended. All timers are registered on CartoonCont, and the finish and skip paths
 * store the flag, directly or through PlayComplete.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace com.rg.RgOne
{
	/// <summary>
	/// 新手引导动画，CartoonIdx 从 1 播放到 10
	/// </summary>
	public partial class UGuide : RgContainer
	{
		//记住本地有没有新手引导的key
		public const string PREF_GUIDE = "needGuide";
		/// <summary>
		/// Prefix of the PlayerPrefs key. The full key is this prefix plus Dt.inst.dCub.i, and the
		/// stored value is that same id, so each id has its own played-once flag; an empty or
		/// missing value means the cartoon was neither finished nor skipped.
		/// </summary>
		private const string KDATA_PASSWORD = "cartoon";
		private UMain mRt;
		private RgContainer mCont;

		/// <summary>
		/// Parent of every scene, the click catcher and the skip button, and owner of every
		/// RegisterDelay timer used here; PlayCartoon creates it only when it is null.
		/// </summary>
		private RgContainer CartoonCont;
		private RgContainer TxtCont;
		//宽高比例值
		private float fltW;
		/// <summary>
		/// Ratio of the app screen to the 1280x800 layout, set in PlayCartoon and passed to
		/// SetWHScale; for example a 1920x1200 screen gives 1.5 for both.
		/// </summary>
		private float fltH;
		//动画进行中是否点击跳跃
		private bool mIsNextCartoon = false;
		//是否已经跳转主场景
		private bool IsInitScene = false;
		/// <summary>
		/// Current scene. The switch in PlayCartoon does not map indexes in order: 2 builds the
		/// Seven scene and 3 builds the Two scene.
		/// </summary>
		private int CartoonIdx = 1;
		/// <summary>
		/// While false, ClickNextCartoon ignores both real clicks and automatic advances.
		/// </summary>
		private bool IsClick = true;
		//缓存声音控制
		private ESound mEsound;

		//1
		private RgContainer mPictureContainer;

		//2
		private RgContainer mPicture2Container;

		//3
		private RgContainer mCartoonContainer;
		/// <summary>
		/// Black backing of the scene built by PlayCartoonTwo; it lives in mCartoonContainer.
		/// </summary>
		private RgSprite mCartoonBg;
		/// <summary>
		/// Set by whichever runs first, the delayed step of the animated builder or its ADD form,
		/// so the text or texture is added only once.
		/// </summary>
		private bool mHadOneAdd = false;
		private bool mHadTwoAdd = false;

		//7
		private bool mHadSevenAdd = false;
		//8
		private bool mHadEightAdd = false;
		//9
		private bool mHadNineAdd = false;
		//场景缓存
		private List<Scene> sceneList = new List<Scene>();
		//完成缓存
		private List<Scene> sceneFinList = new List<Scene>();
		public UGuide()
		{
		}
		/// <summary>
		/// Must run before any other method here, because it sets mRt and mCont and decides whether
		/// the cartoon starts.
		/// </summary>
		public void Init(UMain _rt)
		{
			mRt = _rt;

			mCont = RgCreator.CreateContainer(this ,"Cont",0,0,0,0);

			InitData();

			// An empty value means this id has not finished or skipped the cartoon yet.
			string tPasswordStr = UnityEngine.PlayerPrefs.GetString(KDATA_PASSWORD + Dt.inst.dCub.i);
			// The cartoon plays only if the guide is enabled, the flag is empty and step one of
			// the guide exists; in every other case it goes to NextScene.
			if (Cf.IS_GUIDE == true)
			{
				//如果本地没有保存则为第一次进入游戏，播放动画
				if (string.IsNullOrEmpty(tPasswordStr) == true && Cf.IsHaveGuide(Cf.GuideStep.Step_one) == true)
				{
					CartoonIdx = 1;
					if (Sound.instance != null)
					{
						Sound.instance.PlayHome();
					}
					PlayCartoon();
				}
				else
				{
					NextScene();
				}
			}
			else
			{
				NextScene();
			}
		}

		/// <summary>
		/// 播放动画
		/// </summary>
		private void PlayCartoon()
		{
			//场景3关闭场景1
			if (CartoonIdx > 1 && mPictureContainer != null)
			{
				// A container is removed only once the index has moved past its scene. An ADD
				// replay keeps the same index, so the current scene's container survives and the
				// ADD form adds to it; for example PlayCartoonTwoADD at index 3 writes into
				// mCartoonContainer, which is only removed above index 5.
				UtilG.Destory(mPictureContainer);
			}
			//重置场景3
			if (CartoonIdx > 2 && mPicture2Container != null)
			{
				UtilG.Destory(mPicture2Container);
			}
			//8、9引导重置场景7
			if (CartoonIdx > 5 && mCartoonContainer != null)
			{
				UtilG.Destory(mCartoonContainer);
			}
			// Built once with a fully opaque black cover layer behind the scene art.
			if (CartoonCont == null)
			{
				CartoonCont = RgCreator.CreateContainer(this ,"CartoonCont",0,0,0,0);
				CartoonCont.SetPanel(false).depth = 50;
				CartoonCont.SetPanel(false).sortingOrder = 30;
				UtilUI.CreateCoverLayer(CartoonCont, 0x000000FF);
			}
			if (TxtCont != null)
			{
				// The text layer is rebuilt on every call, so no text from the previous step
				// carries over.
				TxtCont = UtilG.Destory(TxtCont);
			}
			TxtCont = RgCreator.CreateContainer(this ,"TxtCont",0,0,0,0);
			fltW = Cf.screenToAppWidth / 1280f;
			fltH = Cf.screenToAppHeight / 800f;
			// mIsNextCartoon chooses the variant: false builds the animated scene and true builds
			// the ADD form, which shows the finished state. Index 7 builds nothing here.
			switch (CartoonIdx)
			{
				case 1:
					{
						if (mIsNextCartoon == false)
						{
							PlayCartoonOne();
						}
						else
						{
							PlayCartoonOneADD();
						}
						break;
					}
				case 2:
					{
						if (mIsNextCartoon == false)
						{
							PlayCartoonSeven();
						}
						else 
						{
							PlayCartoonSevenADD();
						}
						break;
					}
				case 3:
					{
						if (mIsNextCartoon == false)
						{
							PlayCartoonTwo();
						}
						else
						{
							PlayCartoonTwoADD();
						}
						break;
					}
				case 4:
					{
						if (mIsNextCartoon == false)
						{
							PlayCartoonEight();
						}
						else
						{
							PlayCartoonEightADD();
						}
						break;
					}
				case 5:
					{
						if (mIsNextCartoon == false)
						{
							PlayCartoonNine();
						}
						else
						{
							PlayCartoonNineADD();
						}
						break;
					}
				case 6:
					{
						// On entering index 6, the home music is raised if HomeSoundIsSmall
						// reports that it is low.
						if (Sound.instance.HomeSoundIsSmall() == true)
						{
							Sound.instance.AdjustHome();
						}
						if (mIsNextCartoon == false)
						{
							ShowLabel();
						}
						else
						{
							ShowLabelADD();
						}
						break;
					}
				case 7:
					{
						break;
					}
				case 8:
					{
						if (mIsNextCartoon == false)
						{
							PlayCartoonFour();
						}
						else
						{
							PlayCartoonFourADD();
						}
						break;
					}
				case 9:
					{
						if (mIsNextCartoon == false)
						{
							PlayCartoonFive();
						}
						else
						{
							PlayCartoonFiveADD();
						}
						break;
					}
				case 10:
					{
						if (mIsNextCartoon == false)
						{
							PlayCartoonSix();
						}
						else
						{
							PlayCartoonSixADD();
						}
						break;
					}
			}

			//添加点击下一步监听
			RgSprite tShadeBtn = RgCreator.CreateSprite(CartoonCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0f, 0, 20, UIWidget.Pivot.Center, 0f);
			// Click catcher larger than the screen by 300 in each direction, with an alpha of
			// 1/255, so a tap almost anywhere reaches ClickNextCartoon.
			tShadeBtn.SetStyle(UIBasicSprite.Type.Sliced);
			tShadeBtn.SetWH(Cf.screenToAppWidth + 300f, Cf.screenToAppHeight + 300f);
			tShadeBtn.SetColor(0x00000001);
			tShadeBtn.GetEventLis(false, false).onClick += ClickNextCartoon;

			// Skip button, anchored to the top right by RegulateAdapter.
			RgSprite tBtn = RgCreator.CreateSprite (CartoonCont, "internalNGUI/Atlas/Base/Base", "skip", 390, 280, 30, UIWidget.Pivot.Center, 0);
			tBtn.GetEventLis (false, false).onClick += ClickSkipBtn;
			tBtn.RegulateAdapter (UIWidget.Pivot.TopRight);
		}

		private void ClickSkipBtn(GameObject _go)
		{
			// Does nothing once the main scene has been entered.
			if (IsInitScene == true)
			{
				return;
			}
			// Stores the played-once flag before leaving, so the cartoon does not start again on
			// the next Init.
			UnityEngine.PlayerPrefs.SetString(KDATA_PASSWORD + Dt.inst.dCub.i, Dt.inst.dCub.i);
			UtilG.Destory(CartoonCont);
			UtilG.Destory(TxtCont);
			//加载主场景

			if (ESummon.instance != null)
			{
				ESummon.instance.DestoryMessage();
			}
			// Any existing ESummon message is removed first; PlayComplete runs as the ESummon
			// callback.
			ESummon.Create(null, UI.instance.uMain, null, new MDele.MCallback(PlayComplete), Cf.BuildEnum.Summon, 0);
			EHomeScene.instance.UpdateSilverInBuild(Dt.inst.dCsb.s);
		}

		/// <summary>
		/// Arms an automatic advance after _flt seconds (5 by default). The index captured now is
		/// compared when the timer fires, so a timer from a step the user has already left does
		/// nothing. When the animated and ADD forms of one scene both arm timers, only the first to
		/// fire advances, because it changes CartoonIdx.
		/// </summary>
		private void NextCartoonDelegate(float _flt = 5)
		{
			int tIdx = CartoonIdx;
			CartoonCont.RegisterDelay(delegate()
			{
				if (tIdx == CartoonIdx && mIsNextCartoon == true)
				{
					ClickNextCartoon(null);
				}
			}, _flt);
		}

		/// <summary>
		/// Adds a pulsing marker at the bottom right. The 180-degree Y rotation mirrors the flag
		/// sprite, and the scale tween ping-pongs up to 1.5.
		/// </summary>
		private void AddNextBtn()
		{
			RgSprite mNext = RgCreator.CreateSprite(CartoonCont, "internalNGUI/Atlas/Base/Base", "flag_1", 444, -280, 10, UIWidget.Pivot.Center);
			mNext.SetScale(0.6f);
			mNext.SetColor(0xFFB900FF);
			mNext.tf.eulerAngles = new Vector3(0, 180, 0);
			mNext.RegulateAdapter(UIWidget.Pivot.BottomRight);
			mNext.SetTweenScale(1.5f, 1f, UITweener.Style.PingPong);
		}

		/// <summary>
		/// Each scene takes two clicks. For example, at index 3 with the flag false, a click sets
		/// the flag and replays index 3 through PlayCartoonTwoADD. The next click clears the flag,
		/// moves to index 4 and builds the Eight scene. Index 6 and index 10 end the sequence
		/// instead of advancing.
		/// </summary>
		private void ClickNextCartoon(GameObject _go)
		{
			UtilG.Log("点击了============CartoonIdx===============" + CartoonIdx + "===========》》》》》》》》》》》");
			UtilG.Log("mIsNextCartoon===============================" + mIsNextCartoon);
			//点击
			if (IsClick == false)
			{
				return;
			}
			// A null object means the call came from NextCartoonDelegate, so the button sound
			// plays only for real taps.
			if (_go != null)
			{
				Sound.instance.Play("internalSound/UI/UI_button002");
			}
			// Stops the voice of the current step so it does not overlap the next one.
			if (mEsound != null)
			{
				mEsound.Pause();
				mEsound = null;
			}
			// At 10, the first click shows the finished frame and the second click goes to
			// NextScene, stores the flag and removes the cartoon.
			if (CartoonIdx >= 10)
			{
				//引导结束
				if (mIsNextCartoon == true)
				{
					UtilG.Log("Cartoon is End ===============================");
					NextScene();
					//保存引导结束播放动画状态
					UnityEngine.PlayerPrefs.SetString(KDATA_PASSWORD + Dt.inst.dCub.i, Dt.inst.dCub.i);
					UtilG.Destory(CartoonCont);
				}
				else
				{
					mIsNextCartoon = true;
					PlayCartoon();
				}
			}
			else if (CartoonIdx == 6)
			{
				// The second click at 6 ends the cartoon part. It moves the index to 7, removes
				// the scene and CartoonCont, and starts ESummon with PlayComplete as its callback.
				if (mIsNextCartoon == true)
				{
					CartoonIdx++;
					if (mEsound != null)
					{
						mEsound.Pause();
						mEsound = null;
					}
					if (mCartoonContainer != null)
					{
						UtilG.Destory(mCartoonContainer);
					}
					// Destory's return value is stored here, and PlayCartoon recreates the
					// container only when it is null.
					CartoonCont = UtilG.Destory(CartoonCont);
					//加载主场景
					ESummon.Create(null, UI.instance.uMain, null, new MDele.MCallback(PlayComplete), Cf.BuildEnum.Summon, 0);
					EHomeScene.instance.UpdateSilverInBuild(Dt.inst.dCsb.s);

				}
				else
				{
					mIsNextCartoon = true;
					PlayCartoon();
				}
			}
			else
			{
				// Entering step 7 from this branch first removes any existing ESummon message.
				if (CartoonIdx == 7 && ESummon.instance != null)
				{
					ESummon.instance.DestoryMessage();
				}
				if (mIsNextCartoon == true)
				{
					mIsNextCartoon = false;
					CartoonIdx++;
				}
				else
				{
					mIsNextCartoon = true;
				}
				PlayCartoon();
			}
		}



		/// <summary>
		/// ESummon callback. It removes the cartoon, stores the flag, and if the guide is still on
		/// step one, moves it to index 1 through UpdateGuide.
		/// </summary>
		private void PlayComplete()
		{
			UtilG.Log("动画播放完回调===========CartoonIdx=======" + CartoonIdx + "=========>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
			UtilG.Destory(CartoonCont);
			//保存引导结束播放动画状态
			UnityEngine.PlayerPrefs.SetString(KDATA_PASSWORD + Dt.inst.dCub.i, Dt.inst.dCub.i);
			if (Cf.IS_GUIDE == true)
			{
				if (Cf.IsHaveGuide(Cf.GuideStep.Step_one) == true)
				{
					if (Cf.GUIDE_STEP == Cf.GuideStep.Step_one)
					{
						//跳转到第二步引导
						Cf.GUIDE_STEP_IDX = 1;
						UI.instance.uMain.UpdateGuide();
					}
				}
			}
		}

		/// <summary>
		/// 播放引导语音，播放完后进入下一步
		/// </summary>
		private void PlayGuideSound(string sound)
		{
			// Once PlayGuide runs the first callback, the clip length (or 0.5 seconds if there is
			// no clip) is waited out. Then the flag is set and an automatic advance is armed,
			// which adds the 5-second default on top. The second callback does nothing.
			float tFlt = 0f;
			mEsound = Sound.instance.PlayGuide(sound, delegate()
			{
				if (mEsound != null && mEsound.audioSource != null && mEsound.audioSource.clip != null)
				{
					tFlt = UtilG.FloatOne(mEsound.audioSource.clip.length);
				}
				else
				{
					tFlt = 0.5f;
				}
				CartoonCont.RegisterDelay(delegate()
				{
					mIsNextCartoon = true;
					NextCartoonDelegate();
				}, tFlt);
			}, delegate(bool dis)
				{
				});
		}

		/// <summary>
		///场景1播放
		/// </summary>
		private void PlayCartoonOne()
		{
			// Scene 1 is a full-screen picture. Two black sheets, three times the screen size and
			// tilted 3.5 and 7.4 degrees, frame it top and bottom. Their holder starts 50 units up
			// and eases to the origin over 5 seconds.
			mPictureContainer = RgCreator.CreateContainer(CartoonCont, "mPictureConatiner", 0, 0, 5, 0);
			RgTexture mPicture = RgCreator.CreateTexture(mPictureContainer, "externalNGUI/Textures/Guide/cartoon_1_1", "cartoon_1_1", 0, 0, 0, UIWidget.Pivot.Center);
			mPicture.SetWH(Cf.screenToAppWidth, Cf.screenToAppHeight);

			RgContainer tCont = RgCreator.CreateContainer(mPictureContainer, "tCont", 0, 50, 1, 0);

			RgSprite tTextBg = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "bg_white", 59, 242, 0, UIWidget.Pivot.Bottom, 0);
			tTextBg.SetStyle(UIBasicSprite.Type.Sliced);
			tTextBg.SetWH(Cf.screenToAppWidth * 3f, Cf.screenToAppHeight * 3f);
			tTextBg.SetColor(0x000000FF);
			tTextBg.tf.eulerAngles = new Vector3(0, 0, 3.5f);
			RgSprite tTextBg2 = RgCreator.CreateSprite(tCont, "internalNGUI/Atlas/Base/Base", "bg_white", -124, -169, 0, UIWidget.Pivot.Top, 0);
			tTextBg2.SetStyle(UIBasicSprite.Type.Sliced);
			tTextBg2.SetWH(Cf.screenToAppWidth * 3f, Cf.screenToAppHeight * 3f);
			tTextBg2.SetColor(0x000000FF);
			tTextBg2.tf.eulerAngles = new Vector3(0, 0, 7.4f);
			tCont.SetTweenTowardPos(0, 0, 5f, UITweener.Style.Once);

			// The caption is added after 1 second unless PlayCartoonOneADD has already added it.
			CartoonCont.RegisterDelay(delegate()
			{
				if (mHadOneAdd == false)
				{
					mHadOneAdd = true;
					RgLabel mPicture1_Txt = RgCreator.CreateText(mPictureContainer, string.Empty, -230, -275, 7, 30, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
					mPicture1_Txt.SetMaxWidth(1000);
					string tTxt = Lang.inst().Get(4, 1);
					SetLabelPlayText(mPicture1_Txt, tTxt, 0);
					// The advance is armed after 0.05 seconds per character, so a 40-character
					// caption waits 2 seconds; the timing matches SetLabelPlayText starting from
					// 0.
					CartoonCont.RegisterDelay(delegate()
					{
						mIsNextCartoon = true;
						NextCartoonDelegate();
					}, 0.05f * tTxt.Length);
				}
			}, 1f);
		}
		/// <summary>
		/// 场景1 add
		/// </summary>
		private void PlayCartoonOneADD()
		{
			//如果动画播放中直接跳转则创建各个动画子对象显示
			if (mHadOneAdd == false)
			{
				// Shows the whole caption without the typing effect. If the delayed step has
				// already added it, nothing happens here and that step's own timer arms the
				// advance.
				mHadOneAdd = true;
				RgLabel mPicture1_Txt = RgCreator.CreateText(mPictureContainer, Lang.inst().Get(4, 1), -230, -275, 7, 30, UIWidget.Pivot.Left, 0, 0xFAECBBFF);
				mPicture1_Txt.SetMaxWidth(1000);
				mIsNextCartoon = true;
				NextCartoonDelegate();
			}
		}
		/// <summary>
		/// 场景3播放
		/// </summary>
		private void PlayCartoonTwo()
		{
			// Scene 3. The first picture starts one screen height below centre and slides up in
			// 0.2 seconds. The second arrives after 0.3 seconds, just after the slide.
			mCartoonContainer = RgCreator.CreateContainer(CartoonCont, "mCartoonContainer", 0, 0, 5, 0);
			mCartoonBg = RgCreator.CreateSprite(mCartoonContainer, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 0, UIWidget.Pivot.Center);
			mCartoonBg.SetStyle(UIBasicSprite.Type.Sliced);
			mCartoonBg.SetWH(Cf.screenToAppWidth * 2f, Cf.screenToAppHeight * 2f);
			mCartoonBg.SetColor(0x000000FF);

			RgTexture txt1 = RgCreator.CreateTexture(mCartoonContainer, "externalNGUI/Textures/Guide/cartoon_2_11", "cartoon_2_11", -Cf.screenToAppWidth / 2, -Cf.screenToAppHeight, 0, UIWidget.Pivot.Left);
			txt1.SetWHScale(fltW, fltH);
			txt1.SetTweenTowardPos(-Cf.screenToAppWidth / 2, 0, 0.2f);

			CartoonCont.RegisterDelay(delegate()
			{
				if (mHadTwoAdd == false)
				{
					mHadTwoAdd = true;
					RgTexture txt11 = RgCreator.CreateTexture(mCartoonContainer, "externalNGUI/Textures/Guide/cartoon_2_12", "cartoon_2_12", -Cf.screenToAppWidth / 2, 0, 1, UIWidget.Pivot.Left);
					txt11.SetWHScale(fltW, fltH);
					PlayGuideSound("c001");

					// Starts at scale 1.5 and z -500, then bounces to scale 1 and back in depth
					// over 0.5 seconds. Voice c001 then arms the advance through PlayGuideSound.
					txt11.SetScale(1.5f);
					txt11.tf.localPosition = new Vector3(-Cf.screenToAppWidth / 2, 0, -500);
					TweenScale tstemp = txt11.SetTweenTowardScale(1, 0.5f, UITweener.Style.Once);
					tstemp.method = UITweener.Method.BounceIn;
					TweenPosition tPosTemp = txt11.SetTweenPosZ(500, 0.5f, UITweener.Style.Once);
					tPosTemp.method = UITweener.Method.BounceIn;
				}
			}, 0.3f);
		}
		/// <summary>
		/// 场景三add
		/// </summary>
		private void PlayCartoonTwoADD()
		{
			// Adds only the second picture, with no tween or voice, and arms the advance. The flag
			// is already true because ClickNextCartoon set it before calling PlayCartoon.
			if (mHadTwoAdd == false)
			{
				mHadTwoAdd = true;
				RgTexture txt1 = RgCreator.CreateTexture(mCartoonContainer, "externalNGUI/Textures/Guide/cartoon_2_12", "cartoon_2_12", -Cf.screenToAppWidth / 2, 0, 1, UIWidget.Pivot.Left);
				txt1.SetWHScale(fltW, fltH);
				NextCartoonDelegate();
			}
		}
		/// <summary>
		/// 场景2播放
		/// </summary>
		private void PlayCartoonThree()
		{
			// Lays out the finished Scene 2 art and then plays Scene 3 on top of it. The steps run
			// in a fixed chain: 0.2 seconds, car part with voice c004, 0.5 seconds, second part,
			// the c004 length, a 1-second fade of the full-screen overlay, then voice c005 and two
			// more parts spaced 0.1 seconds apart, then 0.5 seconds before the advance is armed.
			RgContainer tRgCont = RgCreator.CreateContainer(CartoonCont, "tRgCont", 0, 0, 5, 0);
			RgSprite mCartoonBg = RgCreator.CreateSprite(tRgCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 0, UIWidget.Pivot.Center);
			mCartoonBg.SetStyle(UIBasicSprite.Type.Sliced);
			mCartoonBg.SetWH(Cf.screenToAppWidth * 2f, Cf.screenToAppHeight * 2f);
			mCartoonBg.SetColor(0x000000FF);

			RgTexture txt1 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_2_11", "cartoon_2_11", -Cf.screenToAppWidth / 2, 0, 0, UIWidget.Pivot.Left);
			txt1.SetWHScale(fltW, fltH);
			RgTexture txt10 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_2_12", "cartoon_2_12", -Cf.screenToAppWidth / 2, 0, 1, UIWidget.Pivot.Left);
			txt10.SetWHScale(fltW, fltH);

			RgTexture txt2 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_2_13", "cartoon_2_13", 0, 0, 2, UIWidget.Pivot.Center);
			txt2.SetWHScale(fltW, fltH);

			RgTexture txt3 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_2_14", "cartoon_2_14", 0, Cf.screenToAppHeight / 2, 3, UIWidget.Pivot.Top);
			txt3.SetWHScale(fltW, fltH);

			RgTexture txt4 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_2_15", "cartoon_2_15", Cf.screenToAppWidth / 2, 0, 4, UIWidget.Pivot.Right);
			txt4.SetWHScale(fltW, fltH);

			RgTexture txt5 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_2_16", "cartoon_2_16", Cf.screenToAppWidth / 2, 0, 5, UIWidget.Pivot.Right);
			txt5.SetWHScale(fltW, fltH);



			// Shared by the nested callbacks below. Each voice callback overwrites it before the
			// next RegisterDelay reads it.
			float tFlt = 0f;
			RgContainer tCont = RgCreator.CreateContainer(tRgCont, "CartoonCont", 0, 0, 6, 0);
			RgTexture tPicture = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_3_1", "cartoon_3_1", 0, 0, 0, UIWidget.Pivot.Center);
			tPicture.SetWH(Cf.screenToAppWidth, Cf.screenToAppHeight);

			RgTexture tCar = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_3_12", "cartoon_3_12", -173, -54, 1, UIWidget.Pivot.Center);
			tCar.SetWHScale(fltW, fltH);

			MDele.MCallback callBack = delegate()
			{
				RgTexture tCarAdd = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_3_13", "cartoon_3_13", -213, -29, 2, UIWidget.Pivot.Center);
				tCarAdd.SetWHScale(fltW, fltH);
				TweenScale tstemp = tCarAdd.SetTweenTowardScale(1, 0.5f, UITweener.Style.Once);
				tstemp.method = UITweener.Method.BounceIn;
				TweenPosition tPosTemp = tCarAdd.SetTweenPosZ(500, 0.5f, UITweener.Style.Once);
				tPosTemp.method = UITweener.Method.BounceIn;
				mEsound = Sound.instance.PlayGuide("c004", delegate()
				{
					if (mEsound != null && mEsound.audioSource != null && mEsound.audioSource.clip != null)
					{
						tFlt = UtilG.FloatOne(mEsound.audioSource.clip.length);
					}
					else
					{
						tFlt = 0.5f;
					}
					// The tFlt argument is evaluated when this inner delay runs, so it holds the
					// c004 length set just above.
					CartoonCont.RegisterDelay(delegate()
					{
						RgTexture tCarAdd2 = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_3_14", "cartoon_3_14", -144, -54, 2, UIWidget.Pivot.Center);
						tCarAdd2.SetWHScale(fltW, fltH);
						TweenScale tstemp1 = tCarAdd2.SetTweenTowardScale(1, 0.5f, UITweener.Style.Once);
						tstemp1.method = UITweener.Method.BounceIn;
						TweenPosition tPosTemp1 = tCarAdd2.SetTweenPosZ(500, 0.5f, UITweener.Style.Once);
						tPosTemp1.method = UITweener.Method.BounceIn;
						CartoonCont.RegisterDelay(delegate()
						{
							RgTexture tCarAdd3 = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_3_5", "cartoon_3_5", 0, 0, 3, UIWidget.Pivot.Center);
							tCarAdd3.SetWH(Cf.screenToAppWidth, Cf.screenToAppHeight);
							tCarAdd3.SetAlpha(0f);
							tCarAdd3.SetTweenTowardAlpha(1f, 1f, UITweener.Style.Once);

							CartoonCont.RegisterDelay(delegate()
							{
								RgTexture tCarAdd6 = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_3_16", "cartoon_3_16", -270, 58, 5, UIWidget.Pivot.Center);
								tCarAdd6.SetWHScale(fltW, fltH);
								mEsound = Sound.instance.PlayGuide("c005", delegate()
								{
									if (mEsound != null && mEsound.audioSource != null && mEsound.audioSource.clip != null)
									{
										tFlt = UtilG.FloatOne(mEsound.audioSource.clip.length);
									}
									else
									{
										tFlt = 0.5f;
									}
									TweenScale tstemp2 = tCarAdd6.SetTweenTowardScale(1, 0.5f, UITweener.Style.Once);
									tstemp2.method = UITweener.Method.BounceIn;
									TweenPosition tPosTemp2 = tCarAdd6.SetTweenPosZ(500, 0.5f, UITweener.Style.Once);
									tPosTemp2.method = UITweener.Method.BounceIn;
									CartoonCont.RegisterDelay(delegate()
									{
										RgTexture tCarAdd7 = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_3_18", "cartoon_3_18", 292, -29, 5, UIWidget.Pivot.Center);
										tCarAdd7.SetWHScale(fltW, fltH);
										TweenScale tstemp3 = tCarAdd7.SetTweenTowardScale(1, 0.5f, UITweener.Style.Once);
										tstemp3.method = UITweener.Method.BounceIn;
										TweenPosition tPosTemp3 = tCarAdd7.SetTweenPosZ(500, 0.5f, UITweener.Style.Once);
										tPosTemp3.method = UITweener.Method.BounceIn;
										// Last step of the chain: after 0.5 seconds the flag is
										// set and the automatic advance is armed.
										CartoonCont.RegisterDelay(delegate()
										{
											mIsNextCartoon = true;
											NextCartoonDelegate();
										}, 0.5f);
									}, 0.1f);
								}, delegate(bool dis)
									{
									});
							}, 1);
						}, tFlt);
					}, 0.5f);
				}, delegate(bool dis)
					{
					});
			};
			CartoonCont.RegisterDelay(callBack, 0.2f);
		}
		/// <summary>
		/// 场景2 add
		/// </summary>
		private void PlayCartoonThreeADD()
		{
			// Builds the final frame of the Scene 3 chain at once, without tweens or voices, and
			// arms the advance.
			RgContainer tRgCont = RgCreator.CreateContainer(CartoonCont, "tRgCont", 0, 0, 5, 0);
			RgSprite mCartoonBg = RgCreator.CreateSprite(tRgCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 0, UIWidget.Pivot.Center);
			mCartoonBg.SetStyle(UIBasicSprite.Type.Sliced);
			mCartoonBg.SetWH(Cf.screenToAppWidth * 2f, Cf.screenToAppHeight * 2f);
			mCartoonBg.SetColor(0x000000FF);

			RgContainer tCont = RgCreator.CreateContainer(tRgCont, "CartoonCont", 0, 0, 6, 0);
			RgTexture tPicture = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_3_1", "cartoon_3_1", 0, 0, 0, UIWidget.Pivot.Center);
			tPicture.SetWH(Cf.screenToAppWidth, Cf.screenToAppHeight);

			RgTexture tCar = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_3_12", "cartoon_3_12", -173, -54, 1, UIWidget.Pivot.Center);
			tCar.SetWHScale(fltW, fltH);

			RgTexture tCarAdd = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_3_13", "cartoon_3_13", -213, -29, 2, UIWidget.Pivot.Center);
			tCarAdd.SetWHScale(fltW, fltH);

			RgTexture tCarAdd2 = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_3_14", "cartoon_3_14", -144, -54, 2, UIWidget.Pivot.Center);
			tCarAdd2.SetWHScale(fltW, fltH);

			RgTexture tCarAdd3 = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_3_5", "cartoon_3_5", 0, 0, 3, UIWidget.Pivot.Center);
			tCarAdd3.SetWHScale(fltW, fltH);
			RgTexture tCarAdd6 = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_3_16", "cartoon_3_16", -270, 58, 5, UIWidget.Pivot.Center);
			tCarAdd6.SetWHScale(fltW, fltH);
			RgTexture tCarAdd7 = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_3_18", "cartoon_3_18", 292, -29, 5, UIWidget.Pivot.Center);
			tCarAdd7.SetWHScale(fltW, fltH);


			NextCartoonDelegate();
		}
		/// <summary>
		/// 场景4播放
		/// </summary>
		private void PlayCartoonFour()
		{
			// Scene 4. The base picture appears at once and the car after 0.5 seconds with voice
			// c007. When the voice callback runs, the second part appears after one clip length,
			// and the advance is armed after a second clip length. For example, a 3.2-second clip
			// gives 3.2 seconds plus 3.2 seconds, then the 5-second auto-click.
			float tFlt = 0f;
			RgContainer tRgCont = RgCreator.CreateContainer(CartoonCont, "tRgCont", 0, 0, 5, 0);
			RgTexture tPicture = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_4_1", "cartoon_4_1", 0, 0, 0, UIWidget.Pivot.Center);
			tPicture.SetWH(Cf.screenToAppWidth, Cf.screenToAppHeight);

			CartoonCont.RegisterDelay(delegate()
			{
				RgTexture tCar = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_4_12", "cartoon_4_12", -142, 54, 1, UIWidget.Pivot.Center);
				tCar.SetWHScale(fltW, fltH);
				mEsound = Sound.instance.PlayGuide("c007", delegate()
				{
					if (mEsound != null && mEsound.audioSource != null && mEsound.audioSource.clip != null)
					{
						tFlt = UtilG.FloatOne(mEsound.audioSource.clip.length);
					}
					else
					{
						tFlt = 0.5f;
					}
					CartoonCont.RegisterDelay(delegate()
					{
						RgTexture tCarAdd = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_4_13", "cartoon_4_13", 93, 192, 2, UIWidget.Pivot.Center);
						tCarAdd.SetWHScale(fltW, fltH);
						// The clip length is read again, and the 0.5-second fallback applies if
						// the sound or its clip is gone by now.
						if (mEsound != null && mEsound.audioSource != null && mEsound.audioSource.clip != null)
						{
							tFlt = UtilG.FloatOne(mEsound.audioSource.clip.length);
						}
						else
						{
							tFlt = 0.5f;
						}
						CartoonCont.RegisterDelay(delegate()
						{
							mIsNextCartoon = true;
							NextCartoonDelegate();
						}, tFlt);
					}, tFlt);
				}, delegate(bool dis)
					{
					});
			}, 0.5f);
		}
		/// <summary>
		/// 场景4 add
		/// </summary>
		private void PlayCartoonFourADD()
		{
			// Shows all of Scene 4 at once and arms the advance; the flag was already set by
			// ClickNextCartoon.
			RgContainer tRgCont = RgCreator.CreateContainer(CartoonCont, "tRgCont", 0, 0, 5, 0);
			RgTexture tPicture = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_4_1", "cartoon_4_1", 0, 0, 0, UIWidget.Pivot.Center);
			tPicture.SetWH(Cf.screenToAppWidth, Cf.screenToAppHeight);

			RgTexture tCar = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_4_12", "cartoon_4_12", -142, 54, 1, UIWidget.Pivot.Center);
			tCar.SetWHScale(fltW, fltH);

			RgTexture tCarAdd = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_4_13", "cartoon_4_13", 93, 192, 2, UIWidget.Pivot.Center);
			tCarAdd.SetWHScale(fltW, fltH);

			NextCartoonDelegate();
		}
	}
}
