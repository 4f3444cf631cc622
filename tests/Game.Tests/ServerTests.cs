/*
 * Runs the game against the test server to check the login record, the ban path, and the version
 * and clock handshake. Each test builds an online World and starts the server, optionally editing
 * its seed data through the callback or fixing its Clock. It then starts the game and reads what
 * the server holds through Snapshot.
 */
using System.Text.Json.Nodes;
using Player;
using UnityEngine;
using Xunit;
using static Game.Tests.World;

namespace Game.Tests
{
	public class ServerTests
	{
		[Fact]
		public void LoginStoresWhatTheGameSent()
		{
			using (World world = new World(offline: false))
			{
				world.StartServer();
				world.Start();
				world.PlayStory();
				// Accounts are keyed by the device id. Items holds eight comma-separated booster
				// counts, all zero for a new player.
				JsonObject account = world.Server.Snapshot()["accounts"][SystemInfo.deviceUniqueIdentifier].AsObject();
				Assert.Equal("100", account["Ver"].ToString());
				Assert.Equal(MonoSingleton<DataSave>.inst.ClearLevel.ToString(), account["Level"].ToString());
				Assert.Equal("0,0,0,0,0,0,0,0", account["Items"].ToString());
				Assert.Equal(0, PlayerPrefs.GetInt("Banned", 1));
			}
		}

		[Fact]
		public void BannedDeviceGetsTheBanPopupAndStays()
		{
			using (World world = new World(offline: false))
			{
				string udid = SystemInfo.deviceUniqueIdentifier;
				// Putting the device id on the server's banned list keeps the game on Title with
				// the ban popup and saves Banned as 1.
				world.StartServer(data => data["banned"].AsArray().Add(udid));
				world.Start();
				world.Run("wait 10");
				Assert.True(Host.Find("TitleManager/BanPopup").activeSelf);
				Assert.Equal(BraroRa.Lang.Get("BAN_MSG"), Host.Find("TitleManager/BanPopup/Message/Text").GetComponent<SysFontText>().Text);
				Assert.Equal("Title", Application.loadedLevelName);
				Assert.Equal(1, PlayerPrefs.GetInt("Banned", 0));
			}
		}

		[Fact]
		public void NewerServerVersionAsksToUpdateAndTheServerClockBecomesTheGames()
		{
			using (World world = new World(offline: false))
			{
				// The Android version entry is edited before start. The server clock, fixed at
				// Noon, becomes the game's time, which is checked within a one-minute window.
				world.StartServer(data => data["version"]["Android"] = "101,100").Clock = () => Noon;
				world.Start();
				Assert.Contains(world.Log, line => line.Contains(StringBag.GetString("newVersion")));
				Assert.InRange(BraroRa.Time.GetCurrentUTC(), Noon, Noon.AddMinutes(1));
				Assert.InRange(MonoSingleton<DataSave>.inst.GetCurUTCTime(), Noon, Noon.AddMinutes(1));

				world.Run("alert " + StringBag.GetString("Down"));
				Assert.Contains(world.Log, line => line.Contains("OpenURL") && line.Contains("play.google.com"));
			}
		}

	}
}
