// The host example: starts the game as Unity's player would and stands in for the screen (nothing is drawn).
// Tree() lists the visible widgets and unit models; Click/Press/Type/Drag touch one of them by its number in that listing (taken anew).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace RgPlayer {
	public static class Host {
		public static readonly List<string> Logs = new List<string>();

		// platform: pc, android, ios, test (desktop with RG_SDK=test) or a RuntimePlatform name
		public static void Start(string _platform) {
			if (_platform != null) {
				string p = _platform.ToLowerInvariant();
				Environment.SetEnvironmentVariable("RG_SDK", p == "test" ? "test" : null);
				Application.platform = p == "pc" || p == "test" ? RuntimePlatform.WindowsPlayer : p == "android" ? RuntimePlatform.Android
					: p == "ios" ? RuntimePlatform.IPhonePlayer : Enum.Parse<RuntimePlatform>(_platform, true);
			}
			EngineHost.Reset();
			EngineHost.Logged -= OnLog;
			EngineHost.Logged += OnLog;
			Logs.Clear();
			new GameObject("RgOne").AddComponent<com.rg.RgOne.RgOne>();
			Wait(10);
		}

		static void OnLog(string _line) { Logs.Add(_line); }

		public static void Wait(int _frames) { EngineHost.Frames(_frames); }

		// visible: an active enabled widget with alpha left after its parents' (NGUI's isVisible), or a touchable object
		// without a widget; its centre inside the clip region of its panels
		public static List<GameObject> Visible() {
			List<GameObject> tList = new List<GameObject>();
			foreach (GameObject g in EngineHost.Roots.ToArray()) Walk(g.transform, tList);
			return tList;
		}

		static void Walk(Transform _t, List<GameObject> _list) {
			GameObject g = _t.gameObject;
			if (!g.activeInHierarchy) return;
			UIWidget w = g.GetComponent<UIWidget>();
			bool tShown = w != null ? w.isVisible && !IsInputLabel(w) : Touchable(g) || IsModel(g);
			UIPanel tPanel = NGUITools.FindInParents<UIPanel>(g);
			if (tShown && (tPanel == null || tPanel.IsVisible(Point(g)))) _list.Add(g);
			for (int i = 0; i < _t.childCount; i++) Walk(_t.GetChild(i), _list);
		}

		// a unit's model (what EPreFightUnit loads), drawn in 3D by Unity
		static bool IsModel(GameObject _g) {
			return _g.transform.parent != null && _g.transform.parent.GetComponent<EPreFightUnit>() != null && _g.GetComponent<Animator>() != null;
		}

		static bool IsInputLabel(UIWidget _w) {
			UIInput tIn = NGUITools.FindInParents<UIInput>(_w.gameObject);
			return tIn != null && tIn.label == _w && tIn.gameObject != _w.gameObject;
		}

		static bool Touchable(GameObject _g) {
			UIEventListener l = _g.GetComponent<UIEventListener>();
			return (l != null && l.enabled && (l.onClick != null || l.onPress != null)) || _g.GetComponent<UIInput>() != null;
		}

		public static string Tree() {
			StringBuilder sb = new StringBuilder();
			List<GameObject> tList = Visible();
			for (int i = 0; i < tList.Count; i++) sb.Append(i + 1).Append(' ').Append(Line(tList[i])).Append('\n');
			return sb.ToString();
		}

		static string Line(GameObject _g) {
			string tKind = "object", tValue = "";
			UIInput tIn = _g.GetComponent<UIInput>();
			UIWidget w = _g.GetComponent<UIWidget>();
			if (tIn != null) {
				tKind = "input";
				string v = tIn.value;
				tValue = v.Length == 0 ? "<" + tIn.defaultText + ">" : tIn.inputType == UIInput.InputType.Password ? new string('*', v.Length) : v;
			} else if (w is UILabel tL) { tKind = "label"; tValue = tL.text; }
			else if (w is UISprite tS) { tKind = "sprite"; tValue = tS.spriteName; }
			else if (w is UITexture tT) { tKind = "texture"; tValue = tT.mainTexture != null ? tT.mainTexture.name : ""; }
			else if (w != null) tKind = "widget";
			else if (IsModel(_g)) tKind = "model";
			tValue = (tValue ?? "").Replace("\r", "").Replace("\n", "\\n");
			bool tClick = Touchable(_g) && UICamera.Raycast(Point(_g)) && UICamera.hoveredObject == _g;
			return tKind + " " + _g.name + ": " + tValue + (tClick ? " [click]" : "");
		}

		static GameObject Item(int _n) {
			List<GameObject> tList = Visible();
			if (_n < 1 || _n > tList.Count) throw new ArgumentException("no item " + _n + " (1.." + tList.Count + ")");
			return tList[_n - 1];
		}

		// where a finger on the item lands: its collider's centre, else its widget's
		static Vector3 Point(GameObject _g) {
			BoxCollider b = _g.GetComponent<BoxCollider>();
			UIWidget w = _g.GetComponent<UIWidget>();
			return _g.transform.TransformPoint(b != null ? b.center : w != null ? w.localCenter : Vector3.zero);
		}

		static Vector3 Down(int _n) {
			Vector3 p = Point(Item(_n));
			if (UICamera.TouchDown(p) == null) throw new InvalidOperationException("nothing to touch at item " + _n);
			return p;
		}

		// a tap: the topmost collider at the item's point gets press, release and click (as NGUI sends them)
		public static void Click(int _n) { UICamera.TouchUp(Down(_n)); }

		public static void Press(int _n, bool _down) {
			if (_down) Down(_n);
			else UICamera.TouchUp(Point(Item(_n)));
		}

		public static void Drag(int _n, float _dx, float _dy) {
			Vector3 p = Down(_n);
			UICamera.TouchMove(new Vector2(_dx, _dy));
			UICamera.TouchUp(p + new Vector3(_dx, _dy, 0f));
		}

		public static void Type(int _n, string _text) {
			GameObject g = Item(_n);
			UIInput tIn = g.GetComponent<UIInput>();
			if (tIn == null) throw new ArgumentException("item " + _n + " is not an input");
			tIn.isSelected = true;
			tIn.value = _text;
		}

		static object UMain() {
			object tMain = UI.instance != null ? UI.instance.uMain : null;
			if (tMain == null) throw new InvalidOperationException("UI.instance.uMain is not there yet");
			return tMain;
		}

		// the screen opener UMain.Update<screen>(...) with default arguments; else the dialog UWinTool.Show<screen>(uMain, ...)
		public static void Open(string _screen) {
			object tMain = UMain();
			MethodInfo m = tMain.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).Concat(typeof(com.rg.RgOne.UWinTool).GetMethods())
				.Where(x => x.Name == (x.IsStatic ? "Show" : "Update") + _screen).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			if (m == null) throw new ArgumentException("UMain has no Update" + _screen);
			object[] tArgs = m.GetParameters().Select(Default).ToArray();
			if (m.IsStatic) tArgs[0] = tMain;
			m.Invoke(m.IsStatic ? null : tMain, BindingFlags.DoNotWrapExceptions, null, tArgs, null);
		}

		// RgNetwork.SendHttp(uMain, name, params[, ...]) as the missing menu button would send it
		public static void Send(string _name, string _params) {
			object tMain = UMain();
			Type tNet = typeof(UI).Assembly.GetTypes().First(t => t.Name == "RgNetwork");
			MethodInfo m = tNet.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(x => x.Name == "SendHttp" && Fits(x, tMain))
				.OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			if (m == null) throw new InvalidOperationException("no RgNetwork.SendHttp(uMain, name, params)");
			object[] tArgs = m.GetParameters().Select(Default).ToArray();
			tArgs[0] = tMain;
			tArgs[1] = _name;
			tArgs[2] = _params ?? "";
			m.Invoke(null, BindingFlags.DoNotWrapExceptions, null, tArgs, null);
		}

		static bool Fits(MethodInfo _m, object _main) {
			ParameterInfo[] ps = _m.GetParameters();
			return ps.Length >= 3 && ps[0].ParameterType.IsInstanceOfType(_main) && ps[1].ParameterType == typeof(string) && ps[2].ParameterType == typeof(string);
		}

		static object Default(ParameterInfo _p) {
			if (_p.HasDefaultValue) return _p.DefaultValue;
			return _p.ParameterType.IsValueType ? Activator.CreateInstance(_p.ParameterType) : null;
		}
	}
}
