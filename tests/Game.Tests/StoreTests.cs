/*
 * Drives the hub scene through the World harness, which sends messages, clicks, back presses and
 * waits to the running game, and checks saved values, PlayerPrefs and which objects are shown.
 * Most tests begin from Returning: a new player taps through the eleven tutorial steps and
 * restarts straight into the hub. Sale then puts a cloth on sale in shop 0 before the hub reloads.
 * Values are re-read from MonoSingleton after each quit and Start, because a restart brings up a
 * new DataSave instance.
 */
using System;
using System.Linq;
using System.Reflection;
using Player;
using UnityEngine;
using Xunit;
using static Game.Tests.World;

namespace Game.Tests
{
	public class StoreTests
	{
		/// <summary>A player past the tutorial (every shop open, 10 rubies, 4000 gold) back in the hub after a restart.</summary>
		static DataSave Returning(World world)
		{
			// The first DataSave is not returned; the quit below replaces it.
			DataSave save = world.NewPlayer();
			// Eleven Next messages, each followed by nine seconds, run the tutorial to its end.
			for (int i = 0; i < 11; i++)
				world.Run("send tutoManager.Next", "wait 9");
			world.Run("quit");
			// Starting on "Store" skips the title and story, as a returning player's relaunch
			// does.
			world.Start("Store");
			world.StartUp();
			// This is read again here because the instance from NewPlayer belongs to the process
			// that was just quit.
			return MonoSingleton<DataSave>.inst;
		}

		[Fact]
		public void NewPlayerHubStartsUpIntoTheTutorialWhichOpensShopsGivesRubiesAndGoldThenTheFirstStage()
		{
			using (World world = new World())
			{
				DataSave save = world.NewPlayer();
				Assert.True(Shown("Tutorial(Clone)"));
				Assert.False(Shown("StoreManager/TitleCloud"));
				Assert.Equal(0, save.RubyNum());

				// The tutorial should leave every shop at open count 4, with 10 rubies, 4000 gold,
				// LockCount 1 and the first chapter's board built.
				for (int i = 0; i < 11; i++)
					world.Run("send tutoManager.Next", "wait 9");
				Assert.False(Shown("Tutorial(Clone)"));
				Assert.All(save.ShopInfo, shop => Assert.Equal(4, shop.ShopOpenCount));
				Assert.Equal(10, save.RubyNum());
				Assert.Equal(4000, save.MoneyNum());
				Assert.Equal(1, PlayerPrefs.GetInt("LockCount"));
				Assert.NotNull(Engine.FindPath("StoreManager/MissionBoard/MissionStage0(Clone)"));
				Assert.True(Shown("StoreManager/MissionBuyBoard"));
				Assert.Equal(1, MonoSingleton<LevelManager>.inst.Level());

				// Buying the stage should cost 1000 gold (4000 to 3000) and load the game scene.
				world.Run("send StoreManager.Btn_BuyStage", "wait 4");
				Assert.Equal(3000, save.MoneyNum());
				Assert.Equal("GameScene", Application.loadedLevelName);
			}
		}

		[Fact]
		public void AfterTheTutorialTheGoldPinCounterOpensItsBoard()
		{
			using (World world = new World())
			{
				world.NewPlayer();
				for (int i = 0; i < 11; i++)
					world.Run("send tutoManager.Next", "wait 9");
				world.Run("send GoldPinInfo.GoldPinPopUp");
				Assert.True(Shown("DataSave/GoldPinBoard"));
			}
		}

