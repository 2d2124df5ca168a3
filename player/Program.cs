// The host example: `dotnet run --project player [-- --platform pc|android|ios|test]`, then commands on stdin:
// tree, click N, press N, release N, drag N DX DY, type N TEXT, wait N, open Xxx, send NAME PARAMS, log, quit.
using System;
using System.Globalization;
using System.Linq;

namespace RgPlayer {
	static class Program {
		const int Settle = 30;
		const string Usage = "usage: tree | click N | press N | release N | drag N DX DY | type N TEXT | wait N | open Xxx | send NAME PARAMS | log | quit";

		static void Main(string[] _args) {
			int i = Array.IndexOf(_args, "--platform");
			Host.Start(i >= 0 && i + 1 < _args.Length ? _args[i + 1] : null);
			string tLine;
			while ((tLine = Console.ReadLine()) != null) {
				tLine = tLine.Trim();
				if (tLine.Length == 0 || tLine.StartsWith("#")) continue;
				Console.WriteLine("> " + tLine);
				string[] p = tLine.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
				try {
					if (p[0] == "quit") return;
					Run(p);
				} catch (Exception e) {
					Console.WriteLine("! " + e.Message);
					if (!(e is ArgumentException)) Console.Error.WriteLine(e);
				}
			}
		}

		static string A(string[] _p, int _k) { return _k < _p.Length ? _p[_k] : throw new ArgumentException(Usage); }

		static float F(string _s) {
			return float.TryParse(_s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : throw new ArgumentException(Usage);
		}

		static int N(string[] _p) { return (int)F(A(_p, 1)); }

		static void Run(string[] p) {
			string tRest = p.Length > 2 ? p[2] : "";
			switch (p[0]) {
				case "tree": Console.Write(Host.Tree()); return;
				case "log": foreach (string l in Host.Logs.Skip(Math.Max(0, Host.Logs.Count - 30))) Console.WriteLine(l); return;
				case "wait": Host.Wait(N(p)); return;
				case "click": Host.Click(N(p)); break;
				case "press": Host.Press(N(p), true); break;
				case "release": Host.Press(N(p), false); break;
				case "type": Host.Type(N(p), tRest); break;
				case "drag":
					string[] d = A(p, 2).Split(' ');
					Host.Drag(N(p), F(d[0]), F(A(d, 1)));
					break;
				case "open": Host.Open(A(p, 1)); break;
				case "send": Host.Send(A(p, 1), tRest); break;
				default: throw new ArgumentException(Usage);
			}
			Host.Wait(Settle);
		}
	}
}
