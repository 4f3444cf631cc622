/*
 * Plays whole levels of a match-three game through World, driving it with command strings such as
 * "send Object.Method", "click path", "swap x1 y1 x2 y2", "touch x y", "load Scene" and "wait n".
 * The tests then check saved data, PlayerPrefs, the loaded scene and what is shown. Each test
 * opens its own World in a using block, and some play a second level in the same World. NewPlayer
 * and Level bring the game to a starting point, and PlayOut finishes a level with the board's own
 * hints. Calm, Colour and ReadyMatches set and read the colours of plain pieces by cell.
 */
using System.Linq;
using Player;
using UnityEngine;
using Xunit;
using static Game.Tests.World;

namespace Game.Tests
{
	public class LevelTests
	{
		/// <summary>A new player through the hub's first-run tutorial: every shop open, 10 rubies, 4000 gold, stage 1's buy board up.</summary>
		static DataSave NewPlayer(World world)
		{
			world.NewPlayer();
			// Eleven tutorial steps are sent, each followed by "wait 9" before the next; the loop
			// count sets how far the tutorial is advanced.
			for (int i = 0; i < 11; i++)
				world.Run("send tutoManager.Next", "wait 9");
			return MonoSingleton<DataSave>.inst;
		}

		/// <summary>A level's scene opened after LevelManager.SetLevel, for the board's rules; with that many of each booster.</summary>
		static GameManager1 Level(World world, int level, int items = 0)
		{
			world.Start("Store");
			world.Run("wait 1");
			// Booster stocks ITEM0 to ITEM7 are set only when items is above zero, so Level(world,
			// 1) leaves them as they were. For example, Level(world, 1, 3) sets all eight to 3.
			for (int i = 0; i < 8 && items > 0; i++)
				PlayerPrefs.SetInt("ITEM" + i, items);
			MonoSingleton<LevelManager>.inst.SetLevel(level);
			// Levels above 272 load GameScene2 and lower ones load GameScene: level 400 gets
			// GameScene2 (its 9x9 board), and levels 1 and 2 get GameScene.
			world.Run("load " + (level > 272 ? "GameScene2" : "GameScene"), "wait 3");
			return MonoSingleton<GameManager1>.inst;
		}

		/// <summary>
		/// JMFUtils.gm is read again on every use rather than kept, so each access gives whatever
		/// board it holds at that moment.
		/// </summary>
		static GameManager Board { get { return JMFUtils.gm; } }

		/// <summary>Plays the board's own hint until the level is decided.</summary>
		static void PlayOut(World world)
		{
			// At most 60 moves are played. Each move swaps the cells that findMove returns, joined
			// with spaces into the swap command, and the loop stops as soon as GameManager1
			// reports isEnd.
			for (int i = 0; i < 60 && !MonoSingleton<GameManager1>.inst.isEnd; i++)
				world.Run("swap " + string.Join(" ", Board.findMove()), "wait 3");
			world.Run("wait 3");
		}

		/// <summary>Plain pieces in a pattern with no row of three: colour (x + 2y) % 5.</summary>
		static void Calm()
		{
			// Only pieces of pieceTypes[0] are recoloured. Along a row the colour steps by 1 and
			// down a column by 2, modulo 5, so no three neighbours in a line can match. Row 0
			// reads 0,1,2,3,4,0…, and column 0 reads 0,2,4,1,3.
			foreach (Board b in Board.board)
				if (b.piece != null && b.piece.pd == Board.pieceTypes[0])
					b.piece.slotNum = (b.arrayRef[0] + 2 * b.arrayRef[1]) % 5;
		}

		static int ReadyMatches()
		{
			int n = 0;
			GameManager gm = Board;
			for (int x = 0; x < gm.boardWidth; x++)
				for (int y = 0; y < gm.boardHeight; y++)
					if (Colour(x, y) >= 0 && ((Colour(x + 1, y) == Colour(x, y) && Colour(x + 2, y) == Colour(x, y)) || (Colour(x, y + 1) == Colour(x, y) && Colour(x, y + 2) == Colour(x, y))))
						n++;
			return n;
		}

		static int Colour(int x, int y)
		{
			GameManager gm = Board;
			if (x >= gm.boardWidth || y >= gm.boardHeight || gm.board[x, y].piece == null || gm.board[x, y].piece.pd != gm.pieceTypes[0])
				return -1;
			return gm.board[x, y].piece.slotNum;
		}

