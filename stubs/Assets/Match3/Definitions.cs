// Stand-in for the match-three framework's piece and panel definitions: the hooks a piece or panel type overrides, the plain piece's and panel's answers, and the framework's own kinds (line and colour powers, treasure, ice, web lock, hole).
using UnityEngine;
using System.Collections.Generic;

public class PieceDefinition : MonoBehaviour {

	public bool isDestructible = true;
	public GameObject[] skin;   // one look per slot

	public GameManager gm {
		get { return JMFUtils.gm; }
	}

	// a piece type that wants to appear at x, y returns the definition to spawn
	public virtual PieceDefinition chanceToSpawnThis(int x, int y) { return null; }
	public virtual void onPieceCreated(GamePiece gp) { }
	public virtual void onPieceDestroyed(GamePiece gp) { }
	public virtual void onPlayerMove(Board board) { }
	public virtual void onBoardStabilize(Board board) { }
	public virtual bool performPower(int[] arrayRef) { return false; }
	public virtual bool powerMatched(int posX1, int posY1, int posX2, int posY2, bool execute, PieceDefinition thisPd, PieceDefinition otherPd) { return false; }
	// true breaks the chain at this piece: it stays
	public virtual bool matchConditions(int xPos, int yPos, List<Board> linkedCubesX, List<Board> linkedCubesY) { return false; }
}

// the power of a line piece: the whole row (horizontal) or column of the cell goes
public class LinePiece : PieceDefinition {

	public bool horizontal;

	public override bool performPower(int[] arrayRef) {
		int n = horizontal ? gm.boardWidth : gm.boardHeight;
		for (int i = 0; i < n; i++) {
			gm.hit(horizontal ? i : arrayRef[0], horizontal ? arrayRef[1] : i, 20);
		}
		gm.resume();
		return true;
	}
}

// the colour power: every plain piece of the other piece's colour goes
public class ColorPiece : PieceDefinition {

	public override bool powerMatched(int posX1, int posY1, int posX2, int posY2, bool execute, PieceDefinition thisPd, PieceDefinition otherPd) {
		GamePiece target = gm.board[posX2, posY2].piece;
		if (target == null || otherPd != gm.pieceTypes[0]) return false;
		if (!execute) return true;
		foreach (Board b in gm.board) {
			if (b.piece != null && b.piece.pd == otherPd && b.piece.slotNum == target.slotNum) gm.hit(b.arrayRef[0], b.arrayRef[1], 20);
		}
		gm.resume();
		return true;
	}
}

// a treasure of the level's goals comes in at the top (on a plain cell), one on the board at a time, until all of its kind are out;
// it cannot be destroyed, only collected on a goal cell (LevelManager.TreasureGoal)
public class TreasurePiece : PieceDefinition {

	int[] spawned = new int[2];
	int kind;

	void Awake() {
		isDestructible = false;
	}

	public override PieceDefinition chanceToSpawnThis(int x, int y) {
		if (y != gm.boardHeight - 1 || gm.board[x, y].panel.pnd != gm.panelTypes[0]) return null;
		foreach (Board b in gm.board) {
			if (b.piece != null && b.piece.pd == this) return null;
		}
		int[] wanted = JMFUtils.wc.numOfTreasures;
		for (kind = 0; kind < spawned.Length; kind++) {
			if (spawned[kind] < wanted[kind]) return this;
		}
		return null;
	}

	public override void onPieceCreated(GamePiece gp) {
		gp.slotNum = kind;
		spawned[kind]++;
	}
}

public class PanelDefinition : MonoBehaviour {

	public virtual bool splashDamage(BoardPanel bp) { return false; }
	public virtual bool allowsGravity(BoardPanel bp) { return true; }
	public virtual bool isMatchable(BoardPanel bp) { return true; }
	public virtual bool isSwitchable(BoardPanel bp) { return true; }
	public virtual bool isDestructible(BoardPanel bp) { return true; }
	public virtual bool isStealable(BoardPanel bp) { return false; }
	public virtual bool isFillable(BoardPanel bp) { return true; }
	public virtual bool isSolid(BoardPanel bp) { return false; }
	public virtual void playAudioVisuals(BoardPanel bp) { }
	public virtual void onPlayerMove(BoardPanel bp) { }
	public virtual void onBoardStabilize(BoardPanel bp) { }
}

// ice under a piece: each piece destroyed on it is a hit
public class IcePanel : PanelDefinition { }

// a lock (the web) holds its piece in place until hits break it: a match of its piece or one beside it
public class LockedPanel : PanelDefinition {

	public override bool splashDamage(BoardPanel bp) {
		bp.durability--;
		playAudioVisuals(bp);
		return true;
	}
	public override bool allowsGravity(BoardPanel bp) { return false; }
	public override bool isSwitchable(BoardPanel bp) { return false; }
	public override bool isStealable(BoardPanel bp) { return false; }
}

// a hole: no cell there
public class EmptyPanel : PanelDefinition {

	public override bool allowsGravity(BoardPanel bp) { return false; }
	public override bool isMatchable(BoardPanel bp) { return false; }
	public override bool isSwitchable(BoardPanel bp) { return false; }
	public override bool isDestructible(BoardPanel bp) { return false; }
	public override bool isFillable(BoardPanel bp) { return false; }
	public override bool isSolid(BoardPanel bp) { return true; }
}
