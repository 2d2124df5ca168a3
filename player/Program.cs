// The host example: `dotnet run --project player [-- --platform pc|android|ios|test]`, then commands on stdin:
// tree, click N, press N, release N, drag N DX DY, type N TEXT, wait N, open Xxx, send NAME PARAMS, log, quit.
using System;
using System.Globalization;
using System.Linq;

namespace RgPlayer {
	static class Program {
		/// <summary>
		/// Frames run after each command that acts on the game; tree, log and wait return before
		/// this pause.
		/// </summary>
		const int Settle = 30;
		const string Usage = "usage: tree | click N | press N | release N | drag N DX DY | type N TEXT | wait N | open Xxx | send NAME PARAMS | log | quit";

		static void Main(string[] _args) {
			int i = Array.IndexOf(_args, "--platform");
			Host.Start(i >= 0 && i + 1 < _args.Length ? _args[i + 1] : null);
			string tLine;
			while ((tLine = Console.ReadLine()) != null) {
				tLine = tLine.Trim();
				// Blank lines and lines starting with # are skipped without being echoed.
				if (tLine.Length == 0 || tLine.StartsWith("#")) continue;
				Console.WriteLine("> " + tLine);
				// At most three parts, so the third keeps its spaces: "type 2 hello world" gives
				// "type", "2", "hello world".
				string[] p = tLine.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
				try {
					if (p[0] == "quit") return;
					Run(p);
				} catch (Exception e) {
					Console.WriteLine("! " + e.Message);
					// Usage and item-number errors show only their message; any other exception
					// also writes its full trace to stderr.
					if (!(e is ArgumentException)) Console.Error.WriteLine(e);
				}
			}
		}

		static string Arg(string[] _p, int _k) { return _k < _p.Length ? _p[_k] : throw new ArgumentException(Usage); }

		static float ParseFloat(string _s) {
			return float.TryParse(_s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : throw new ArgumentException(Usage);
		}

		/// <summary>
		/// Parses as a float and truncates, so "2.7" selects item 2.
		/// </summary>
		static int FirstIntArg(string[] _p) { return (int)ParseFloat(Arg(_p, 1)); }

		static void Run(string[] p) {
			string tRest = p.Length > 2 ? p[2] : "";
			switch (p[0]) {
				case "tree": Console.Write(Host.Tree()); return;
				// Prints only the last 30 log lines.
				case "log": foreach (string l in Host.Logs.Skip(Math.Max(0, Host.Logs.Count - 30))) Console.WriteLine(l); return;
				case "wait": Host.Wait(FirstIntArg(p)); return;
				case "click": Host.Click(FirstIntArg(p)); break;
				case "press": Host.Press(FirstIntArg(p), true); break;
				case "release": Host.Press(FirstIntArg(p), false); break;
				case "type": Host.Type(FirstIntArg(p), tRest); break;
				case "drag":
					// "drag 3 10 -5" leaves "10 -5" in the third part, so it is split again; a
					// missing DY throws the usage message.
					string[] d = Arg(p, 2).Split(' ');
					Host.Drag(FirstIntArg(p), ParseFloat(d[0]), ParseFloat(Arg(d, 1)));
					break;
				case "open": Host.Open(Arg(p, 1)); break;
				case "send": Host.Send(Arg(p, 1), tRest); break;
				default: throw new ArgumentException(Usage);
			}
			Host.Wait(Settle);
		}
	}
}
