/*
 * Builds the tutorial's dialogue scenes and holds a few helpers for leaving it: a video intro, a
 * one-shot server request and a jump back to the home map. CreateScene looks up both characters
 * with GetUnitInfo, makes a Scene with Scene.Create under mCont, adds it to sceneList and gives it
 * exactly one line of speech through AddSay. Each Scene keeps its layout in fields until Process
 * builds the widgets from its first say entry and calls Next(null) to start talking. The An*
 * methods move containers that Process created, so they only have an effect after Process has run.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// 类说明：						用于写各种引导
/// </summary>
namespace com.rg.RgOne
{
    /// <summary>
    /// 类名：						UGuide
    /// 用途：						一开始需要解说一下游戏玩法的引导界面
    /// 功能：						1、设置新手引导剧情
    ///                             2、播放引导剧情内容
    /// </summary>
    public partial class UGuide : RgContainer
    {
        /// <summary>
        /// Sends the "action" request with its fixed query string through uMain. It then
        /// unregisters itself from timed updates, so each registration fires the request once.
        /// </summary>
        void SendFightHttp()
        {
            RgNetwork.SendHttp(UI.instance.uMain, "action", "&key=f1&a=100000&b=500049", 0);
            // Without this the timed update would call the method again and resend the request on
            // every tick.
            UnRegisterTimedUpdate(SendFightHttp);
        }

        /// <summary>
        /// 播放剧情片头视频
        /// </summary>
        void PlayVideo()
        {
            // Unity's Handheld.PlayFullScreenMovie on a black background. CancelOnInput lets a tap
            // end the video early, and AspectFit scales it without cropping.
            var tResult = Handheld.PlayFullScreenMovie("guidevideo.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.AspectFit);
            // The result is only logged and nothing branches on it, so a video that fails to play
            // still lets the guide carry on.
            UtilG.Log("PlayVideo    tResult = " + tResult);
        }
        
        /// <summary>
        /// 测试直接返回地图
        /// </summary>
        void BcakClick()
        {
            // Leaves the fight for the home scene: it clears fight sounds and results, starts
            // loading Home, flags the loader and resets World before removing the UI panels.
            UtilG.Log("返回地图");
            Sound.instance.RemoveFightResult();
            mRt.RemoveFightResult();
            // Home loading starts before the panels are removed below, so the loader runs while
            // the old UI is torn down.
            ULoading.BeginLoadScene(RDScene.Home);
            mRt.uLoading.ifError = true;
            World.instance.Reset();

            // Removes each fight, menu and map panel that could still be open, so none of them
            // stays above the home UI.
            mRt.RemoveUFight();
            mRt.RemoveUMenu();
            mRt.RemoveHomeMenu();
            mRt.RemoveHomeInfo();
            mRt.RemoveInitial();
            // Resets the home menu type to Undefined along with the panels, so the home menu does
            // not reopen on a stale selection.
            Cf.HOMEMENU_TYPE = Cf.BuildEnum.Undefined;
            mRt.RemoveWinPk();
            mRt.RemoveWinUnderCity();
            mRt.RemoveWinSelectLevels();
            mRt.RemoveWorldMap();
            //初始化强制初始UI不为空;
            mRt.UpdateInitial(false);
        }

        /// <summary>
        /// 创建镜头方法
        /// </summary>
        /// <param name="_leftId">相左出现英雄ID</param>
        /// <param name="_rightId">相右出现英雄ID</param>
        /// <param name="_sayStr">需要说什么</param>
        /// <param name="_soundName">配音文件</param>
        /// <param name="_whoSay">说话者所在位置</param>
        /// <param name="_leftFaceId">左侧表情</param>
        /// <param name="_rightFaceId">右侧表情</param>
        /// <param name="_isLeftTween">左侧英雄是否需要差入效果</param>
        /// <param name="_isRightTween">右侧英雄是否需要插入效果</param>
        Scene CreateScene(int _leftId,int _rightId,string _sayStr,string _soundName ="",bool _whoSay =false,int _leftFaceId =1,int _rightFaceId=1 ,bool _isLeftTween= false , bool _isRightTween= false)
        {
            //获取左右英雄的信息
            List<string> tLeftHeroInfo =GetUnitInfo(_leftId);
            // GetUnitInfo always returns three entries (resource name, localized display name,
            // face prefix), so the [0]–[2] indexing below stays in range. Ids without a case give
            // three empty strings.
            List<string> tRightHeroInfo = GetUnitInfo(_rightId);

            // The scene is parented to this guide's mCont. Nothing is built until Process runs, so
            // these assignments only configure it.
            Scene tScene = Scene.Create(this, mCont);
            tScene.showLeftAn =_isLeftTween;
            tScene.showRightAn = _isRightTween;
            // Every scene is added to sceneList in creation order, whether or not it is played
            // later.
            sceneList.Add(tScene);
            // An empty main image makes Process use a plain clickable cover layer as the
            // background.
            tScene.mainImgName = string.Empty;


            // An empty resource name (unknown id) makes Process skip building that side's
            // character.
            tScene.leftUnitName = tLeftHeroInfo[0];
            tScene.rightUnitName = tRightHeroInfo[0];

            tScene.chatBg = "scene_6_chat_bg";

            tScene.leftSayName = tLeftHeroInfo[1];
            tScene.rightSayName = tRightHeroInfo[1];
            //公共部分到此结束..~~
            tScene.SetLeftPeople(_leftId);
            // The right side always gets scale 1.0, and the left keeps its default of 1.
            // SetRightPeople also records the id as the people type and picks the text width from
            // it.
            tScene.SetRightPeople(_rightId, 1.0f);

            string tLeftStr = string.Empty;
            // The face string is "id,prefix_face_n". For left id 3 with face 2 it becomes
            // "3,liuli_face_2". It stays empty when the unit has no face prefix, and then Process
            // creates no left face sprite.
            if(!string.IsNullOrEmpty(tLeftHeroInfo[2]))
                tLeftStr = _leftId+","+tLeftHeroInfo[2]+ "_face_"+_leftFaceId;

            string tRightStr = string.Empty;
            // Built from the unit's resource name. Right id 1 with face 1 gives
            // "1,jingyin_face_1".
            if (!string.IsNullOrEmpty(tRightHeroInfo[0]))
                tRightStr = _rightId + "," + tRightHeroInfo[0] + "_face_"+_rightFaceId;

            // false puts the speaker on the left and true on the right. Process reads this kind
            // from the first say entry to dim the other side.
            Scene.SayKind tKind= Scene.SayKind.Left;
            if (_whoSay)
            {
                tKind = Scene.SayKind.Right; ;
            } 
            else
            {
                tKind = Scene.SayKind.Left;
            }
            // The scene gets just this one line. Effect and action are left empty, and the face
            // strings travel with the say entry into Process.
            tScene.AddSay(_sayStr, _soundName, tKind, string.Empty, string.Empty, tLeftStr, tRightStr);
            return tScene;
        }

        /// <summary>
        /// 返回英雄名称和资源
        /// </summary>
        /// <param name="_id">英雄ID</param>
        /// <returns>字符串列表</returns>
        List<string> GetUnitInfo(int _id )
        {
            // Maps a unit id to [resource name, localized name from Lang table 4, face atlas
            // prefix]. The list is new on every call, so callers may keep it.
            var tTempStr = new List<string>();
            tTempStr.Clear();

            switch (_id)
            {
                // Ids 1–17 each map to a texture name, a Lang entry from 1000 upward and a face
                // prefix, which is mostly the same as the texture name.
                case 1:
                    tTempStr.Add("jingyin");
                    tTempStr.Add(Lang.inst().Get(4, 1000));
                    tTempStr.Add("jingyin");
                    break;
                case 2:
                    tTempStr.Add("jieyi");
                    tTempStr.Add(Lang.inst().Get(4, 1001));
                    tTempStr.Add("jieyi");
                    break;
                case 3:
                    tTempStr.Add("liuli");
                    tTempStr.Add(Lang.inst().Get(4, 1002));
                    tTempStr.Add("liuli");
                    break;
                case 4:
                    tTempStr.Add("shanhu");
                    tTempStr.Add(Lang.inst().Get(4, 1003));
                    tTempStr.Add("shanhu");
                    break;
                case 5:
                    tTempStr.Add("baibaihe");
                    tTempStr.Add(Lang.inst().Get(4, 1004));
                    tTempStr.Add("baibaihe");
                    break;
                case 6:
                    tTempStr.Add("hucilang");
                    tTempStr.Add(Lang.inst().Get(4, 1005));
                    tTempStr.Add("hucilang");
                    break;
                case 7:
                    tTempStr.Add("huapiaogui");
                    tTempStr.Add(Lang.inst().Get(4, 1006));
                    tTempStr.Add("huapiaogui");
                    break;
                case 8:
                    tTempStr.Add("hezi");
                    tTempStr.Add(Lang.inst().Get(4, 1007));
                    tTempStr.Add("hezi");
                    break;
                case 9:
                    tTempStr.Add("shenzhu");
                    tTempStr.Add(Lang.inst().Get(4, 1008));
                    tTempStr.Add("shenzhu");
                    break;
                case 10:
                    tTempStr.Add("shuangmianhu");
                    tTempStr.Add(Lang.inst().Get(4, 1009));
                    tTempStr.Add("shuangmianhu");
                    break;
                case 11:
                    tTempStr.Add("beimihu");
                    tTempStr.Add(Lang.inst().Get(4, 1010));
                    tTempStr.Add("beimihu");
                    break;
                case 12:
                    tTempStr.Add("yeque");
                    tTempStr.Add(Lang.inst().Get(4, 1011));
                    tTempStr.Add("yeque");
                    break;
                case 13:
                    tTempStr.Add("lingyin");
                    tTempStr.Add(Lang.inst().Get(4, 1012));
                    tTempStr.Add("jieyi");
                    break;
                case 14:
                    tTempStr.Add("lihua");
                    tTempStr.Add(Lang.inst().Get(4, 1013));
                    tTempStr.Add("lihua");
                    break;
                // Id 15 is another art variant with the same display name as id 14 (Lang 1013) and
                // the same "lihua" face prefix.
                case 15:
                    tTempStr.Add("lihua_2");
                    tTempStr.Add(Lang.inst().Get(4, 1013));
                    tTempStr.Add("lihua");
                    break;
                case 16:    //以存
                    tTempStr.Add("yicun");
                    tTempStr.Add(Lang.inst().Get(4, 1014));
                    tTempStr.Add("yicun");
                    break;
                case 17:    //月兔
                    tTempStr.Add("yuetu");
                    tTempStr.Add(Lang.inst().Get(4, 1015));
                    tTempStr.Add("yuetu");
                    break;
                // Unknown ids still yield three entries, so indexing never throws. The empty
                // strings make CreateScene and Process skip that side.
                default:
                    tTempStr.Add(string.Empty);
                    tTempStr.Add(string.Empty);
                    tTempStr.Add(string.Empty);
                    break;
            }
            return tTempStr;
        }

        /// <summary>
        ///  场景类
        /// </summary>
        public partial class Scene
        {
            /// <summary>
            /// Scene is one dialogue screen: character art, name plates, faces and a chat
            /// background, plus the queued say lines. It keeps a link back to the guide that
            /// created it, which GuideSkip uses to reach mRt.
            /// </summary>
            public UGuide guide; //主体类..~~

            public ESound mGEsound;       //音屏对象..~

            #region 场景属性

            #region 主体部分
            /// <summary>
            /// An empty name gives a plain cover background. A non-empty name loads a texture from
            /// internalNGUI/Textures/Guide that becomes the click target.
            /// </summary>
            public string mainImgName = string.Empty;
            public bool isTweenSayBg ;
            #endregion

            #region 左侧人物对象

            /// <summary>
            /// Root container that Process creates under mParentCont. RegisterDelay calls in AnPush
            /// and AnAlpha go through it, so it must exist before they are called.
            /// </summary>
            RgContainer mCont;                      //主界面对象
            RgContainer mSubCont;                   //二界面对象..~
            RgContainer mChatCont;                  //部分对象..~
            RgContainer mParentCont;

            RgLabel mChatLabel;     //本局介绍
            /// <summary>
            /// Pending say lines. Process reads index 0 unconditionally, so at least one AddSay
            /// must come before Process.
            /// </summary>
            public List<Say> sayList = new List<Say>();             //本局介绍
            public List<Say> sayFinList = new List<Say>();             //以说完的说话列表..~


            public string leftUnitName = string.Empty;

            RgContainer mLeftCont;
            /// <summary>
            /// Second container at the same spot as mLeftCont. Process moves it down 80 units when
            /// the other side is speaking.
            /// </summary>
            RgContainer mLeftContTwo;               //方便叠加的控件对象..~

            RgContainer mRightCont;
            RgContainer mRightContTwo;              //方便叠加的控件对象..~

            RgContainer mLeftTxtCont;               //左侧文字光效
            RgContainer mRightTxtCont;              //右侧文字光效

            RgTexture mLeftUnit;

            public string rightUnitName = string.Empty;
            RgTexture mRightUnit;

            public string otherUnitName = string.Empty;
            RgTexture mOtherUnit;

            public string leftSayName = string.Empty;

            /// <summary>
            /// Resting positions from SetPeoplePos. Process starts the containers 300 units outside
            /// these (left −300, right +300), and the push animations shift them by +520 and +635.
            /// </summary>
            private Vector2 mleftPeoplePos = new Vector2();
            private Vector2 mrightPeoplePos = new Vector2();
            private int mPeopleType;
            private int mSayTxtWidth;
            private float mleftPeopleScale = 1;
            private float mrightPeopleScale = 1;
            public string chatBg = string.Empty;

            /// <summary>
            /// Filled by SetFaceList from the first say entry's face string. mTextureName, mX and
            /// mY place the face sprite inside the character container.
            /// </summary>
            public FaceInfo mLeftFaceInfo = new FaceInfo();
            RgSprite mLeftFace;
            public FaceInfo mRightFaceInfo = new FaceInfo();
            RgSprite mRightFace;

            public string rightSayName = string.Empty;

            public bool mIsRotation;
            bool mIsSay;    //是否在说话

            RgTexture mainImage;

            RgTexture mLeftName;
            RgTexture mRightName;
            RgTexture mOtherName;
            RgTexture mChatBg;
            #endregion 

            #region 插入
            /// <summary>
            /// When true, Process builds only a full-screen clickable background that calls Next,
            /// with no characters, name plates or chat background.
            /// </summary>
            public bool isMiddleTween;          //是否插入动画
            #endregion 

            #region 动画过渡状态
            /// <summary>
            /// When set, the character slides in from 300 units outside its resting spot over one
            /// second, and its name plate flips in afterwards.
            /// </summary>
            public bool showLeftAn;     //左侧英雄过度动画
            public bool showRightAn;    //右侧英雄过度动画
            public bool showOtherAn;
            #endregion 

            #region 动态特效
            string currentEffect = string.Empty;

            RgContainer effectContainer;
            GameObject effectGo;
            RgContainer tEffectContainer;
            GameObject tEffectGo;
            #endregion

            #endregion

            /// <summary>
            /// Private, so scenes can only be made through Create, which sets guide and the parent
            /// container.
            /// </summary>
            private Scene()
            {
            }

            #region 动画

            /// <summary>
            /// Puts both character containers back on their resting positions at once and shows the
            /// right name plate. It does nothing to them unless both sides were built.
            /// </summary>
            public void AnPushBegin()
            {
                if (mRightCont != null && mLeftCont != null)
                {
                    mRightCont.SetPos(new Vector3(mrightPeoplePos.x, mrightPeoplePos.y, 0), false);
                    mLeftCont.SetPos(new Vector3(mleftPeoplePos.x, mleftPeoplePos.y, 0), false);
                }
                if (mRightTxtCont != null)
                    mRightTxtCont.active = true;

            }

            /// <summary>
            /// Jumps straight to the end state of AnPush's slide: left +520 and right +635 from
            /// rest, with no tween.
            /// </summary>
            public void AnPushEnd()
            {
                if (mRightCont != null && mLeftCont != null)
                {
                    mLeftCont.SetPos(new Vector3(mleftPeoplePos.x + 520, mleftPeoplePos.y, 0), false);
                    mRightCont.SetPos(new Vector3(mrightPeoplePos.x + 635, mrightPeoplePos.y, 0), false);
                }
            }

            /// <summary>
            /// Slides the left character 520 units over 0.5 s and, only after that finishes, the
            /// right one 635 units over 0.5 s. The right name plate is shown after both are done.
            /// </summary>
            public void AnPush()
            {
                if (mRightCont != null && mLeftCont != null)
                {
                    //先把人移到屏幕外
                    mRightCont.SetPos(new Vector3(mrightPeoplePos.x, mrightPeoplePos.y, 0), false);
                    mLeftCont.SetPos(new Vector3(mleftPeoplePos.x, mleftPeoplePos.y, 0), false);
                    // The onFinished handlers are added with NGUI's one-shot flag, so they are
                    // removed after they fire once.
                    var tTweenPos = mLeftCont.SetTweenTowardPos(mleftPeoplePos.x + 520, mleftPeoplePos.y, 0.5f, UITweener.Style.Once);
                    EventDelegate.Add(tTweenPos.onFinished, delegate()
                    {
                        tTweenPos = mRightCont.SetTweenTowardPos(mrightPeoplePos.x + 635, mrightPeoplePos.y, 0.5f, UITweener.Style.Once);
                        EventDelegate.Add(tTweenPos.onFinished, delegate()
                        {
                            if (mRightTxtCont != null)
                                mRightTxtCont.active = true;
                        }, true);

                    }, true);
                }

                // Runs independently of the slide, and only when a main image was loaded.
                if (mainImage != null)
                {
                    // Shakes the main image in five 0.1 s steps chained by RegisterDelay: Z +2,
                    // −2, −2, +2, then a tween back to 0 so it comes to rest level.
                    var tTweenRot = mainImage.SetTweenRot(0, 0, 2, 0.1f, UITweener.Style.Once);
                    UtilG.Log("RgTweenRotation 0");
                    mCont.RegisterDelay(delegate()
                    {
                        tTweenRot = mainImage.SetTweenRot(0, 0, -2, 0.1f);

                        mCont.RegisterDelay(delegate()
                        {
                            tTweenRot = mainImage.SetTweenRot(0, 0, -2, 0.1f);

                            mCont.RegisterDelay(delegate()
                            {
                                tTweenRot = mainImage.SetTweenRot(0, 0, 2, 0.1f);

                                mCont.RegisterDelay(delegate()
                                {
                                    tTweenRot = mainImage.SetTweenTowardRot(0, 0, 0, 0.1f);

                                }, 0.1f);
                            }, 0.1f);

                        }, 0.1f);


                    }, 0.1f);
                }
            }

            /// <summary>
            /// Moves the third unit from (330, −320) to (1020, −320) over 0.5 s and hides its name.
            /// It does nothing when no third unit exists.
            /// </summary>
            public void AnRun()
            {
                if (mOtherUnit != null)
                {
                    //先把人移到屏幕外
                    mOtherUnit.SetPos(new Vector3(330, -320, 0), false);
                    var tTweenPos = mOtherUnit.SetTweenTowardPos(1020, -320, 0.5f, UITweener.Style.Once);

                    if (mOtherName != null)
                        mOtherName.active = false;

                }
            }

            /// <summary>
            /// Returns the third unit to the AnRun start point and shows its name again, ready for
            /// AnRun.
            /// </summary>
            public void AnRunBegin()
            {
                if (mOtherUnit != null)
                    mOtherUnit.SetPos(new Vector3(330, -320, 0), false);

                if (mOtherName != null)
                    mOtherName.active = true;
            }

            /// <summary>
            /// Snaps the right character to rest, waits 2.5 s on uMain's timer, then slides it 635
            /// units over 1.5 s and shows the right name plate.
            /// </summary>
            public void AnGoAway()
            {
                if (mRightCont != null)
                {
                    mRightCont.SetPos(new Vector3(mrightPeoplePos.x, mrightPeoplePos.y, 0), false);

                    // The delay runs on uMain rather than this scene's container, so it still
                    // fires if the scene's widgets are gone. The null check below covers a tween
                    // that could not be created.
                    UI.instance.uMain.RegisterDelay(delegate()
                    {
                        var tTweenPos = mRightCont.SetTweenTowardPos(mrightPeoplePos.x + 635, mrightPeoplePos.y, 1.5f, UITweener.Style.Once);
                        if (tTweenPos == null) return;
                        EventDelegate.Add(tTweenPos.onFinished, delegate()
                        {
                            if (mRightTxtCont != null)
                                mRightTxtCont.active = true;
                        }, true);
                    }, 2.5f);
                }

            }

            /// <summary>
            /// 淡化消失动画
            /// </summary>
            public void AnAlpha()
            {
                // Fades the left unit art and face to alpha 0 over 1.1 s. The effect container is
                // destroyed only once the fade has finished.
                if (mLeftCont != null)
                {
                    mLeftUnit.SetTweenTowardAlpha(0, 1.1f, UITweener.Style.Once);
                    mLeftFace.SetTweenTowardAlpha(0, 1.1f, UITweener.Style.Once);
                    // The 1.1 s delay matches the fade length, so the effect disappears together
                    // with the faded character.
                    mCont.RegisterDelay(delegate()
                    {
                        if (effectContainer != null)
                            effectContainer = UtilG.Destory(effectContainer);
                    }, 1.1f);

                }
            }
            #endregion

            #region 工具方法

            /// <summary>
            /// Plays the dialogue particle prefab at a fixed local position (280, −245) under the
            /// given container and returns its GameObject so the caller can remove it.
            /// </summary>
            GameObject AddGuideEffect(RgContainer _parent, Cf.ElementEnum ele, int star)
            {
                GameObject tEfx = null;
                string tEffect = "Effect/Rg/Prefab/2014_12_06/jiejiexiaoguo_duihuayong";
                tEfx = Util3D.PlayParticleEffect(_parent.tf, tEffect, new Vector3(280, -245, 0), -1f, -1f);
                // Scale 57 on all three axes sizes the particle to the UI's coordinate units.
                tEfx.transform.localScale = new Vector3(57, 57, 57);
                // Putting the whole hierarchy on Layer_UI makes it render together with the UI
                // widgets.
                UtilG.SetTreeLayer(tEfx.transform, "Layer_UI");
                return tEfx;
            }

            //小艾文字特效
            GameObject AddSayEffect(RgContainer _parent, float locx)
            {
                GameObject tEfx = null;
                string tEffect = "Effect/Rg/Prefab/2014_12_05/pingmuliangdian";
                // Same setup as AddGuideEffect with a different prefab. Only x is chosen by the
                // caller, and y is fixed at −200 below the text.
                tEfx = Util3D.PlayParticleEffect(_parent.tf, tEffect, new Vector3(locx, -200, 0), -1f, -1f);
                tEfx.transform.localScale = new Vector3(57, 57, 57);
                UtilG.SetTreeLayer(tEfx.transform, "Layer_UI");
                return tEfx;
            }

            #endregion

            #region 外部功能

            /// <summary>
            /// The only way to make a Scene. It stores the owning guide and the parent container
            /// and builds nothing until Process runs.
            /// </summary>
            public static Scene Create(UGuide _guide, RgContainer _parentCont)
            {
                var tCont = new Scene();
                tCont.guide = _guide;
                tCont.mParentCont = _parentCont;
                return tCont;
            }

            /// <summary>
            /// Only appends a line to sayList. Process reads the face strings and the kind of the
            /// first entry only.
            /// </summary>
            public void AddSay(string _str, string _sound = "", SayKind _kind = 0, string _effect = "", string _action = "", string _leftFace = "", string _rightFace = "")
            {
                var tSay = new Say();
                tSay.content = _str;
                tSay.sound = _sound;
                tSay.sayKind = _kind;
                tSay.effect = _effect;
                tSay.action = _action;

                tSay.leftFace = _leftFace;
                tSay.rightFace = _rightFace;

                // Lines stay in the order they were added.
                sayList.Add(tSay);
            }

            /// <summary>
            /// Stores only the resting position and scale. Unlike SetRightPeople, it does not
            /// change mPeopleType or the text width.
            /// </summary>
            public void SetLeftPeople(int _type, float _flt=1)
            {
                mleftPeoplePos = SetPeoplePos(_type);
                mleftPeopleScale = _flt;
            }

            /// <summary>
            /// The right side decides the people type and the dialogue text width, both derived
            /// from _type.
            /// </summary>
            public void SetRightPeople(int _type, float _flt = 1)
            {
                mPeopleType = _type;
                mrightPeoplePos = SetPeoplePos(_type);
                mSayTxtWidth = SetSayTxtWidth(_type);
                mrightPeopleScale = _flt;
            }

            /// <summary>
            /// Skip handler: Dispose runs first, and then the current guide step decides what
            /// follows. Only step one builds the home UI, and every other step only logs.
            /// </summary>
            void GuideSkip(GameObject _go)
            {
                // Dispose comes before InitHomeUI, so the scene's widgets are gone before the home
                // UI is created.
                Dispose();
				//判断是哪块新手引导动画
			    if (Cf.GUIDE_STEP == Cf.GuideStep.Step_one)
			    {
                    // Step one ends the opening story, so the home UI is initialised here with
                    // false.
                    guide.mRt.InitHomeUI(false);
				    UtilG.Log("新手引导【1】文案跳过");
			    }
			    else if (Cf.GUIDE_STEP == Cf.GuideStep.Step_two)
			    {
				    UtilG.Log("新手引导【2】文案跳过");
			    }
			    else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_three)
			    {
				    UtilG.Log("新手引导【3】文案跳过");
			    }
			    else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_four)
			    {
				    UtilG.Log("新手引导【4】文案跳过");
			    }
			    else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_five)
			    {
				    UtilG.Log("新手引导【5】文案跳过");
			    }
			    else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_six)
			    {
				    UtilG.Log("新手引导【6】文案跳过");
			    }
			    else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_seven)
			    {
				    UtilG.Log("新手引导【7】文案跳过");
			    }
			    else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_eight)
			    {
				    UtilG.Log("新手引导【8】文案跳过");
			    }
			    else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_nine)
			    {
				    UtilG.Log("新手引导【9】文案跳过");
			    }
			    else if(Cf.GUIDE_STEP == Cf.GuideStep.Step_ten)
			    {
				    UtilG.Log("新手引导【10】文案跳过");
			    }
            }

            /// <summary>
            /// Builds every widget for the scene under a new container and then calls Next(null) to
            /// show the first line. It needs sayList to have at least one entry and should be
            /// called once per scene, because each call creates fresh containers.
            /// </summary>
            public void Process()
            {
                // mSubCont holds all the scene's visuals, so they share one parent inside mCont.
                mCont = RgCreator.CreateContainer(mParentCont, "Scene_Cont");
                mSubCont = RgCreator.CreateContainer(mCont, "Scene_Cont_Sub");

                #region 表情
                bool tHasLeftFace = true;
                bool tHasRightFace = true;

                // A missing face string leaves that side's face sprite uncreated. The later
                // highlight code checks for null before tinting it.
                if (string.IsNullOrEmpty(sayList[0].leftFace))
                    tHasLeftFace = false;
                else
                {
                    mLeftFaceInfo = SetFaceList(sayList[0].leftFace);
                }

                if (string.IsNullOrEmpty(sayList[0].rightFace))
                    tHasRightFace = false;
                else
                {
                    mRightFaceInfo = SetFaceList(sayList[0].rightFace);
                }
                #endregion

                #region 主体对象

                // Normal dialogue mode. The else branch builds only a clickable full-screen
                // background for the insert mode.
                if (!isMiddleTween)
                {
                    if (string.IsNullOrEmpty(mainImgName))
                    {
                        //背景图
                        RgSprite _bg = UtilUI.CreateCoverLayer(mSubCont);
                        _bg.GetEventLis().onClick += ClickNextSay;
                    }
                    else
                    {
                        mainImage = RgCreator.CreateTexture(mSubCont, "internalNGUI/Textures/Guide/" + mainImgName, mainImgName);
                        // Scales by width to the screen plus 10 units, keeping the aspect ratio.
                        // For a screen width of 1136 and a 1024-wide image, scale = 1146 / 1024 ≈
                        // 1.119, so the height grows by the same factor.
                        var tTempScale = (Cf.screenToAppWidth + 10) / mainImage.Width;
                        mainImage.SetWH(mainImage.Width * tTempScale, mainImage.Height * tTempScale);
                        mainImage.GetEventLis().onClick += ClickNextSay;
                    }

                    #region 聊天元素


                    #region START

                    // The slide-in lasts 1 s and the name-plate flip 0.2 s. The chat background
                    // waits for both (1.2 s).
                    var tTweenTims = 1f;
                    var tTweenNameTims = 0.2f;


                    // The left side is built only when CreateScene found a resource name for the
                    // left id.
                    if (!string.IsNullOrEmpty(leftUnitName))
                    {
                        //左右动画放入父容器..~
                        mLeftCont = RgCreator.CreateContainer(mSubCont, "Left_Cont", mleftPeoplePos.x - 300, mleftPeoplePos.y, 0);
                        mLeftCont.RegulateAdapter();
                        mLeftContTwo = RgCreator.CreateContainer(mSubCont, "Left_Cont_two", mleftPeoplePos.x - 300, mleftPeoplePos.y, 0);
                        mLeftContTwo.RegulateAdapter();

                        mLeftTxtCont = RgCreator.CreateContainer(mSubCont, "LeftTxt_Cont", 356, -125, 0);
                        mLeftTxtCont.RegulateAdapter();
                        // Animated entry: the name plate starts turned −90° on X, the containers
                        // start 300 units left of rest and tween in, and the plate rotates in once
                        // the slide is over.
                        if (showLeftAn)
                        {
                            //设置状态..~
                            mLeftTxtCont.tf.eulerAngles = new Vector3(-90, 0, 0);

                            mLeftUnit = RgCreator.CreateTexture(mLeftCont, "externalNGUI/Textures/Guide/" + leftUnitName, leftUnitName, 0, 0, 6, UIWidget.Pivot.BottomLeft);

                            //创建..~
                            var tTempSprite = RgCreator.CreateSprite(mLeftTxtCont, "internalNGUI/Atlas/Base/Base", "flag_131", 0, 0, 6, UIWidget.Pivot.Center);
                            tTempSprite.SetStyle(UIBasicSprite.Type.Sliced);
                            tTempSprite.SetWH(180, 48);

                            RgCreator.CreateSprite(mLeftTxtCont, "internalNGUI/Atlas/Base/Base", "flag_30", 66, 0, 7, UIWidget.Pivot.Center);

                            var tTempLabel = RgCreator.CreateText(mLeftTxtCont, leftSayName, -10, 0, 7, 24, UIWidget.Pivot.Center, 0, 0xfaecbbff);
                            tTempLabel.Overflow = UILabel.Overflow.ShrinkContent;
                            tTempLabel.SetWH(134, 24);

                            if (tHasLeftFace)
                                mLeftFace = RgCreator.CreateSprite(mLeftCont, "externalNGUI/Atlas/Face/Face", mLeftFaceInfo.mTextureName, mLeftFaceInfo.mX, mLeftFaceInfo.mY, 8, UIWidget.Pivot.BottomLeft);


                            // Both left containers tween together, so the stacked art stays lined
                            // up during the slide.
                            mLeftCont.SetTweenTowardPos(mleftPeoplePos.x, mleftPeoplePos.y, tTweenTims, UITweener.Style.Once);
                            mLeftContTwo.SetTweenTowardPos(mleftPeoplePos.x, mleftPeoplePos.y, tTweenTims, UITweener.Style.Once);


                            // Waits the full slide time before flipping the name plate, so it
                            // appears only once the character has arrived.
                            mLeftTxtCont.RegisterDelay(delegate()
                            {
                                var tTweenPosOne = mLeftTxtCont.SetTweenRot(90, 0, 0, tTweenNameTims, UITweener.Style.Once);
                            }, tTweenTims);
                        }
                        else
                        {
                            // Static entry: both containers are placed on the resting spot at
                            // once, and the name plate is built upright.
                            mLeftCont.SetPos(new Vector3(mleftPeoplePos.x, mleftPeoplePos.y, 0), false);
                            mLeftContTwo.SetPos(new Vector3(mleftPeoplePos.x, mleftPeoplePos.y, 0), false);

                            mLeftUnit = RgCreator.CreateTexture(mLeftCont, "externalNGUI/Textures/Guide/" + leftUnitName, leftUnitName, 0, 0, 2, UIWidget.Pivot.BottomLeft);

                            //创建..~
                            var tTempSprite = RgCreator.CreateSprite(mLeftTxtCont, "internalNGUI/Atlas/Base/Base", "flag_131", 0, 0, 6, UIWidget.Pivot.Center);
                            tTempSprite.SetStyle(UIBasicSprite.Type.Sliced);
                            tTempSprite.SetWH(180, 48);

                            RgCreator.CreateSprite(mLeftTxtCont, "internalNGUI/Atlas/Base/Base", "flag_30", 66, 0, 7, UIWidget.Pivot.Center);

                            var tTempLabel = RgCreator.CreateText(mLeftTxtCont, leftSayName, -10, 0, 7, 24, UIWidget.Pivot.Center, 0, 0xfaecbbff);
                            tTempLabel.Overflow = UILabel.Overflow.ShrinkContent;
                            tTempLabel.SetWH(134, 24);

                            if (tHasLeftFace)
                                mLeftFace = RgCreator.CreateSprite(mLeftCont, "externalNGUI/Atlas/Face/Face", mLeftFaceInfo.mTextureName, mLeftFaceInfo.mX, mLeftFaceInfo.mY, 8, UIWidget.Pivot.BottomLeft);
                        }

                        // Mirrors the left character: the pivots change to BottomRight and both
                        // containers turn 180° on Y, so the art faces the other way while keeping
                        // its anchor.
                        if (mIsRotation)
                        {
                            mLeftUnit.SetAlign(UIWidget.Pivot.BottomRight);
                            mLeftFace.SetAlign(UIWidget.Pivot.BottomRight);
                            mLeftUnit.SetPos(new Vector3(0, 0, 0), false);
                            mLeftFace.SetPos(new Vector3(mLeftFaceInfo.mX, mLeftFaceInfo.mY, 0), false);

                            mLeftCont.tf.eulerAngles = new Vector3(0, 180, 0);
                            mLeftContTwo.tf.eulerAngles = new Vector3(0, 180, 0);
                        }

                    }
                    if (!string.IsNullOrEmpty(rightUnitName))
                    {
                        // Mirror of the left setup: the containers start 300 units right of rest
                        // and the name plate sits at x = −356. The plate's icon and label offsets
                        // are mirrored too (−66 and +10).
                        mRightCont = RgCreator.CreateContainer(mSubCont, "Right_Cont", mrightPeoplePos.x + 300, mrightPeoplePos.y, 0);
                        mRightCont.RegulateAdapter();
                        mRightContTwo = RgCreator.CreateContainer(mSubCont, "Right_Cont", mrightPeoplePos.x + 300, mrightPeoplePos.y, 0);
                        mRightContTwo.RegulateAdapter();

                        mRightTxtCont = RgCreator.CreateContainer(mSubCont, "RightTxt_Cont", -356, -125, 0);
                        mRightTxtCont.RegulateAdapter();
                        // Same entry sequence as the left side: the containers slide in for 1 s,
                        // then the name plate turns in for 0.2 s.
                        if (showRightAn)
                        {
                            //设置状态..~
                            mRightTxtCont.tf.eulerAngles = new Vector3(-90, 0, 0);

                            mRightUnit = RgCreator.CreateTexture(mRightCont, "externalNGUI/Textures/Guide/" + rightUnitName, rightUnitName, 0, 0, 6, UIWidget.Pivot.BottomRight);

                            var tTempSprite = RgCreator.CreateSprite(mRightTxtCont, "internalNGUI/Atlas/Base/Base", "flag_131", 0, 0, 6, UIWidget.Pivot.Center);
                            tTempSprite.SetStyle(UIBasicSprite.Type.Sliced);
                            tTempSprite.SetWH(180, 48);
                            RgCreator.CreateSprite(mRightTxtCont, "internalNGUI/Atlas/Base/Base", "flag_30", -66, 0, 7, UIWidget.Pivot.Center);

                            var tTempLabel = RgCreator.CreateText(mRightTxtCont, rightSayName, 10, 0, 7, 24, UIWidget.Pivot.Center, 0, 0xfaecbbff);
                            tTempLabel.Overflow = UILabel.Overflow.ShrinkContent;
                            tTempLabel.SetWH(134, 24);

                            if (tHasRightFace)
                                mRightFace = RgCreator.CreateSprite(mRightCont, "externalNGUI/Atlas/Face/Face", mRightFaceInfo.mTextureName, mRightFaceInfo.mX, mRightFaceInfo.mY, 8, UIWidget.Pivot.BottomRight);

                            mRightCont.SetTweenTowardPos(mrightPeoplePos.x, mrightPeoplePos.y, tTweenTims, UITweener.Style.Once);
                            mRightContTwo.SetTweenTowardPos(mrightPeoplePos.x, mrightPeoplePos.y, tTweenTims, UITweener.Style.Once);

                            mRightTxtCont.RegisterDelay(delegate()
                            {
                                var tTweenPosOne = mRightTxtCont.SetTweenRot(90, 0, 0, tTweenNameTims, UITweener.Style.Once);

                            }, tTweenTims);
                        }
                        else
                        {
                            mRightCont.SetPos(new Vector3(mrightPeoplePos.x, mrightPeoplePos.y, 0), false);
                            mRightContTwo.SetPos(new Vector3(mrightPeoplePos.x, mrightPeoplePos.y, 0), false);

                            mRightUnit = RgCreator.CreateTexture(mRightCont, "externalNGUI/Textures/Guide/" + rightUnitName, rightUnitName, 0, 0, 6, UIWidget.Pivot.BottomRight);

                            var tTempSprite = RgCreator.CreateSprite(mRightTxtCont, "internalNGUI/Atlas/Base/Base", "flag_131", 0, 0, 6, UIWidget.Pivot.Center);
                            tTempSprite.SetStyle(UIBasicSprite.Type.Sliced);
                            tTempSprite.SetWH(180, 48);
                            RgCreator.CreateSprite(mRightTxtCont, "internalNGUI/Atlas/Base/Base", "flag_30", -66, 0, 7, UIWidget.Pivot.Center);

                            var tTempLabel = RgCreator.CreateText(mRightTxtCont, rightSayName, 10, 0, 7, 24, UIWidget.Pivot.Center, 0, 0xfaecbbff);
                            tTempLabel.Overflow = UILabel.Overflow.ShrinkContent;
                            tTempLabel.SetWH(134, 24);

                            if (tHasRightFace)
                                mRightFace = RgCreator.CreateSprite(mRightCont, "externalNGUI/Atlas/Face/Face", mRightFaceInfo.mTextureName, mRightFaceInfo.mX, mRightFaceInfo.mY, 8, UIWidget.Pivot.BottomRight);
                        }
                    }

                    #region 本期提账号效

                    // Marks the speaker of the first line: the silent side's art and face are
                    // tinted with 0xffffff00, and its second container drops 80 units.
                    if (sayList[0].sayKind == SayKind.Right)
                    {
                        if (mLeftUnit != null && mLeftFace != null)
                        {
                            mLeftUnit.SetColor(0xffffff00);
                            mLeftFace.SetColor(0xffffff00);
                        }
                        // mLeftContTwo is checked apart from the art, so it is moved even if the
                        // tint could not be applied.
                        if (mLeftContTwo != null)
                            mLeftContTwo.SetPos(new Vector3(mleftPeoplePos.x, mleftPeoplePos.y - 80, 0), false);
                    }
                    else if (sayList[0].sayKind == SayKind.Left)
                    {
                        if (mRightUnit != null && mRightFace != null)
                        {
                            mRightUnit.SetColor(0xffffff00);
                            mRightFace.SetColor(0xffffff00);
                        }

                        if (mRightContTwo != null)
                            mRightContTwo.SetPos(new Vector3(mrightPeoplePos.x, mrightPeoplePos.y - 80, 0), false);
                    }
                    #endregion

                    #endregion

                    #region 对话背景
                    // The chat box sits 210 units below centre at depth 5, so it stays behind
                    // name-plate widgets at depth 6–7.
                    mChatBg = RgCreator.CreateTexture(mSubCont, "internalNGUI/Textures/Guide/" + chatBg, chatBg, 0, -210, 5, UIWidget.Pivot.Center);
                    mChatBg.RegulateAdapter();
                    // Sliced with 100/20 borders, so widening it to the screen width plus 150
                    // stretches only its middle and keeps the edges intact.
                    mChatBg.SetStyle(UIBasicSprite.Type.Sliced, new Vector4(100, 20, 100, 20));
                    mChatBg.SetWH(Cf.screenToAppWidth + 150, 174);

                    // When set, the chat box starts edge-on and rotates in with a bounce after 1.2
                    // s, once the characters and name plates have finished.
                    if (isTweenSayBg)
                    {
                        mChatBg.tf.eulerAngles = new Vector3(-90, 0, 0);

                        mSubCont.RegisterDelay(delegate()
                        {
                            var tTweenPosOne = mChatBg.SetTweenRot(90, 0, 0, tTweenNameTims, UITweener.Style.Once, false);
                            tTweenPosOne.method = UITweener.Method.BounceIn;
                        }, tTweenTims + tTweenNameTims);
                    }

                    #endregion ~~

                    #endregion
                }
                else
                {
                    //插入式动画..

                    if (string.IsNullOrEmpty(mainImgName))
                    {
                        // Insert mode without an image: a 0x000000ff-tinted sliced sprite 10 units
                        // larger than the screen, which also catches clicks.
                        var _bg = RgCreator.CreateSprite(mSubCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 0, UIWidget.Pivot.Center);

                        _bg.SetStyle(UIBasicSprite.Type.Sliced);
                        _bg.SetColor(0x000000ff);
                        _bg.SetWH(Cf.screenToAppWidth + 10, Cf.screenToAppHeight + 10);

                        // In insert mode clicks call Next directly instead of ClickNextSay.
                        _bg.GetEventLis().onClick += Next;

                    }
                    else
                    {
                        // The image is stretched to exactly the screen size, without keeping its
                        // aspect ratio as the normal mode does.
                        var tMainImg = RgCreator.CreateTexture(mSubCont, "internalNGUI/Textures/Guide/" + mainImgName, mainImgName);
                        tMainImg.SetWH(Cf.screenToAppWidth, Cf.screenToAppHeight);
                        tMainImg.GetEventLis().onClick += Next;
                    }

                }
                #endregion

                #region 说话部分
                // Everything is built before the first line starts, so Next can rely on the
                // containers and labels created above.
                Next(null); //开始说话..~
                #endregion

            }

            #endregion

        }
        
    }

}