		[Fact]
		public void ReturningPlayerOnlineLogsTheUnfinishedLevelAsStageCrashAndTheStartUpEnds()
		{
			using (World world = new World(offline: false))
			{
				world.StartServer();
				Returning(world);
				// Setting CurPlayLevel before the restart stands for a level left unfinished when
				// the last run ended.
				PlayerPrefs.SetInt("CurPlayLevel", 7);
				world.Run("quit");
				world.Start("Store");
				world.StartUp();
				// The title cloud stays up until the attendance popup is closed. Only then does
				// start-up finish, send the StageCrash log for level 7 and reset CurPlayLevel to
				// 0.
				Assert.True(Shown("StoreManager/TitleCloud"));
				world.Run("send AttendScript.OnRewardPopupClicked", "wait 2", "back", "wait 2");

				Assert.Contains(world.Server.Snapshot()["logs"].AsArray(), log => (string)log["LogType"] == "StageCrash" && (int)log["PlayLevel"] == 7);
				Assert.Equal(0, PlayerPrefs.GetInt("CurPlayLevel"));
				Assert.False(Shown("StoreManager/TitleCloud"));
				Assert.False(Shown("Tutorial(Clone)"));
			}
		}

		[Fact]
		public void LevelFiveOrTwentyClearedInThisRunEndsTheStartUpAndOpensTheCardGame()
		{
			using (World world = new World())
			{
				DataSave save = world.NewPlayer();
				foreach (int level in new[] { 5, 20 })
				{
					// Setting ClearLevel and reloading the hub stands for returning from a cleared
					// level 5, then level 20.
					save.ClearLevel = level;
					world.Run("load Store", "wait 4");
					Assert.False(Shown("StoreManager/TitleCloud"));
				}
				// Slot 0 of MiniGameLock is the card game the test name refers to.
				Assert.False(save.MiniGameLock[0]);
			}
		}

		/// <summary>A finished level's cloth put on sale in shop 0 (as DataSave.ClothSell leaves it), then the hub as the level's exit opens it.</summary>
		static DataSave.ShopEntry Sale(World world, int money, int seconds)
		{
			// The entry is changed in place and then saved, so the reload below reads the sale
			// from storage.
			DataSave.ShopEntry shop = MonoSingleton<DataSave>.inst.ShopInfo[0];
			shop.ShopMoney = money;
			shop.ShopTime = seconds;
			MonoSingleton<DataSave>.inst.GameSave();
			world.Run("load Store", "wait 2");
			return shop;
		}

		[Fact]
		public void ShopOpensForTwentyRubiesAndUpgradesForTenAndTooFewRubiesOpenTheRubyShop()
		{
			using (World world = new World())
			{
				DataSave save = world.NewPlayer();
				// With 0 rubies, BuyShop opens the ruby shop and leaves the open count at 0.
				world.Run("click StoreManager/0", "send DataSave.BuyShop", "wait 1");
				Assert.True(Shown("ShopScript/MainObject"));
				Assert.Equal(0, save.ShopInfo[0].ShopOpenCount);

				world.Run("send ShopScript.CloseButtonClicked", "wait 1");
				save.GainRuby(30);
				// 30 rubies minus 20 for opening leaves 10, and shop 0 reaches open count 4.
				world.Run("send DataSave.BuyShop", "wait 8");
				Assert.Equal(10, save.RubyNum());
				Assert.Equal(4, save.ShopInfo[0].ShopOpenCount);
				Assert.False(Shown("DataSave/StoreSelling"));

				// The upgrade costs the remaining 10 rubies and raises the count to 5, which must
				// survive a restart.
				world.Run("click StoreManager/0", "send DataSave.BuyShop", "wait 3");
				Assert.Equal(0, save.RubyNum());
				world.Run("quit");
				world.Start("Store");
				Assert.Equal(5, MonoSingleton<DataSave>.inst.ShopInfo[0].ShopOpenCount);
			}
		}

