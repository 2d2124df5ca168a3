// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): Transform, the parent/children tree.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform mParent;
		internal readonly List<Transform> mChildren = new List<Transform>();

		internal Transform() { }

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
		/// <summary>
		/// Multiplies the local scales axis by axis and ignores rotation. Unity derives lossyScale
		/// from the world matrix, so the two differ under a rotated, unevenly scaled parent.
		/// </summary>
		public Vector3 lossyScale => mParent is null ? localScale : Vector3.Scale(mParent.lossyScale, localScale);
		public int childCount => mChildren.Count;

		public Vector3 position
		{
			get => mParent is null ? localPosition : mParent.TransformPoint(localPosition);
			set => localPosition = mParent is null ? value : mParent.InverseTransformPoint(value);
		}

		public Quaternion rotation
		{
			get => mParent is null ? localRotation : mParent.rotation * localRotation;
			set => localRotation = mParent is null ? value : Quaternion.Inverse(mParent.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

		public Transform parent { get => mParent; set => SetParent(value, true); }

		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (ReferenceEquals(p, mParent) || (p != null && p.IsChildOf(this))) return;
			Vector3 tPos = position, tScale = lossyScale;
			Quaternion tRot = rotation;
			bool tWas = gameObject.activeInHierarchy;
			if (mParent is null) EngineHost.sRoots.Remove(gameObject); else mParent.mChildren.Remove(this);
			mParent = p;
			if (p != null) p.mChildren.Add(this);
			else if (!gameObject.mAsset && !gameObject.mDestroyed) EngineHost.sRoots.Add(gameObject);
			if (worldPositionStays) {
				position = tPos;
				rotation = tRot;
				localScale = p is null ? tScale : Vector3.Scale(tScale, Inv(p.lossyScale));
			}
			if (tWas != gameObject.activeInHierarchy) gameObject.Propagate(!tWas);
		}

		public Transform GetChild(int index) => mChildren[index];

		public Transform Find(string n)
		{
			var t = this;
			foreach (var tPart in n.Split('/')) {
				t = t.mChildren.Find(c => c.name == tPart);
				if (t is null) return null;
			}
			return t;
		}

		public bool IsChildOf(Transform p)
		{
			for (var t = this; t != null; t = t.mParent)
				if (ReferenceEquals(t, p)) return true;
			return false;
		}

		public void Rotate(Vector3 axis, float angle) => localRotation = localRotation * Quaternion.AngleAxis(angle, axis);

		public Vector3 TransformPoint(Vector3 p)
		{
			var q = localPosition + localRotation * Vector3.Scale(localScale, p);
			return mParent is null ? q : mParent.TransformPoint(q);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			if (mParent != null) p = mParent.InverseTransformPoint(p);
			return Vector3.Scale(Quaternion.Inverse(localRotation) * (p - localPosition), Inv(localScale));
		}

		static Vector3 Inv(Vector3 s) => new Vector3(s.x == 0 ? 0 : 1 / s.x, s.y == 0 ? 0 : 1 / s.y, s.z == 0 ? 0 : 1 / s.z);

		public IEnumerator GetEnumerator() => mChildren.ToArray().GetEnumerator();
	}
}
