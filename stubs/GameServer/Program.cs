// Stand-in for the game's server: the start, `dotnet run --project stubs/GameServer [-- --port N --data DIR --clock UTC]`.
using System;
using System.Globalization;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		// settings: GAME_SERVER_PORT (default 8765), GAME_SERVER_DATA (default ./serverdata), GAME_AES_KEY; arguments win;
		// --clock: the server's clock starts at that UTC time (e.g. 2015-03-09T12:00:00Z) and runs on from it
		public static int Main(string[] args)
		{
			string port = Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
			string data = Environment.GetEnvironmentVariable("GAME_SERVER_DATA");
			string clock = null;
			for (int i = 0; i < args.Length; i += 2)
			{
				if (i + 1 < args.Length && args[i] == "--port")
					port = args[i + 1];
				else if (i + 1 < args.Length && args[i] == "--data")
					data = args[i + 1];
				else if (i + 1 < args.Length && args[i] == "--clock")
					clock = args[i + 1];
				else
				{
					Console.Error.WriteLine("usage: GameServer [--port N] [--data DIR] [--clock UTC]");
					return 1;
				}
			}

			Server server = new Server(string.IsNullOrEmpty(data) ? "serverdata" : data, string.IsNullOrEmpty(port) ? 8765 : int.Parse(port));
			if (clock != null)
			{
				DateTime from = DateTime.Parse(clock, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal), began = DateTime.UtcNow;
				server.Clock = () => from + (DateTime.UtcNow - began);
			}
			server.Start();
			Console.WriteLine("[server] listening on http://127.0.0.1:{0}/, data in {1}", server.Port, server.DataDir);

			ManualResetEventSlim stop = new ManualResetEventSlim();
			Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
			stop.Wait();
			server.Stop();
			return 0;
		}
	}
}