		[Fact]
		public void SoldClothWaitsOutItsSaleTimeThenTheCoinPaysItsGold()
		{
			using (World world = new World())
			{
				DataSave save = Returning(world);
				DataSave.ShopEntry shop = Sale(world, 2000, 30);
				// While ShopTime runs, the timer is shown instead of the coin.
				Assert.True(Shown("StoreManager/0/Timer"));
				Assert.False(Shown("StoreManager/0/Coin"));
				world.Run("wait 20");
				// 30 seconds minus 20 waited is 10, and the range allows for frame timing.
				Assert.InRange(shop.ShopTime, 6, 10);

				// Twelve more seconds pass zero. The coin then pays the whole ShopMoney: 4000 plus
				// 2000 is 6000.
				world.Run("wait 12", "click StoreManager/0/Coin", "wait 2");
				Assert.Equal(6000, save.MoneyNum());
				Assert.Equal(0, save.ShopInfo[0].ShopMoney);
				Assert.False(Shown("StoreManager/0/Coin"));
				world.Run("quit");
				world.Start("Store");
				Assert.Equal(6000, MonoSingleton<DataSave>.inst.MoneyNum());
				Assert.Equal(0, MonoSingleton<DataSave>.inst.ShopInfo[0].ShopMoney);
			}
		}

		[Fact]
		public void FastSellAfterTwoHagglesPaysTheLastOfferForThreeRubies()
		{
			using (World world = new World())
			{
				DataSave save = Returning(world);
				Sale(world, 2000, 300);
				// Two haggle presses on the fast-sell board are expected to leave Dealings at 1.
				world.Run("click StoreManager/0", "send StoreFastSell.BtnDealings", "wait 3", "send StoreFastSell.BtnDealings", "wait 3");
				// GetMoney is a non-public instance field, so the current offer is read through
				// reflection.
				int offer = (int)typeof(StoreFastSell).GetField("GetMoney", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MonoSingleton<StoreManager>.inst.StoreFastBoard);
				Assert.InRange(offer, 2500, 5900);
				Assert.Equal(1, save.ShopInfo[0].Dealings);

				world.Run("send StoreFastSell.BtnSell", "wait 1");
				// Selling fast costs 3 rubies (10 to 7), zeroes ShopTime at once and closes the
				// board.
				Assert.Equal(7, save.RubyNum());
				Assert.Equal(0, save.ShopInfo[0].ShopTime);
				Assert.False(Shown("StoreManager/StoreFastBoard"));
				world.Run("click StoreManager/0/Coin", "wait 2");
				// The coin then pays the offer that was read above, not the 2000 that was set.
				Assert.Equal(4000 + offer, save.MoneyNum());
			}
		}

		[Fact]
		public void ChapterOpensForRubiesOrThreeKeysAndItsAlbumShowsItsStages()
		{
			using (World world = new World())
			{
				Returning(world);
				world.Run("quit");
				// These prefs are written between quit and Start so that the relaunch loads a
				// player who has cleared level 10.
				PlayerPrefs.SetInt("ClearLevel", 10);
				PlayerPrefs.SetInt("RunwayStage", 1);
				PlayerPrefs.Save();
				world.Start("Store");
				world.StartUp();
				DataSave save = MonoSingleton<DataSave>.inst;
				world.Run("send StoreManager.AcaMissionBoardOn", "wait 1", "click StoreManager/MissionBoard/1");
				Assert.True(Shown("StoreManager/MissionBoard/StageOpen"));
				// Opening chapter 1 with rubies takes 10 down to 9 and raises LockCount from 1 to
				// 2.
				world.Run("send MissionBoardManager.Btn_StageOpen", "wait 1");
				Assert.Equal(9, save.RubyNum());
				Assert.Equal(2, PlayerPrefs.GetInt("LockCount"));
				Assert.Equal(1, PlayerPrefs.GetInt("RunwayStage"));
				// With ClearLevel 10, stage 1-10 can be bought but 1-11 cannot.
				Assert.True(Shown("StoreManager/MissionBoard/MissionStage1(Clone)/1-10/BuyBtn"));
				Assert.False(Shown("StoreManager/MissionBoard/MissionStage1(Clone)/1-11/BuyBtn"));

				save.ClearLevel = 30;
				// Leaving and reopening the mission board with ClearLevel 30 should move
				// RunwayStage and LockCount to 3.
				world.Run("send MiniStageManager.Btn_EXIT", "send StoreManager.Btn_MissionBoardExit", "send StoreManager.AcaMissionBoardOn", "wait 1");
				Assert.Equal(3, PlayerPrefs.GetInt("RunwayStage"));
				Assert.Equal(3, PlayerPrefs.GetInt("LockCount"));
				world.Run("click StoreManager/MissionBoard/3");
				Assert.True(Shown("StoreManager/MissionBoard/KeyRequestButton"));
				// Once keys are added, Btn_KeyOpen opens chapter 3: LockCount becomes 4 and rubies
				// stay at 9.
				save.AddStageKey(4, 3);
				world.Run("send MissionBoardManager.StageOpenExit", "click StoreManager/MissionBoard/3", "send MissionBoardManager.Btn_KeyOpen", "wait 1");
				Assert.Equal(4, PlayerPrefs.GetInt("LockCount"));
				Assert.Equal(9, save.RubyNum());
				Assert.NotNull(Engine.FindPath("StoreManager/MissionBoard/MissionStage3(Clone)"));
			}
		}