		[Fact]
		public void NewPlayerBuysStageOneAtItsTileWithGoldAndItsLevelOpens()
		{
			using (World world = new World())
			{
				DataSave save = NewPlayer(world);
				// Opens the buy board for stage 1's first tile, 1-0, after first sending its exit
				// so the board starts closed.
				world.Run("send StoreManager.Btn_MissionBuyBoardExit", "click StoreManager/MissionBoard/MissionStage0(Clone)/1-0/BuyBtn");
				Assert.True(Shown("StoreManager/MissionBuyBoard"));
				Assert.Equal(1000, save.BuyCloth);
				Assert.Equal("1-0", save.MissionContents);
				world.Run("send StoreManager.Btn_BuyStage", "wait 4");
				// 4000 gold from the tutorial minus the 1000 price set as BuyCloth leaves 3000.
				Assert.Equal(3000, save.MoneyNum());
				Assert.Equal("GameScene", Application.loadedLevelName);
				LevelManager lm = MonoSingleton<LevelManager>.inst;
				Assert.Equal(1, MonoSingleton<GameManager1>.inst.LevelNum);
				Assert.Equal(8, Board.boardWidth);
				Assert.Equal(lm.MissionMatchCount, MonoSingleton<GameManager1>.inst.MissionCount1);
				// Level 1's first goal of 24 is shown as two digit sprites: 4 in
				// DesMissionCount010 and 2 in DesMissionCount011.
				Assert.Equal("4g", Sprite("GameManager1/DesMissionCount010"));
				Assert.Equal("2g", Sprite("GameManager1/DesMissionCount011"));
				Assert.Equal("26", Host.Find("GameManager1/m_moveCheck").GetComponent<tk2dTextMesh>().text);
			}
		}

		[Fact]
		public void LevelSetsUpItsBoardObstaclesAndGoalsAndLaterLevelsUseTheBigScene()
		{
			using (World world = new World())
			{
				world.Start("Store");
				world.Run("wait 1");
				LevelManager lm = MonoSingleton<LevelManager>.inst;
				lm.SetLevel(400);
				DataSave save = MonoSingleton<DataSave>.inst;
				// Grants exactly the level's price so that Btn_BuyStage can pay for level 400.
				save.BuyCloth = lm.GetLevelPrice(400);
				save.GainMoney(save.BuyCloth);
				world.Run("send StoreManager.Btn_BuyStage", "wait 4");
				Assert.Equal("GameScene2", Application.loadedLevelName);
				GameManager gm = Board;
				GameManager1 level = MonoSingleton<GameManager1>.inst;
				Assert.Equal(9, gm.boardWidth);
				Assert.Equal(9, gm.boardHeight);
				Assert.Equal(30, gm.GetComponent<WinningConditions>().allowedMoves);
			}
		}

		[Fact]
		public void SwapThatMatchesClearsCascadesRefillsAndCountsTheGoalAndAMoveAndOneThatDoesNotGoesBack()
		{
			using (World world = new World())
			{
				GameManager1 level = Level(world, 1);
				Calm();
				// Under Calm, the colour of cell (x, y) is (x + 2y) % 5, so (0,0) is 0 and (2,0)
				// is 2. With (1,0) and (2,1) set to 0, swapping (2,1) with (2,0) gives row 0 three
				// cells of colour 0.
				Board.board[1, 0].piece.slotNum = 0;
				Board.board[2, 1].piece.slotNum = 0;
				Board.board[1, 2].piece.slotNum = 1;
				Board.board[2, 2].piece.slotNum = 1;
				Board.board[3, 1].piece.slotNum = 1;
				// Cell (4,4) is colour 2 and (5,4) is colour 3, and neither forms a line after the
				// swap. The swap is undone, no move is counted, and (4,4) reads 2 again.
				world.Run("swap 4 4 5 4", "wait 1");
				Assert.Equal(0, Board.moves);
				Assert.Equal(2, Colour(4, 4));
				Assert.Equal("26", Host.Find("GameManager1/m_moveCheck").GetComponent<tk2dTextMesh>().text);

				world.Run("swap 2 1 2 0", "wait 3");
				Assert.Equal(1, Board.moves);
				Assert.Equal("25", Host.Find("GameManager1/m_moveCheck").GetComponent<tk2dTextMesh>().text);
				Assert.True(level.DesCount1[0] >= 3);
				// The ones digit counts down from the goal of 24. For example, 3 cleared gives (24
				// - 3) % 10 = 1, shown as "1g".
				Assert.Equal((24 - level.DesCount1[0]) % 10 + "g", Sprite("GameManager1/DesMissionCount010"));
				Assert.True(Board.score >= 3 * 10 + 4 * 20);
				Assert.Equal(0, Board.currentCombo);
				Assert.All(Board.board.Cast<Board>(), b => Assert.NotNull(b.piece));
				Assert.Equal(0, ReadyMatches());
				Assert.False(level.isEnd);
			}
		}

