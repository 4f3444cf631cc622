/*
 * These tests drive the box, card and pool mini-games end to end through a scripted World. Each
 * test sets the cleared-level count, starts in the hub, sends UI messages and clicks, and lets
 * game time pass. It then checks the loaded scene, the rubies and gold in DataSave, and the
 * three-hour cooldown timers. Hub has to run first in every test, because it writes ClearLevel
 * before the hub scene loads and reads it.
 */
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MiniGameTests
	{
		/// <summary>The hub of a player who has cleared that many levels.</summary>
		static DataSave Hub(World world, int cleared)
		{
			// ClearLevel is saved before the hub starts so the scene loads with that count. The
			// lock test shows 14 keeps the box game locked and 15 opens it.
			PlayerPrefs.SetInt("ClearLevel", cleared);
			PlayerPrefs.Save();
			world.Start("Store");
			world.Run("wait 2");
			return MonoSingleton<DataSave>.inst;
		}

		/// <summary>Taps the flying boxes until the 30 seconds are up.</summary>
		static void SmashBoxes(World world)
		{
			// The cap of 100 taps ends the loop even if GameOver never becomes true. 100 taps at
			// 0.35 s each is 35 s of game time, a little over the 30-second round.
			for (int i = 0; i < 100 && !BoxGameManager.inst.GameOver; i++)
				world.Run("click pf_Box(Clone)", "wait 0.35");
		}

		[Fact]
		public void BoxGameWonByClicksGivesTwoRubiesAndLocksTheButtonForThreeHours()
		{
			using (World world = new World())
			{
				DataSave save = Hub(world, 15);
				int rubies = save.RubyNum(), gold = save.MoneyNum();
				// The box game is entered through the tutorial board's handlers, and SpeedBoard is
				// expected to read 1 after them.
				world.Run("send StoreManager.Go_BoxGame", "send SpeedScript.DisBoard", "send SpeedScript.Play", "wait 2");
				Assert.Equal("BoxGameScene", Application.loadedLevelName);
				Assert.Equal(1, PlayerPrefs.GetInt("SpeedBoard"));

				world.Run("send BoxGameManager.Btn_Start", "wait 2");
				// The countdown object is on 2 s after Btn_Start and off again by 4.3 s, when the
				// boxes begin to fly.
				Assert.True(Host.Find("BoxGameManager/StartCountDownObject").activeSelf);
				world.Run("wait 2.3");
				Assert.False(Host.Find("BoxGameManager/StartCountDownObject").activeSelf);
				SmashBoxes(world);
				// The reward checks below depend on the round ending with at least 55 hits.
				Assert.True(BoxGameManager.inst.hitCount >= 55);

				world.Run("wait 8");
				Assert.Equal("Store", Application.loadedLevelName);
				Assert.Equal(rubies + 2, save.RubyNum());
				// Gold must rise, and only in steps of 10.
				Assert.True(save.MoneyNum() > gold && (save.MoneyNum() - gold) % 10 == 0);   // 10 gold from some boxes
				// 10800 s is three hours, and the range allows up to ten seconds to have counted
				// down already.
				Assert.InRange(save.BoxGameTimer, 10790, 10800);
				Assert.True(Host.Find("BoxGame/OffState").activeSelf);
				Assert.False(Host.Find("BoxGame/OnState").activeSelf);
				// The label shows hours and minutes left: 10790 s is 2 h 59 min 50 s, shown as
				// "2:59".
				Assert.Equal("2:59", Host.Find("BoxGame/OffState/TextMesh").GetComponent<tk2dTextMesh>().text);

				// With only 2 s left on the timer, reloading the hub must turn the button back on.
				save.BoxGameTimer = 2;   // the end of the three hours
				world.Run("load Store", "wait 3");
				Assert.True(Host.Find("BoxGame/OnState").activeSelf);
			}
		}

		[Fact]
		public void AppPausedInABoxGameShowsThePauseBoard()
		{
			using (World world = new World())
			{
				Hub(world, 15);
				world.Run("send StoreManager.Go_BoxGame", "send SpeedScript.DisBoard", "send SpeedScript.Play", "wait 2", "send BoxGameManager.Btn_Start", "wait 5");
				// The app is paused mid-round for 5 s and then resumed; the pause board stays up
				// and time scale stays 0.
				world.Run("pause", "wait 5", "resume");
				Assert.True(Host.Find("Option/pause").activeInHierarchy);
				Assert.Equal(0f, Time.timeScale);
			}
		}

		[Fact]
		public void BoxGameIsLockedUntilFifteenLevels()
		{
			using (World world = new World())
			{
				DataSave save = Hub(world, 14);
				world.Run("click BoxGame/LOCK(Clone)");
				Assert.True(Host.Find("LockPopup(Clone)/MainObject").activeSelf);
				// With 14 levels cleared, Go_BoxGame neither opens the tutorial board nor leaves
				// the hub.
				world.Run("send StoreManager.Go_BoxGame", "wait 3");
				Assert.Null(GameObject.Find("TutoBoardSpeed(Clone)"));
				Assert.Equal("Store", Application.loadedLevelName);

				// ClearLevel is raised on the live save, and a hub reload alone is enough to
				// remove the lock.
				save.ClearLevel = 15;
				world.Run("load Store", "wait 3");
				Assert.False(Host.Find("BoxGame/LOCK(Clone)").activeSelf);
				world.Run("send StoreManager.Go_BoxGame");
				Assert.NotNull(GameObject.Find("TutoBoardSpeed(Clone)"));
			}
		}

		[Fact]
		public void IceLowersTheGaugeAndAGameShortOfItGivesNothing()
		{
			using (World world = new World())
			{
				DataSave save = Hub(world, 15);
				int rubies = save.RubyNum();
				// Loading BoxGameScene directly skips the hub and its tutorial board; one box tap
				// makes hitCount 1.
				world.Run("load BoxGameScene", "send BoxGameManager.Btn_Start", "wait 5", "click pf_Box(Clone)");
				Assert.Equal(1, BoxGameManager.inst.hitCount);
				// Waits in 0.1 s steps until an ice piece spawns, with no upper limit.
				while (GameObject.Find("pf_Ice(Clone)") == null)
					world.Run("wait 0.1");
				world.Run("click pf_Ice(Clone)");
				// From 1 to -2: one ice tap takes 3 off the count and turns on the red background.
				Assert.Equal(-2, BoxGameManager.inst.hitCount);
				Assert.True(Host.Find("BoxGameManager/RedBG").activeSelf);

				// 40 s outlasts the round and the return to the hub. A round this short pays no
				// rubies, sets no cooldown, and leaves the button on.
				world.Run("wait 40");
				Assert.Equal("Store", Application.loadedLevelName);
				Assert.Equal(rubies, save.RubyNum());
				Assert.Equal(0, save.BoxGameTimer);
				Assert.True(Host.Find("BoxGame/OnState").activeSelf);
			}
		}

		[Fact]
		public void CardGameWithAllPairsFoundGivesTwoThousandGoldPlusThePairs()
		{
			using (World world = new World())
			{
				DataSave save = Hub(world, 5);
				int gold = save.MoneyNum();
				world.Run("send StoreManager.Go_Card", "send MemScript.Play", "wait 2");
				Assert.Equal("CardScene", Application.loadedLevelName);

				// Each card's look is keyed as collection name plus "#" plus sprite id, so
				// matching faces give equal strings.
				string[] looks = new string[16];
				for (int i = 0; i < 16; i++)
				{
					tk2dSprite look = Host.Find("CardManager/" + i + "/D_Img").GetComponent<tk2dSprite>();
					looks[i] = look.Collection.name + "#" + look.spriteId;
					Assert.Contains(look.Collection.name, new[] { "DDUNG01", "DDUNG02", "DDUNG03", "DDUNG04", "DDUNG05", "DDUNG06" });   // the first 60 looks while fewer are cleared
				}
				// 16 cards with 8 distinct looks means each look appears exactly twice.
				Assert.Equal(8, looks.Distinct().Count());
				world.Run("send CardManager.Btn_Start", "wait 3");
				// The faces are shown 3 s after Btn_Start and hidden again by 8 s.
				Assert.True(Host.Find("CardManager/15/D_Img").activeSelf);
				world.Run("wait 5");
				Assert.False(Host.Find("CardManager/15/D_Img").activeSelf);
				// Cards are clicked as 0 and 1, 2 and 3, and so on, so every pair is found only if
				// each pair sits on an even index and the one after it.
				for (int i = 0; i < 16; i += 2)
					world.Run("click CardManager/" + i, "click CardManager/" + (i + 1), "wait 0.3");
				world.Run("wait 8");
				Assert.Equal("Store", Application.loadedLevelName);
				// each of a pair's two cards pays 50
				Assert.Equal(gold + 2000 + 8 * 100, save.MoneyNum());
				Assert.InRange(save.CardTimer, 10790, 10800);
			}
		}

		[Fact]
		public void CardGameFailsByTimeAndPaysNothingAfterwards()
		{
			using (World world = new World())
			{
				DataSave save = Hub(world, 5);
				int gold = save.MoneyNum();
				// Cards 0 and 2 are not a pair under this layout, so the first try pays nothing.
				world.Run("load CardScene", "send CardManager.Btn_Start", "wait 8", "click CardManager/0", "click CardManager/2", "wait 1");
				Assert.Equal(gold, save.MoneyNum());

				// After 30 more seconds the round has run out, so even the real pair 4 and 5 pays
				// nothing.
				world.Run("wait 30", "click CardManager/4", "click CardManager/5", "wait 1");
				Assert.True(CardManager.inst.GameOver);
				Assert.Equal(gold, save.MoneyNum());
				world.Run("wait 4");
				Assert.Equal("Store", Application.loadedLevelName);
				// A failed game leaves CardTimer at 0, so no cooldown starts.
				Assert.Equal(0, save.CardTimer);
			}
		}

		[Fact]
		public void PoolGameIsEnteredFromTheHubAndLeftByBack()
		{
			using (World world = new World())
			{
				Hub(world, 10);
				// SwimmingGame only opens the tutorial board; SwimmingGameGo is the call that
				// loads the pool scene.
				world.Run("send StoreManager.SwimmingGame");
				Assert.NotNull(GameObject.Find("TutoBoardSpeed2(Clone)"));
				world.Run("send StoreManager.SwimmingGameGo", "wait 2");
				Assert.Equal("PoolGameScene", Application.loadedLevelName);
				Assert.True(Host.Find("PoolGameManager/StartBtnObject").activeSelf);
				world.Run("back", "wait 2");
				Assert.Equal("Store", Application.loadedLevelName);
			}
		}

	}
}