		[Fact]
		public void OptionTogglesSurviveARestartPushFollowsItsToggleAndPauseStopsTime()
		{
			using (World world = new World())
			{
				Returning(world);
				// Each send flips one option from its default; turning push off is expected to log
				// the disabled service.
				world.Run("send Option.BGSound", "send Option.SBGSound", "send Option.PushOn");
				Assert.Contains("[LiveOps] enableService False", world.Log);
				world.Run("quit");
				world.Start("Store");
				DataSave save = MonoSingleton<DataSave>.inst;
				// All three flags and their X marks must come back after the restart.
				Assert.True(save.b_BGX && save.b_SBGX && save.b_PUSHX);
				Assert.True(Shown("Option/BG_X") && Shown("Option/SBG_X") && Shown("Option/PUSH_X"));

				world.Run("send Option.Btn_Option");
				// Opening the options panel pauses the game.
				Assert.Equal(0f, Time.timeScale);
				world.Run("send Option.HelpBoardOn");
				Assert.True(Shown("HELP(Clone)"));
				world.Run("back");
				Assert.False(Shown("HELP(Clone)"));
				// Stop then Play should leave time running at 1.
				world.Run("send Option.Btn_Stop", "send Option.Btn_Play");
				Assert.Equal(1f, Time.timeScale);
				// A second PushOn turns push back on, clears b_PUSHX and logs the service enabled
				// again.
				world.Run("send Option.PushOn");
				Assert.Equal(0, PlayerPrefs.GetInt("b_PUSHX"));
				Assert.Equal("[LiveOps] enableService True", world.Log.Last(l => l.StartsWith("[LiveOps] enableService")));
			}
		}

		[Fact]
		public void BackKeyClosesTheTopPopupThenAsksToQuitAndYesSavesAndQuits()
		{
			using (World world = new World())
			{
				Returning(world);
				world.Run("click StoreManager/0");
				Assert.True(Shown("DataSave/StoreSelling"));
				// The first back closes the selling popup; the second, on an empty hub, opens the
				// exit dialog.
				world.Run("back");
				Assert.False(Shown("DataSave/StoreSelling"));
				world.Run("back");
				Assert.True(Shown("Exit/MainObject"));
				world.Run("back");
				Assert.False(Shown("Exit/MainObject"));
				// lastTime is deleted first, so its presence after OK shows that quitting saved
				// it.
				PlayerPrefs.DeleteKey("lastTime");
				world.Run("back", "click Exit/MainObject/OKButton");
				Assert.True(Engine.QuitRequested);
				Assert.Contains(Engine.Prefs, p => p.Key == "lastTime");

				// Restarting on the title checks that back there gives a system alert whose YES
				// also quits.
				world.Start();
				world.Run("back", "alert " + StringBag.GetString("YES"));
				Assert.True(Engine.QuitRequested);
			}
		}

