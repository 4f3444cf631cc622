// Stand-in for the match-three framework's board controller: the grid of cells, the piece and panel types, score, moves and the booster events.
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour {

	public int boardWidth = 9;
	public int boardHeight = 9;
	public float size = 1f;                 // distance between two cells
	public int NumOfActiveType = 6;         // colours of the normal piece in play
	public PieceDefinition[] pieceTypes;    // [0] normal piece (one skin per colour); the others may spawn through chanceToSpawnThis
	public PanelDefinition[] panelTypes;    // [0] the basic panel
	public AudioPlayer audioScript;
	public VisualManager animScript;
	public tk2dTextMesh scoreTxtObject;

	public Board[,] board;
	public int score;
	public int moves;
	public int currentCombo;
	public bool canMove;
	public bool checkedPossibleMove;
	public bool isCheckingPossibleMoves;
	public bool isGameOver;
	public bool moveOnlyAfterSettle = true;

	Board spiderFrom;   // first cell picked for the spider web

	void Awake() {
		JMFUtils.gm = this;
		if (audioScript == null) audioScript = gameObject.AddComponent<AudioPlayer>();
		if (animScript == null) animScript = gameObject.AddComponent<VisualManager>();
		if (panelTypes == null || panelTypes.Length == 0) panelTypes = new PanelDefinition[] { gameObject.AddComponent<PanelDefinition>() };
	}

	void Start() {
		buildBoard();
		JMFRelay.onPreGameStart();
		JMFRelay.onGameStart();
	}

	// one cell per [x, y], centred on this object, each with a basic panel
	public void buildBoard() {
		board = new Board[boardWidth, boardHeight];
		Vector3 origin = transform.position - new Vector3((boardWidth - 1) * size / 2f, (boardHeight - 1) * size / 2f, 0f);
		for (int x = 0; x < boardWidth; x++) {
			for (int y = 0; y < boardHeight; y++) {
				board[x, y] = new Board(this, x, y, origin + new Vector3(x * size, y * size, 0f), panelTypes[0]);
			}
		}
	}

	public void addScore(int scoreValue) {
		score += JMFRelay.onScoreIssue(scoreValue);
		if (scoreTxtObject != null) scoreTxtObject.text = score.ToString();
	}

	public IEnumerator destroyInTime(int x, int y, float delay, int scoreValue) {
		yield return new WaitForSeconds(delay);
		board[x, y].destroyPiece(scoreValue);
	}

	// booster actors: the piece goes when the actor reaches the cell
	public IEnumerator OriCheeseEvent(int x, int y, int scoreValue) { return destroyInTime(x, y, 1.5f, scoreValue); }
	public IEnumerator CheeaseEvent(int x, int y, int scoreValue) { return destroyInTime(x, y, 1.5f, scoreValue); }
	public IEnumerator Christmas(int x, int y, int scoreValue) { return destroyInTime(x, y, 1.5f, scoreValue); }

	// spider web: the first touch picks a cell, the second swaps the two pieces
	public IEnumerator SpiderEvent(int x, int y) {
		spiderFrom = board[x, y];
		yield break;
	}

	public IEnumerator Spider2Event(int x, int y) {
		if (spiderFrom == null) yield break;
		yield return new WaitForSeconds(1f);
		spiderFrom.swapWith(board[x, y]);
		spiderFrom = null;
	}

	public void SpiderCancel() {
		spiderFrom = null;
	}

	public IEnumerator lockJustCreated(int x, int y, float time) {
		Board b = board[x, y];
		b.isLocked = true;
		yield return new WaitForSeconds(time);
		b.isLocked = false;
	}

	public void increaseComboByItem(int itemIndex) {
		currentCombo++;
	}

	// play goes on after a continue or a replay
	public void relayGame() {
		isGameOver = false;
		canMove = true;
	}
}
