/*
 * These tests spin every roulette scene and compare the spin count, the slot the wheel lands on,
 * and the gold and rubies paid against prize tables kept here. Spin records the count and
 * balances, clears the log, sends the start message, and waits 6 s. It then reads the slot from
 * the wheel's angle and checks the payment for that slot. For weighted wheels it also matches the
 * slot to the draw the game logged.
 */
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class RouletteTests
	{
		// the prize of each slot (0-7), gold and rubies, as each roulette's Reward pays it
		static readonly int[,] RunwayPrizes = { { 0, 3 }, { 1000, 0 }, { 0, 0 }, { 5000, 0 }, { 0, 5 }, { 3000, 0 }, { 0, 1 }, { 0, 0 } };
		/// <summary>
		/// This table and the one below use the same layout, one row per slot as gold then rubies.
		/// </summary>
		static readonly int[,] SpecialPrizes = { { 0, 4 }, { 5000, 0 }, { 0, 10 }, { 10000, 0 }, { 0, 6 }, { 20000, 0 }, { 0, 8 }, { 15000, 0 } };
		static readonly int[,] BonusBigPrizes = { { 0, 5 }, { 50000, 0 }, { 200000, 0 }, { 100000, 0 }, { 0, 5 }, { 150000, 0 }, { 70000, 0 }, { 250000, 0 } };

		/// <summary>The level, bonus and daily roulettes: rubies by the star level on the even slots, gold on the odd ones.</summary>
		static int[,] StarPrizes(int rubies)
		{
			// For StarPrizes(3), slot 2 pays 3 rubies and slot 7 pays 10000 gold.
			return new int[,] { { 0, rubies }, { 7000, 0 }, { 0, rubies }, { 5000, 0 }, { 0, rubies }, { 3000, 0 }, { 0, rubies }, { 10000, 0 } };
		}

		/// <summary>The slot a wheel stands on, read as the game reads it.</summary>
		static int Slot(string wheel)
		{
			// Each slot spans 45°, and the 22.5° shift centres slot 0 on 0°. 350° gives 372.5 %
			// 360 = 12.5, so slot 0; 100° gives 122.5 / 45 = 2.7, so slot 2.
			return (int)(((Host.Find(wheel).transform.localEulerAngles.z + 22.5f) % 360f) / 45f);
		}

		/// <summary>One spin: the count goes down by one (a counted roulette) and the prize of the slot the wheel stops on is paid; a weighted
		/// roulette stops on the slot its draw picked. Returns the slot.</summary>
		static int Spin(World world, string spin, string wheel, int[,] prizes, bool weighted = true, bool counted = true)
		{
			DataSave save = MonoSingleton<DataSave>.inst;
			int count = save.RouletteCount, gold = save.MoneyNum(), rubies = save.RubyNum();
			// The log is cleared so the draw check sees only this spin's lines.
			world.Log.Clear();
			world.Run("send " + spin, "wait 6");
			int slot = Slot(wheel);
			if (weighted)
				Assert.Contains(world.Log, l => l.StartsWith("* Roulette, iTarget") && l.EndsWith("Index " + slot));
			// An uncounted spin, like the daily one, leaves RouletteCount unchanged.
			Assert.Equal(counted ? count - 1 : count, save.RouletteCount);
			Assert.Equal(gold + prizes[slot, 0], save.MoneyNum());
			Assert.Equal(rubies + prizes[slot, 1], save.RubyNum());
			return slot;
		}

		[Fact]
		public void RouletteSpinsByItsWeightsAndPaysTheSlotItStopsOn()
		{
			using (World world = new World())
			{
				world.Start("Roulette");
				MonoSingleton<DataSave>.inst.RouletteCount = 6;
				// Six spins use up all 6 counts. More than two distinct slots shows the draw
				// varies, and RunwayStage is 1 afterwards.
				int[] slots = Enumerable.Range(0, 6).Select(i => Spin(world, "RouletteManager.RouletteStart", "RouletteManager/RoulletteObject", RunwayPrizes)).ToArray();
				Assert.True(slots.Distinct().Count() > 2);
				Assert.Equal(1, PlayerPrefs.GetInt("RunwayStage"));

				// A seventh spin at count 0 only shows the SpinPlus offer.
				world.Run("send RouletteManager.RouletteStart", "wait 5");
				Assert.Equal(0, MonoSingleton<DataSave>.inst.RouletteCount);
				Assert.True(Host.Find("RouletteManager/SpinPlus").activeSelf);
				world.Run("back", "wait 2");
				Assert.Equal("Store", Application.loadedLevelName);
			}
		}

		[Fact]
		public void BoughtSpinIsRefusedUnpaid()
		{
			using (World world = new World(offline: false))
			{
				world.Start("Roulette");
				world.Run("send RouletteManager.RouletteStart", "wait 1");
				Assert.Equal(0, MonoSingleton<DataSave>.inst.RouletteCount);
				// The unpaid purchase fails, logged with the roulette's product id, and the count
				// stays 0. The wheel's angle stays 0 because a spin at 0 does not turn it.
				world.Run("send RouletteManager.BuySpinCount", "wait 1");
				Assert.Contains(world.Log, l => l.Contains("purchase failed") && l.Contains("com.zenlalix.ddungroulette"));
				Assert.Equal(0, MonoSingleton<DataSave>.inst.RouletteCount);
				world.Run("send RouletteManager.RouletteStart", "wait 5");
				Assert.Equal(0, Host.Find("RouletteManager/RoulletteObject").transform.localEulerAngles.z);

				world.Run("load LevelRoulette", "send LevelRoulette.BuySpinCount", "wait 1");
				Assert.Contains(world.Log, l => l.Contains("purchase failed") && l.Contains("com.zenlalix.levelroulette"));
				Assert.Equal(0, MonoSingleton<DataSave>.inst.RouletteCount);
			}
		}

		[Fact]
		public void SpecialRouletteHasBiggerPrizesAndGoesBackToTheHubWhenSpent()
		{
			using (World world = new World())
			{
				world.Start("SpecialRoulette");
				DataSave save = MonoSingleton<DataSave>.inst;
				save.RouletteCount = 3;
				int paid = save.MoneyNum() + save.RubyNum();
				// The first spin, then BtnX, stays in the scene and changes the balance. The two
				// spins after it spend the rest of the count, and the last one returns to the hub.
				world.Run("send SpecialRouletteManager.RouletteStart", "wait 1", "send SpecialRouletteManager.BtnX", "wait 6");
				Assert.Equal("SpecialRoulette", Application.loadedLevelName);
				Assert.NotEqual(paid, save.MoneyNum() + save.RubyNum());
				for (int i = 0; i < 2; i++)
					Spin(world, "SpecialRouletteManager.RouletteStart", "SpecialRouletteManager/RoulletteObject", SpecialPrizes);
				world.Run("wait 2");
				Assert.Equal("Store", Application.loadedLevelName);
			}
		}

		[Fact]
		public void LevelRouletteFromTheHubGivesOneSpin()
		{
			using (World world = new World())
			{
				world.Start("Store");
				// b_BonusChance is set and the hub reloaded so the free roulette button shows;
				// entering the level roulette clears the flag.
				MonoSingleton<DataSave>.inst.b_BonusChance = true;
				world.Run("load Store", "wait 1");
				Assert.True(Host.Find("StoreManager/FreeRoullet").activeSelf);
				world.Run("send StoreManager.BonusRoulette", "wait 2");
				Assert.Equal("LevelRoulette", Application.loadedLevelName);
				Assert.False(MonoSingleton<DataSave>.inst.b_BonusChance);

				// The level roulette is checked without the logged draw, but the spin still takes
				// one from the count.
				Spin(world, "LevelRoulette.RouletteStart", "LevelRoulette/RoulletteObject", StarPrizes(3), false);
				Assert.True(Host.Find("LevelRoulette/SpinPlus").activeSelf);
				world.Run("send LevelRoulette.BtnX", "wait 2");
				Assert.Equal("Store", Application.loadedLevelName);
			}
		}

		[Fact]
		public void BonusRoulettePaysByTheStarLevel()
		{
			using (World world = new World())
			{
				// With 150 levels cleared the bonus scene shows Roulette1 with 3-ruby slots. With
				// 300 it shows Roulette2, whose wheel is RoulletteObject2 with the big gold
				// prizes.
				PlayerPrefs.SetInt("ClearLevel", 150);
				PlayerPrefs.Save();
				world.Start("Store");
				world.Run("load BonusRoullete");
				Assert.True(Host.Find("BounsRouletteManager/Roulette1").activeSelf);
				MonoSingleton<DataSave>.inst.RouletteCount = 2;
				for (int i = 0; i < 2; i++)
					Spin(world, "BounsRouletteManager.RouletteStart", "BounsRouletteManager/RoulletteObject", StarPrizes(3), false);

				world.Run("quit");
				PlayerPrefs.SetInt("ClearLevel", 300);
				PlayerPrefs.Save();
				world.Start("Store");
				world.Run("load BonusRoullete");
				Assert.True(Host.Find("BounsRouletteManager/Roulette2").activeSelf);
				MonoSingleton<DataSave>.inst.RouletteCount = 2;
				for (int i = 0; i < 2; i++)
					Spin(world, "BounsRouletteManager.RouletteStart", "BounsRouletteManager/RoulletteObject2", BonusBigPrizes, false);
			}
		}

		[Fact]
		public void DailyFreeSpinPaysOnceAndWaitsTwentyFourHours()
		{
			using (World world = new World())
			{
				world.Start("Store");
				world.Run("wait 1");
				DataSave save = MonoSingleton<DataSave>.inst;
				// The daily spin does not use RouletteCount and starts a 24-hour (86400 s) timer.
				Spin(world, "OneAdayManager.RouletteStart", "OneAdayManager/RoulletteObject", StarPrizes(1), counted: false);
				Assert.InRange(save.XmasOneAdayTimer, 86390, 86400);
				world.Run("wait 2.5");
				Assert.False(Host.Find("OneAdayManager").activeSelf);

				int gold = save.MoneyNum(), rubies = save.RubyNum();
				float angle = Host.Find("OneAdayManager/RoulletteObject").transform.localEulerAngles.z;
				// Turning the manager back on and spinning again within the 24 hours moves the
				// wheel no further and pays nothing.
				Host.Find("OneAdayManager").SetActive(true);
				world.Run("send OneAdayManager.RouletteStart", "wait 5");
				Assert.Equal(angle, Host.Find("OneAdayManager/RoulletteObject").transform.localEulerAngles.z);
				Assert.Equal(gold, save.MoneyNum());
				Assert.Equal(rubies, save.RubyNum());

				world.Run("pause");
				// Pausing writes the remaining time to XmasTimer in PlayerPrefs.
				Assert.InRange(PlayerPrefs.GetInt("XmasTimer"), 86380, 86400);
				world.Run("quit");
				world.Start("Store");
				world.Run("wait 1");
				tk2dSprite spin = Host.Find("RoulletBtn/SpinSprite").GetComponent<tk2dSprite>();
				// After a restart, the hub's spin button is expected to show the sprite named
				// spin-eng-g while the wait runs.
				Assert.Equal("spin-eng-g", spin.Collection.spriteNames[spin.spriteId]);
			}
		}
	}
}