		[Fact]
		public void OnlineTheBackKeyOnAnEmptyHubShowsTheQuitScreenWhoseExitQuits()
		{
			using (World world = new World(offline: false))
			{
				world.StartServer();
				Returning(world);
				world.Run("send AttendScript.OnRewardPopupClicked", "wait 2", "back", "wait 2");
				world.Run("back");
				// Online, back on an empty hub is expected to log the finish screen without
				// quitting; only choosing Exit quits.
				Assert.Contains(world.Log, line => line.StartsWith("[DirectTap] finish screen"));
				Assert.False(Engine.QuitRequested);
				world.Run("alert Exit");
				Assert.True(Engine.QuitRequested);
			}
		}

		[Fact]
		public void GoldBuysAPinThePinOpensItsLockAndLeftoverPinsTurnIntoRubiesOnce()
		{
			using (World world = new World())
			{
				DataSave save = Returning(world);
				// 100000 extra gold bought down to 4000 shows that one pin costs 100000.
				save.GainMoney(100000);
				world.Run("send GoldPinInfo.GoldPinPopUp", "send GoldPinBoard.MoneyGoldPin1", "wait 1");
				Assert.Equal(4000, save.MoneyNum());
				Assert.Equal(1, save.GoldPinNumber);
				Assert.False(Shown("DataSave/GoldPinBoard"));
				// Using the pin on the mission board spends it and marks GoldPin0.
				world.Run("send StoreManager.AcaMissionBoardOn", "wait 1", "send GoldPinUnlock.BtnLock", "wait 1");
				Assert.Equal(0, save.GoldPinNumber);
				Assert.Equal(1, PlayerPrefs.GetInt("GoldPin0"));
				world.Run("send StoreManager.Btn_MissionBoardExit", "send StoreManager.AcaMissionBoardOn", "wait 1");
				Assert.Equal(7, PlayerPrefs.GetInt("LockCount"));

				world.Run("quit");
				// Three leftover pins with GoldPinChanged 0 make the next start offer the
				// conversion popup.
				PlayerPrefs.SetInt("GoldPinNumber", 3);
				PlayerPrefs.SetInt("GoldPinChanged", 0);
				PlayerPrefs.Save();
				world.Start("Store");
				world.Run("wait 1", "click GoldpinChange(Clone)/BtnPink", "wait 1");
				// Three pins become 15 rubies, 5 each, on top of the 10 already held.
				Assert.Equal(10 + 15, MonoSingleton<DataSave>.inst.RubyNum());
				Assert.Equal(0, MonoSingleton<DataSave>.inst.GoldPinNumber);
				world.Run("quit");
				world.Start("Store");
				world.Run("wait 1");
				// After the conversion, the popup does not come back on a later start.
				Assert.Null(Engine.FindPath("GoldpinChange(Clone)"));
			}
		}

		[Fact]
		public void APinBoughtAfterTheLeftoverPinsTurnedIntoRubiesIsKept()
		{
			using (World world = new World())
			{
				DataSave save = Returning(world);
				save.GoldPinNumber = 3;
				// This sets up the same leftover state as the test above, but directly on the live
				// instance before reloading the hub.
				save.bGoldPinChanged_ = false;
				world.Run("load Store", "wait 1", "click GoldpinChange(Clone)/BtnPink");
				tk2dSprite counter = MonoSingleton<GoldPinInfo>.inst.GoldPinSprite[0];
				Assert.Equal("0y", counter.Collection.spriteNames[counter.spriteId]);
				save.GainMoney(100000);
				world.Run("send GoldPinInfo.GoldPinPopUp", "send GoldPinBoard.MoneyGoldPin1", "wait 1", "quit");
				world.Start("Store");
				world.Run("wait 1");
				Assert.Null(Engine.FindPath("GoldpinChange(Clone)"));
				// The pin bought after the conversion is kept and does not bring the popup back.
				Assert.Equal(1, MonoSingleton<DataSave>.inst.GoldPinNumber);
			}
		}

