using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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

		public static readonly DateTime Noon = new DateTime(2015, 1, 5, 12, 0, 0, DateTimeKind.Utc);

		/// <summary>The app started (a new process: the game's once-a-run statics back to their first values), on that scene.</summary>
		public void Start(string scene = "Title")
		{
			foreach (Type type in new[] { typeof(KakaoLinkManager), typeof(GlobalLinkManager) })
				type.GetField("_bShow", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
			FacebookScript.cFriendInfoList_.Clear();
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

		/// <summary>The hub's start-up run a while, the link popups it shows (once an app run) closed with the back key.</summary>
		public void StartUp()
		{
			Run("wait 3");
			for (int i = 0; i < 3 && (Shown("KakaoLinkManager/MainObject") || Shown("GlobalLinkManager/MainObject")); i++)
				Run("back", "wait 1");
			Run("wait 1");
		}

		/// <summary>A new player from the title into the hub, up to the tutorial.</summary>
		public DataSave NewPlayer()
		{
			Start();
			PlayStory();
			StartUp();
			return MonoSingleton<DataSave>.inst;
		}

		public static bool Shown(string path)
		{
			GameObject go = Engine.FindPath(path);
			return go != null && go.activeInHierarchy;
		}

		/// <summary>The text shown at that path (system font or tk2d).</summary>
		public static string Text(string path)
		{
			GameObject go = Host.Find(path);
			SysFontText sys = go.GetComponents<SysFontText>().FirstOrDefault();
			return sys != null ? sys.Text : go.GetComponent<tk2dTextMesh>().text;
		}

		public static string Sprite(string path)
		{
			tk2dSprite sprite = Host.Find(path).GetComponent<tk2dSprite>();
			return sprite.Collection.spriteNames[sprite.spriteId];
		}

		/// <summary>Waits (real time, a few seconds at most) for what the game sent without waiting to reach the server.</summary>
		public static void Until(Func<bool> done)
		{
			for (int i = 0; i < 50 && !done(); i++)
				System.Threading.Thread.Sleep(100);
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
