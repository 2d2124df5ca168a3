/*
 * Unity entry component. Awake stores the singleton and chooses an SDK by runtime platform. It
 * publishes the SDK as TheSDK.instance and logs its settings. Start runs after Awake, so the SDK
 * is set before the camera, World and UI are created, in that order.
 */
using System;
using UnityEngine;

namespace com.rg.RgOne
{
	/// <summary>
	/// 游戏入口 (Unity 启动的组件): 按平台选 SDK, 建摄像机, 战斗世界和界面 (UMain 打开登录界面)
	/// </summary>
	public class RgOne : MonoBehaviour
	{
		public static RgOne instance;
		public TheSDK theSDK;

		private void Awake()
		{
			instance = this;
			theSDK = CreateSDK();
			TheSDK.instance = theSDK;
			Debug.Log("RgOne: SDK " + theSDK.GetType().Name + ", member " + theSDK.getPhpMemberFile() + ", res " + theSDK.getBaseResUrl()
				+ ", notice " + theSDK.getNoticeUrl() + ", pwd " + theSDK.getUskPwdUrl() + ", version " + theSDK.getVersionShow() + " (" + theSDK.getVersionCode() + ")"
				+ ", channel " + theSDK.GetChannelName() + " (" + theSDK.GetChannelID() + "), currency " + theSDK.GetCurrencyName() + ", device " + theSDK.GetDeviceId());
		}

		private void Start()
		{
			Cam.Create();
			new World();
			new UI();
		}

		private static TheSDK CreateSDK()
		{
			switch (Application.platform)
			{
				case RuntimePlatform.Android:
					return new JPAndroid();
				case RuntimePlatform.IPhonePlayer:
					return new JPIOS();
				default:
					// On every other platform, an RG_SDK environment variable equal to "test"
					// selects BasePCTest. An unset or different value gives BasePC.
					return Environment.GetEnvironmentVariable("RG_SDK") == "test" ? new BasePCTest() : new BasePC();
			}
		}
	}
}
