// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): Mathf and Random (seeded, so runs repeat).
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Deg2Rad = PI / 180f;

		public static float Min(float a, float b) => a < b ? a : b;
		public static int Min(int a, int b) => a < b ? a : b;
		public static float Max(float a, float b) => a > b ? a : b;
		public static int Max(int a, int b) => a > b ? a : b;
		public static float Abs(float f) => Math.Abs(f);
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static float Clamp01(float value) => Clamp(value, 0f, 1f);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
		public static float Floor(float f) => (float)Math.Floor(f);
		public static float Round(float f) => (float)Math.Round(f);
		public static int FloorToInt(float f) => (int)Math.Floor(f);
		public static int CeilToInt(float f) => (int)Math.Ceiling(f);
		public static int RoundToInt(float f) => (int)Math.Round(f);
		public static float Sqrt(float f) => (float)Math.Sqrt(f);
		public static float Sin(float f) => (float)Math.Sin(f);
		public static float Cos(float f) => (float)Math.Cos(f);
	}

	public static class Random
	{
		/// <summary>
		/// Starting from seed 0 makes every run draw the same values, unlike Unity, which seeds its
		/// generator differently at each start; a given seed also gives other values than Unity's
		/// generator.
		/// </summary>
		static System.Random sRng = new System.Random(0);
		public static void InitState(int seed) => sRng = new System.Random(seed);
		/// <summary>
		/// The result is never max, because NextDouble stays below 1, while Unity's float Range may
		/// return max itself.
		/// </summary>
		public static float Range(float min, float max) => min + (float)sRng.NextDouble() * (max - min);
	}
}
