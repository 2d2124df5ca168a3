/*
 * Builds guide cartoon frames five through nine and a closing text screen. Each comes as a pair of
 * methods: a timed version and an ADD version. The timed version adds textures to a container and
 * chains CartoonCont.RegisterDelay callbacks, often timed by the length of a guide voice clip. It
 * ends by setting mIsNextCartoon and calling NextCartoonDelegate(5f). The ADD version builds the
 * finished frame at once and calls NextCartoonDelegate(5f) with no delays or voice. Frames seven
 * to nine share the mHadSevenAdd, mHadEightAdd and mHadNineAdd flags so that whichever path runs
 * first creates the last image, and ShowLabel types a localized line through SetLabelPlayText
 * before removing CartoonCont and opening the summon screen.
 */
using com.rg.RgOne;
using UnityEngine;
using System.IO;

namespace com.rg.RgOne
{
   public partial class UGuide : RgContainer
    {
        #region 开关引导(石油引导在主场景)

        #region //5、根据声音播放
        /// <summary>
        /// Shows background cartoon_5_1, then after 0.5 s the first speech image and voice c009.
        /// When c009's callback runs, the second image and voice c010 appear after c009's clip
        /// length, and the frame ends after c010's length. Example: with clips of about 2.3 s and
        /// 1.8 s, the second image comes 2.3 s after the callback and the frame ends 1.8 s after
        /// that.
        /// </summary>
        private void PlayCartoonFive()
        {
            // tflt is captured by every nested callback, so each sound step overwrites it and the
            // next RegisterDelay reads the latest value.
            float tflt = 0f;
            //创建动画容器
            RgContainer tRgCont = RgCreator.CreateContainer(CartoonCont, "tRgCont", 0, 0, 5);
            //创建动画2
            RgTexture tCar1 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_5_1", "cartoon_5_1", 0, 0, 0);
            // The background is sized to the app-space screen, while overlay images are sized with
            // SetWHScale using fltW and fltH.
            tCar1.SetWH(Cf.screenToAppWidth, Cf.screenToAppHeight);
            //延迟播放特效
            CartoonCont.RegisterDelay(() =>
            {
                //创建标签1
                RgTexture tCarSay0 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_5_12", "cartoon_5_12", 195, 97, 1);
                tCarSay0.SetWHScale(fltW, fltH);
                // mEsound is a shared field and the callback reads the clip through it, so the
                // timing depends on that field still holding this sound when the callback runs.
                mEsound = Sound.instance.PlayGuide("c009", () =>
                {
                    // With no sound, audio source or clip, the wait falls back to 0.5 s, so the
                    // chain still advances when a voice is missing.
                    if (mEsound != null && mEsound.audioSource != null && mEsound.audioSource.clip != null)
                    {
                        tflt = UtilG.FloatOne(mEsound.audioSource.clip.length);
                    }
                    else { tflt = 0.5f; }
                    CartoonCont.RegisterDelay(() =>
                    {
                        RgTexture tCarSay1 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_5_13", "cartoon_5_13", -286, 108, 1);
                        tCarSay1.SetWHScale(fltW, fltH);
                        // c010 is played without a callback, and its clip length is read at once
                        // to time the end of the frame.
                        mEsound = Sound.instance.PlayGuide("c010");
                        if (mEsound != null && mEsound.audioSource != null && mEsound.audioSource.clip != null)
                        {
                            tflt = UtilG.FloatOne(mEsound.audioSource.clip.length);
                        }
                        else { tflt = 0.5f; }
                        CartoonCont.RegisterDelay(() =>
                        {
                            // mIsNextCartoon is set only on this timed path; PlayCartoonFiveADD
                            // calls NextCartoonDelegate without setting it.
                            mIsNextCartoon = true;
                            NextCartoonDelegate(5f);
                        }, tflt);
                    }, tflt);
                }, (bool dis) => { });
            }, 0.5f);
        }
        /// <summary>
        /// Rebuilds frame five in its final state in one step, with the background and both speech
        /// images, no delays and no voice.
        /// </summary>
        private void PlayCartoonFiveADD()
        {
            //创建动画容器
            RgContainer tRgCont = RgCreator.CreateContainer(CartoonCont, "tRgCont", 0, 0, 5);
            //创建动画2
            RgTexture tCar1 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_5_1", "cartoon_5_1", 0, 0, 0);
            tCar1.SetWH(Cf.screenToAppWidth, Cf.screenToAppHeight);
            //创建标签1
            RgTexture tCarSay0 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_5_12", "cartoon_5_12", 195, 97, 1);
            tCarSay0.SetWHScale(fltW, fltH);
            //创建标签2
            RgTexture tCarSay1 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_5_13", "cartoon_5_13", -286, 108, 1);
            tCarSay1.SetWHScale(fltW, fltH);
            NextCartoonDelegate(5f);
        }
        #endregion 5、根据声音播放
        #region //6、根据声音播放
        /// <summary>
        /// Builds the background and a drawer group, then after 0.3 s two images and voice c011.
        /// Once c011's callback runs, images 3 to 6 appear at steps of 0.5, 0.5, 0.2 and 0.5 s, and
        /// 0.5 s later the background is recolored and enlarged and the drawer is added. Example
        /// from the callback: image 3 at 0.5 s, 4 at 1.0 s, 5 at 1.2 s, 6 at 1.7 s, background
        /// change at 2.2 s, then the label and voice c012 after c011's length, and the end after
        /// c012's length.
        /// </summary>
        private void PlayCartoonSix()
        {
            float tflt = 0f;
            //创建动画容器
            RgContainer tRgCont = RgCreator.CreateContainer(CartoonCont, "tRgCont", 0, 0, 5);

            //动画背景
            RgTexture tCar1 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_6_2", "cartoon_6_2", 0, 0, 0);
            tCar1.SetWH(Cf.screenToAppWidth, Cf.screenToAppHeight);
            //放抽屉动画容器\抽屉闭合开启
            RgContainer tCont = RgCreator.CreateContainer(tRgCont, "tCont", 0, 0, 0);
            // This image uses a bottom pivot, so its given position is its bottom edge rather than
            // its center.
            RgTexture cartoon5_3 = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_6_3", "cartoon_6_3", 338f, -359f, 1, UIWidget.Pivot.Bottom);
            cartoon5_3.SetWHScale(fltW, fltH);
            RgTexture tCar2_5 = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_6_4", "cartoon_6_4", -120, 0, 1);
            tCar2_5.SetWHScale(fltW, fltH);

            //延迟播放特效
            CartoonCont.RegisterDelay(() =>
            {
                //动画1
                RgTexture tg1 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_6_14", "cartoon_6_14", -249, 58, 2);
                tg1.SetWHScale(fltW, fltH);
                //动画2
                RgTexture tg2 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_6_15", "cartoon_6_15", -243.5f, 182.5f, 3);
                tg2.SetWHScale(fltW, fltH);
                // The callback stores c011's length in tflt; the fixed 0.5 and 0.2 s steps below
                // ignore it until the label step.
                mEsound = Sound.instance.PlayGuide("c011", () =>
                {
                    if (mEsound != null && mEsound.audioSource != null && mEsound.audioSource.clip != null)
                    {
                        tflt = UtilG.FloatOne(mEsound.audioSource.clip.length);
                    }
                    else { tflt = 0.5f; }
                    CartoonCont.RegisterDelay(() =>
                    {
                        //动画3
                        RgTexture tg3 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_6_16", "cartoon_6_16", -297, 122, 3);
                        tg3.SetWHScale(fltW, fltH);

                        CartoonCont.RegisterDelay(() =>
                        {
                            //动画4
                            RgTexture tg4 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_6_17", "cartoon_6_17", -243.5f, 63.5f, 3);
                            tg4.SetWHScale(fltW, fltH);
                            CartoonCont.RegisterDelay(() =>
                            {
                                //动画5
                                RgTexture tg5 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_6_18", "cartoon_6_18", -243.5f, -8, 3);
                                tg5.SetWHScale(fltW, fltH);
                                CartoonCont.RegisterDelay(() =>
                                {
                                    //动画6
                                    RgTexture tg6 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_6_19", "cartoon_6_19", -250, -68, 3);
                                    tg6.SetWHScale(fltW, fltH);

                                    CartoonCont.RegisterDelay(() =>
                                    {
                                        //背景变色并放大
                                        tCar1.SetColor(255);
                                        tCar1.SetWH(Cf.screenToAppWidth + 100, Cf.screenToAppHeight + 100);

                                        //创建放进的抽屉
                                        RgTexture cartoon61 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_6_13", "cartoon_6_13", 331, -356, 0, UIWidget.Pivot.Bottom);
                                        cartoon61.SetWHScale(fltW, fltH);

                                        //创建第一张卡片标签
                                        CartoonCont.RegisterDelay(() =>
                                        {
                                            //创建标签
                                            RgLabel tlable = RgCreator.CreateText(tRgCont, Lang.inst().Get(4, 2), 364, 246, 10, 35, UIWidget.Pivot.Top);
                                            tlable.SetMaxWidth(35);

                                            mEsound = Sound.instance.PlayGuide("c012");
                                            if (mEsound != null && mEsound.audioSource != null && mEsound.audioSource.clip != null)
                                            {
                                                tflt = UtilG.FloatOne(mEsound.audioSource.clip.length);
                                            }
                                            else { tflt = 0.5f; }
                                            CartoonCont.RegisterDelay(() =>
                                            {
                                                mIsNextCartoon = true;
                                                NextCartoonDelegate(5f);
                                            }, tflt);
                                        }, tflt);
                                    }, 0.5f);
                                }, 0.5f);
                            }, 0.2f);
                        }, 0.5f);
                    }, 0.5f);
                }, (bool dis) => { });
            }, 0.3f);
        }
        /// <summary>
        /// Builds every image of frame six plus the recolored, enlarged background, the drawer and
        /// the label at once, then schedules the next frame; no voice plays and mIsNextCartoon is
        /// not set.
        /// </summary>
        private void PlayCartoonSixADD()
        {
            //创建动画容器
            RgContainer tRgCont = RgCreator.CreateContainer(CartoonCont, "tRgCont", 0, 0, 5);

            //动画背景
            RgTexture tCar1 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_6_2", "cartoon_6_2", 0, 0, 0);
            tCar1.SetWH(Cf.screenToAppWidth, Cf.screenToAppHeight);
            //放抽屉动画容器\抽屉闭合开启
            RgContainer tCont = RgCreator.CreateContainer(tRgCont, "tCont", 0, 0, 0);
            RgTexture cartoon6_3 = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_6_3", "cartoon_6_3", 338f, -359f, 1, UIWidget.Pivot.Bottom);
            cartoon6_3.SetWHScale(fltW, fltH);
            RgTexture tCar2_5 = RgCreator.CreateTexture(tCont, "externalNGUI/Textures/Guide/cartoon_6_4", "cartoon_6_4", -120, 0, 1);
            tCar2_5.SetWHScale(fltW, fltH);
            //动画1
            RgTexture tg1 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_6_14", "cartoon_6_14", -249, 58, 2);
            tg1.SetWHScale(fltW, fltH);
            //动画2
            RgTexture tg2 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_6_15", "cartoon_6_15", -243.5f, 182.5f, 3);
            tg2.SetWHScale(fltW, fltH);
            //动画3
            RgTexture tg3 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_6_16", "cartoon_6_16", -297, 122, 3);
            tg3.SetWHScale(fltW, fltH);
            //动画4
            RgTexture tg4 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_6_17", "cartoon_6_17", -243.5f, 63.5f, 3);
            tg4.SetWHScale(fltW, fltH);
            //动画5
            RgTexture tg5 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_6_18", "cartoon_6_18", -243.5f, -8, 3);
            tg5.SetWHScale(fltW, fltH);
            //动画6
            RgTexture tg6 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_6_19", "cartoon_6_19", -250, -68, 3);
            tg6.SetWHScale(fltW, fltH);

            //背景变色并放大
            tCar1.SetColor(255);
            tCar1.SetWH(Cf.screenToAppWidth + 100, Cf.screenToAppHeight + 100);

            //创建放进的抽屉
            RgTexture cartoon61 = RgCreator.CreateTexture(tRgCont, "externalNGUI/Textures/Guide/cartoon_6_13", "cartoon_6_13", 331, -356, 0, UIWidget.Pivot.Bottom);
            cartoon61.SetWHScale(fltW, fltH);

            //创建第一张卡片标签
            RgLabel tlable = RgCreator.CreateText(tRgCont, Lang.inst().Get(4, 2), 364, 246, 10, 35, UIWidget.Pivot.Top);
            tlable.SetMaxWidth(35);
            NextCartoonDelegate(5f);
        }
        #endregion 6、根据声音播放
        #region //7、根据声音播放
        /// <summary>
        /// Creates mPicture2Container with background cartoon_1_2 and keeps it in a field so
        /// PlayCartoonSevenADD can add to it. After 0.5 s it adds cartoon_1_5 unless the ADD path
        /// already did.
        /// </summary>
        private void PlayCartoonSeven()
        {
            //动画3创建
            mPicture2Container = RgCreator.CreateContainer(CartoonCont, "mPicture2Container", 0, 0, 5);
            RgTexture cartoon_1_2 = RgCreator.CreateTexture(mPicture2Container, "externalNGUI/Textures/Guide/cartoon_1_2", "cartoon_1_2", 0, 0, 0);
            cartoon_1_2.SetWH(Cf.screenToAppWidth, Cf.screenToAppHeight);
            //延时0.5秒显示
            CartoonCont.RegisterDelay(() =>
            {
                // Both paths check and set mHadSevenAdd, so whichever runs first creates
                // cartoon_1_5 and the other skips it.
                if (mHadSevenAdd == false)
                {
                    RgTexture cartoon5 = RgCreator.CreateTexture(mPicture2Container, "externalNGUI/Textures/Guide/cartoon_1_5", "cartoon_1_5", 158f, -230f, 8, UIWidget.Pivot.Center);
                    cartoon5.SetWHScale(fltW, fltH);
                    mHadSevenAdd = true;
                    mIsNextCartoon = true;
                    NextCartoonDelegate(5f);
                }
            }, 0.5f);
        }
        /// <summary>
        /// Adds cartoon_1_5 to the container stored by PlayCartoonSeven, guarded by the same flag,
        /// and schedules the next frame without setting mIsNextCartoon.
        /// </summary>
        private void PlayCartoonSevenADD()
        {
            if (mHadSevenAdd == false)
            {
                mHadSevenAdd = true;
                RgTexture cartoon5 = RgCreator.CreateTexture(mPicture2Container, "externalNGUI/Textures/Guide/cartoon_1_5", "cartoon_1_5", 158f, -230f, 8, UIWidget.Pivot.Center);
                cartoon5.SetWHScale(fltW, fltH);
                NextCartoonDelegate(5f);
            }
        }
        #endregion 7、根据声音播放
        #region //8、根据声音播放
        /// <summary>
        /// cartoon_2_13 starts one screen height up and tweens to the center in 0.2 s. After 0.3 s,
        /// unless the ADD path ran, cartoon_2_14 is created at scale 1.5 and z −500. When voice
        /// c002's callback runs, it tweens to scale 1 and on z by 500 with BounceIn easing over 0.5
        /// s, and the frame ends after c002's length. The images go into mCartoonContainer while
        /// the delays are hosted by CartoonCont.
        /// </summary>
        private void PlayCartoonEight()
        {
            float tflt = 0f;
            //动画飞入
            RgTexture tCarSay2 = RgCreator.CreateTexture(mCartoonContainer, "externalNGUI/Textures/Guide/cartoon_2_13", "cartoon_2_13", 0, Cf.screenToAppHeight, 2, UIWidget.Pivot.Center);
            tCarSay2.SetWHScale(fltW, fltH);
            tCarSay2.SetTweenTowardPos(0, 0, 0.2f);
            ////是动画
            CartoonCont.RegisterDelay(() =>
            {
                if (mHadEightAdd == false)
                {
                    mHadEightAdd = true;
                    //九人创建
                    RgTexture tCarSay3 = RgCreator.CreateTexture(mCartoonContainer, "externalNGUI/Textures/Guide/cartoon_2_14", "cartoon_2_14", 0, Cf.screenToAppHeight / 2, 3, UIWidget.Pivot.Top);
                    tCarSay3.SetWHScale(fltW, fltH);
                    tCarSay3.SetScale(1.5f);
                    // Setting localPosition directly keeps x and y at the values passed to
                    // CreateTexture and sets z to −500 as the tween's starting depth.
                    tCarSay3.tf.localPosition = new Vector3(0, Cf.screenToAppHeight / 2, -500);
                    //声音播放
                    mEsound = Sound.instance.PlayGuide("c002", () =>
                    {
                        if (mEsound != null && mEsound.audioSource != null && mEsound.audioSource.clip != null)
                        {
                            tflt = UtilG.FloatOne(mEsound.audioSource.clip.length);
                        }
                        else { tflt = 0.5f; }
                        // Both tweens last 0.5 s and use BounceIn, so scale and depth change
                        // together.
                        TweenScale ttsSX = tCarSay3.SetTweenTowardScale(1f, 0.5f);
                        ttsSX.method = UITweener.Method.BounceIn;
                        TweenPosition tpsZ = tCarSay3.SetTweenPosZ(500, 0.5f);
                        tpsZ.method = UITweener.Method.BounceIn;
                        CartoonCont.RegisterDelay(() =>
                        {
                            mIsNextCartoon = true;
                            NextCartoonDelegate(5f);
                        }, tflt);
                    }, (bool dis) => { });
                }
            }, 0.3f);
        }
        /// <summary>
        /// Adds cartoon_2_14 without the 1.5 scale, the z offset, the tweens or the voice;
        /// cartoon_2_13 is created only by PlayCartoonEight.
        /// </summary>
        private void PlayCartoonEightADD()
        {
            if (mHadEightAdd == false)
            {
                mHadEightAdd = true;
                //九人创建
                RgTexture tCarSay3 = RgCreator.CreateTexture(mCartoonContainer, "externalNGUI/Textures/Guide/cartoon_2_14", "cartoon_2_14", 0, Cf.screenToAppHeight / 2, 3, UIWidget.Pivot.Top);
                tCarSay3.SetWHScale(fltW, fltH);
                NextCartoonDelegate(5f);
            }
        }
        #endregion 8、根据声音播放
        #region //9、根据声音播放
        /// <summary>
        /// Works like frame eight but from below. cartoon_2_15, with a right pivot at half the
        /// screen width, starts one screen height down and tweens up to y 0 in 0.2 s. After 0.3 s
        /// cartoon_2_16 is created, scaled and pushed back like cartoon_2_14, then animated on
        /// voice c003 and guarded by mHadNineAdd.
        /// </summary>
        private void PlayCartoonNine()
        {
            float tflt = 0f;
            //动画飞入
            RgTexture tCarSay3 = RgCreator.CreateTexture(mCartoonContainer, "externalNGUI/Textures/Guide/cartoon_2_15", "cartoon_2_15", Cf.screenToAppWidth / 2, -Cf.screenToAppHeight, 4, UIWidget.Pivot.Right);
            tCarSay3.SetWHScale(fltW, fltH);
            tCarSay3.SetTweenTowardPos(Cf.screenToAppWidth / 2, 0, 0.2f);
            //是动画
            CartoonCont.RegisterDelay(() =>
            {
                if (mHadNineAdd == false)
                {
                    mHadNineAdd = true;
                    // The two warning texts tell apart whether cartoon_2_16 came from this delay
                    // or from PlayCartoonNineADD.
                    Debug.LogWarning("Create cartoon_2_16---------------------Delay");
                    //动画飞入
                    RgTexture tCarSay3_1 = RgCreator.CreateTexture(mCartoonContainer, "externalNGUI/Textures/Guide/cartoon_2_16", "cartoon_2_16", Cf.screenToAppWidth / 2, 0, 5, UIWidget.Pivot.Right);
                    tCarSay3_1.SetWHScale(fltW, fltH);
                    tCarSay3_1.SetScale(1.5f);
                    tCarSay3_1.tf.localPosition = new Vector3(Cf.screenToAppWidth / 2, 0, -500);
                    //声音播放
                    mEsound = Sound.instance.PlayGuide("c003", () =>
                    {
                        if (mEsound != null && mEsound.audioSource != null && mEsound.audioSource.clip != null)
                        {
                            tflt = UtilG.FloatOne(mEsound.audioSource.clip.length);
                        }
                        else { tflt = 0.5f; }
                        TweenScale ttsSX_1 = tCarSay3_1.SetTweenTowardScale(1f, 0.5f);
                        ttsSX_1.method = UITweener.Method.BounceIn;
                        TweenPosition tpsZ_1 = tCarSay3_1.SetTweenPosZ(500, 0.5f);
                        tpsZ_1.method = UITweener.Method.BounceIn;
                        CartoonCont.RegisterDelay(() =>
                        {
                            mIsNextCartoon = true;
                            NextCartoonDelegate(5f);
                        }, tflt);
                    }, (bool dis) => { });
                }
            }, 0.3f);
        }
        /// <summary>
        /// Adds cartoon_2_16 at its plain size and place if the timed path has not, then schedules
        /// the next frame without setting mIsNextCartoon.
        /// </summary>
        private void PlayCartoonNineADD()
        {
            if (mHadNineAdd == false)
            {
                mHadNineAdd = true;
                Debug.LogWarning("Create cartoon_2_16---------------------Click");
                //动画飞入
                RgTexture tCarSay3_1 = RgCreator.CreateTexture(mCartoonContainer, "externalNGUI/Textures/Guide/cartoon_2_16", "cartoon_2_16", Cf.screenToAppWidth / 2, 0, 5, UIWidget.Pivot.Right);
                tCarSay3_1.SetWHScale(fltW, fltH);
                NextCartoonDelegate(5f);
            }
        }
        #endregion 9、根据声音播放
        #region //播放文本
        /// <summary>
        /// Types str into label one character every 0.05 s. Each step shows the first len
        /// characters padded with one full-width space per character not yet shown, so the text
        /// keeps its full length, and then calls itself with len + 1 through a new TxtCont delay.
        /// Example: for a three-character string the label shows three spaces at len 0, the first
        /// character plus two spaces at len 1, and the whole string at len 3, where the chain
        /// stops.
        /// </summary>
        private void SetLabelPlayText(RgLabel label, string str, int len)
        {
            TxtCont.RegisterDelay(() =>
            {
                #region //设置文字
                string str1 = string.Empty;
                // The loop runs str.Length − len times; at len equal to str.Length it runs zero
                // times and the padding is empty.
                for (int i = 0; i < str.Length - len; i++)
                {
                    str1 += "　";
                }
                // Callers start at 0 and step by 1, so len reaches str.Length exactly and
                // Substring stays within the string.
                if (len >= str.Length)
                {
                    // A null label ends the chain at once, without destroying or recreating
                    // TxtCont.
                    if (label == null)
                    {
                        return;
                    }
                    label.Text = str.Substring(0, len) + str1;
                    // On the last step TxtCont, which hosted this chain of delays, is destroyed
                    // and replaced by a new empty container under this guide.
                    if (TxtCont != null) UtilG.Destory(TxtCont);
                    TxtCont = RgCreator.CreateContainer(this, "TxtCont", 0, 0, 0);
                }
                else
                {
                    if (label == null)
                    {
                        return;
                    }
                    label.Text = str.Substring(0, len) + str1;
                    len++;
                    SetLabelPlayText(label, str, len);
                }
                #endregion 设置文字
            }, 0.05f);
        }
        #endregion 播放文本
        #region //开始战斗场景
        /// <summary>
        /// Fades a full-screen sprite in over 0.5 s, then types localized text 4,3 into an empty
        /// label. It waits 0.1 s per character, twice the 0.05 s typing step; for 20 characters
        /// that is 2 s against about 1 s of typing. It then fades the sprite and label out, sets
        /// the guide flags, removes CartoonCont after 0.5 s, stops the voice and opens the summon
        /// screen.
        /// </summary>
        private void ShowLabel()
        {
            //创建动画容器
            RgContainer tRgCont = RgCreator.CreateContainer(CartoonCont, "tRgCont", 0, 0, 5);
            RgSprite tBgTwo = RgCreator.CreateSprite(tRgCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 10, UIWidget.Pivot.Center);
            tBgTwo.SetStyle(UIBasicSprite.Type.Sliced);
            // The sprite is twice the screen size on each axis with a center pivot, so it covers
            // the whole screen.
            tBgTwo.SetWH(Cf.screenToAppWidth * 2, Cf.screenToAppHeight * 2);
            tBgTwo.SetColor(0);
            tBgTwo.SetTweenTowardAlpha(1, 0.5f);
            //创建标签1
            RgLabel tLable = RgCreator.CreateText(tRgCont, string.Empty, -320, 100, 20, 25, UIWidget.Pivot.Left);
            tLable.SetSpacling(5, 15);
            ////是动画
            CartoonCont.RegisterDelay(() =>
            {
                //文本
                string sh = Lang.inst().Get(4, 3);
                // The wait is computed before typing starts, from the full text length.
                float tltmt = 0.1f * sh.Length;
                SetLabelPlayText(tLable, sh, 0);
                // If CartoonCont is null, it is rebuilt with panel depth 50, sorting order 30 and
                // a cover layer, so the next RegisterDelay has a container to run on.
                if (CartoonCont == null)
                {
                    CartoonCont = RgCreator.CreateContainer(this, "CartoonCont", 0, 0, 0);
                    CartoonCont.SetPanel(false).depth = 50;
                    CartoonCont.SetPanel(false).sortingOrder = 30;
                    //创建动画的封层
                    UtilUI.CreateCoverLayer(CartoonCont);
                }
                CartoonCont.RegisterDelay(() =>
                {
                    tBgTwo.SetTweenTowardAlpha(0, 0.5f);
                    tLable.SetTweenTowardAlpha(0, 0.5f);
                    mIsNextCartoon = true;
                    IsClick = false;
                    IsInitScene = true;
                    CartoonCont.RegisterDelay(() =>
                    {
                        //删除动画容器
                        if (CartoonCont != null) { UtilG.Destory(CartoonCont); }
                    }, 0.5f);
                    // The guide voice is paused and the field cleared before the summon screen
                    // opens, so later null checks on mEsound see no sound.
                    if (mEsound != null) { mEsound.Pause(); mEsound = null; }
                    // Opens the summon build screen under UI.instance.uMain with PlayComplete as a
                    // callback, then refreshes the silver shown in the building from
                    // Dt.inst.dCsb.s.
                    ESummon.Create(null, UI.instance.uMain, null, PlayComplete, Cf.BuildEnum.Summon, 0);
                    //更新召唤中心银行余额
                    EHomeScene.instance.UpdateSilverInBuild(Dt.inst.dCsb.s);
                }, tltmt);
            }, 0.5f);
        }
        /// <summary>
        /// Shows the closing screen at once, with the sprite at color 255 and the full text 4,3 and
        /// no typing. After 1 s it fades the sprite out and tweens the text color to 0xFAECBB00. It
        /// then runs the same flag, clean-up, voice and summon steps as ShowLabel, setting
        /// IsInitScene first.
        /// </summary>
        private void ShowLabelADD()
        {
            //创建动画容器
            RgContainer tRgCont = RgCreator.CreateContainer(CartoonCont, "tRgCont", 0, 0, 5);
            RgSprite tBgW = RgCreator.CreateSprite(tRgCont, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 0, 10, UIWidget.Pivot.Center);
            tBgW.SetStyle(UIBasicSprite.Type.Sliced);
            tBgW.SetWH(Cf.screenToAppWidth * 2, Cf.screenToAppHeight * 2);
            tBgW.SetColor(255);
            //创建标签1
            RgLabel tLableTxt = RgCreator.CreateText(tRgCont, Lang.inst().Get(4, 3), -320, 100, 20, 25, UIWidget.Pivot.Left);
            tLableTxt.SetSpacling(5, 15);
            RgContainer tcont = RgCreator.CreateContainer(tRgCont, "tcont", 0, 0, 0);
            // This delay is hosted by the local container tcont inside tRgCont, while the removal
            // below is hosted by CartoonCont itself.
            tcont.RegisterDelay(() =>
            {
                tBgW.SetTweenTowardAlpha(0, 0.5f);
                tLableTxt.SetTweenTowardColor(0xFAECBB00, 0.5f);
                IsInitScene = true;
                // CartoonCont is destroyed 0.5 s later, the same time the sprite's fade-out takes.
                CartoonCont.RegisterDelay(() =>
                {
                    //删除动画容器
                    if (CartoonCont != null) { UtilG.Destory(CartoonCont); }
                }, 0.5f);
                if (mEsound != null) { mEsound.Pause(); mEsound = null; }
                mIsNextCartoon = true;
                IsClick = false;
                ESummon.Create(null, UI.instance.uMain, null, PlayComplete, Cf.BuildEnum.Summon, 0);
                //更新召唤中心银行余额
                EHomeScene.instance.UpdateSilverInBuild(Dt.inst.dCsb.s);
            }, 1);
        }
        #endregion 开始战斗场景

        #endregion 开关引导(石油引导在主场景)

    }
}
