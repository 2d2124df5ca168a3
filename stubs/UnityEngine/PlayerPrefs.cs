// Stand-in for Unity's engine API (Unity is the host and is not rebuilt): PlayerPrefs, kept in <persistentDataPath>/PlayerPrefs.json.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string sPath;
		static Dictionary<string, string> sData;	// value = type letter (s, i) + ':' + text

		internal static void Drop() => sPath = null;

		static Dictionary<string, string> Data
		{
			get {
				string tPath = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
				// The store follows Application.persistentDataPath and is reloaded whenever that
				// path changes. Unity keeps PlayerPrefs in a platform store that does not move
				// with that path.
				if (tPath != sPath) {
					sPath = tPath;
					sData = new Dictionary<string, string>();
					if (File.Exists(tPath)) {
						var s = ReadStrings(File.ReadAllText(tPath));
						for (int i = 0; i + 1 < s.Count; i += 2) sData[s[i]] = s[i + 1];
					}
				}
				return sData;
			}
		}

		static string Get(string key, char type) => Data.TryGetValue(key, out var v) && v.Length > 1 && v[0] == type ? v.Substring(2) : null;

		static void Set(string key, char type, string value)
		{
			Data[key] = type + ":" + value;
			// Every set writes to disk at once. Unity writes only on Save or on quit.
			Save();
		}

		public static string GetString(string key) => Get(key, 's') ?? "";
		public static int GetInt(string key) => int.TryParse(Get(key, 'i'), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : 0;
		public static void SetString(string key, string value) => Set(key, 's', value);
		public static void SetInt(string key, int value) => Set(key, 'i', value.ToString(CultureInfo.InvariantCulture));
		public static bool HasKey(string key) => Data.ContainsKey(key);

		public static void DeleteKey(string key)
		{
			if (Data.Remove(key)) Save();
		}

		// a flat JSON object of strings, written whole on every change
		public static void Save()
		{
			var d = Data;
			var sb = new StringBuilder("{\n");
			int n = 0;
			foreach (var kv in d) sb.Append(Quote(kv.Key)).Append(": ").Append(Quote(kv.Value)).Append(++n < d.Count ? ",\n" : "\n");
			Directory.CreateDirectory(Path.GetDirectoryName(sPath));
			File.WriteAllText(sPath, sb.Append("}\n").ToString());
		}

		static string Quote(string s)
		{
			var sb = new StringBuilder("\"");
			foreach (char c in s) {
				if (c == '"' || c == '\\') sb.Append('\\').Append(c);
				else if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
				else sb.Append(c);
			}
			return sb.Append('"').ToString();
		}

		static List<string> ReadStrings(string t)
		{
			var l = new List<string>();
			for (int i = 0; i < t.Length; i++) {
				if (t[i] != '"') continue;
				var sb = new StringBuilder();
				for (i++; i < t.Length && t[i] != '"'; i++) {
					if (t[i] != '\\' || i + 1 >= t.Length) { sb.Append(t[i]); continue; }
					char e = t[++i];
					if (e == 'u' && i + 4 < t.Length) {
						sb.Append((char)int.Parse(t.Substring(i + 1, 4), NumberStyles.HexNumber));
						i += 4;
					} else sb.Append(e == 'n' ? '\n' : e == 't' ? '\t' : e == 'r' ? '\r' : e == 'b' ? '\b' : e == 'f' ? '\f' : e);
				}
				l.Add(sb.ToString());
			}
			return l;
		}
	}
}
