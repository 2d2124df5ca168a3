// The host example: `dotnet run --project player [-- --platform pc|android|ios|test]`, then commands on stdin:
// tree, click N, press N, release N, drag N DX DY, type N TEXT, wait N, open Xxx, send NAME PARAMS, log, quit.
using System;
using System.Globalization;
using System.Linq;

namespace RgPlayer {
	static class Program {
		const int Settle = 30;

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
				}
			}
		}

		static int N(string[] _p) { return int.Parse(_p[1]); }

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
					string[] d = tRest.Split(' ');
					Host.Drag(N(p), float.Parse(d[0], CultureInfo.InvariantCulture), float.Parse(d[1], CultureInfo.InvariantCulture));
					break;
				case "open": Host.Open(p[1]); break;
				case "send": Host.Send(p[1], tRest); break;
				default: Console.WriteLine("? tree | click N | press N | release N | drag N DX DY | type N TEXT | wait N | open Xxx | send NAME PARAMS | log | quit"); return;
			}
			Host.Wait(Settle);
		}
	}
}
