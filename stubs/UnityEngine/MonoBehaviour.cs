// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): MonoBehaviour messages and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal const int Awake_ = 0, OnEnable_ = 1, Start_ = 2, Update_ = 3, LateUpdate_ = 4, OnDisable_ = 5, OnDestroy_ = 6;
		static readonly string[] sNames = { "Awake", "OnEnable", "Start", "Update", "LateUpdate", "OnDisable", "OnDestroy" };
		static readonly Dictionary<Type, MethodInfo[]> sMessages = new Dictionary<Type, MethodInfo[]>();
		internal bool mAwake, mStarted;

		static MethodInfo Find(Type type, string name)
		{
			for (var t = type; t != typeof(MonoBehaviour); t = t.BaseType) {
				var m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m != null) return m;
			}
			return null;
		}

		internal void Call(int msg)
		{
			var tType = GetType();
			if (!sMessages.TryGetValue(tType, out var ms)) sMessages[tType] = ms = Array.ConvertAll(sNames, n => Find(tType, n));
			if (ms[msg] != null) Run(ms[msg]);
		}

		void Run(MethodInfo m)
		{
			try {
				// Any listed message that returns an IEnumerator is started as a coroutine here.
				// Unity allows that for Start but not for Awake or Update.
				if (m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null) is IEnumerator e) StartCoroutine(e);
			} catch (Exception e) {
				Debug.LogException(e);
			}
		}

		internal void ActiveChanged(bool _on)
		{
			if (_on) {
				if (!mAwake) {
					mAwake = true;
					Call(Awake_);
				}
				if (enabled && !mDestroyed && gameObject.activeInHierarchy) Call(OnEnable_);
			} else {
				if (mAwake && enabled) Call(OnDisable_);
				StopAllCoroutines();
			}
		}

		// runs the routine up to its first yield now, as Unity does
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			var c = new Coroutine(this, routine);
			EngineHost.sCoroutines.Add(c);
			c.Run();
			return c;
		}

		public void StopAllCoroutines()
		{
			foreach (var c in EngineHost.sCoroutines.ToArray())
				if (ReferenceEquals(c.mOwner, this)) c.Stop();
		}
	}

	// yield null or any other object: next frame; Coroutine / IEnumerator: until it ends;
	// WWW: next frame, the loop blocks until the fetch is done
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour mOwner;
		internal readonly IEnumerator mRoutine;
		object mWait;
		int mFrame;
		bool mDone;
		List<Coroutine> mWaiters;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			mOwner = owner;
			mRoutine = routine;
		}

		internal bool Ready()
		{
			if (mDone || mFrame == Time.frameCount) return false;
			switch (mWait) {
			case Coroutine c: return c.mDone;
			case WWW w: w.WaitDone(); return true;
			default: return true;
			}
		}

		internal void Run()
		{
			while (true) {
				bool tMore;
				try {
					tMore = mRoutine.MoveNext();
				} catch (Exception e) {
					Debug.LogException(e);
					tMore = false;
				}
				if (mDone) return;
				if (!tMore) {
					Stop();
					if (mWaiters != null)
						foreach (var w in mWaiters)
							if (!w.mDone && w.mWait == this) w.Run();
					return;
				}
				object y = mRoutine.Current;
				if (y is IEnumerator e2) y = mOwner.StartCoroutine(e2);
				if (y is Coroutine c) {
					if (c.mDone) continue;
					(c.mWaiters ??= new List<Coroutine>()).Add(this);
				}
				mWait = y;
				mFrame = Time.frameCount;
				return;
			}
		}

		internal void Stop()
		{
			mDone = true;
			EngineHost.sCoroutines.Remove(this);
		}
	}
}
