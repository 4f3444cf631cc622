/*
 * These tests cover the online rank mode against a test server and the offline time game with its
 * local top ten. The server's clock is tied to the game's real time, so waits in the game move the
 * server's day forward too. Helpers build a player with a profile and gold (restarting so the
 * saved state is reloaded), enter the rank game, and play by making whatever swap the game's own
 * move finder offers. Submit sends scores straight to the server as another phone would. The tests
 * check fees, board text, server rankings, the nightly closing window, yesterday's reward, and the
 * local rank rewards.
 */
using System;
using System.Collections;
using System.Text.Json.Nodes;
using Player;
using UnityEngine;
using Xunit;
using static Game.Tests.World;

namespace Game.Tests
{
	public class RankTests
	{
		/// <summary>The server's clock from <paramref name="start"/> on, moving with the game's clock.</summary>
		static Func<DateTime> From(DateTime start)
		{
			// The clock returns the start time plus seconds since startup, so a "wait 60" in the
			// game also moves the server 60 s forward.
			return () => start.AddSeconds(Time.realtimeSinceStartup);
		}

		/// <summary>A player past the hub's tutorial, with a profile and <paramref name="gold"/>, in the hub.</summary>
		static DataSave Hub(World world, int gold = 0, bool profile = true, string name = "Alice")
		{
			world.Start("Store");
			DataSave save = MonoSingleton<DataSave>.inst;
			save.ShopInfo[0].ShopOpenCount = 4;
			save.GainMoney(gold);
			// The save is written before the quit so the added gold survives the restart.
			save.GameSave();
			if (profile)
			{
				PlayerPrefs.SetInt("ProfileFaceSet", 1);
				PlayerPrefs.SetInt("ProfileNameSet", 1);
				// The name is stored as base64url of its UTF-8 bytes.
				PlayerPrefs.SetString("ProfileName", BraroRa.Utils.Base64UrlEncode(System.Text.Encoding.UTF8.GetBytes(name)));
				PlayerPrefs.SetString("ProfileFace", "default/fc003");
			}
			// Quitting and starting again makes the hub load with the profile flags and the saved
			// money.
			world.Run("quit");
			world.Start("Store");
			world.Run("wait 2");
			return MonoSingleton<DataSave>.inst;
		}

		/// <summary>From the hub's rank board into the rank game of that mode.</summary>
		static RankGameManager Enter(World world, string mode = "TimeModeButtonClicked")
		{
			world.Run("send RankModeScript.OpenButtonClicked", "wait 1", "send RankModeScript." + mode, "wait 3");
			Assert.Equal("RankGame", Application.loadedLevelName);
			return MonoSingleton<GameManager1>.inst.RankGameManager;
		}

