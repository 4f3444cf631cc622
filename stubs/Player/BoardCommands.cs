// Stand-in for the Unity player: a finger on the match-three board (swap, touch) and a look at it.
using System;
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
			Live();
			throw new NotSupportedException("swap comes with the match-three framework");
		}

		public static void Touch(int x, int y)
		{
			Live();
			throw new NotSupportedException("touch comes with the match-three framework");
		}

		public static string Show()
		{
			GameManager gm = Live();
			return gm.boardWidth + "x" + gm.boardHeight;
		}
	}
}
