using System;
using System.Linq;
using System.Reflection;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class LevelTests
	{
		/// <summary>A new player through the hub's first-run tutorial: every shop open, 10 rubies, 4000 gold, stage 1's buy board up.</summary>
		static DataSave NewPlayer(World world)
		{
			foreach (Type type in new[] { typeof(KakaoLinkManager), typeof(GlobalLinkManager) })
				type.GetField("_bShow", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
			world.Start();
			world.PlayStory();
			world.Run("wait 4");
			for (int i = 0; i < 11; i++)
				world.Run("send tutoManager.Next", "wait 9");
			return MonoSingleton<DataSave>.inst;
		}

		/// <summary>A level's scene opened after LevelManager.SetLevel, for the board's rules.</summary>
		static GameManager1 Level(World world, int level)
		{
			world.Start("Store");
			world.Run("wait 1");
			MonoSingleton<LevelManager>.inst.SetLevel(level);
			world.Run("load " + (level > 272 ? "GameScene2" : "GameScene"), "wait 3");
			return MonoSingleton<GameManager1>.inst;
		}

		static GameManager Board { get { return JMFUtils.gm; } }

		static bool Shown(string path)
		{
			GameObject go = Engine.FindPath(path);
			return go != null && go.activeInHierarchy;
		}

		/// <summary>Plays the board's own hint until the level is decided.</summary>
		static void PlayOut(World world)
		{
			for (int i = 0; i < 60 && !MonoSingleton<GameManager1>.inst.isEnd; i++)
				world.Run("swap " + string.Join(" ", Board.findMove()), "wait 3");
			world.Run("wait 3");
		}

		/// <summary>Plain pieces in a pattern with no row of three: colour (x + 2y) % 5.</summary>
		static void Calm()
		{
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
				world.Run("send StoreManager.Btn_MissionBuyBoardExit", "click StoreManager/MissionBoard/MissionStage0(Clone)/1-0/BuyBtn");
				Assert.True(Shown("StoreManager/MissionBuyBoard"));
				Assert.Equal(1000, save.BuyCloth);
				Assert.Equal("1-0", save.MissionContents);
				world.Run("send StoreManager.Btn_BuyStage", "wait 4");
				Assert.Equal(3000, save.MoneyNum());
				Assert.Equal("GameScene", Application.loadedLevelName);
				LevelManager lm = MonoSingleton<LevelManager>.inst;
				Assert.Equal(1, MonoSingleton<GameManager1>.inst.LevelNum);
				Assert.Equal(8, Board.boardWidth);
				Assert.Equal(lm.MissionMatchCount, MonoSingleton<GameManager1>.inst.MissionCount1);
				Assert.Equal("4g", Host.Find("GameManager1/DesMissionCount010").GetComponent<tk2dSprite>().Collection.spriteNames[Host.Find("GameManager1/DesMissionCount010").GetComponent<tk2dSprite>().spriteId]);
				Assert.Equal("26", Host.Find("GameManager1/m_moveCheck").GetComponent<tk2dTextMesh>().text);
			}
		}
	}
}