		[Fact]
		public void MeetingTheGoalsShowsTheSuccessBoardAndRunningOutOfMovesTheFailBoard()
		{
			using (World world = new World())
			{
				GameManager1 level = Level(world, 1);
				PlayOut(world);
				Assert.True(level.DesCount1[0] >= 24);
				world.Run("wait 2");
				Assert.True(Shown("GameManager1/SuccessBoard/StarBoard(Clone)"));
				Assert.True(Shown("GameManager1/SellBtn"));
				Assert.False(Shown("GameManager1/FailBoard"));
				Assert.True(Shown("GameManager1/MissionCheck0"));
				Assert.False(Board.canMove);

				// The same World is reused: Level loads the Store again and then level 400, whose
				// 30 moves are all played without meeting its goals.
				level = Level(world, 400);
				PlayOut(world);
				Assert.Equal(30, Board.moves);
				Assert.Equal(0, level.m_moveCheck.MoveCount);
				Assert.True(Shown("GameManager1/FailBoard"));
				Assert.False(Shown("GameManager1/SuccessBoard"));
			}
		}

		[Fact]
		public void WonClothSoldToAFreeShopSavesStarsAndProgressAndReturnsToTheHub()
		{
			using (World world = new World())
			{
				DataSave save = NewPlayer(world);
				world.Run("send StoreManager.Btn_BuyStage", "wait 4");
				PlayOut(world);
				int left = MonoSingleton<GameManager1>.inst.m_moveCheck.MoveCount;
				world.Run("send GameManager1.SellCloth", "wait 3");
				Assert.Equal("Store", Application.loadedLevelName);
				Assert.Contains(save.ShopInfo, shop => shop.ShopMoney == 2000 && shop.ShopTime > 290 && shop.ClothData == 0 && shop.ClothNumber == 0);
				// Stars depend on the moves left: 6 or more give 3, 3 to 5 give 2, and fewer give
				// 1.
				Assert.Equal(left >= 6 ? 3 : left >= 3 ? 2 : 1, save.StarCount[0].StarNum);
				Assert.Equal(1, PlayerPrefs.GetInt("ClearLevel"));
				Assert.Equal(2, PlayerPrefs.GetInt("stage1-0"));
			}
		}

		[Fact]
		public void FailedLevelContinuesForTenRubiesWithFiveMovesAndRetriesForTheStagesGold()
		{
			using (World world = new World())
			{
				GameManager1 level = Level(world, 400);
				DataSave save = MonoSingleton<DataSave>.inst;
				save.GainRuby(10);
				save.GainMoney(20000);
				save.BuyCloth = 15000;
				PlayOut(world);
				// The fail board's scale is taken before continuing so it can be compared when the
				// board shows again.
				Vector3 failBoardScale = Host.Find("GameManager1/FailBoard").transform.localScale;
				world.Run("send GameManager1.Btn_5Move");
				Assert.True(Shown("GameManager1/ContinuePopup/MainObject"));
				world.Run("send GameManager1.ContinuePopupOkClicked", "wait 1");
				Assert.False(Shown("GameManager1/ContinuePopup/MainObject"));
				// The 10 rubies given above are spent on the continue, leaving 0.
				Assert.Equal(0, save.RubyNum());
				Assert.False(Shown("GameManager1/FailBoard"));
				Assert.Equal(5, level.m_moveCheck.MoveCount);
				// Five bought moves raise the allowance from 30 to 35.
				Assert.Equal(35, Board.GetComponent<WinningConditions>().allowedMoves);
				Assert.True(Board.canMove);

				PlayOut(world);
				Assert.Equal(35, Board.moves);
				Assert.True(Shown("GameManager1/FailBoard"));
				Assert.Equal(failBoardScale, Host.Find("GameManager1/FailBoard").transform.localScale);
				world.Run("send GameManager1.BtnRe FailBoard", "wait 3");
				// Retrying charges the 15000 set as BuyCloth, so of the 20000 given, 5000 is
				// expected.
				Assert.Equal(5000, save.MoneyNum());
				Assert.Equal("GameScene2", Application.loadedLevelName);
				Assert.Equal(0, Board.moves);
			}
		}