		[Fact]
		public void KoreanPhoneGetsKoreanTextsAndTheLangCouponSwitchesLanguage()
		{
			using (World world = new World(offline: false))
			{
				// The device language is set before the player is created, so the save picks
				// "kor".
				Engine.Language = SystemLanguage.Korean;
				DataSave save = Returning(world);
				Assert.Equal("kor", save.LanguageData);
				Sale(world, 2000, 300);
				world.Run("click StoreManager/0");
				Assert.Equal("서두르세요! 손님이 왔어요!!", MonoSingleton<StoreManager>.inst.StoreFastBoard.TextMesh1.text);

				// The coupon code switches the save to English and stores iLang 1.
				world.Run("back", "send Option.Coupon", "wait 1", "type !LANG1", "send CouponScript.OnInputOkBtnClicked");
				Assert.Equal("eng", save.LanguageData);
				Assert.Equal(1, PlayerPrefs.GetInt("iLang"));
			}
		}

		[Fact]
		public void PauseSavesAndResumeCatchesUpTheTimeAwayAndRefreshesServerTime()
		{
			using (World world = new World(offline: false))
			{
				world.StartServer();
				Returning(world);
				world.Run("send AttendScript.OnRewardPopupClicked", "wait 2", "back", "wait 2");
				Sale(world, 2000, 300);
				// ShopInfo is deleted first, so its presence after pause shows that pausing saved
				// it.
				PlayerPrefs.DeleteKey("ShopInfo");
				world.Run("pause");
				Assert.Contains(Engine.Prefs, p => p.Key == "ShopInfo");
				// lastTime is set 90 seconds back, and the server time is set to the year 2000, so
				// the resume must both catch up the shop timer and fetch a new server time.
				PlayerPrefs.SetString("lastTime", (DateTime.Now.Ticks - 90 * TimeSpan.TicksPerSecond).ToString());
				FieldInfo serverTime = typeof(DataSave).GetField("cServerTime_", BindingFlags.NonPublic | BindingFlags.Instance);
				serverTime.SetValue(MonoSingleton<DataSave>.inst, new DateTime(2000, 1, 1));
				world.Run("wait 90", "resume");
				// 300 seconds minus about 90 away is near 210, and the range allows for frame
				// timing.
				Assert.InRange(MonoSingleton<DataSave>.inst.ShopInfo[0].ShopTime, 205, 211);
				world.Run("wait 5");
				// The five extra seconds may not count down, since the resumed hub shows the pause
				// panel with time stopped.
				Assert.InRange(MonoSingleton<DataSave>.inst.ShopInfo[0].ShopTime, 200, 211);
				Assert.True(Shown("Option/pause"));
				Assert.Equal(0f, Time.timeScale);
				Assert.True(MonoSingleton<DataSave>.inst.GetCurUTCTime() > new DateTime(2001, 1, 1));
			}
		}

		[Fact]
		public void UpgradesStopAtSevenAndAChapterPastTheNextStaysShut()
		{
			using (World world = new World())
			{
				DataSave save = Returning(world);
				save.GainRuby(30);
				// Starting at count 4 with 40 rubies, three upgrades at 10 each reach 7 and leave
				// 10 rubies.
				for (int i = 0; i < 3; i++)
					world.Run("click StoreManager/1", "send DataSave.BuyShop", "wait 3");
				Assert.Equal(7, save.ShopInfo[1].ShopOpenCount);
				Assert.Equal(10, save.RubyNum());
				world.Run("click StoreManager/1");
				// At count 7 the shop no longer offers an upgrade.
				Assert.False(Shown("DataSave/StoreSelling"));

				// With LockCount 1, chapter 2 is not the next one, so it offers no open button.
				world.Run("send StoreManager.AcaMissionBoardOn", "wait 1", "click StoreManager/MissionBoard/2");
				Assert.False(Shown("StoreManager/MissionBoard/StageOpen"));
				Assert.Equal(1, PlayerPrefs.GetInt("LockCount"));
			}
		}
	}
}
