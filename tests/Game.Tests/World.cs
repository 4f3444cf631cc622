using System;
using System.IO;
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
			Engine.Reset();
			try { Directory.Delete(Data, true); } catch (IOException) { }
		}
	}
}
