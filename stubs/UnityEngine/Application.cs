// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): Application, RuntimePlatform, Handheld.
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

		public static string dataPath => AppContext.BaseDirectory.Replace('\\', '/').TrimEnd('/');

		// no browser here: the address is logged
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
		}
	}

	public enum RuntimePlatform
	{
		OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13
	}

	public enum FullScreenMovieControlMode { CancelOnInput }
	public enum FullScreenMovieScalingMode { AspectFit }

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
