// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): Time, a fixed 1/30 s step per frame.
namespace UnityEngine
{
	public static class Time
	{
		internal static double sTime, sUnscaled;
		public static float timeScale { get; set; } = 1f;
		public static float deltaTime => EngineHost.Step * timeScale;
		public static float unscaledDeltaTime => EngineHost.Step;
		public static float time => (float)sTime;
		public static float unscaledTime => (float)sUnscaled;
		public static int frameCount { get; private set; }

		internal static void Advance()
		{
			frameCount++;
			sTime += deltaTime;
			sUnscaled += EngineHost.Step;
		}

		internal static void Reset()
		{
			frameCount = 0;
			sTime = sUnscaled = 0;
			timeScale = 1f;
		}
	}
}
