/*
 * Runs the account flow up to loading the home scene: login and registration on BasePC builds, SDK
 * login on other builds, server selection, account transfer and account reset. Each screen is
 * built into mLoginCont under mStartCont. Every rebuild destroys the previous mLoginCont first, so
 * only one screen exists at a time. Requests go out through RgNetwork.SendHttp, and the answers
 * come back through the public Process* methods, which move the flow forward. A successful login
 * picks a server and opens LoginGame; GetHome, ProcessHomeAfter and ProcessData then carry the
 * game through asset and data loading into the home scene.
 */
using System;
using System.Text;
using System.Threading;
using UnityEngine;
using Random = UnityEngine.Random;


namespace com.rg.RgOne
{
	public class UAccount : RgContainer
	{


		#region INNER_FIELD

		/// <summary>
		/// PlayerPrefs key for the saved account name. The value is stored URL-escaped and
		/// unescaped on read.
		/// </summary>
		private const string ACCOUNT_NAME = "account_name";

		/// <summary>
		/// PlayerPrefs key for the saved password. It is escaped and unescaped the same way as the
		/// name.
		/// </summary>
		private const string ACCOUNT_PWD = "account_pwd";

		/** 确定转移账号框，默认提示 */
		private const string CHANGE_CODE_DEFAULT_STR = "引き継ぎIDを入力してください";

		private UMain mRt;
		private RgInput mReNameInput;
		private RgLabel mPlayerName;
		private RgLabel mPlayerLv;

		/** 登陆、注册面板的账号输入框 */
		private RgInput mNameInput;
		/** 登陆、注册面板的密码输入框 */
		private RgInput mPwdInput;
		/** 注册面板的邮箱输入框 */
		private RgInput mMailInput;
		/** 选择服务器名称 */
		private RgLabel mServTxt;
		/** 登陆前的页面 */
		public RgContainer mStartCont;
		/** 登陆、注册面板 */
		public RgContainer mLoginCont;

		//登陆标头提示
		private RgLabel mTip;
		//登陆选择服务器列表
		private RgContainer mSeverList;

		private RgContainer mSeverMask;

		private RgLabel mLastSeverLabel;

		//服务器状态
		private RgLabel tSeverState;
		//是不是初次安装游戏
		private bool mIsNewMachine;

		private int severNum = -1;
		/// <summary>
		/// True shows the login form and false shows the register form. The two switch buttons flip
		/// it and call UpdateLoginCont again, and ProcessLoginOrReg reads it to choose between
		/// type=login and type=register.
		/// </summary>
		private bool mShowLoginOrReg = true;

		/// <summary>
		/// Set by ProcessLoginOrReg on success through GetLastServer, and by ClickChouseSer.
		/// LoginGame and ChouseSevr read its fields with no null check, so one of those two must
		/// run first.
		/// </summary>
		public MVersion.Ts mSelectedServerData;

		private string mNameStr = string.Empty;

		private string mPwdStr = string.Empty;

		private string mSerName = string.Empty;
		private RgModel mRgModel;
		private Thread mDbThread;
		/// <summary>
		/// Reassigned by Init and by ChangeAccount. After the transfer dialog has opened, it points
		/// at that dialog's cover, not the start screen's.
		/// </summary>
		private RgSprite mCoveredSprite;
		private bool IsSendRequest = true;
		private ELoadDB mELoadDB;
		
		private RgContainer mChangeAccountCont;
		private RgInput mChangeCodeInput;
		private RgLabel mChangeCodeTipTxt;
		/// <summary>
		/// Runs at construction, so Lang.inst() must be ready before this object is created. Adding
		/// string.Empty turns a null result into "", which keeps the comparison in LoginGame's play
		/// handler working.
		/// </summary>
		private string NAME_DEFAULT = Lang.inst().Get(2, 34) + string.Empty;

		#endregion 


		#region INTERFACE

		public UAccount()
		{
		}

		public void Init(UMain _rt)
		{
			mRt = _rt;

			{
				// Every later screen is a child of this container, so HiddenLoginForm can drop the
				// whole flow at once by destroying it.
				mStartCont = RgCreator.CreateContainer(this, "mStart", 0, 0, 0, -500);
				mCoveredSprite = UtilUI.CreateCoverLayer(mStartCont);
				if (Sound.instance.mAccountESound == null)
				{
					Sound.instance.PlayAccount();
				}

				// BasePC builds show the name/password form at once. Other builds call the SDK
				// login right away and call it again each time the cover layer is tapped, in case
				// the first attempt is dismissed.
				if (RgOne.instance.theSDK as BasePC != null)
				{
					UpdateLoginCont(null);
				}
				else
				{
					UIEventListener lis = mCoveredSprite.GetEventLis();
					lis.onClick += delegate(GameObject _go)
					{
						RgOne.instance.theSDK.Login();
					};

					RgOne.instance.theSDK.Login();
				}
			}
		}


		public void HiddenLoginForm()
		{
			// Destroys the inner container first and then its parent, assigning each result back
			// so the fields stay in step with the scene.
			mLoginCont = UtilG.Destory(mLoginCont);
			mStartCont = UtilG.Destory(mStartCont);
		}

		/// <summary>
		/// Builds the login form or the register form depending on mShowLoginOrReg. It discards any
		/// earlier form, so calling it again is how the form switches modes.
		/// </summary>
		private void UpdateLoginCont(GameObject _obj)
		{
			mLoginCont = UtilG.Destory(mLoginCont);
			mLoginCont = RgCreator.CreateContainer(mStartCont, "mCont", 0, 0, 0, 0);
			// In login mode the password row drops by 50. For example, login mode gives -52 - 50 =
			// -102, and register mode gives -52 + 0 - 31 = -83, leaving room for the mail row at
			// -147.
			float _offY = 0;
			if (mShowLoginOrReg)
			{
				_offY = -50;
			}

			RgTexture tColor = RgCreator.CreateTexture(mLoginCont, "internalNGUI/Textures/panel_1", "panel_1", 0, -30, 1, UIWidget.Pivot.Center);
			tColor.GetCollider();
			tColor.SetStyle(UIBasicSprite.Type.Sliced, new Vector4(53, 35, 53, 125));
			tColor.SetWH(760, 470);

			RgSprite tColorTr = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "panel_box_3", 0, -30, 0,
				UIWidget.Pivot.Center);
			tColorTr.SetStyle(UIBasicSprite.Type.Sliced);
			tColorTr.SetWH(745, 448);
			tColorTr.SetAlpha(0.9f);

