using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json.Nodes;
using Player;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>A fresh phone for one test: its own data folder, the Player's host driving the game.</summary>
	public sealed class World : IDisposable
	{
		public readonly string Data = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

		public World(bool offline = true)
		{
			Engine.DataPath = Data;
			Engine.Offline = offline;
			Engine.Language = SystemLanguage.English;
			Engine.Reset();
			Engine.Logged += Log.Add;
		}

		public GameServer.Server Server;
		public readonly List<string> Log = new List<string>();

		/// <summary>The server stand-in on a free loopback port, with its shipped data changed by <paramref name="config"/>.</summary>
		public GameServer.Server StartServer(Action<JsonObject> config = null)
		{
			string dir = Path.Combine(Data, "server");
			Directory.CreateDirectory(dir);
			JsonObject data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "GameServer.data.json"))).AsObject();
			config?.Invoke(data);
			File.WriteAllText(Path.Combine(dir, "data.json"), data.ToJsonString());
			Server = new GameServer.Server(dir, 0);
			Server.Start();
			Environment.SetEnvironmentVariable("GAME_SERVER_PORT", Server.Port.ToString());
			return Server;
		}

		public void Start(string scene = "Title")
		{
			Host.Start(scene);
		}

		public void Run(params string[] lines)
		{
			foreach (string line in lines)
				Host.Run(line);
		}

		/// <summary>From the title through the story to the hub, as a new player taps through it.</summary>
		public void PlayStory()
		{
			Run("wait 4");
			for (int i = 0; i < 10 && Application.loadedLevelName == "Title"; i++)
				Run("send TitleManager.NextBtn", "wait 4");
			Assert.Equal("Store", Application.loadedLevelName);
		}

		public void Dispose()
		{
			Engine.Logged -= Log.Add;
			Server?.Stop();
			Environment.SetEnvironmentVariable("GAME_SERVER_PORT", null);
			Engine.Reset();
			try { Directory.Delete(Data, true); } catch (IOException) { }
		}
	}
}
