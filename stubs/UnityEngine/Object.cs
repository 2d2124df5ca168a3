// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): Object, a destroyed object compares == null.
namespace UnityEngine
{
	public class Object
	{
		internal bool mDestroyed;
		string mName = string.Empty;

		public virtual string name { get => mName; set => mName = value; }

		// Destroy takes effect at the end of the frame (EngineHost.Frame)
		public static void Destroy(Object obj, float t = 0f) => EngineHost.DestroyLater(obj, t);
		public static void DestroyObject(Object obj) => EngineHost.DestroyLater(obj, 0f);

		public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);

		public static Object Instantiate(Object original)
		{
			if (original is GameObject g) return GameObject.Clone(g);
			if (original is Component c) return GameObject.Clone(c.gameObject).mComponents[c.gameObject.mComponents.IndexOf(c)];
			return original.Copy();
		}

		internal Object Copy()
		{
			var tCopy = (Object)MemberwiseClone();
			tCopy.mDestroyed = false;
			return tCopy;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (a is null) return b is null || b.mDestroyed;
			if (b is null) return a.mDestroyed;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);
	}
}
