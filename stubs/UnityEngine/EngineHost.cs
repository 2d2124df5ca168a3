// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): the frame loop the host drives.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal const float Step = 1f / 30f;
		internal static readonly List<GameObject> sRoots = new List<GameObject>();
		static readonly ReadOnlyCollection<GameObject> sRootsView = sRoots.AsReadOnly();
		internal static readonly List<MonoBehaviour> sBehaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> sCoroutines = new List<Coroutine>();
		static readonly List<(Object obj, double at)> sDestroys = new List<(Object, double)>();

		public static IList<GameObject> Roots => sRootsView;
		public static event Action<string> Logged;

		// Start for new components, Update, coroutines, LateUpdate, then the pending Destroy calls
		public static void Frame()
		{
			Time.Advance();
			// Unlike Unity's player loop, no FixedUpdate, physics or rendering step runs in a
			// frame.
			foreach (var mb in sBehaviours.ToArray())
				if (mb.mAwake && !mb.mStarted && !mb.mDestroyed && mb.isActiveAndEnabled) {
					mb.mStarted = true;
					mb.Call(MonoBehaviour.Start_);
				}
			Each(MonoBehaviour.Update_);
			foreach (var c in sCoroutines.ToArray())
				if (c.Ready()) c.Run();
			Each(MonoBehaviour.LateUpdate_);
			foreach (var d in sDestroys.ToArray())
				if (d.at <= Time.sTime + 1e-4 && sDestroys.Remove(d)) DestroyNow(d.obj);
		}

		public static void Frames(int n)
		{
			for (int i = 0; i < n; i++) Frame();
		}

		public static void Reset()
		{
			foreach (var g in sRoots.ToArray()) DestroyNow(g);
			sRoots.Clear();
			sBehaviours.Clear();
			sCoroutines.Clear();
			sDestroys.Clear();
			Time.Reset();
			Random.InitState(0);
			PlayerPrefs.Drop();
		}

		static void Each(int msg)
		{
			foreach (var mb in sBehaviours.ToArray())
				if (mb.mStarted && !mb.mDestroyed && mb.isActiveAndEnabled) mb.Call(msg);
		}

		internal static void Log(string level, string msg)
		{
			string tLine = level + ": " + msg;
			Console.Error.WriteLine(tLine);
			Logged?.Invoke(tLine);
		}

		internal static void DestroyLater(Object obj, float t)
		{
			if (obj != null) sDestroys.Add((obj, Time.sTime + t));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj is null || obj.mDestroyed) return;
			if (obj is GameObject g) {
				bool tActive = g.activeInHierarchy;
				foreach (var c in g.mComponents.ToArray())
					if (!(c is Transform)) Kill(c, tActive);
				foreach (var t in g.transform.mChildren.ToArray()) DestroyNow(t.gameObject);
				var tf = g.transform;
				if (tf.mParent is null) sRoots.Remove(g); else tf.mParent.mChildren.Remove(tf);
				tf.mParent = null;
				tf.mDestroyed = g.mDestroyed = true;
			} else if (obj is Transform) {
				Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
			} else if (obj is Component c) {
				c.gameObject.mComponents.Remove(c);
				Kill(c, c.gameObject.activeInHierarchy);
			} else {
				obj.mDestroyed = true;
			}
		}

		static void Kill(Component c, bool active)
		{
			if (c is MonoBehaviour mb) {
				if (mb.mAwake) {
					if (active && mb.enabled) mb.Call(MonoBehaviour.OnDisable_);
					mb.Call(MonoBehaviour.OnDestroy_);
				}
				mb.StopAllCoroutines();
				sBehaviours.Remove(mb);
			}
			c.mDestroyed = true;
		}
	}
}
