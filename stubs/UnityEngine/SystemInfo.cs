// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): SystemInfo.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	public static class SystemInfo
	{
		// a GUID kept beside PlayerPrefs, so it stays the same for one data folder
		public static string deviceUniqueIdentifier
		{
			get {
				string tFile = Path.Combine(Application.persistentDataPath, "DeviceId.txt");
				if (File.Exists(tFile)) return File.ReadAllText(tFile).Trim();
				string tId = Guid.NewGuid().ToString("N");
				Directory.CreateDirectory(Application.persistentDataPath);
				File.WriteAllText(tFile, tId);
				return tId;
			}
		}

		public static string deviceName => Environment.MachineName;
		public static string operatingSystem => RuntimeInformation.OSDescription;
	}
}
