// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): GameObject, its components and activation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> mComponents = new List<Component>();
		internal bool mActive = true, mAsset;

		public Transform transform { get; }
		/// <summary>
		/// Any int is stored, unlike Unity, which rejects a layer outside 0 to 31.
		/// </summary>
		public int layer { get; set; }
		public bool activeSelf => mActive;
		public bool activeInHierarchy => mActive && !mAsset && (transform.mParent is null || transform.mParent.gameObject.activeInHierarchy);

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			mComponents.Add(transform);
			EngineHost.sRoots.Add(this);
		}

		public void SetActive(bool value)
		{
			if (value == mActive) return;
			bool tWas = activeInHierarchy;
			mActive = value;
			if (tWas != activeInHierarchy) Propagate(!tWas);
		}

		// activeInHierarchy of this object and its active children changed to _on
		internal void Propagate(bool _on)
		{
			foreach (var c in mComponents.ToArray())
				if (c is MonoBehaviour mb && !mb.mDestroyed) mb.ActiveChanged(_on);
			foreach (var t in transform.mChildren.ToArray())
				if (t.gameObject.mActive) t.gameObject.Propagate(_on);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type componentType)
		{
			var c = (Component)Activator.CreateInstance(componentType, true);
			c.gameObject = this;
			Attach(c);
			return c;
		}

		internal void Attach(Component c)
		{
			mComponents.Add(c);
			if (c is MonoBehaviour mb) {
				EngineHost.sBehaviours.Add(mb);
				if (activeInHierarchy) mb.ActiveChanged(true);
			}
		}

		public T GetComponent<T>()
		{
			foreach (var c in mComponents)
				if (c is T t) return t;
			return default;
		}

		public T[] GetComponents<T>()
		{
			var l = new List<T>();
			foreach (var c in mComponents)
				if (c is T t) l.Add(t);
			return l.ToArray();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			var l = new List<T>();
			Collect(l, includeInactive);
			return l.ToArray();
		}

		void Collect<T>(List<T> l, bool all)
		{
			if (!all && !activeInHierarchy) return;
			foreach (var c in mComponents)
				if (c is T t) l.Add(t);
			foreach (var ch in transform.mChildren) ch.gameObject.Collect(l, all);
		}

		// Instantiate: copies the hierarchy (components memberwise), then Awake/OnEnable run as the copy activates
		internal static GameObject Clone(GameObject s)
		{
			var g = Copy(s, null);
			g.name = s.name + "(Clone)";
			g.SetActive(s.mActive);
			return g;
		}

		static GameObject Copy(GameObject s, Transform parent)
		{
			var g = new GameObject(s.name) { mActive = false, layer = s.layer };
			var t = g.transform;
			t.SetParent(parent, false);
			t.localPosition = s.transform.localPosition;
			t.localRotation = s.transform.localRotation;
			t.localScale = s.transform.localScale;
			foreach (var c in s.mComponents) {
				if (c is Transform) continue;
				// MemberwiseClone copies every field, serialized or not, and keeps references to
				// objects inside the source hierarchy, unlike Unity's Instantiate, which copies
				// serialized fields and remaps those references to the copy.
				var k = (Component)c.Copy();
				k.gameObject = g;
				if (k is MonoBehaviour mb) mb.mAwake = mb.mStarted = false;
				g.Attach(k);
			}
			foreach (var ch in s.transform.mChildren) Copy(ch.gameObject, t).mActive = ch.gameObject.mActive;
			return g;
		}
	}
}
