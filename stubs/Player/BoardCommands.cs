// Stand-in for the Unity player: a finger on the match-three board (swap, touch) and a look at it.
using System;
using System.Text;
using UnityEngine;

namespace Player
{
	public static class BoardCommands
	{
		static GameManager Live()
		{
			GameManager gm = UnityEngine.Object.FindObjectOfType<GameManager>();
			if (gm == null)
				throw new ArgumentException("no board in scene " + Application.loadedLevelName);
			return gm;
		}

		public static void Swap(int x1, int y1, int x2, int y2)
		{
			if (!Live().swap(x1, y1, x2, y2))
				Engine.Log("[board] no swap there now");
		}

		public static void Touch(int x, int y)
		{
			Live().touch(x, y);
		}

		/// <summary>The board, top row first: per cell the piece (colour 0-5, D dust, T treasure, . none) and the panel
		/// (b box, x hole, i ice, w web); then a swap that would match.</summary>
		public static string Show()
		{
			GameManager gm = Live();
			WinningConditions wc = gm.GetComponent<WinningConditions>();
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("{0}x{1} moves {2}/{3} score {4}", gm.boardWidth, gm.boardHeight, gm.moves, wc.allowedMoves, gm.score).AppendLine();
			for (int y = gm.boardHeight - 1; y >= 0; y--)
			{
				sb.Append(y).Append(" |");
				for (int x = 0; x < gm.boardWidth; x++)
				{
					Board b = gm.board[x, y];
					GamePiece p = b.piece;
					sb.Append(' ').Append(p == null ? '.' : p.pd is DustPiece ? 'D' : p.pd is TreasurePiece ? 'T' : (char)('0' + p.slotNum));
					PanelDefinition pnd = b.panel.pnd;
					sb.Append(pnd is RockPanel ? 'b' : pnd is EmptyPanel ? 'x' : pnd is IcePanel ? 'i' : pnd is LockedPanel ? 'w' : ' ');
				}
				sb.AppendLine();
			}
			int[] move = gm.findMove();
			sb.Append(move == null ? "no move" : "move " + string.Join(" ", move));
			return sb.ToString();
		}
	}
}
