// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): Debug, lines go to EngineHost.Logged and stderr.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) => EngineHost.Log("Log", message?.ToString() ?? "Null");
		public static void LogWarning(object message) => EngineHost.Log("Warning", message?.ToString() ?? "Null");
		public static void LogError(object message) => EngineHost.Log("Error", message?.ToString() ?? "Null");
		public static void LogException(Exception exception) => EngineHost.Log("Exception", exception.GetType().Name + ": " + exception.Message + "\n" + exception.StackTrace);
	}
}