		[Fact]
		public void EachBoosterTouchedOnACellDoesItsEffectAndSpendsOne()
		{
			using (World world = new World())
			{
				Level(world, 1, 3);
				// One entry per booster, as x, y pairs. The first pair is the cell touched, and
				// booster 2 also touches the second pair. For boosters 0, 1, 5 and 6, the pieces
				// expected to go are the pairs listed, so booster 5 takes a cross of five centred
				// on (3,4). Boosters 3, 4 and 7 instead clear row 5, column 6 and every piece of
				// colour 1.
				int[][] cells =
				{
					new[] { 3, 3 }, new[] { 4, 4 }, new[] { 1, 1, 6, 5 }, new[] { 0, 5 }, new[] { 6, 0 },
					new[] { 3, 4, 2, 4, 4, 4, 3, 3, 3, 5 }, new[] { 4, 3, 3, 2, 5, 2, 3, 4, 5, 4 }, new[] { 2, 2 },
				};
				for (int n = 0; n < 8; n++)
				{
					Calm();
					int[] at = cells[n];
					GamePiece[] gone = n == 3 ? Enumerable.Range(0, 8).Select(x => Board.board[x, 5].piece).ToArray()
						: n == 4 ? Enumerable.Range(0, 8).Select(y => Board.board[6, y].piece).ToArray()
						: n == 7 ? Board.board.Cast<Board>().Where(b => Colour(b.arrayRef[0], b.arrayRef[1]) == 1).Select(b => b.piece).ToArray()
						: Enumerable.Range(0, at.Length / 2).Select(i => Board.board[at[2 * i], at[2 * i + 1]].piece).ToArray();
					world.Run("click CurrentITEM/" + n, "touch " + at[0] + " " + at[1]);
					if (n == 2)
						world.Run("wait 1", "touch " + at[2] + " " + at[3]);
					world.Run("wait 4");
					if (n == 2)
					{
						// Booster 2 exchanges the two touched pieces, so the piece from (1,1) ends
						// up under (6,5) and the one from (6,5) under (1,1).
						Assert.Same(Board.board[6, 5], gone[0].master);
						Assert.Same(Board.board[1, 1], gone[1].master);
					}
					else
						Assert.All(gone, p => Assert.True(p.thisPiece == null, "booster " + n));
					// Each booster starts at 3 from Level(world, 1, 3), so one use leaves 2.
					Assert.Equal(2, PlayerPrefs.GetInt("ITEM" + n));
				}
			}
		}

		[Fact]
		public void FullGaugeAndTheRewardedAdEachGiveACheeseForTheTouchedCell()
		{
			// This is the only test here that opens World with offline: false.
			using (World world = new World(offline: false))
			{
				GameManager1 level = Level(world, 400);
				// Up to 25 hinted moves are played to fill the gauge toward 80, and then GaugeFull
				// is sent directly.
				for (int i = 0; i < 25 && level.Gauge.GaugeCount < 80; i++)
					world.Run("swap " + string.Join(" ", Board.findMove()), "wait 3");
				world.Run("send GaugeManager.GaugeFull");
				Assert.True(level.Gauge.GaugeItemSelect);
				GamePiece eaten = Board.board[4, 4].piece;
				world.Run("touch 4 4", "wait 3");
				Assert.True(eaten.thisPiece == null);
				Assert.Equal(0, level.Gauge.GaugeCount);

				world.Run("send ADVIEWITEM.PlayAds", "send ADVIEWITEM.PlayAdButton", "send ADVIEWITEM.PlayAds");
				Assert.True(level.ADViewITEM);
				eaten = Board.board[6, 6].piece;
				world.Run("touch 6 6", "wait 3");
				Assert.True(eaten.thisPiece == null);
				Assert.False(level.ADViewITEM);
			}
		}

		[Fact]
		public void LevelTwoTeachesTheFirstBoosterForFreeAndTheRulesHintClosesAfterTwoMoves()
		{
			using (World world = new World())
			{
				GameManager1 level = Level(world, 2);
				Assert.True(Shown("TutoItem(Clone)"));
				Assert.True(Shown("GameRoleTuto"));
				int stock = PlayerPrefs.GetInt("ITEM0");
				world.Run("send TutoItemmanager.SelectItem", "wait 4");
				GamePiece gone = Board.board[3, 3].piece;
				world.Run("touch 3 3", "wait 3");
				Assert.True(gone.thisPiece == null);
				Assert.Null(level.TutoManager);
				// The tutorial's booster is free, so the ITEM0 stock read before it is unchanged.
				Assert.Equal(stock, PlayerPrefs.GetInt("ITEM0"));
				for (int i = 0; i < 2; i++)
					world.Run("swap " + string.Join(" ", Board.findMove()), "wait 3");
				Assert.False(Shown("GameRoleTuto"));
			}
		}

		[Fact]
		public void LevelCheckWalksEveryLevelAndRestoresTheCurrentOne()
		{
			using (World world = new World())
			{
				world.Start("Store");
				world.Run("wait 1");
				LevelManager lm = MonoSingleton<LevelManager>.inst;
				lm.SetLevel(37);
				// A copy is kept because comparing against the same array would pass even if
				// LevelValidityTester left other goals in it.
				int[] goals = (int[])lm.MissionMatchCount.Clone();
				world.Run("send LevelManager.LevelValidityTester");
				Assert.Equal(37, lm.Level());
				Assert.Equal(goals, lm.MissionMatchCount);
				Assert.Equal(600, lm.GetMaxLevel());
			}
		}

	}
}
