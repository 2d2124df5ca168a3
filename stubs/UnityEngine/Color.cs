// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): Color.
namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color black => new Color(0, 0, 0, 1);
		public static Color white => new Color(1, 1, 1, 1);
		public static Color yellow => new Color(1, 0.921568632f, 0.0156862754f, 1);
	}
}
