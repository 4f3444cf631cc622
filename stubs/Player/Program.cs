// Stand-in for the Unity player: loads the first scene, runs frames and reads the player's commands.
using System;
using System.IO;
using UnityEngine;

namespace Player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			GameServer.Server server = null;
			if (Array.IndexOf(args, "--no-server") < 0 && Environment.GetEnvironmentVariable("GAME_SERVER") == null)
			{
				server = new GameServer.Server(Environment.GetEnvironmentVariable("GAME_SERVER_DATA") ?? Path.Combine(Directory.GetCurrentDirectory(), "serverdata"),
					int.Parse(Environment.GetEnvironmentVariable("GAME_SERVER_PORT") ?? BraroRa.Utils.DefaultServerPort.ToString()));
				server.Start();
				Console.WriteLine("[server] listening on 127.0.0.1:" + server.Port);
			}

			Engine.Logged += Console.WriteLine;
			Host.Start("Title");
			string line;
			while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			{
				try
				{
					string output = Host.Run(line);
					if (output.Length > 0)
						Console.WriteLine(output);
				}
				catch (Exception e)
				{
					Console.WriteLine("[error] " + e);
				}
			}
			if (!Engine.QuitRequested)
				Host.Run("quit");
			if (server != null)
				server.Stop();
			return 0;
		}
	}
}
