// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): Bounds.
namespace UnityEngine
{
	public struct Bounds
	{
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }

		public Vector3 center { get; set; }
		public Vector3 size { get; set; }
		public Vector3 extents => size * 0.5f;
		public Vector3 min => center - extents;
		public Vector3 max => center + extents;

		public void Encapsulate(Vector3 point)
		{
			Vector3 tMin = Vector3.Min(min, point), tMax = Vector3.Max(max, point);
			center = (tMin + tMax) * 0.5f;
			size = tMax - tMin;
		}
	}
}
