/*
 * Drives the runway minigame through the test World: the map popup opened from the hub, the match
 * board solved move by move, models taking matched colours, and the scene that follows a round.
 * Each test builds a World in a using block and seeds PlayerPrefs before Start where the starting
 * state matters. It then steps time and input with Run scripts and reads objects by hierarchy path
 * through Host.Find. MatchEveryColour is the shared helper that feeds one match of each of six
 * colours to a model.
 */
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class RunwayTests
	{
		[Fact]
		public void MapFliesThePlaneToTheNextStageOnly()
		{
			using (World world = new World())
			{
				// With stage 2 saved, the plane opens at MapBtn0 moved one unit back on z, and the
				// Arrow is shown.
				PlayerPrefs.SetInt("RunwayStage", 2);
				PlayerPrefs.Save();
				world.Start("Store");
				world.Run("wait 2", "send StoreManager.Btn_MapOn", "wait 1");
				Vector3 start = Host.Find("RunwayMap(Clone)/AirPlane").transform.position;
				Assert.Equal(Host.Find("RunwayMap(Clone)/MapBtn0").transform.position + Vector3.back, start);
				Assert.True(Host.Find("RunwayMap(Clone)/Arrow").activeSelf);

				// Tapping stages 2 and 5 leaves the plane where it started; only MapBtn3 moves it.
				world.Run("click RunwayMap(Clone)/MapBtn2", "click RunwayMap(Clone)/MapBtn5", "wait 1.5");
				Assert.Equal(start, Host.Find("RunwayMap(Clone)/AirPlane").transform.position);

				// the next stage: the plane flies there; without clothes enough the runway refuses
				world.Run("click RunwayMap(Clone)/MapBtn3", "wait 1.5");
				// A reached stage puts the plane at its button plus (0, 2, -1); DontGo resting at
				// y -3 is the refusal being shown.
				Assert.Equal(Host.Find("RunwayMap(Clone)/MapBtn3").transform.position + new Vector3(0, 2, -1), Host.Find("RunwayMap(Clone)/AirPlane").transform.position);
				Assert.Equal(-3f, Host.Find("RunwayMap(Clone)/DontGo").transform.position.y);

				world.Run("send RunwayMapManager.Btn_Exit", "wait 1");
				Assert.Null(Engine.FindPath("RunwayMap(Clone)"));
			}
		}

		[Fact]
		public void RunwayWithMatchedPiecesEarnsSpinsAndLoadsTheRoulette()
		{
			using (World world = new World())
			{
				world.Start("Store");
				world.Run("wait 2", "send StoreManager.Start_Runway", "wait 2");
				Assert.Equal("RunwayScene", Application.loadedLevelName);
				ModelWalking walk = ModelWalking.inst;
				GameManager board = walk.RGameSystem;
				// The loop ends only when the scene changes. A null from findMove means no swap is
				// known at this step, so the test just waits half a second and asks the board
				// again.
				while (Application.loadedLevelName == "RunwayScene")
				{
					int[] move = board.findMove();
					if (move != null)
						world.Run(string.Format("swap {0} {1} {2} {3}", move[0], move[1], move[2], move[3]));
					world.Run("wait 0.5");
				}
				Assert.Equal("Roulette", Application.loadedLevelName);
				Assert.True(walk.ClearModelCount > 0);
				// Each cleared model is one roulette spin, so the saved spin count equals
				// ClearModelCount.
				Assert.Equal(walk.ClearModelCount, MonoSingleton<DataSave>.inst.RouletteCount);
			}
		}

		/// <summary>Pieces of every colour matched once each (what the board reports); true when the model took one.</summary>
		static bool MatchEveryColour(World world, Model model)
		{
			// True only when one pass of six colour messages lowered MissionCount.
			int before = model.MissionCount;
			for (int colour = 0; colour < 6; colour++)
				world.Run("send ModelWalking.MissionMatch " + colour);
			return model.MissionCount < before;
		}

		[Fact]
		public void ModelsTakeMatchedPiecesOfTheirColourAndEachModelClearedIsASpin()
		{
			using (World world = new World())
			{
				world.Start("RunwayScene");
				ModelWalking walk = ModelWalking.inst;
				Model first = walk.ModelObject[0];
				// A model asks for 6 to 9 pieces. Its board shows only after about 2.5 seconds,
				// and matches sent before then are ignored.
				Assert.InRange(first.MissionCount, 6, 9);
				Assert.False(MatchEveryColour(world, first));   // its board is not up yet

				world.Run("wait 2.5");
				Assert.True(first.MissionBoard.activeSelf);
				int asked = first.MissionCount;
				Assert.True(MatchEveryColour(world, first));
				// One pass over all six colours lowers the count by exactly one.
				Assert.Equal(asked - 1, first.MissionCount);
				while (first.MissionCount > 0)
					MatchEveryColour(world, first);
				Assert.Equal(1, walk.ClearModelCount);
				world.Run("wait 2");
				// Two seconds after clearing, the board is hidden, the model stands at x -20 (to 3
				// decimals) and one model is left walking.
				Assert.False(first.MissionBoard.activeSelf);
				Assert.Equal(-20f, first.transform.position.x, 3);
				Assert.Equal(1, walk.WalkingModelCount);

				// After 65 more seconds the round ends on Roulette with one spin saved.
				world.Run("wait 65");
				Assert.Equal("Roulette", Application.loadedLevelName);
				Assert.Equal(1, MonoSingleton<DataSave>.inst.RouletteCount);
			}
		}

		[Fact]
		public void RunwayWithNoModelClearedGoesBackToTheHub()
		{
			using (World world = new World())
			{
				world.Start("RunwayScene");
				// With nothing matched, the round is still running at 62 seconds and is back in
				// Store by 65, with no spins.
				world.Run("wait 62");
				Assert.Equal("RunwayScene", Application.loadedLevelName);
				world.Run("wait 3");
				Assert.Equal("Store", Application.loadedLevelName);
				Assert.Equal(0, MonoSingleton<DataSave>.inst.RouletteCount);
			}
		}

		[Fact]
		public void RunwayButtonOfAChapterWithItsLastStageClearedStartsTheRunway()
		{
			using (World world = new World())
			{
				// ClearLevel 10 alone leaves chapter 0's runway button hidden. Setting stage1-9 to
				// 3 and reopening the chapter shows the button, and pressing it starts the runway
				// at RunwayLevel 0.
				PlayerPrefs.SetInt("ClearLevel", 10);
				PlayerPrefs.SetInt("LockCount", 1);
				PlayerPrefs.Save();
				world.Start("Store");
				world.Run("wait 2", "send StoreManager.AcaMissionBoardOn", "wait 1", "click StoreManager/MissionBoard/0", "wait 1");
				Assert.False(Host.Find("StoreManager/MissionBoard/MissionStage0(Clone)/RunwayBtn").activeSelf);

				PlayerPrefs.SetInt("stage1-9", 3);
				world.Run("send MiniStageManager.Btn_EXIT", "wait 1", "click StoreManager/MissionBoard/0", "wait 1");
				Assert.True(Host.Find("StoreManager/MissionBoard/MissionStage0(Clone)/RunwayBtn").activeSelf);
				world.Run("click StoreManager/MissionBoard/MissionStage0(Clone)/RunwayBtn", "wait 3");
				Assert.Equal("RunwayScene", Application.loadedLevelName);
				Assert.Equal(0, MonoSingleton<DataSave>.inst.RunwayLevel);
			}
		}
	}
}
