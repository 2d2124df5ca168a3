// Stand-in for the game's server: `dotnet run --project stubs/Server -- 5123 [seed.json]` serves on 127.0.0.1 until killed.
using System;
using System.Threading;

namespace RgServer
{
	public static class Program
	{
		public static void Main(string[] _args)
		{
			GameServer tServer = new GameServer(_args.Length > 1 ? _args[1] : null);
			tServer.Start(_args.Length > 0 ? int.Parse(_args[0]) : 5123);
			Console.WriteLine(tServer.baseUrl);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
