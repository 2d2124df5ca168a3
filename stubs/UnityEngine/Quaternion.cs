// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): Quaternion (Unity's Z, X, Y Euler order).
using System;

namespace UnityEngine
{
	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			var n = axis.normalized;
			float h = angle * Mathf.Deg2Rad * 0.5f, s = Mathf.Sin(h);
			return new Quaternion(n.x * s, n.y * s, n.z * s, Mathf.Cos(h));
		}

		public static Quaternion Euler(float x, float y, float z) => AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);
		public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

		public static Quaternion Inverse(Quaternion q)
		{
			float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
			return n > 0 ? new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n) : q;
		}

		/// <summary>
		/// Read-only here, unlike Unity, where setting eulerAngles replaces the rotation with the
		/// Euler rotation of the given angles.
		/// </summary>
		public Vector3 eulerAngles
		{
			get {
				double r12 = 2.0 * (y * z - w * x), r02 = 2.0 * (x * z + w * y), r22 = 1 - 2.0 * (x * x + y * y);
				double r10 = 2.0 * (x * y + w * z), r11 = 1 - 2.0 * (x * x + z * z), r00 = 1 - 2.0 * (y * y + z * z), r20 = 2.0 * (x * z - w * y);
				double c = Math.Sqrt(r10 * r10 + r11 * r11);
				if (c > 1e-6) return new Vector3(Deg(Math.Atan2(-r12, c)), Deg(Math.Atan2(r02, r22)), Deg(Math.Atan2(r10, r11)));
				return new Vector3(Deg(Math.Atan2(-r12, c)), Deg(Math.Atan2(-r20, r00)), 0);
			}
		}

		static float Deg(double rad)
		{
			float d = (float)(rad * 180.0 / Math.PI % 360.0);
			return d < 0 ? d + 360f : d;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			var t = 2f * Vector3.Cross(u, v);
			return v + q.w * t + Vector3.Cross(u, t);
		}
	}
}
