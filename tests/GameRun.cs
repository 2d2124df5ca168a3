// Runs the real player (the host example) as a child process against a server stand-in started in-process on a
// free loopback port, and talks to it through the player's own commands.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using RgServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RgTests
{
	public sealed class GameRun : IDisposable
	{
		public readonly GameServer server;
		public readonly string dataDir;
		private Process mProc;
		private readonly BlockingCollection<string> mOut = new BlockingCollection<string>();
		private readonly List<string> mErr = new List<string>();
		public List<string> tree = new List<string>();

		/// <summary> _board: leave the notice board that the start shows open (else its confirm closes it) </summary>
		public GameRun(GameServer _server = null, string _dataDir = null, string _platform = null, bool _board = false)
		{
			server = _server ?? new GameServer();
			if (_server == null) server.Start(0);
			dataDir = _dataDir ?? Directory.CreateTempSubdirectory("rgdata").FullName;
			Launch(_platform, _board);
		}

		public void Launch(string _platform = null, bool _board = false)
		{
			ProcessStartInfo tInfo = new ProcessStartInfo("dotnet", "Player.dll" + (_platform == null ? "" : " --platform " + _platform))
			{
				WorkingDirectory = AppContext.BaseDirectory,
				RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false,
			};
			tInfo.Environment["RG_SERVER"] = server.baseUrl;
			tInfo.Environment["RG_DATA_DIR"] = dataDir;
			tInfo.Environment.Remove("RG_SDK");
			mProc = Process.Start(tInfo);
			mProc.OutputDataReceived += (s, e) => { if (e.Data != null) mOut.Add(e.Data); };
			mProc.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (mErr) mErr.Add(e.Data); };
			mProc.BeginOutputReadLine();
			mProc.BeginErrorReadLine();
			if (!_board) CloseBoard();
		}

		/// <summary> Closes the notice board (UWinNotice) with its confirm, if it shows: the account screen follows. </summary>
		public void CloseBoard()
		{
			if (Shows("sprite gonggao")) Click("bg_3", "[click]");
		}

		/// <summary> Runs one player command and returns what it printed. </summary>
		public List<string> Do(string _cmd)
		{
			mProc.StandardInput.WriteLine(_cmd);
			mProc.StandardInput.WriteLine("wait 0");
			List<string> tLines = new List<string>();
			bool tIn = false;
			while (true)
			{
				Assert.True(mOut.TryTake(out string l, 60000), "the player did not answer " + _cmd + "\n" + Log);
				if (l == "> wait 0" && tIn) return tLines;
				if (tIn) tLines.Add(l);
				else if (l == "> " + _cmd) tIn = true;
			}
		}

		public List<string> Tree() { return tree = Do("tree"); }

		/// <summary> Number of the first listed widget whose line contains every part. </summary>
		public int Find(params string[] _parts)
		{
			Tree();
			string l = tree.FirstOrDefault(x => _parts.All(x.Contains));
			Assert.True(l != null, "not shown: " + string.Join(" ", _parts) + "\n" + string.Join("\n", tree));
			return int.Parse(l.Split(' ')[0]);
		}

		public bool Shows(string _text) { return Tree().Any(x => x.Contains(_text)); }

		public void Click(params string[] _parts) { Do("click " + Find(_parts)); }

		public void Type(string _text, params string[] _parts) { Do("type " + Find(_parts) + " " + _text); }

		public void LogIn(string _name, string _pwd)
		{
			Type(_name, "input", "<名字>");
			Type(_pwd, "input", "<パスワード>");
			Click("bg_3", "[click]");
		}

		/// <summary> Logs in (demo by default), enters the world and closes the popup on the home screen. </summary>
		public void Enter(string _name = "demo", string _pwd = "demo123", bool _enter = true)
		{
			LogIn(_name, _pwd);
			Do("wait 30");
			if (!_enter) return;
			Click("bg_3", "[click]");
			Do("wait 60");
			Click("close_btn", "[click]");
		}

		public void Register(string _name, string _pwd)
		{
			Click("login_btn_zhuce");
			Type(_name, "input", "<名字>");
			Type(_pwd, "input", "<パスワード>");
			Type(_name + "@mail.test", "input", "<メールアドレス>");
			Click("bg_3", "[click]");
		}

		/// <summary> Starts the game in this process (desktop) against a fresh server stand-in, runs _body, then stops the server. </summary>
		public static void InProcess(Action _body)
		{
			GameServer tServer = new GameServer();
			tServer.Start(0);
			Environment.SetEnvironmentVariable("RG_SERVER", tServer.baseUrl);
			try
			{
				UnityEngine.Application.persistentDataPath = Directory.CreateTempSubdirectory("rgdata").FullName;
				RgPlayer.Host.Start("pc");
				_body();
			}
			finally
			{
				Environment.SetEnvironmentVariable("RG_SERVER", null);
				tServer.Stop();
			}
		}

		public string Log { get { lock (mErr) return string.Join("\n", mErr); } }

		/// <summary> The log once _done holds for it, waited for up to 5 s: it comes on the player's own stream and may lag behind a command's answer. </summary>
		public string WaitForLog(Func<string, bool> _done)
		{
			for (int i = 0; i < 50 && !_done(Log); i++) System.Threading.Thread.Sleep(100);
			return Log;
		}

		public void Quit()
		{
			mProc.StandardInput.WriteLine("quit");
			mProc.WaitForExit(20000);
		}

		public void Dispose()
		{
			if (!mProc.HasExited) { mProc.Kill(); mProc.WaitForExit(); }
			server.Stop();
		}
	}
}