			RgTexture ters = RgCreator.CreateTexture(mLoginCont, "internalNGUI/Textures/login_pic_2", "login_pic_2", 0, 150, 4, UIWidget.Pivot.Center);

			//账号输入框
			RgSprite userInputBG = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "panel_bg_16", 0, -20, 6);
			userInputBG.SetStyle(UIBasicSprite.Type.Sliced);
			userInputBG.SetWH(540, 60);
			userInputBG.SetAlpha(0.5f);

			mNameInput = RgCreator.CreateInput(mLoginCont, string.Empty, 0, -20 + 6, 23, 25, 25, UIWidget.Pivot.Center);
			mNameInput.SetDefalutInput("名字");
			mNameInput.SetColor(0xFADCA6FF);
			mNameInput.SetHotRect(userInputBG.Width, userInputBG.Height);
			
			mTip = RgCreator.CreateText(mLoginCont, string.Empty, -270, -45 - 158, 3, 25, UIWidget.Pivot.Left, 0,
				0xFAECBBFF);
			mTip.SetMaxWidth(156); //提示信息必须在注册界面多行显示
			mTip.SetColor(0xFF9933FF);

			int t = mShowLoginOrReg ? 0 : -62 + 31;

			RgSprite psswordInputBG = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "panel_bg_16", 0, -52 + _offY + t, 6, UIWidget.Pivot.Center);
			psswordInputBG.SetStyle(UIBasicSprite.Type.Sliced);
			psswordInputBG.SetWH(540, 60);
			psswordInputBG.SetAlpha(0.5f);

			mPwdInput = RgCreator.CreateInput(mLoginCont, string.Empty, 0, -52 + _offY + t, 23, 25, 25, UIWidget.Pivot.Center);
			mPwdInput.Password = true;
			mPwdInput.SetDefalutInput(Lang.inst().Get(2, 21));
			mPwdInput.SetColor(0xFADCA6FF);
			mPwdInput.SetHotRect(psswordInputBG.Width, psswordInputBG.Height);

			
			if (mShowLoginOrReg)
			{
				///获得 帐号 密码 并 处理空值
				string t1 = PlayerPrefs.GetString(ACCOUNT_NAME);
				t1 = WWW.UnEscapeURL(t1);
				string t2 = PlayerPrefs.GetString(ACCOUNT_PWD);
				t2 = WWW.UnEscapeURL(t2);
				if (!string.IsNullOrEmpty(t1))
				{
					mNameInput.Value = t1;
				}
				if (!string.IsNullOrEmpty(t2))
				{
					mPwdInput.Value = t2;
				}


				RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "login_btn_denglu", 0, -200, 5,
				                       UIWidget.Pivot.Center);
				// The visible button art is drawn at depth 5 above this bg_3 sprite, but the click
				// listener sits on the bg_3 sprite.
				RgSprite tLogin = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, -200, 3,
				                                         UIWidget.Pivot.Center);
				UIEventListener lis = tLogin.GetEventLis(true, true);
				lis.parameter = mLoginCont;
				lis.onClick += ProcessLoginOrReg;

				RgSprite tZhuce = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "login_btn_zhuce", 180,
				                                         -200, 4, UIWidget.Pivot.Center);

				tZhuce.GetEventLis(true, true).onClick += delegate(GameObject _go)
				{
					mShowLoginOrReg = false;
					UpdateLoginCont(null);
				};
				UtilUI.SetWinNewEffect2(mLoginCont);
				
			}
			else
			{
				RgSprite mailInputBG = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "panel_bg_16", 0, -147, 6, UIWidget.Pivot.Center);
				mailInputBG.SetStyle(UIBasicSprite.Type.Sliced);
				mailInputBG.SetWH(540, 60);
				mailInputBG.SetAlpha(0.5f);
				mMailInput = RgCreator.CreateInput(mLoginCont, string.Empty, 0, -147, 23, 25, 25, UIWidget.Pivot.Center);
				mMailInput.SetDefalutInput(Lang.inst().Get(2, 22));
				mMailInput.SetColor(0xFADCA6FF);
				mMailInput.SetHotRect(mailInputBG.Width, psswordInputBG.Height);

				RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "login_btn_zhuce", 0, -213, 5,
				                       UIWidget.Pivot.Center);
				RgSprite tZhuce = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, -213, 3,
				                                         UIWidget.Pivot.Center);
				UIEventListener lis = tZhuce.GetEventLis(true, true);
				lis.parameter = mLoginCont;
				lis.onClick += ProcessLoginOrReg;

				RgSprite tLogin = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "login_btn_denglu", 180,
				                                         -213, 4, UIWidget.Pivot.Center);
				tLogin.GetEventLis(true, true).onClick += delegate(GameObject _go)
				{
					mShowLoginOrReg = true;
					UpdateLoginCont(null);
				};
			}
		}

		/// <summary>
		/// Builds the enter-game screen for mSelectedServerData. Characters that already exist show
		/// their name and level; new players get a name input instead. The screen also holds a
		/// server box that opens ChouseSevr, plus the transfer and reset buttons.
		/// </summary>
		private void LoginGame()
		{
			mLoginCont = UtilG.Destory(mLoginCont);
			mLoginCont = RgCreator.CreateContainer(mStartCont, "mCont", 0, 0, 0, 0);
			// Clearing the rename input matters because the play handler uses mReNameInput != null
			// to decide whether a new name is required.
			mReNameInput = UtilG.Destory(mReNameInput);
			RgTexture tColor = RgCreator.CreateTexture(mLoginCont, "internalNGUI/Textures/panel_1", "panel_1", 0, -30, 1, UIWidget.Pivot.Center);
			tColor.GetCollider();
			tColor.SetStyle(UIBasicSprite.Type.Sliced, new Vector4(53, 35, 53, 125));
			tColor.SetWH(760, 470);

			RgSprite tColorTr = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "panel_box_3", 0, -30, 0,
			                                           UIWidget.Pivot.Center);
			tColorTr.SetStyle(UIBasicSprite.Type.Sliced);
			tColorTr.SetWH(745, 448);
			tColorTr.SetAlpha(0.9f);

			RgTexture ters = RgCreator.CreateTexture(mLoginCont, "internalNGUI/Textures/login_pic_2", "login_pic_2", 0, 150, 4, UIWidget.Pivot.Center);

			mTip = RgCreator.CreateText(mLoginCont, string.Empty, 0, -82, 3, 25, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
			mTip.SetColor(0xFF9933FF);

			RgSprite tUserInputBG = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "panel_bg_16", 0, -8, 6);
			tUserInputBG.SetStyle(UIBasicSprite.Type.Sliced);
			tUserInputBG.SetWH(540, 60);
			tUserInputBG.SetAlpha(0.5f);
			//玩家有名字的时候
			if (mSelectedServerData.name != null && mSelectedServerData.name != string.Empty)
			{
				mPlayerName = RgCreator.CreateText(mLoginCont, mSelectedServerData.name, -30, -8, 9,
				                                   24, UIWidget.Pivot.Center, 0,
				                                   0xFAECBBFF);

				// Places the level label just right of the centred name. For example, a 100-wide
				// name gives x = -30 + 50 + 20 = 40.
				mPlayerLv = RgCreator.CreateText(mLoginCont, "LV" + mSelectedServerData.lvl, -30 + mPlayerName.Width / 2 + 20, -8,
				                                 9, 24, UIWidget.Pivot.Left, 0,
				                                 0xFAECBBFF);
			}
			else
			{
				//玩家第一次登陆的时候
				mReNameInput = RgCreator.CreateInput(mLoginCont, string.Empty, 0, -8, 23, 25, 25, UIWidget.Pivot.Center);
				// New names are limited to 16 characters on one line.
				mReNameInput.SetMaxLimit(16);
				mReNameInput.SetDefalutInput(NAME_DEFAULT);
				mReNameInput.FontStyle = FontStyle.Bold;
				mReNameInput.SetColor(0xFADCA6FF);
				mReNameInput.SetHotRect(500, tUserInputBG.Height);
				mReNameInput.SetMaxLines(1);
			}

			RgSprite tServInputBG = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "panel_bg_16", 0, -80, 6);
			tServInputBG.SetStyle(UIBasicSprite.Type.Sliced);
			tServInputBG.SetWH(540, 60);
			tServInputBG.SetAlpha(0.5f);
			tServInputBG.GetEventLis(true, true).onClick += delegate(GameObject _go) { ChouseSevr(); };


			mServTxt = RgCreator.CreateText(mLoginCont, mSelectedServerData.n, 0, -80, 9, 24, UIWidget.Pivot.Center, 0,
			                                0xFAECBBFF);
			mServTxt.SetColor(0xFADCA6FF);
			RgSprite tState = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", GetStateIconByState(mSelectedServerData.f), 230, -80, 8, UIWidget.Pivot.Center);
			// Copies w, i and n of the selected server into Dt.inst, so the login request below is
			// sent with this server's values.
			Dt.inst.dServerURL = mSelectedServerData.w;
			Dt.inst.dServerID = mSelectedServerData.i;
			Dt.inst.dServerName = mSelectedServerData.n;
			RgSprite tPlay = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, -93 - 80, 6);
			tPlay.SetStyle(UIBasicSprite.Type.Sliced);
			tPlay.SetWH(540, 85);
			RgSprite tteet = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Text/Text", "jinruyouxi", 0, -93 - 80, 7,
			                                        UIWidget.Pivot.Center);
			tPlay.GetEventLis(true, true).onClick += delegate(GameObject _go)
			{
				if (!string.IsNullOrEmpty(mSelectedServerData.o))
				{
					// When o is "2" or f is "4", the server's text is shown through ServerInfo
					// instead of sending a login. ClickChouseSer uses the same test.
					if (mSelectedServerData.o.Equals("2") || mSelectedServerData.f.Equals("4"))
					{
						ServerInfo(mStartCont, mSelectedServerData);
						return;
					}
				}
				//这里用户名称判断 如果用户名为空 则弹出警告框提示取名 之后携带名字到login
				if(mReNameInput != null) {
					if(mReNameInput.Text == NAME_DEFAULT || mReNameInput.Text == string.Empty) {
						UWinTool.ShowSubmitAlert(UI.instance.uMain, NAME_DEFAULT, 20, null, null, 1, true, true);
						return;
					} else {
						Dt.inst.dPlayerName = mReNameInput.Text;
					}
				} else if(mPlayerName != null) {
					Dt.inst.dPlayerName = mPlayerName.Text;
				}

				if (!string.IsNullOrEmpty(Dt.inst.dPlayerName))
				{
					// Sends the login with the URL-escaped nickname. If no name could be set, no
					// request is made.
					RgNetwork.SendHttp(mRt, "login", "&type=login&nickname=" + WWW.EscapeURL(Dt.inst.dPlayerName), 0);
				}

			};

			#region
			//帐号移行
			RgSprite tChangeAccount = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "bg_73", -420, -263, 7,
			                                                 UIWidget.Pivot.Center);
			tChangeAccount.SetStyle(UIBasicSprite.Type.Sliced);
			tChangeAccount.RegulateAdapter(UIWidget.Pivot.BottomLeft);
			RgLabel tChangeWords = RgCreator.CreateText(mLoginCont, "引き\n継ぎ", -420, -263, 20, 25, UIWidget.Pivot.Center, 0,
			                        0xFAECBBFF);
			tChangeWords.SetSpacling(1, 1);
			tChangeWords.SetMaxWidth(80);
			tChangeWords.RegulateAdapter(UIWidget.Pivot.BottomLeft);
			UIEventListener tLisTranfer = tChangeAccount.GetEventLis(true, true);
			tLisTranfer.onClick += ChangeAccountClickHandler; 
			#endregion


			#region
			//游戏初始化
			RgSprite tDelete = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "bg_73", 420, -263, 7, UIWidget.Pivot.Center);
			tDelete.SetStyle(UIBasicSprite.Type.Sliced);
			tDelete.RegulateAdapter(UIWidget.Pivot.BottomRight);
			RgLabel tDeleteWords = RgCreator.CreateText(mLoginCont, "ゲーム\n初期化", 420, -263, 20, 25, UIWidget.Pivot.Center, 0,
			                        0xFAECBBFF);
			tDeleteWords.SetSpacling(1, 1);
			tDeleteWords.SetMaxWidth(80);
			tDeleteWords.RegulateAdapter(UIWidget.Pivot.BottomRight);
			UIEventListener lis09 = tDelete.GetEventLis(true, true);
			lis09.onClick += delegate(GameObject _go)
			{
				// Reset needs two confirmations in a row. Only the second one clears
				// UWinChat.pingbiList and sends the giveupbydevice request.
				UWinTool.ShowSubmitAlert(mLoginCont, Lang.inst().Get(2, 36), 100, delegate
				{
					UWinTool.ShowSubmitAlert(mLoginCont, Lang.inst().Get(2, 38), 101,
						delegate
						{
							UWinChat.pingbiList.Clear();
							GetDeleteAccount();
						}, null, 2, false, true);
				}, null, 2, false, true);
			};
			#endregion
			UtilUI.SetWinNewEffect2(mLoginCont);
		}

		private void ChangeAccountClickHandler(GameObject _go)
		{
			ChangeAccount();
		}

		/// <summary>
		/// Opens the transfer dialog in one of two modes. By default it asks for a code, and its
		/// confirm button sends ChangeAccountOnClickHandler. With _showSuccess it only shows the
		/// result, and its confirm button removes the account screen and logs out of the SDK.
		/// </summary>
		private void ChangeAccount(bool _showSuccess = false)
		{
			mChangeAccountCont = UtilG.Destory(mChangeAccountCont);
			mChangeAccountCont = RgCreator.CreateContainer(mLoginCont, "ChangeAccountCont", 0, 0, 10);
			// Takes the next unused panel depth, so the dialog draws above the login screen it is
			// parented to.
			mChangeAccountCont.SetPanel(false).depth = UIPanel.nextUnusedDepth;
			mCoveredSprite = UtilUI.CreateCoverLayer(mChangeAccountCont, 153);

			RgSprite mBg = RgCreator.CreateSprite(mChangeAccountCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 0, 0);
			mBg.SetStyle(UIBasicSprite.Type.Sliced);
			mBg.SetWH(692, 506);
			mBg.SetAlpha(0.9f);

			RgSprite tBG = RgCreator.CreateSprite(mChangeAccountCont, "internalNGUI/Atlas/Base/Base", "panel_bg_3", 0, 28, 0,
			                                            UIWidget.Pivot.Center);
			tBG.SetStyle(UIBasicSprite.Type.Sliced);
			tBG.SetWH(648, 366);
			tBG.SetAlpha(0.9f);

			 
			RgSprite tConfirm = RgCreator.CreateSprite(mChangeAccountCont, "internalNGUI/Atlas/Base/Base", "bg_3", 0, -195, 7, UIWidget.Pivot.Center);
			RgSprite tteet = RgCreator.CreateSprite(mChangeAccountCont, "internalNGUI/Atlas/Text/Text", "queren", 0, -195, 8, UIWidget.Pivot.Center);
			
			UIEventListener lis = tConfirm.GetEventLis(true, true);

			if(!_showSuccess) { 
				RgSprite tInputBG = RgCreator.CreateSprite(mChangeAccountCont, "internalNGUI/Atlas/Base/Base", "panel_bg_16", 0, 46, 6);
				tInputBG.SetStyle(UIBasicSprite.Type.Sliced);
				tInputBG.SetWH(540, 60);
				tInputBG.SetAlpha(0.5f);
				mChangeCodeInput = RgCreator.CreateInput(mChangeAccountCont, string.Empty, 0, 46, 23, 25, 25, UIWidget.Pivot.Center);
				mChangeCodeInput.SetDefalutInput(CHANGE_CODE_DEFAULT_STR);
				mChangeCodeInput.SetColor(0xFADCA6FF);
				mChangeCodeInput.SetHotRect(tInputBG.Width, tInputBG.Height); 
				mChangeCodeTipTxt = RgCreator.CreateText(mChangeAccountCont, string.Empty, 0, -5, 3, 25, UIWidget.Pivot.Center, 0,
				                                 0xFAECBBFF);
				mChangeCodeTipTxt.SetMaxWidth(500);
				mChangeCodeTipTxt.SetColor(0xFF9933FF);
				lis.onClick += ChangeAccountOnClickHandler;

				RgSprite tClose = RgCreator.CreateSprite(mChangeAccountCont, "internalNGUI/Atlas/Base/Base", "close_btn", 260,
						                                 203, 2, UIWidget.Pivot.Center);

				UIEventListener lis02 = tClose.GetEventLis(false, true);
				lis02.onClick += CloseChangeAccountWin;
			} else {
				// The success mode creates a fresh tip label and no close button.
				// ProcessChangeAccount writes the server's stat into this new label after the
				// rebuild.
				mChangeCodeTipTxt = RgCreator.CreateText(mChangeAccountCont, string.Empty, 0, 46, 3, 25, UIWidget.Pivot.Center, 0,
				                                 0xFAECBBFF);
				mChangeCodeTipTxt.SetMaxWidth(500);
				mChangeCodeTipTxt.SetColor(0xFF9933FF);
				lis.onClick += delegate(GameObject _go) {
					mRt.RemoveAccount();
					TheSDK.instance.Logout();
				}; 
			} 

		}

		private void CloseChangeAccountWin(GameObject _go) {
			mChangeAccountCont = UtilG.Destory(mChangeAccountCont);
		}

		/// <summary>
		/// Reads the typed transfer code and trims it. Empty input or the placeholder text is
		/// ignored, so the placeholder never reaches the server.
		/// </summary>
		private void ChangeAccountOnClickHandler(GameObject _go)
		{
			string mAccountId = mChangeCodeInput.Text;
			//检查账号是否正确，不能为空

			mAccountId = mAccountId.Trim();
			if (string.IsNullOrEmpty(mAccountId) || mAccountId.Equals(CHANGE_CODE_DEFAULT_STR))
			{
				return;
			}
			//尝试请求进行账号转移

			string _pwd = mAccountId;
			// b carries the locally stored user info for this device id, and d carries the entered
			// code. The tip is cleared while the answer from ProcessChangeAccount is pending.
			string old = TheSDK.instance.GetLocalUserInfoByDeviceId(TheSDK.instance.GetDeviceId());
			RgNetwork.SendHttp(UI.instance.uMain, "movedev", "&type=movedev&b=" + old + "&d=" + _pwd, 0);
			mChangeCodeTipTxt.Text = string.Empty;
		}

		/// <summary>
		/// On success it stores the returned devicetoken locally and rebuilds the dialog in success
		/// mode before setting the tip. That order makes the stat text land on the new dialog's
		/// label.
		/// </summary>
		public void ProcessChangeAccount(bool _rs, RgModel _model)
		{
			if (_rs)
			{
				TheSDK.instance.WriteLocalUseInfo(_model.devicetoken);
				ChangeAccount(true);
			}
			mChangeCodeTipTxt.Text = _model.stat;
		}

		private void GetDeleteAccount()
		{

			// Sends the stored local user info as b and Dt.inst.dUid as d. This is reached only
			// through the double confirmation in LoginGame.
			RgNetwork.SendHttp(mRt, "giveupbydevice", "&type=giveupbydevice&b=" + TheSDK.instance.ReadLocalUseInfo() 
			                                                                     + "&d=" + Dt.inst.dUid);
		}

		/// <summary>
		/// Shows the server's stat text. Confirming the alert clears the local user info, removes
		/// the account UI and logs out, so the flow restarts from the SDK.
		/// </summary>
		public void ProcessGetDeleteAccount(bool _result, string _stat)
		{
			UWinTool.ShowSubmitAlert(mLoginCont, _stat, 100, delegate
			{
				Debug.Log("DELETE SUCCESS");
				TheSDK.instance.ClearLocalUserInfo();
				//删除存储的数据
				mRt.RemoveAccount();
				TheSDK.instance.Logout();
			}, null, 1, false, true);
		}

		public void UpdatePlayerName(string _str)
		{
			// mReNameInput exists only when LoginGame built the new-player input. With an existing
			// name shown, this field has been cleared.
			mReNameInput.Text = _str;
		}

		/// <summary>
		/// Replaces the screen with the server picker. The top part shows the four state icons with
		/// their labels and the current server; the bottom part holds a scrolling list with one
		/// clickable row per entry in Dt.inst.dVersion.ts.
		/// </summary>
		private void ChouseSevr()
		{
			mLoginCont = UtilG.Destory(mLoginCont);
			mLoginCont = RgCreator.CreateContainer(mStartCont, "mCont", 0, 0, 0, 0);

			RgSprite tBack = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "back_btn_1", -240 - 49.5f, 140 + 41, 6,
			                                        UIWidget.Pivot.Center);
			UIEventListener lis = tBack.GetEventLis(true, true);
			// Back rebuilds LoginGame and keeps mSelectedServerData unchanged.
			lis.onClick += delegate(GameObject _obj) { LoginGame(); };

			RgSprite tColorTr = RgCreator.CreateSprite(mLoginCont, "internalNGUI/Atlas/Base/Base", "panel_bg_7", 0, -30, 1, UIWidget.Pivot.Center);
			tColorTr.SetStyle(UIBasicSprite.Type.Sliced);
			tColorTr.SetWH(700, 470);


			RgContainer tContOne = RgCreator.CreateContainer(mLoginCont, "tContOne", -36, -122, 0, 0);

			RgLabel tTextOne = RgCreator.CreateText(tContOne, Lang.inst().Get(2, 23), -162, 235 + 45, 9, 24, UIWidget.Pivot.Left, 0,
			                        0xFAECBBFF);
			tTextOne.SetMaxWidthAndHeight(120, 26);
			tTextOne.CancelOutline();
			RgSprite tIconOne = RgCreator.CreateSprite(tContOne, "internalNGUI/Atlas/Base/Base", GetStateIconByState("3"), -188, 280,
			                                           6, UIWidget.Pivot.Center);

			RgLabel tTextTwo = RgCreator.CreateText(tContOne, Lang.inst().Get(2, 24), -32, 235 + 45, 9, 24, UIWidget.Pivot.Left, 0,
			                        0xFAECBBFF);
			tTextTwo.SetMaxWidthAndHeight(120, 26);
			tTextTwo.CancelOutline();
			RgSprite tIconTwo = RgCreator.CreateSprite(tContOne, "internalNGUI/Atlas/Base/Base", GetStateIconByState("2"), -59, 280,
			                                           6, UIWidget.Pivot.Center);

			RgLabel tTextThree = RgCreator.CreateText(tContOne, Lang.inst().Get(2, 35), 99, 235 + 45, 80, 24, UIWidget.Pivot.Left,
			                              0, 0xFAECBBFF);
			tTextThree.SetMaxWidthAndHeight(120, 26);
			tTextThree.CancelOutline();
			RgSprite tIconThree = RgCreator.CreateSprite(tContOne, "internalNGUI/Atlas/Base/Base", GetStateIconByState("1"), 71, 280, 6,
			                                             UIWidget.Pivot.Center);

			RgLabel tTextFour = RgCreator.CreateText(tContOne, Lang.inst().Get(2, 25), 233, 235 + 45, 9, 24, UIWidget.Pivot.Left, 0,
			                        0xFAECBBFF);
			tTextFour.SetMaxWidthAndHeight(120, 26);
			tTextFour.CancelOutline();
			RgSprite tIconFour = RgCreator.CreateSprite(tContOne, "internalNGUI/Atlas/Base/Base", GetStateIconByState("4"), 205, 280,
			                                            6, UIWidget.Pivot.Center);


			RgContainer tContTwo = RgCreator.CreateContainer(mLoginCont, "tContTwo", 0, -110, 0, 0);

			RgLabel tLasttext = RgCreator.CreateText(tContTwo, Lang.inst().Get(2, 26), -250, 220, 9, 24, UIWidget.Pivot.Left, 0,
			                         0xFAECBBFF);
			tTextOne.CancelOutline();

			RgSprite tLastSerInputBG = RgCreator.CreateSprite(tContTwo, "internalNGUI/Atlas/Base/Base", "panel_bg_16", 0, 170, 6);
			tLastSerInputBG.SetStyle(UIBasicSprite.Type.Sliced);
			tLastSerInputBG.SetWH(500, 60);
			tLastSerInputBG.SetAlpha(0.5f);

			if (mSelectedServerData.lvl != null && mSelectedServerData.lvl != string.Empty)
			{
				RgSprite tLv = RgCreator.CreateSprite(tContTwo, "internalNGUI/Atlas/Base/Base", "flag_67", 280 - 502, 170 + 1, 8,
				                                      UIWidget.Pivot.Center);
				RgLabel tLag = RgCreator.CreateText(tContTwo, "LV" + mSelectedServerData.lvl, -200, 170, 9, 24, UIWidget.Pivot.Left, 0,
				                    0xFAECBBFF);
			}

			mServTxt = RgCreator.CreateText(tContTwo, mSelectedServerData.n, 0, 170, 9, 24, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
			mServTxt.SetColor(0xFADCA6FF);
			RgSprite tState = RgCreator.CreateSprite(tContTwo, "internalNGUI/Atlas/Base/Base", GetStateIconByState(mSelectedServerData.f),
			                                         152 + 28, 170, 8, UIWidget.Pivot.Center);

			RgLabel tTextThis = RgCreator.CreateText(mLoginCont, Lang.inst().Get(2, 27), -250, 8, 9, 24, UIWidget.Pivot.Left, 0,
			                        0xFAECBBFF);
			tTextOne.CancelOutline();

			// The mask shows a 540x230 window of the list.
			RgContainer mM = UtilUI.CreateMask(mLoginCont, new Vector3(0, -127, 0), new Vector4(0, 0, 540, 230), 1);

			// The content height grows by 74 per server once there are more than three. For
			// example, five servers give 370, so the drag scroll can reach the last row.
			int t = Dt.inst.dVersion.ts.Length;
			int _vH = 230;
			if (t > 3)
			{
				_vH = 74 * t;
			}

			RgSprite tSboj = RgCreator.CreateSprite(mM, "internalNGUI/Atlas/Base/Base", "bg_white", 0, 111, 1, UIWidget.Pivot.Top);
			tSboj.SetStyle(UIBasicSprite.Type.Sliced);
			tSboj.SetColor(0x01);
			tSboj.SetWH(500, _vH);
			tSboj.SetDragScroll(mM.parent.tf, UIScrollView.Movement.Vertical, 100f);


			for (int i = 0; i < t; i++)
			{
				MVersion.Ts v = Dt.inst.dVersion.ts[i];

				// Rows start at y = 80 and step down 74 each, so rows 0, 1 and 2 sit at 80, 6 and
				// -68.
				RgContainer tTaskBarCont = RgCreator.CreateContainer(mM, "mTaskBarCont", 0, 80 - (i * 74), 2, 0);

				RgSprite tSerInputBG = RgCreator.CreateSprite(tTaskBarCont, "internalNGUI/Atlas/Base/Base", "panel_bg_16", 0, 0, 6);
				tSerInputBG.SetStyle(UIBasicSprite.Type.Sliced);
				tSerInputBG.SetWH(500, 60);
				tSerInputBG.SetAlpha(0.5f);

				tSerInputBG.SetDragScroll(mM.parent.tf, UIScrollView.Movement.Vertical, 100f);
				UIEventListener lis03 = tSerInputBG.GetEventLis(false, true);
				// The row's server entry travels in the listener parameter, and ClickChouseSer
				// casts it back.
				lis03.parameter = v;
				lis03.onClick += ClickChouseSer;

				if (v.lvl != null && v.lvl != string.Empty)
				{
					RgSprite tLv = RgCreator.CreateSprite(tTaskBarCont, "internalNGUI/Atlas/Base/Base", "flag_67", 280 - 502, 0 + 1, 8,
					                                      UIWidget.Pivot.Center);
					RgLabel tLag = RgCreator.CreateText(tTaskBarCont, "LV" + v.lvl, -200, 0, 9, 24, UIWidget.Pivot.Left, 0,
					                    0xFAECBBFF);
				}

				mServTxt = RgCreator.CreateText(tTaskBarCont, v.n, 0, 0, 9, 24, UIWidget.Pivot.Center, 0, 0xFAECBBFF);
				mServTxt.SetColor(0xFADCA6FF);
				String serState = GetStateIconByState(v.f);
				RgSprite tSerState = RgCreator.CreateSprite(tTaskBarCont, "internalNGUI/Atlas/Base/Base", serState, 152 + 28, 0, 8,
				                                         UIWidget.Pivot.Center);
			}
		}

		/// <summary>
		/// A blocked server, where o is "2" or f is "4", only shows its description. Any other
		/// server becomes the selection, is copied into Dt.inst, and returns to LoginGame.
		/// </summary>
		private void ClickChouseSer(GameObject _obj)
		{
			MVersion.Ts v = (MVersion.Ts) RgView.GetListener(_obj).parameter;

			if (v.o.Equals("2") || v.f.Equals("4"))
			{
				ServerInfo(mStartCont, v);
			}
			else
			{
				mSelectedServerData = v;
				Dt.inst.dServerURL = mSelectedServerData.w;
				Dt.inst.dServerID = mSelectedServerData.i;
				Dt.inst.dServerName = mSelectedServerData.n;
				LoginGame();
			}
		}

		/// <summary>
		/// Opens an overlay at panel depth 2 that shows the server's t text, shrunk to fit 268x60.
		/// Tapping the cover destroys the overlay through the captured local container.
		/// </summary>
		private void ServerInfo(RgContainer _parent, MVersion.Ts _server)
		{
			RgContainer tDescCont = RgCreator.CreateContainer(_parent, "tDescCont", 0, 0, 12, 0);
			tDescCont.SetPanel(false).depth = 2;
			RgSprite mCoveredSprite = UtilUI.CreateCoverLayer(tDescCont);

			UIEventListener lis3 = mCoveredSprite.GetEventLis();
			lis3.onClick += delegate(GameObject _obj) { tDescCont = UtilG.Destory(tDescCont); };

			RgSprite mWarnBg = RgCreator.CreateSprite(tDescCont, "internalNGUI/Atlas/Base/Base", "bg_36", 0, 0, 0,
			                                          UIWidget.Pivot.Center);

			RgLabel tTextOne = RgCreator.CreateText(tDescCont, Lang.inst().Get(2, 28), 0, 39.2f, 1, 20, UIWidget.Pivot.Center, 0,
			                        0xFAECBBFF);

			RgLabel tLabel02 = RgCreator.CreateText(tDescCont, _server.t, -247 + 113, 12, 1, 20, UIWidget.Pivot.TopLeft, 0,
			                        0xFAECBBFF);
			tLabel02.Width = 268;
			tLabel02.Height = 60;
			tLabel02.Overflow = UILabel.Overflow.ShrinkContent;
			tLabel02.X = -247 + 113;
			tLabel02.Y = 12;
		}

		/// <summary>
		/// Picks the server to preselect. It first takes the entry whose i equals
		/// Dt.inst.dVersion.i, then the first entry whose f is "2", then the first entry. An empty
		/// ts list throws at the last step.
		/// </summary>
		private MVersion.Ts GetLastServer()
		{
			MVersion.Ts mServer = null;
			foreach (MVersion.Ts cData in Dt.inst.dVersion.ts)
			{
				if (cData.i == Dt.inst.dVersion.i)
				{
					mServer = cData;
					break;
				}
			}

			if (mServer == null)
			{
				foreach (MVersion.Ts cData in Dt.inst.dVersion.ts)
				{
					if (cData.f == "2")
					{
						mServer = cData;
						break;
					}
				}
			}

			if (mServer == null)
			{
				mServer = Dt.inst.dVersion.ts[0];
			}

			return mServer;
		}

		/// <summary>
		/// Maps a numeric state string to an atlas sprite name: 1 to flag_88, 2 to flag_87, 3 to
		/// flag_86, and 4 or any other number to flag_89 with a warning. For example, "3" gives
		/// flag_86. A null string converts to 0 and takes the default branch, while non-numeric
		/// text makes Convert.ToInt32 throw.
		/// </summary>
		private string GetStateIconByState(string _state)
		{
			int tStateCode = Convert.ToInt32(_state);
			string tIconName = string.Empty;
			switch (tStateCode)
			{
				case 1:
				tIconName = "flag_88";
					break;
				case 2:
				tIconName = "flag_87";
					break;
				case 3:
				tIconName = "flag_86";
					break;

				case 4:
				tIconName = "flag_89";
					break;

				default://不可能走的到default 这个只是防止任何异常
				tIconName = "flag_89";
				UtilG.LogWarning("存在异常状态服务器 tStateCode = " + tStateCode);
					break;
			}
			return tIconName;
		}

		/// <summary>
		/// Validates in order: name, then password, then mail in register mode only. The first
		/// empty field sets its message in mTip and stops there. The answer comes back through the
		/// bool/string overload below.
		/// </summary>
		private void ProcessLoginOrReg(GameObject _go)
		{
			string tName = mNameInput.Value;
			string tPsw = mPwdInput.Value;
			mTip.Text = string.Empty;
			if (string.IsNullOrEmpty(tName))
			{
				mTip.Text = Lang.inst().Get(2, 29);
				return;
			}

			if (string.IsNullOrEmpty(tPsw))
			{
				mTip.Text = Lang.inst().Get(2, 30);
				return;
			}
			
			if (mShowLoginOrReg)
			{
				RgNetwork.SendHttp(mRt, "server", "&username=" + WWW.EscapeURL(tName) + "&type=login&password=" + WWW.EscapeURL(tPsw) + string.Empty);
			}
			else
			{
				string tMail = mMailInput.Value;
				if (string.IsNullOrEmpty(tMail))
				{
					mTip.Text = Lang.inst().Get(2, 31);
					return;
				}
				// Registration sends the same escaped name and password with type=register, and
				// the mail goes in the qq parameter.
				RgNetwork.SendHttp(mRt, "server", 
				                   "&username=" + WWW.EscapeURL(tName) 
				                   + "&type=register&password=" + WWW.EscapeURL(tPsw) 
				                   + "&qq=" + WWW.EscapeURL(tMail) + string.Empty);
			}
		}

		/// <summary>
		/// On success it selects a default server, then waits for RgAsset's app-update check before
		/// switching to LoginGame with a transition effect.
		/// </summary>
		public void ProcessLoginOrReg(bool _sucess, string _tip)
		{
			if (_sucess)
			{
				
				mSelectedServerData = GetLastServer();
				Dt.inst.dServerName = mSelectedServerData.n;

				// Only BasePC builds save the typed credentials, escaped so that UpdateLoginCont
				// can unescape them. Other builds disable the cover's tap listener, so the SDK
				// login is not started again.
				if (RgOne.instance.theSDK as BasePC != null)
				{
					//将账号密码写入本地
					string tName = mNameInput.Value;
					tName = WWW.EscapeURL(tName);
					string tPsw = mPwdInput.Value;
					tPsw = WWW.EscapeURL(tPsw);
					PlayerPrefs.SetString(ACCOUNT_NAME, tName);
					PlayerPrefs.SetString(ACCOUNT_PWD, tPsw);
				}
				else if(mCoveredSprite != null)
				{
					UIEventListener lis = mCoveredSprite.go.GetComponent<UIEventListener>();
					if(lis != null)
						lis.enabled = false;
				}
				RgAsset.instance.CheckAppUpdate(delegate {
						UtilUI.SetWinNewEffect3(mLoginCont, LoginGame); 
				});
			}
			else
			{
				// Failure text is shown only on BasePC builds, where the form with mTip exists.
				if (RgOne.instance.theSDK is BasePC)
				{
					mTip.Text = _tip;
				}
			}
		}

		public void GetHome()
		{
			
			// When the user agreement still has to be signed, the agreement window is shown
			// instead of sending the home request. The request carries the SDK's mac, os version,
			// model and IMEI, each URL-escaped.
			if (!Dt.inst.dNeedSignUserAgreement)
			{
				Sound.instance.RemoveAccount();
				RgNetwork.SendHttp(mRt, "home", "&mac=" + WWW.EscapeURL(RgOne.instance.theSDK.maca) + "&os=" + WWW.EscapeURL(RgOne.instance.theSDK.systemVersion) + "&ptype=" + WWW.EscapeURL(RgOne.instance.theSDK.mobileModel) + "&imei=" + WWW.EscapeURL(RgOne.instance.theSDK.GetImei()));
			}
			else
			{
				mRt.UpdateWinUserAgreement();
			}
			
		}

		/// <summary>
		/// Handles the home answer. It builds guide data when present, removes the login screens,
		/// and keeps the model for ProcessData. It then shows the asset progress UI and starts main
		/// asset loading.
		/// </summary>
		public void ProcessHomeAfter(RgModel _data)
		{
			if (_data.guide != null)
			{
				Dt.inst.dGuide = RD.Create<RDGuide>(_data.guide);
				RgDataGet.SetGuideData();
			}

			if (!Cf.IsHaveGuide(Cf.GuideStep.Step_nine))
			{
				Cf.needUseFirst = false;
			}
			else
			{
				Cf.needUseFirst = false;
			}
			UtilG.Log("Cf.needUseFirst = " + Cf.needUseFirst + ", _data.guide = " + _data.guide);
			HiddenLoginForm();
			mRgModel = _data;
			mRt.uAsset.SetShow(true);
			Cf.IS_CLICKANIM = true;
			RgAsset.instance.InitMainAsset();
		}

		public void ProcessData()
		{
			mRt.uAsset.UpdateProgressDesc(Lang.inst().Get(2, 32));
			Boolean tLoadCheck = false;
			tLoadCheck = false;
			if (tLoadCheck)
			{
				mDbThread = new Thread(delegate()
				{
					RgDataGet.InitHomeData(mRgModel, true, mDbThread); 
				});
				mDbThread.Start();
			}
			else
			{
				// Loads home data from mRgModel on the calling thread.
				RgDataGet.InitHomeData(mRgModel, false, null);
			}

			// ProcessDBListener runs on every update until RgAsset.dbLoadComplete is set, and then
			// it unregisters itself.
			RegisterUpdate(ProcessDBListener);
		}

		private void ProcessDBListener()
		{
			// Forces the bar to full on every poll while the database load finishes.
			mRt.uAsset.UpdateProgress(100f);
			if (RgAsset.dbLoadComplete)
			{
				if (mDbThread != null)
				{
					mDbThread.Interrupt();
					mDbThread = null;
				}
				if (mELoadDB != null)
				{
					UnityEngine.Object.Destroy(mELoadDB);
				}
				// Resets the shared RgAsset load counters and flags so that a later load starts
				// from a clean state.
				RgAsset.dbLoadComplete = false;
				RgAsset.dbCurrent = 0;
				RgAsset.dbTotal = 1;
				RgAsset.dbLoadOver = true;

				ULoading.firstHome = true; // 游戏开始
				// Starts the home scene load. Signin data from the saved home model is then
				// created if present.
				ULoading.BeginLoadScene(RDScene.Home);
				if (mRgModel != null && mRgModel.signin != null)
				{
					Dt.inst.dSignin = RD.Create<RDSignin>(mRgModel.signin);
				}

				PlayerPrefs.SetString("ActivityNotice", "1");
				UnRegisterUpdate(ProcessDBListener);
				mRt.uAsset.UpdateProgressDesc(Lang.inst().Get(2, 33));
				//加载到晚数据 销毁进度条和动画
				mRt.RemoveAccount();
				if (mRt.uAsset != null)
				{
					mRt.uAsset.RemoveDownload();
				}
				mRt.RemoveUBootBg();
			}
		}

		#endregion
	}
}