		/// <summary>A finger on the board: the swap it offers every <paramref name="every"/> seconds, for that many seconds.</summary>
		static void Play(World world, float seconds, float every = 0.6f)
		{
			for (float t = 0; t < seconds; t += every)
			{
				// Each step asks GameManager.findMove for a swap. A null result means no move, and
				// that step only waits; otherwise the four ints are passed to the "swap" command.
				int[] move = UnityEngine.Object.FindObjectOfType<GameManager>().findMove();
				if (move != null)
					world.Run(string.Format("swap {0} {1} {2} {3}", move[0], move[1], move[2], move[3]));
				// The invariant culture keeps the decimal point as a dot (as in 0.6) whatever the
				// machine's locale.
				world.Run("wait " + every.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// These are path prefixes under the rank game's start and end popups; TrimEnd('/') gives
		/// the popup root itself.
		/// </summary>
		const string Start = "GameManager1/RankGameManager/StartPopup/MainObject/";
		const string End = "GameManager1/RankGameManager/EndPopup/MainObject/";

		const string TimeGame = "TimeGameManager/";

		/// <summary>From the hub into the time game, then its start (free, or for rubies while the reward's cooldown runs) and a
		/// game of <paramref name="seconds"/> on the board.</summary>
		static TimeGameManager TimeGamePlayed(World world, float seconds, string start = "GameStart")
		{
			world.Run("send StoreManager.TimeGameGO", "wait 3");
			Assert.Equal("TimeGame", Application.loadedLevelName);
			world.Run("send TimeGameManager." + start, "wait 4");
			Play(world, seconds);
			// Waits out the rest of 64 s so the round and its end are over: 60 s of play waits 4
			// more, and 0 s of play waits the full 64.
			world.Run("wait " + (64 - seconds));
			return MonoSingleton<TimeGameManager>.inst;
		}

		/// <summary>A score on the server, as a game on another phone (or an earlier day) sent it.</summary>
		static void Submit(string udid, int day, int score)
		{
			string body = string.Empty, error = string.Empty;
			// Scores are filed under the day code and GameType; later reads use key "0" for time
			// mode. UsedItem lists eight zeros.
			Hashtable submit = new Hashtable { { "type", "rankingsubmit" }, { "UDID", udid }, { "DayCode", day }, { "GameType", 0 }, { "Score", score }, { "UsedItem", "0,0,0,0,0,0,0,0" } };
			// The request must succeed, and the assert message carries the error text.
			Assert.True(BraroRa.Utils.ReadWebString("galsafen", "data=" + BraroRa.Utils.EncryptAES(BraroRa.JSON.JsonEncode(submit)), ref body, ref error), error);
		}

		[Fact]
		public void RankBoardShowsTheTimeLeftTodayAndStartsTheDaysTimeModeMap()
		{
			using (World world = new World(offline: false))
			{
				DateTime start = new DateTime(2015, 3, 2, 20, 30, 0, DateTimeKind.Utc);
				world.StartServer().Clock = From(start);
				Hub(world);
				world.Run("send RankModeScript.OpenButtonClicked", "wait 1");
				Assert.True(Host.Find("RankModeScript/MainObject").activeSelf);
				// 20:30 UTC is 3 h 30 min from midnight; the seconds since startup bring it down
				// to 03 hour 29 mins.
				Assert.Contains("03 hour 29 mins", Text("RankModeScript/MainObject/InfoBoard/Message/Text"));

				world.Run("send RankModeScript.TimeModeButtonClicked", "wait 3");
				Assert.Equal("RankGame", Application.loadedLevelName);
				int day = BraroRa.Time.GetDayCode(start);
				JsonArray maps = world.Server.Config["rankMaps"].AsArray();
				// The day's map comes from rankMaps at index day modulo the list length: column 0
				// is time mode and column 1 is turn mode.
				Assert.Equal((int)maps[day % maps.Count][0], MonoSingleton<LevelManager>.inst.Level());
				Assert.Equal(RankMode.eTime, MonoSingleton<LevelManager>.inst.eRankMode);
				// The first play of the day costs 2000 gold.
				Assert.Equal("2000", Text(Start + "StartButton/Gold/Text"));
				// 20:30 to the 23:45 close is 3 h 15 min, which shows as 03:14: once a few seconds
				// have passed.
				Assert.StartsWith("Remain Time 03:14:", Text(Start + "RemainTime/Text"));
				Assert.True(Host.Find(Start + "StartButton/TimeBoard").activeSelf);

				world.Run("send RankGameManager.StartPopupExitButtonClicked", "wait 3");
				Enter(world, "TurnModeButtonClicked");
				Assert.Equal((int)maps[day % maps.Count][1], MonoSingleton<LevelManager>.inst.Level());
				Assert.Equal(RankMode.eTurn, MonoSingleton<LevelManager>.inst.eRankMode);
				Assert.True(Host.Find(Start + "StartButton/TurnBoard").activeSelf);
			}
		}

		[Fact]
		public void RankBoardAsksForAProfileFirstAndRefusesAnOlderVersion()
		{
			using (World world = new World(offline: false))
			{
				world.StartServer();
				Hub(world, profile: false);
				world.Run("send RankModeScript.OpenButtonClicked", "wait 1");
				Assert.True(Host.Find("RankModeScript/ProfileNoticePopup").activeSelf);
				Assert.False(Host.Find("RankModeScript/MainObject").activeSelf);
				world.Run("send RankModeScript.ProfileNoticePopupOkButtonClicked", "wait 1");
				Assert.False(Host.Find("RankModeScript/ProfileNoticePopup").activeSelf);
				Assert.True(Host.Find("ProfileScript/MainObject").activeSelf);

				// The Android version entry is changed under the lock on Server.Sync. After the
				// restart, the rank board must show the version popup instead of its main board.
				lock (world.Server.Sync)
					world.Server.Config["version"]["Android"] = "101,100";
				world.Run("quit");
				world.Start("Store");
				world.Run("wait 2", "send RankModeScript.OpenButtonClicked", "wait 1");
				Assert.True(Host.Find("RankModeScript/VersionPopup").activeSelf);
				Assert.False(Host.Find("RankModeScript/MainObject").activeSelf);
			}
		}

		[Fact]
		public void TwoPhonesPlayTimeModeAndBothSeeTheScoresInOrderAndTheNextPlayCostsMore()
		{
			using (World world = new World(offline: false))
			{
				world.StartServer().Clock = From(new DateTime(2015, 3, 9, 12, 0, 0, DateTimeKind.Utc));
				DataSave save = Hub(world, gold: 5000);
				// The device identifier is the key the server files this phone's score under.
				string alice = SystemInfo.deviceUniqueIdentifier;
				Enter(world);
				world.Run("send RankGameManager.StartPopupStartButtonClicked", "wait 2");
				// 5000 gold minus the 2000 fee leaves 3000, and the day's play count becomes 1.
				Assert.Equal(3000, save.MoneyNum());
				Assert.Equal(1, PlayerPrefs.GetInt("eTimePlayCount"));
				world.Run("wait 4");
				Play(world, 61);
				world.Run("wait 2");
				int day = BraroRa.Time.GetDayCode(save.GetCurUTCTime());
				// The score is read at rankings, day, "0", device id, score; the JSON number is
				// cast through long first.
				int first = (int)(long)world.Server.Snapshot()["rankings"][day.ToString()]["0"][alice]["score"];
				Assert.InRange(first, 1, MonoSingleton<GameManager1>.inst.gm.score);
				Assert.True(Host.Find(End.TrimEnd('/')).activeSelf);
				Assert.True(Host.Find(End + "NewRecord").activeSelf);
				Assert.Equal("1", Text(End + "MyRank/Rank/Text"));
				Assert.Equal(first.ToString(), Text(End + "RankerList/1/Score/Text"));
				// The retry now costs 3000: 2000 plus 1000 for the one play already made today.
				Assert.Equal("3000", Text(End + "RetryButton/Gold/Text"));
				Assert.Equal("0,0,0,0,0,0,0,0", (string)world.Server.Snapshot()["rankings"][day.ToString()]["0"][alice]["UsedItem"]);

				world.Run("quit");
				// The second player runs from its own data folder, and its score is read under the
				// device identifier in effect from then on.
				Engine.DataPath = System.IO.Path.Combine(world.Data, "bob");
				save = Hub(world, gold: 5000, name: "Bob");
				Enter(world);
				world.Run("send RankGameManager.StartPopupStartButtonClicked", "wait 6");
				// A swap every 1.5 s instead of 0.6 s means fewer moves, and the two scores are
				// expected to differ.
				Play(world, 61, 1.5f);
				world.Run("wait 2");
				int second = (int)(long)world.Server.Snapshot()["rankings"][day.ToString()]["0"][SystemInfo.deviceUniqueIdentifier]["score"];
				Assert.NotEqual(first, second);
				// The expected board lists the higher score first; the second phone ranks 2 if the
				// first scored more.
				string[] order = first > second ? new[] { first.ToString(), second.ToString() } : new[] { second.ToString(), first.ToString() };
				Assert.Equal(order, new[] { Text(End + "RankerList/1/Score/Text"), Text(End + "RankerList/2/Score/Text") });
				Assert.Equal(first > second ? "2" : "1", Text(End + "MyRank/Rank/Text"));

				world.Run("send RankGameManager.EndPopupRetryButtonClicked", "wait 3");
				// 5000 minus the 2000 first fee and the 3000 retry fee leaves 0.
				Assert.Equal(0, save.MoneyNum());
				Assert.Equal("RankGame", Application.loadedLevelName);
				Assert.False(Host.Find(Start.TrimEnd('/')).activeSelf);
				Assert.False(Host.Find(End.TrimEnd('/')).activeSelf);
				world.Run("wait 4");
				Assert.True(MonoSingleton<GameManager1>.inst.RankGameStart);

				world.Run("quit");
				// Back in the first folder, the start popup shows both scores in the same order
				// and still quotes 3000, since this phone played once today.
				Engine.DataPath = world.Data;
				world.Start("Store");
				world.Run("wait 2");
				Enter(world);
				Assert.Equal(order, new[] { Text(Start + "RankerList/1/Score/Text"), Text(Start + "RankerList/2/Score/Text") });
				Assert.Equal(first.ToString(), Text(Start + "MyRank/Score/Text"));
				Assert.Equal("3000", Text(Start + "StartButton/Gold/Text"));
			}
		}

		[Fact]
		public void TurnModeEndsWhenItsMovesRunOutNotByTime()
		{
			using (World world = new World(offline: false))
			{
				world.StartServer().Clock = From(new DateTime(2015, 3, 10, 12, 0, 0, DateTimeKind.Utc));
				Hub(world, gold: 2000);
				Enter(world, "TurnModeButtonClicked");
				world.Run("send RankGameManager.StartPopupStartButtonClicked", "wait 6");
				GameManager1 level = MonoSingleton<GameManager1>.inst;
				int moves = level.m_moveCheck.MoveCount;
				// Plays up to moves−2 turns, one swap per 2.5 s, so moves are still left and the
				// end popup stays hidden; the next 20 s are expected to use up the rest.
				Play(world, 2.5f * (moves - 2), 2.5f);
				Assert.True(level.m_moveCheck.MoveCount > 0);
				Assert.False(Host.Find(End.TrimEnd('/')).activeSelf);
				Play(world, 20, 2.5f);
				Assert.Equal(0, level.m_moveCheck.MoveCount);
				Assert.True(Host.Find(End.TrimEnd('/')).activeSelf);
			}
		}

		[Fact]
		public void FeeIsTwoThousandPlusAThousandAPlayThatDayUpToTenThousand()
		{
			using (World world = new World(offline: false))
			{
				world.StartServer().Clock = From(new DateTime(2015, 3, 3, 9, 0, 0, DateTimeKind.Utc));
				DataSave save = Hub(world, gold: 2500);
				// 1 play today costs 2000 + 1000 = 3000. 9 plays would be 11000, capped at 10000.
				// 5 plays made a day ago reset, giving the base 2000.
				foreach (var (plays, daysAgo, fee) in new[] { (1, 0, "3000"), (9, 0, "10000"), (5, 1, "2000") })
				{
					PlayerPrefs.SetInt("eTimePlayCount", plays);
					// The last play time is stored as the string form of the current UTC time
					// minus the given days.
					PlayerPrefs.SetString("eTimeLastPlay", save.GetCurUTCTime().AddDays(-daysAgo).ToString());
					Enter(world);
					Assert.Equal(fee, Text(Start + "StartButton/Gold/Text"));
					world.Run("send Option.Btn_Back", "wait 2");
				}

				// With 2500 gold against a 3000 fee, the start is refused: gold and count stay the
				// same, the start popup stays open, and the shop opens.
				PlayerPrefs.SetInt("eTimePlayCount", 1);
				PlayerPrefs.SetString("eTimeLastPlay", save.GetCurUTCTime().ToString());
				Enter(world);
				world.Run("send RankGameManager.StartPopupStartButtonClicked", "wait 2");
				Assert.Equal(2500, save.MoneyNum());
				Assert.Equal(1, PlayerPrefs.GetInt("eTimePlayCount"));
				Assert.True(Host.Find(Start.TrimEnd('/')).activeSelf);
				Assert.True(Host.Find("ShopScript/MainObject").activeSelf);
			}
		}

		[Fact]
		public void RankGameClosesAtQuarterToMidnightAndOpensAgainAfterMidnight()
		{
			using (World world = new World(offline: false))
			{
				world.StartServer().Clock = From(new DateTime(2015, 3, 4, 23, 44, 0, DateTimeKind.Utc));
				Hub(world);
				Enter(world);
				Assert.True(Host.Find(Start + "StartButton").activeSelf);
				// 23:44 plus 60 s passes the 23:45 close: the start button hides and the closed
				// text shows.
				world.Run("wait 60");
				Assert.False(Host.Find(Start + "StartButton").activeSelf);
				Assert.Equal(BraroRa.Lang.Get("RANKGAME_CLOSED"), Text(Start + "RemainTime/Text"));

				// 900 s more passes midnight. The game reopens on the next date with about 23 h 45
				// min left until the next close.
				world.Run("wait 900");
				Assert.True(Host.Find(Start + "StartButton").activeSelf);
				Assert.Equal("2015/3/5", Text(Start + "DateTime/Text"));
				Assert.StartsWith("Remain Time 23:4", Text(Start + "RemainTime/Text"));
			}
		}

		[Fact]
		public void YesterdaysRewardIsClaimedOnceAndClearsTheRewardDot()
		{
			using (World world = new World(offline: false))
			{
				DateTime start = new DateTime(2015, 3, 6, 10, 0, 0, DateTimeKind.Utc);
				world.StartServer().Clock = From(start);
				// Yesterday is today's day code minus one. This phone's 700 and another phone's
				// 300 put this phone first.
				int yesterday = BraroRa.Time.GetDayCode(start) - 1;
				Submit(SystemInfo.deviceUniqueIdentifier, yesterday, 700);
				Submit("another-phone", yesterday, 300);
				// A fresh start through the story must flag yesterday's time-mode reward and light
				// the dot on the hub's rank button.
				world.Start();
				world.PlayStory();
				DataSave save = MonoSingleton<DataSave>.inst;
				Assert.Equal(1, save.iRankTimeModeRewardExist_);
				Assert.True(Host.Find("RankGame/RankModeButton/RewardNotify").activeSelf);
				// The profile flags are set so that entering the rank board is not stopped by the
				// profile notice.
				PlayerPrefs.SetInt("ProfileFaceSet", 1);
				PlayerPrefs.SetInt("ProfileNameSet", 1);

				Enter(world);
				// The left arrow turns the start popup to the previous day's board, where the
				// reward dot and button show.
				world.Run("send RankGameManager.StartPopupLeftClicked", "wait 2");
				Assert.True(Host.Find(Start + "Left/RewardNotify").activeSelf);
				Assert.Equal("700", Text(Start + "MyRank/Score/Text"));
				Assert.Equal("300", Text(Start + "RankerList/2/Score/Text"));
				Assert.True(Host.Find(Start + "RewardButton").activeSelf);
				int rubies = save.RubyNum();
				world.Run("send RankGameManager.StartPopupRewardButtonClicked", "wait 2");
				// First place on yesterday's board pays 50 rubies here, and the reward flag drops
				// to 0.
				Assert.Equal(rubies + 50, save.RubyNum());
				Assert.Equal(0, save.iRankTimeModeRewardExist_);
				Assert.Equal(BraroRa.Lang.Get("RECEIVE_COMPLETE"), Text(Start + "RewardButton/ButtonTitle/TEXT"));
				Assert.False(Host.Find(Start + "Left/RewardNotify").activeSelf);

				// Reopening the popup and claiming again pays nothing more.
				world.Run("send RankGameManager.CloseRewardPopup", "wait 1", "send RankGameManager.StartPopupRewardButtonClicked", "wait 2");
				Assert.Equal(rubies + 50, save.RubyNum());
				world.Run("send RankGameManager.StartPopupExitButtonClicked", "wait 3");
				Assert.Equal("Store", Application.loadedLevelName);
				Assert.False(Host.Find("RankGame/RankModeButton/RewardNotify").activeSelf);
				Assert.False(Host.Find("RankModeScript/MainObject/TimeModeBtn/RewardNotify").activeSelf);
			}
		}
	
		[Fact]
		public void TimeGameScorePlacesInTheLocalTopTenAndItsRewardIsPaidOnce()
		{
			using (World world = new World())
			{
				DataSave save = Hub(world);
				TimeGameManager game = TimeGamePlayed(world, 60);
				// highScore holds the score of the round just played.
				int score = save.highScore;
				Assert.InRange(score, 1, game.gm.score);
				Assert.True(Host.Find(TimeGame + "EndPopUp").activeSelf);
				// The score is drawn as digit sprites: Point0 is the units and Point2 the
				// hundreds. For 1234 they show "4y" and "2y".
				Assert.Equal(score % 10 + "y", Sprite(TimeGame + "Point0"));
				Assert.Equal(score / 100 % 10 + "y", Sprite(TimeGame + "Point2"));
				int rank = save.m_Ranking;
				Assert.InRange(rank, 0, 9);
				// The local top ten is kept as PlayerPrefs rankscore0 to rankscore9. A lower index
				// holds a higher score, so the slot above this one must hold more.
				Assert.Equal(score, PlayerPrefs.GetInt("rankscore" + rank));
				Assert.True(rank == 0 || PlayerPrefs.GetInt("rankscore" + (rank - 1)) > score);
				Assert.True(Host.Find(TimeGame + "RewardBoard").activeSelf);
				// The three-hour cooldown has started, allowing up to 5 s already counted down.
				Assert.InRange(save.TimeGameTimer, 3 * 3600 - 5, 3 * 3600);

				int gold = save.MoneyNum(), rubies = save.RubyNum();
				// These are reward tables by rank index. Rank 0 pays 100 rubies; ranks 7 to 9 pay
				// 5000, 3000 and 1000 gold instead.
				int[] rankRubies = { 100, 50, 25, 12, 6, 4, 2, 0, 0, 0 }, rankGold = { 0, 0, 0, 0, 0, 0, 0, 5000, 3000, 1000 };
				world.Run("send TimeGameManager.GetRewardButtonClicked", "wait 3");
				Assert.Equal("Store", Application.loadedLevelName);
				// The score itself is paid as gold, on top of the rank's gold.
				Assert.Equal(gold + score + rankGold[rank], save.MoneyNum());
				Assert.Equal(rubies + rankRubies[rank], save.RubyNum());
				// After paying, m_Ranking is set to 10, outside 0 to 9, and highScore to 0, so the
				// reward is not paid twice.
				Assert.Equal(10, save.m_Ranking);
				Assert.Equal(0, save.highScore);
			}
		}

		[Fact]
		public void TimeGameReplaysCostRubiesWhileTheCooldownRuns()
		{
			using (World world = new World())
			{
				DataSave save = Hub(world);
				TimeGamePlayed(world, 60);
				world.Run("send Option.Btn_Back", "wait 2");
				Assert.Equal("Store", Application.loadedLevelName);

				int rubies = save.RubyNum();
				world.Run("send StoreManager.TimeGameGO", "wait 3");
				Assert.True(Host.Find(TimeGame + "StartPopUp/REPLAYBoard").activeSelf);
				Assert.True(Host.Find(TimeGame + "StartPopUp/REPLAYBoard/StartTimer/RewardTime").activeSelf);
				// While the cooldown runs, the retry is shown as costing 3 rubies, and ReGame
				// takes them.
				Assert.Equal("3", Host.Find(TimeGame + "RetryCount").GetComponent<tk2dTextMesh>().text);
				world.Run("send Option.Btn_Back", "wait 2");
				TimeGamePlayed(world, 0, "ReGame");
				Assert.Equal(rubies - 3, save.RubyNum());
				world.Run("send TimeGameManager.GetRewardButtonClicked", "wait 3");

				// Gaining 5 minus the current balance sets rubies to exactly 5, a negative gain
				// when there are more.
				save.GainRuby(5 - save.RubyNum());
				world.Run("send StoreManager.TimeGameGO", "wait 3");
				// After one replay the cost is 6, more than the 5 rubies held, so ReGame takes
				// nothing and opens the shop.
				Assert.Equal("6", Host.Find(TimeGame + "RetryCount").GetComponent<tk2dTextMesh>().text);
				world.Run("send TimeGameManager.ReGame", "wait 1");
				Assert.Equal(5, save.RubyNum());
				Assert.True(Host.Find(TimeGame + "StartPopUp").activeSelf);
				Assert.True(Host.Find("ShopScript/MainObject").activeSelf);

				world.Run("send Option.Btn_Back", "wait 2");
				// With 5 s left, the replay board shows at first, and after 4 more seconds the
				// free start board replaces it.
				save.TimeGameTimer = 5;
				world.Run("send StoreManager.TimeGameGO", "wait 2");
				Assert.True(Host.Find(TimeGame + "StartPopUp/REPLAYBoard").activeSelf);
				world.Run("wait 4");
				Assert.True(Host.Find(TimeGame + "StartPopUp/StartBoard").activeSelf);
				Assert.False(Host.Find(TimeGame + "StartPopUp/REPLAYBoard").activeSelf);
			}
		}
	}
}
