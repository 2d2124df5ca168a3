using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using RgPlayer;
using RgServer;
using UnityEngine;
using Xunit;

namespace RgTests
{
	public class PlatformTests
	{
		// the player per platform: the SDK class and what it reports; only the desktop shows the login form, the others
		// wait on the cover for a store sign-in that the stand-in never gives
		[Theory]
		[InlineData("pc", true, "SDK BasePC, member http://203.0.113.10/", "notice {0}/notice, pwd , version 1.0.0 (1), channel jp_appstore (1), currency JPY")]
		[InlineData("test", false, "SDK BasePCTest, member http://game-ad.example/", "version 1.0.0 (1), channel jp_appstore (1)")]
		[InlineData("android", false, "SDK JPAndroid, member {0}/member.php, res file://", "notice {0}/notice, pwd http://game-cdn.example/Res/Pwd/android/, version 0.0.3 (16)", "currency JPY")]
		[InlineData("ios", false, "SDK JPIOS, member http://game-ios.example/", "version 1.1.0 (12), channel  (), currency JPY")]
		public void EachPlatformStartsItsSdk(string _platform, bool _loginForm, params string[] _reported)
		{
			using GameRun g = new GameRun(_platform: _platform);
			Assert.Equal(_loginForm, g.Shows("login_btn_denglu"));
			if (!_loginForm)
			{
				Assert.Equal("1 sprite bg_white: bg_white [click]", Assert.Single(g.Tree()));
				g.Do("click 1");
				Func<string, int> tRefused = _log => _log.Split('\n').Count(l => l.Contains("TheSDK.Login: no sign-in service"));
				Assert.Equal(2, tRefused(g.WaitForLog(_log => tRefused(_log) >= 2)));
			}
			string tLine = g.Log.Split('\n').First(l => l.Contains("RgOne: SDK"));
			foreach (string s in _reported) Assert.Contains(string.Format(s, g.server.baseUrl), tLine);
		}

		[Fact]
		public void DesktopGiftCodeReadsNiu1000UntilCleared()
		{
			BasePC tSdk = NewPC();
			Assert.Equal("niu1000", tSdk.GetGiftCode());
			tSdk.ClearGiftCode();
			Assert.Equal("", tSdk.GetGiftCode());
		}

		// no program opens URLs here: what the OS is handed comes back as "no such file" naming it
		[Theory]
		[InlineData("http://127.0.0.1:1/a", true)]
		[InlineData("https://127.0.0.1:1/a", true)]
		[InlineData("ftp://127.0.0.1/a", false)]
		[InlineData("index.html", false)]
		public void OpenUrlHandsOnlyHttpAndHttpsToTheOs(string _url, bool _handed)
		{
			Exception e = Record.Exception(() => NewPC().OnOpenUrl(_url));
			if (_handed) Assert.Contains("'" + _url + "'", Assert.IsType<Win32Exception>(e).Message);
			else Assert.Null(e);
		}

		// the support mail after logging in (its screen lies outside the fragment): the mailto handed to the OS
		[Fact]
		public void SupportMailCarriesPlayerWorldDeviceOsAndVersion()
		{
			GameRun.InProcess(() =>
			{
				Host.Click(Item("bg_3 [click]"));
				Host.Wait(30);
				Host.Type(Item("<名字>"), "demo");
				Host.Type(Item("<パスワード>"), "demo123");
				Host.Click(Item("bg_3 [click]"));
				Host.Wait(30);
				Host.Click(Item("bg_3 [click]"));
				Host.Wait(60);
				Exception e = Record.Exception(() => TheSDK.instance.SetGoToEmail());
				string tMail = Assert.IsType<Win32Exception>(e).Message;
				Assert.Contains("'mailto:support@mail.example?Subject=", tMail);
				foreach (string s in new[] { "アリス", "%ワールド1 桜%", SystemInfo.deviceName, SystemInfo.operatingSystem, "1.0.0" }) Assert.Contains(s, tMail);
			});
		}

		static int Item(string _part)
		{
			string[] tTree = Host.Tree().Split('\n');
			return int.Parse(tTree.First(l => l.Contains(_part)).Split(' ')[0]);
		}

		static BasePC NewPC()
		{
			Application.persistentDataPath = Directory.CreateTempSubdirectory("rgdata").FullName;
			return new BasePC();
		}
	}
}
