/*
 * Checks what the save keeps across a quit and a fresh Start: gold and rubies, booster counts, the
 * shop sale timer, and the move of old plain currency keys into the stored blob. Each test quits
 * with Run and starts again inside one World, so PlayerPrefs carry over between the two runs.
 */
using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class SaveTests
	{
		[Fact]
		public void GoldAndRubiesSurviveARestart()
		{
			using (World world = new World())
			{
				world.Start();
				world.PlayStory();
				DataSave save = MonoSingleton<DataSave>.inst;
				save.GainMoney(1234);
				save.GainRuby(7);
				int gold = save.MoneyNum(), rubies = save.RubyNum();
				world.Run("quit");

				world.Start();
				// Once the story has been played, a restart lands in Store within four seconds.
				world.Run("wait 4");
				Assert.Equal(gold, MonoSingleton<DataSave>.inst.MoneyNum());
				Assert.Equal(rubies, MonoSingleton<DataSave>.inst.RubyNum());
				Assert.Equal("Store", Application.loadedLevelName);
			}
		}

		[Fact]
		public void QuitKeepsTheRookieBoostersAndTheSaleWhichTheTimeAwayLowers()
		{
			using (World world = new World())
			{
				world.Start("Store");
				DataSave save = MonoSingleton<DataSave>.inst;
				save.ClearLevel = 10;
				save.ShopInfo[0].ShopOpenCount = 4;
				save.ShopInfo[0].ShopMoney = 2000;
				save.ShopInfo[0].ShopTime = 300;
				world.Run("send RookieScript.RookieBoardOn", "click RookieScript/MainObject/0", "wait 2", "quit");
				// The rookie reward claimed before the quit leaves ITEM0 saved as 4.
				Assert.Equal(4, PlayerPrefs.GetInt("ITEM0", 0));
				// lastTime holds ticks. Moving it 100 seconds earlier makes the restart count 100
				// seconds away, so a ShopTime of 300 comes back between 197 and 201, allowing for
				// the time the runs take.
				PlayerPrefs.SetString("lastTime", (long.Parse(PlayerPrefs.GetString("lastTime")) - 100 * TimeSpan.TicksPerSecond).ToString());
				PlayerPrefs.Save();

				world.Start("Store");
				world.Run("wait 1");
				Assert.InRange(MonoSingleton<DataSave>.inst.ShopInfo[0].ShopTime, 197, 201);
				Assert.Equal(4, MonoSingleton<CurrentITEM>.inst.GetItem(0));
			}
		}

		[Fact]
		public void OldPlainCurrencyIsMovedIntoTheSecureBlob()
		{
			using (World world = new World())
			{
				PlayerPrefs.SetInt("Ruby", 9);
				PlayerPrefs.SetInt("Money", 4321);
				PlayerPrefs.Save();
				world.Start();
				Assert.Equal(9, MonoSingleton<DataSave>.inst.RubyNum());
				Assert.Equal(4321, MonoSingleton<DataSave>.inst.MoneyNum());
				// After the move, the plain Money key is gone and the sdata string holds the
				// values.
				Assert.DoesNotContain(Engine.Prefs, p => p.Key == "Money");
				Assert.NotEqual(string.Empty, PlayerPrefs.GetString("sdata", string.Empty));
			}
		}
	}
}
