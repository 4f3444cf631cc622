// Stand-in for the match-three framework's board model: a cell (Board), its panel (BoardPanel) and the piece on it (GamePiece).
using UnityEngine;

public class Board {

	public GameManager gm;
	public int[] arrayRef;      // x, y (y = 0 is the bottom row)
	public Vector3 position;    // world position of the cell
	public GamePiece piece;     // null when the cell is empty
	public BoardPanel panel;    // always present
	public bool isLocked;       // gravity holds this cell's piece for a moment

	public bool isFilled {
		get { return piece != null; }
	}

	public Board(GameManager gm, int x, int y, Vector3 position, PanelDefinition pnd) {
		this.gm = gm;
		arrayRef = new int[] { x, y };
		this.position = position;
		panel = new BoardPanel(this, pnd);
	}

	// at game start an empty cell that can be filled gets a piece that makes no match
	public void init() {
		if (!isFilled && panel.pnd.isFillable(panel)) spawnPiece(true);
	}

	// a piece type that wants this cell spawns; otherwise a plain piece of one of the level's colours
	public void spawnPiece(bool noMatch = false) {
		PieceDefinition pd = null;
		for (int i = 1; i < gm.pieceTypes.Length && pd == null; i++) {
			if (gm.pieceTypes[i] != null) pd = gm.pieceTypes[i].chanceToSpawnThis(arrayRef[0], arrayRef[1]);
		}
		if (pd == null) pd = gm.pieceTypes[0];
		piece = new GamePiece(this, pd, pd == gm.pieceTypes[0] ? gm.colourFor(this, noMatch) : 0);
		pd.onPieceCreated(piece);
	}

	public void convertToSpecial(PieceDefinition pd, int skinNum) {
		if (piece == null) return;
		piece.pd = pd;
		piece.slotNum = skinNum;
		pd.onPieceCreated(piece);
	}

	// a direct hit on the panel (a piece destroyed on it, a booster on a lock)
	public void panelHit() {
		if (!panel.pnd.isDestructible(panel)) return;
		panel.durability--;
		panel.pnd.playAudioVisuals(panel);
		gm.panelDamaged(this);
	}

	// a piece destroyed beside this cell
	public void splash() {
		if (panel.pnd.splashDamage(panel)) gm.panelDamaged(this);
	}

	public bool destroyPiece(int scoreValue) {
		if (piece == null || !piece.pd.isDestructible) return false;
		removePiece(true);
		gm.addScore(scoreValue);
		return true;
	}

	// the piece leaves the board; with hooks its definition hears that it was destroyed
	public GamePiece removePiece(bool hooks) {
		GamePiece gp = piece;
		piece = null;
		if (hooks) gp.pd.onPieceDestroyed(gp);
		Object.Destroy(gp.thisPiece);
		return gp;
	}

	public void swapWith(Board other) {
		GamePiece p = piece;
		piece = other.piece;
		other.piece = p;
		if (piece != null) piece.moveTo(this);
		if (other.piece != null) other.piece.moveTo(other);
	}
}

public class BoardPanel {

	public Board master;
	public PanelDefinition pnd;
	public int durability;      // hits it takes beyond the first

	public BoardPanel(Board master, PanelDefinition pnd) {
		this.master = master;
		this.pnd = pnd;
	}

	public bool isMatchable() { return pnd.isMatchable(this); }
	public bool isSwitchable() { return pnd.isSwitchable(this); }
}

public class GamePiece {

	public Board master;
	public PieceDefinition pd;
	public int slotNum;         // colour, or the variant of a special piece
	public GameObject thisPiece;

	public GamePiece(Board master, PieceDefinition pd, int slotNum) {
		this.pd = pd;
		this.slotNum = slotNum;
		thisPiece = new GameObject("Piece");
		thisPiece.transform.parent = master.gm.transform;
		moveTo(master);
	}

	public void moveTo(Board cell) {
		master = cell;
		thisPiece.transform.position = cell.position;
	}
}
