// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): Application, RuntimePlatform, Screen, Handheld.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		static RuntimePlatform? sPlatform;
		static string sDataDir;

		// settable by the host; default: env RG_PLATFORM (a RuntimePlatform name), else the desktop player of this OS
		public static RuntimePlatform platform
		{
			get => sPlatform ??= Enum.TryParse(Environment.GetEnvironmentVariable("RG_PLATFORM"), true, out RuntimePlatform p) ? p
				: OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
			set => sPlatform = value;
		}

		// settable by the host; default: env RG_DATA_DIR, else <current dir>/userdata
		public static string persistentDataPath
		{
			get => sDataDir ??= Environment.GetEnvironmentVariable("RG_DATA_DIR") is string e && e.Length > 0 ? e : Path.Combine(Directory.GetCurrentDirectory(), "userdata");
			set => sDataDir = value;
		}

		public static bool isEditor => false;
		public static string dataPath => AppContext.BaseDirectory.Replace('\\', '/').TrimEnd('/');
		public static string streamingAssetsPath => dataPath + "/StreamingAssets";
		public static string version => "1.0";
		public static int targetFrameRate { get; set; } = -1;
		public static bool runInBackground { get; set; }

		// no browser here: the address is logged and kept in EngineHost.OpenedUrls
		public static void OpenURL(string url)
		{
			EngineHost.OpenedUrls.Add(url);
			Debug.Log("OpenURL: " + url);
		}

		public static void Quit() => EngineHost.QuitRequested = true;
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
		LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
	}

	public static class Screen
	{
		public static int width => 960;
		public static int height => 640;
		public static float dpi => 160f;
	}

	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }
	public enum FullScreenMovieScalingMode { None, AspectFit, AspectFill, Fill }

	public static class Handheld
	{
		// no video player here
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
		{
			Debug.Log("PlayFullScreenMovie: " + path + " (no video player)");
			return false;
		}
	}
}
