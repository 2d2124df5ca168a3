// Replacement for NGUI (widget state and non-drawing work only; nothing is drawn): EventDelegate, callback lists.
using System.Collections.Generic;

public class EventDelegate {
	public delegate void Callback();

	Callback mCallback;
	public bool oneShot;

	public EventDelegate(Callback _call) { mCallback = _call; }

	public bool Execute() {
		if (mCallback == null) return false;
		mCallback();
		return true;
	}

	public override bool Equals(object _o) {
		if (_o is Callback c) return c.Equals(mCallback);
		return _o is EventDelegate d && (ReferenceEquals(d, this) || (d.mCallback != null && d.mCallback.Equals(mCallback)));
	}

	// runs each callback once; one-shot ones leave the list. A callback may change the list while it runs.
	public static void Execute(List<EventDelegate> _list) {
		if (_list == null) return;
		for (int i = 0; i < _list.Count;) {
			EventDelegate d = _list[i];
			if (d != null) {
				d.Execute();
				if (i >= _list.Count) break;
				if (_list[i] != d) continue;
				if (d.oneShot) { _list.RemoveAt(i); continue; }
			}
			i++;
		}
	}

	public static EventDelegate Add(List<EventDelegate> _list, Callback _call, bool _oneShot = false) {
		if (_list == null) return null;
		foreach (EventDelegate d in _list) if (d != null && d.Equals(_call)) return d;
		EventDelegate tNew = new EventDelegate(_call) { oneShot = _oneShot };
		_list.Add(tNew);
		return tNew;
	}

	public static void Add(List<EventDelegate> _list, EventDelegate _ev) {
		if (_list == null || _ev == null) return;
		foreach (EventDelegate d in _list) if (d != null && d.Equals(_ev)) return;
		_list.Add(new EventDelegate(_ev.mCallback));
	}
}
