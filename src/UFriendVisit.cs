/*
 * Builds the friend-visit overlay: a top-left header with a visited friend's portrait, name, level
 * and experience, and a bottom-right menu with a button that goes back home and one that opens the
 * pet window. Init must run first because it stores the UMain that every later step reads;
 * AddStatic then builds the fixed widgets and calls UpdateData to fill the header. Header data
 * comes from the chat window's current user when that window exists, otherwise from the selected
 * friend plus the friend-home data.
 */
using UnityEngine;
using System;

namespace com.rg.RgOne
{
    public class UFriendVisit : RgContainer
    {
        #region property
        public UMain mRt;
        public RgContainer mFriendVisit;
        RgContainer mHead;
        RgContainer mMenu;
		RgLabel tCharName;//好友昵称
		RgLabel tLevelNum;//好友等级
        RgLabel tExpNum;//经验值百分比
        RgSprite tExpBar;//经验条       
        RgTexture tHeadIcon;//人物头像
        #endregion

        public UFriendVisit()
        {
            ;
        }

        /// <summary>
        /// Stores the UMain before AddStatic runs, because UpdateData reads mRt.uWinChat and would
        /// fail on a null mRt.
        /// </summary>
        public void Init(UMain _uMain)
        {
            mRt = _uMain;

            AddStatic();
           
        }
        void AddStatic()
        {
            mFriendVisit = RgCreator.CreateContainer(this, "mFriendVisit", 0, 0, 0, 0);
            mHead = RgCreator.CreateContainer(mFriendVisit, "mHead", 0, 0, 0, 0);
            // mHead is pinned top-left and mMenu bottom-right, so every child offset below is
            // measured from that screen corner.
            mHead.RegulateAdapter(UIWidget.Pivot.TopLeft);            
            mMenu = RgCreator.CreateContainer(mFriendVisit, "mMenu", 0, 0, 0, 0);
            mMenu.RegulateAdapter(UIWidget.Pivot.BottomRight);

            #region 好友主页-上

            RgTexture tHeadBg = RgCreator.CreateTexture(mHead, "internalNGUI/Textures/BaseBig/char_head_bg",
                                            "char_head_bg",
                                            -363, 258, 1, UIWidget.Pivot.Center);
            RgSprite tExpBg = RgCreator.CreateSprite(mHead, "internalNGUI/Atlas/Base/Base",
                                            "exp_bg",
                                            -323.7f, 226, 0, UIWidget.Pivot.Center, 0);
            RgSprite tLevelBg = RgCreator.CreateSprite(mHead, "internalNGUI/Atlas/Base/Base",
                                            "level_flag", -425.2f, 218, 12, UIWidget.Pivot.Center, 0);

            #endregion            
            #region 好友主页-下

            #region 好友家园
            RgContainer tMenu1 = RgCreator.CreateContainer(mMenu, "tMenu1", 420, -270, 0, 0);
            RgSprite tMenu1Bg = RgCreator.CreateSprite(tMenu1, "internalNGUI/Atlas/Base/Base",
                                                       "icon_bg_1",
                                                        0, 0, 1, UIWidget.Pivot.Center, 0);
            RgSprite tMenu1Btn = RgCreator.CreateSprite(tMenu1, "internalNGUI/Atlas/Base/Base",
                                                       "home_btn_huicheng",
                                                        0, -40, 2, UIWidget.Pivot.Bottom, 0);
            // The returned listener's onClick is where the home button's handler is attached.
            UIEventListener tMenu1Lis = tMenu1Btn.GetEventLis(true, true, null);
            tMenu1Lis.onClick += new UIEventListener.VoidDelegate(BackHome);
            #endregion
            #region 守护精灵
            RgContainer tMenu3 = RgCreator.CreateContainer(mMenu, "tMenu3", 320, -270, 0, 0);
            RgSprite tMenu3Bg = RgCreator.CreateSprite(tMenu3, "internalNGUI/Atlas/Base/Base",
                                                       "icon_bg_1",
                                                        0, 0, 1, UIWidget.Pivot.Center, 0);
            RgSprite tMenu3Btn = RgCreator.CreateSprite(tMenu3, "internalNGUI/Atlas/Base/Base",
                                                       "home_btn_shishen",
                                                        0, -40, 2, UIWidget.Pivot.Bottom, 0);
            UIEventListener tMenu3Lis = tMenu3Btn.GetEventLis(true, true, null);
            tMenu3Lis.onClick += new UIEventListener.VoidDelegate(FriendPet);

            #endregion

            #endregion
            UpdateData();
        }
        public void UpdateData()
        {
            UWinChat.UserInfo Info = new UWinChat.UserInfo();
            // Placeholder only; both branches below replace it before it is indexed.
            string[] exp = new string[] { };
            if (null != mRt.uWinChat)
            {
                Info = mRt.uWinChat.curUser;
                // Experience is text of the form "current/max", so "30/120" splits into "30" and
                // "120".
                exp = Info.exp.Split('/');
            }
            else
            {
                // With no chat window, the name, level and head id are copied from the friend
                // selected in the friend list.
                Info.name = UWinFriend.selectFriend.name;
                Info.lv = UWinFriend.selectFriend.lv;
                Info.img = UWinFriend.selectFriend.headid;
                exp = Dt.inst.dFriendHome.exp.Split('/');
            }
            

            //人物头像
            RDUnit Temp = RDUnit.GetBaseByKindId(Info.img);          
            var dataHeader = UtilItem.GetUIHeadInfo(Temp);
            // The head-info pair supplies the texture path as Value and the texture name as Key,
            // matching the path-then-name order used for tHeadBg.
            tHeadIcon = RgCreator.CreateTexture(mHead, dataHeader.Value, dataHeader.Key, -401, 288, 2, UIWidget.Pivot.Center);

			tCharName = RgCreator.CreateText(mHead, Info.name, -360, 254, 12, 25, UIWidget.Pivot.Left, 0, 0xFAECBBff);
			tCharName.FontSize = 23;
			tCharName.SetColor(0xFFEF03ff);
			tCharName.SetOutline(0x000000ff, 1, 1);
			//好友等级
            tLevelNum = RgCreator.CreateText(mHead, Info.lv+"", -400, 218f, 12, 25, UIWidget.Pivot.Left, 0, 0xFAECBBff);
			tLevelNum.FontSize = 20;
			tLevelNum.SetOutline(Color.black, 1, 1);
			//好友经验百分比
            tExpNum = RgCreator.CreateText(mHead, (int)(float.Parse(exp[0])/float.Parse(exp[1])*100f) + "%", -325, 223.9f, 4, 25, UIWidget.Pivot.Center, 0, 0xFAECBBff);
			tExpNum.FontSize = 18;
			tExpNum.SetOutline(Color.black, 1, 1);
			//好友经验条
            tExpBar = RgCreator.CreateSprite(mHead, "internalNGUI/Atlas/Base/Base",
											   "exp_bar",
												-323.7f, 226, 3, UIWidget.Pivot.Center, 0);
            // The bar uses the same ratio as the label, so "30/120" fills a quarter of it
            // horizontally, drawn over exp_bg at the same spot with a higher depth.
            tExpBar.SetFillAmount(0, UIBasicSprite.FillDirection.Horizontal, 0, (float.Parse(exp[0]) / float.Parse(exp[1])));

        }

        #region 交互
        void BackHome(GameObject _obj)
        {
			// The friend-home flag is cleared before the home scene starts loading.
			EHomeScene.friendHome = false;
			ULoading.BeginLoadScene(RDScene.Home);
			// The entrance the player came from decides what the loader's ifError flag becomes;
			// the chat entrance also turns the other UI back on, and any other entrance leaves
			// ifError as it was.
			if(Cf.RETURN_TYPE == Cf.ReturnEntranceType.WinChart)
            {
                UWinChat.OtherUIActive(true, mRt);
                mRt.uLoading.ifError = true;
            }
			else if (Cf.RETURN_TYPE == Cf.ReturnEntranceType.UFriendVisit)
            {
                mRt.uLoading.ifError = false;
            }


            // The overlay and its background are removed only after the home scene load has begun.
            mRt.RemoveFriendVisit();            
            mRt.RemoveUBg();
        }

        void FriendPet(GameObject _obj)
        {
            // Opening the friend's pet window is passed to UMain.
            mRt.UpdateWinPet();
        }
        #endregion
    }
}
