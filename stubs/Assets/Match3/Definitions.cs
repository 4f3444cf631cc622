// Stand-in for the match-three framework's piece and panel definitions: the hooks a piece or panel type overrides, with the plain piece's and panel's answers.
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
	// true breaks the chain this piece is linked in
	public virtual bool matchConditions(int xPos, int yPos, List<Board> linkedCubesX, List<Board> linkedCubesY) { return false; }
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

// a lock holds its piece in place until a hit breaks it
public class LockedPanel : PanelDefinition {

	public override bool allowsGravity(BoardPanel bp) { return false; }
	public override bool isSwitchable(BoardPanel bp) { return false; }
	public override bool isStealable(BoardPanel bp) { return false; }
}
