// Stand-in for the match-three framework's board controller: builds the level's board, takes the player's swaps and taps, matches, cascades and refills, runs the booster powers and actors, and reports to the game (JMFRelay, the scene's manager).
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour {

	public int boardWidth = 8;
	public int boardHeight = 8;
	public float size = 2.77f;              // distance between two cells
	public int NumOfActiveType = 5;         // colours of the plain piece in play
	public PieceDefinition[] pieceTypes;    // [0] plain (SealPiece), [1]/[2] row/column power, [3] treasure, [4] colour power, [5] dust
	public PanelDefinition[] panelTypes;    // [0] basic, [1] box (RockPanel), [2] hole, [3] ice, [4] web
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

	const float Step = 0.15f;   // one beat of the board: a swap, a wave of matches, a fall
	bool busy;                  // settling
	int pending;                // swaps, boosters and actors still under way
	WinningConditions wc;
	GameManager1 story;         // manager of a level scene (GameScene, GameScene2, RankGame)
	LevelManager lm;

	void Awake() {
		JMFUtils.gm = this;
		wc = GetComponent<WinningConditions>();
		if (wc.Choice == null) wc.Choice = Part("Choice");
		if (pieceTypes == null || pieceTypes.Length == 0) {
			LinePiece row = gameObject.AddComponent<LinePiece>(), column = gameObject.AddComponent<LinePiece>();
			row.horizontal = true;
			pieceTypes = new PieceDefinition[] { gameObject.AddComponent<SealPiece>(), row, column, gameObject.AddComponent<TreasurePiece>(), gameObject.AddComponent<ColorPiece>(), gameObject.AddComponent<DustPiece>() };
			pieceTypes[0].skin = new GameObject[6];
			for (int i = 0; i < 6; i++) {
				pieceTypes[0].skin[i] = Part("skin" + i);   // the look of colour i
				tk2dSprite look = pieceTypes[0].skin[i].AddComponent<tk2dSprite>();
				look.spriteId = look.GetSpriteIdByName("piece" + i);
			}
		}
		if (panelTypes == null || panelTypes.Length == 0) {
			panelTypes = new PanelDefinition[] { gameObject.AddComponent<PanelDefinition>(), gameObject.AddComponent<RockPanel>(), gameObject.AddComponent<EmptyPanel>(), gameObject.AddComponent<IcePanel>(), gameObject.AddComponent<LockedPanel>() };
		}
		story = Object.FindObjectOfType<GameManager1>();
		if (story == null) {
			buildBoard();
			return;
		}
		// a level scene: the board of the level LevelManager set
		lm = MonoSingleton<LevelManager>.inst;
		boardWidth = boardHeight = lm.GetBoardSize();
		NumOfActiveType = lm.NumOfActiveTypeCheck();
		size = lm.GetPieceSize();
		lm.CurrentObjectColorList = new int[NumOfActiveType];
		for (int i = 0; i < NumOfActiveType; i++) lm.CurrentObjectColorList[i] = lm.ObjectColorList[lm.iColorSet, i];
		buildBoard();
		int[,] objects = lm.GetLevelObjectList();
		for (int i = 0; objects != null && i < objects.GetLength(0); i++) {
			if (objects[i, 1] >= boardWidth || objects[i, 2] >= boardHeight) continue;
			Board b = board[objects[i, 1], objects[i, 2]];
			switch (objects[i, 0]) {
			case 0: case 5: setPanel(b, 1, 2); break;   // box: three hits
			case 1: setPanel(b, 2, 0); break;           // hole
			case 2: setPanel(b, 3, 2); break;           // ice: three hits
			case 3: setPanel(b, 4, 1); break;           // web: two hits
			case 4:                                     // dust
				b.piece = new GamePiece(b, pieceTypes[5], 0);
				pieceTypes[5].onPieceCreated(b.piece);
				break;
			}
		}
		wc.allowedMoves = lm.GetMoveCount();
		if (lm.eRankMode != RankMode.eNone) return;
		// the goals as GameManager1 reads them: slot targets, panel hits left, treasures
		wc.isMaxMovesGame = true;
		story.MissionCount1 = (int[])lm.MissionMatchCount.Clone();
		story.BoxPanelCount = hitsLeft(panelTypes[1]);
		story.IcePanelCount = hitsLeft(panelTypes[3]);
		story.WebPanelCount = hitsLeft(panelTypes[4]);
		for (int s = 0; s < 4; s++) {
			if (lm.MissionMatchSprite[s] == 11 || lm.MissionMatchSprite[s] == 12) wc.numOfTreasures[lm.MissionMatchSprite[s] - 11] = lm.MissionMatchCount[s];
		}
	}

	void Start() {
		JMFRelay.onPreGameStart();
		JMFRelay.onGameStart();
		if (findMove() == null) shuffle();
		checkedPossibleMove = true;
		canMove = true;
	}

	GameObject Part(string name) {
		GameObject go = new GameObject(name);
		go.transform.parent = transform;
		return go;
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

	void setPanel(Board b, int type, int durability) {
		b.panel.pnd = panelTypes[type];
		b.panel.durability = durability;
	}

	int hitsLeft(PanelDefinition pnd) {
		int n = 0;
		foreach (Board b in board) {
			if (b.panel.pnd == pnd) n += b.panel.durability + 1;
		}
		return n;
	}

	// a colour for a new plain piece; on a new board none that makes a row with the pieces left of or below it
	public int colourFor(Board b, bool noMatch) {
		int x = b.arrayRef[0], y = b.arrayRef[1], c;
		do {
			c = Random.Range(0, NumOfActiveType);
		} while (noMatch && ((colourAt(x - 1, y) == c && colourAt(x - 2, y) == c) || (colourAt(x, y - 1) == c && colourAt(x, y - 2) == c)));
		return c;
	}

	int colourAt(int x, int y) {
		if (x < 0 || y < 0 || x >= boardWidth || y >= boardHeight) return -1;
		Board b = board[x, y];
		return b.piece != null && b.piece.pd == pieceTypes[0] && b.panel.isMatchable() ? b.piece.slotNum : -1;
	}

	public void addScore(int scoreValue) {
		score += JMFRelay.onScoreIssue(scoreValue);
		if (scoreTxtObject != null) scoreTxtObject.text = score.ToString();
	}

	// -- the player's finger

	// a drag from the piece at (x1, y1) onto its neighbour (x2, y2); false when the board takes no swap there
	public bool swap(int x1, int y1, int x2, int y2) {
		JMFRelay.onPieceDown(x1, y1);
		bool ok = canMove && !isGameOver && pending == 0 && (!busy || !moveOnlyAfterSettle)
			&& switchable(x1, y1) && switchable(x2, y2) && Mathf.Abs(x1 - x2) + Mathf.Abs(y1 - y2) == 1;
		if (ok) StartCoroutine(trySwap(board[x1, y1], board[x2, y2]));
		JMFRelay.onPieceRelease();
		return ok;
	}

	// a tap on a cell (boosters act on the touch-down)
	public void touch(int x, int y) {
		JMFRelay.onPieceDown(x, y);
		JMFRelay.onPieceClick(x, y);
		JMFRelay.onPieceRelease();
	}

	bool switchable(int x, int y) {
		if (x < 0 || y < 0 || x >= boardWidth || y >= boardHeight) return false;
		Board b = board[x, y];
		return b.piece != null && !b.isLocked && b.panel.isSwitchable();
	}

	// a swap that makes no match goes back and costs no move
	IEnumerator trySwap(Board a, Board b) {
		pending++;
		a.swapWith(b);
		yield return new WaitForSeconds(Step);
		if (!matchedAt(a) && !matchedAt(b)) {
			a.swapWith(b);
			yield return new WaitForSeconds(Step);
			pending--;
			yield break;
		}
		pending--;
		moves++;
		JMFRelay.onPlayerMove();
		if (JMFRelay.cMoveCheck_ != null) JMFRelay.cMoveCheck_();
		if (lm != null && lm.isMouseEnabled() && moves % 5 == 0) StartCoroutine(mouseRun());
		if (lm != null && lm.isSpiderEnabled() && moves % 5 == 3) StartCoroutine(spiderTake());
		resume();
	}

	// -- matching and settling

	// the board settles unless it is settling already
	public void resume() {
		if (!busy) StartCoroutine(settle());
	}

	// waves of matches, falls and refills until nothing moves; then the level's end is judged
	IEnumerator settle() {
		busy = true;
		checkedPossibleMove = false;
		while (true) {
			yield return new WaitForSeconds(Step);
			List<Board> hits = matches();
			if (hits.Count > 0) {
				currentCombo++;
				JMFRelay.onCombo();
				foreach (Board b in hits) hit(b.arrayRef[0], b.arrayRef[1], 10 * currentCombo);
				yield return new WaitForSeconds(Step);
			}
			if (!fall() && hits.Count == 0) break;
		}
		busy = false;
		JMFRelay.onBoardStabilize();
		if (findMove() == null) {
			JMFRelay.onNoMoreMoves();
			shuffle();
			JMFRelay.onBoardReset();
		}
		checkedPossibleMove = true;
		if (pending == 0) checkEnd();
	}

	// the other pieces of the same colour in a line through (x, y) in direction (dx, dy)
	List<Board> run(int x, int y, int dx, int dy) {
		List<Board> line = new List<Board>();
		int c = colourAt(x, y);
		if (c < 0) return line;
		for (int s = -1; s <= 1; s += 2) {
			for (int i = x + s * dx, j = y + s * dy; colourAt(i, j) == c; i += s * dx, j += s * dy) line.Add(board[i, j]);
		}
		return line;
	}

	bool matchedAt(Board b) {
		return run(b.arrayRef[0], b.arrayRef[1], 1, 0).Count >= 2 || run(b.arrayRef[0], b.arrayRef[1], 0, 1).Count >= 2;
	}

	// cells in rows or columns of three or more; a piece whose matchConditions breaks the chain stays
	List<Board> matches() {
		List<Board> found = new List<Board>();
		List<Board> none = new List<Board>();
		foreach (Board b in board) {
			int x = b.arrayRef[0], y = b.arrayRef[1];
			List<Board> lx = run(x, y, 1, 0), ly = run(x, y, 0, 1);
			if (lx.Count < 2 && ly.Count < 2) continue;
			if (!b.piece.pd.matchConditions(x, y, lx.Count >= 2 ? lx : none, ly.Count >= 2 ? ly : none)) found.Add(b);
		}
		return found;
	}

	// pieces drop into the empty cells below them (past cells that take no falling piece), new ones come in at the top;
	// treasure and dust on a goal cell are collected
	bool fall() {
		bool moved = false;
		for (int x = 0; x < boardWidth; x++) {
			List<Board> cells = new List<Board>();
			for (int y = 0; y < boardHeight; y++) {
				Board b = board[x, y];
				if (b.panel.pnd.isFillable(b.panel) && b.panel.pnd.allowsGravity(b.panel) && !b.isLocked) cells.Add(b);
			}
			int w = 0;
			foreach (Board b in cells) {
				if (b.piece == null) continue;
				if (cells[w] != b) {
					cells[w].piece = b.piece;
					b.piece = null;
					cells[w].piece.moveTo(cells[w]);
					moved = true;
				}
				w++;
			}
			for (; w < cells.Count; w++) {
				cells[w].spawnPiece();
				moved = true;
			}
		}
		if (lm == null) return moved;
		foreach (Vector2 g in lm.TreasureGoal) {
			Board b = board[(int)g.x, (int)g.y];
			if (b.piece == null || (b.piece.pd != pieceTypes[3] && b.piece.pd != pieceTypes[5])) continue;
			GamePiece gp = b.removePiece(true);
			if (gp.pd == pieceTypes[3]) {
				wc.treasuresCollected[gp.slotNum]++;
				goal(11 + gp.slotNum, b.position);
			}
			moved = true;
		}
		return moved;
	}

	// a swap that would make a match {x1, y1, x2, y2}, or null
	public int[] findMove() {
		foreach (Board a in board) {
			int x = a.arrayRef[0], y = a.arrayRef[1];
			for (int d = 0; d < 2; d++) {
				int x2 = x + 1 - d, y2 = y + d;
				if (!switchable(x, y) || !switchable(x2, y2)) continue;
				Board b = board[x2, y2];
				GamePiece p = a.piece;
				a.piece = b.piece;
				b.piece = p;
				bool match = matchedAt(a) || matchedAt(b);
				b.piece = a.piece;
				a.piece = p;
				if (match) return new int[] { x, y, x2, y2 };
			}
		}
		return null;
	}

	// new colours for the plain pieces that can move, until the board has a move and no ready match
	void shuffle() {
		for (int tries = 0; tries < 20 && findMove() == null; tries++) {
			foreach (Board b in board) {
				if (b.piece != null && b.piece.pd == pieceTypes[0] && b.panel.isSwitchable()) b.piece.slotNum = -1;
			}
			foreach (Board b in board) {
				if (b.piece != null && b.piece.slotNum == -1) b.piece.slotNum = colourFor(b, true);
			}
		}
	}

	// after a settled move the scene's manager decides; out of moves without a decision is a game over
	void checkEnd() {
		if (story == null || isGameOver) return;
		if (story.GameSuccess()) {
			isGameOver = true;
		}
		else if (wc.isMaxMovesGame && moves >= wc.allowedMoves && !story.isEnd) {
			story.GameOver();
			isGameOver = true;
		}
		if (isGameOver) canMove = false;
	}

	// -- what a destroyed piece or a hit panel does

	// the piece at (x, y) is destroyed (a held piece's lock takes the hit instead): its goal, the panel under it and the panels beside it
	public void hit(int x, int y, int scoreValue) {
		Board b = board[x, y];
		GamePiece gp = b.piece;
		if (gp == null) return;
		if (b.panel.pnd is LockedPanel) {
			b.panelHit();
			return;
		}
		if (!b.destroyPiece(scoreValue)) return;
		if (gp.pd == pieceTypes[0]) collected(gp);
		if (b.panel.pnd != panelTypes[0]) b.panelHit();
		for (int d = 0; d < 4; d++) {
			int i = x + (d == 0 ? 1 : d == 1 ? -1 : 0), j = y + (d == 2 ? 1 : d == 3 ? -1 : 0);
			if (i >= 0 && j >= 0 && i < boardWidth && j < boardHeight) board[i, j].splash();
		}
	}

	// a plain piece collected: the goal of its colour, the gauge; on the runway the models' wishes
	void collected(GamePiece gp) {
		if (story != null && lm.eRankMode == RankMode.eNone) {
			story.Gauge.GaugeUp();
			if (gp.slotNum < lm.CurrentObjectColorList.Length) goal(lm.CurrentObjectColorList[gp.slotNum], gp.master.position);
		}
		else if (Application.loadedLevelName == "RunwayScene") {
			MonoSingleton<ModelWalking>.inst.MissionMatch(gp.slotNum);
		}
	}

	// one more toward the goal slot of that sprite, if the level has one
	void goal(int sprite, Vector3 pos) {
		if (story == null || lm.eRankMode != RankMode.eNone) return;
		for (int s = 0; s < 4; s++) {
			if (lm.MissionMatchCount[s] <= 0 || lm.MissionMatchSprite[s] != sprite) continue;
			if (s == 0) story.DesCountUp1(sprite, pos);
			else if (s == 1) story.DesCountUp2(sprite, pos);
			else if (s == 2) story.DesCountUp3(sprite, pos);
			else story.DesCountUp4(sprite, pos);
			return;
		}
	}

	// a panel took a hit: box, ice and web hits count for the level; with no durability left it breaks to the basic panel
	public void panelDamaged(Board b) {
		BoardPanel p = b.panel;
		if (story != null && lm.eRankMode == RankMode.eNone) {
			if (p.pnd == panelTypes[1]) { story.BoxPanelCount--; goal(9, b.position); }
			else if (p.pnd == panelTypes[3]) { story.IcePanelCount--; goal(8, b.position); }
			else if (p.pnd == panelTypes[4]) { story.WebPanelCount--; goal(10, b.position); }
		}
		if (p.durability < 0) {
			p.pnd = panelTypes[0];
			p.durability = 0;
		}
	}

	// -- boosters and their actors

	public IEnumerator destroyInTime(int x, int y, float delay, int scoreValue) {
		pending++;
		yield return new WaitForSeconds(delay);
		hit(x, y, scoreValue);
		pending--;
		resume();
	}

	// the cheese: the mouse runs to the cell and eats its piece
	public IEnumerator OriCheeseEvent(int x, int y, int scoreValue) {
		return actors("OriCheese", 1f, scoreValue, x, y);
	}

	// the plus bomb: five ghosts, on the cell and the four beside it
	public IEnumerator CheeaseEvent(int x, int y, int scoreValue) {
		return actors("Cheese", 1f, scoreValue, x, y, x - 1, y, x + 1, y, x, y - 1, x, y + 1);
	}

	// the X bomb: five hammers, on the cell and the four on its diagonals
	public IEnumerator Christmas(int x, int y, int scoreValue) {
		return actors("Christmas", 1.3f, scoreValue, x, y, x - 1, y - 1, x + 1, y - 1, x - 1, y + 1, x + 1, y + 1);
	}

	// actor k goes to cell k (the scene's CheeseEvent, Cheese1Event, ... at the cell's world position); the pieces go when they arrive
	IEnumerator actors(string actor, float arrive, int scoreValue, params int[] cells) {
		pending++;
		for (int k = 0; k < cells.Length / 2; k++) {
			if (inBoard(cells[2 * k], cells[2 * k + 1])) {
				Vector3 at = board[cells[2 * k], cells[2 * k + 1]].position;
				act(actor + (k == 0 ? "" : k.ToString()) + "Event", at.x, at.y);
			}
		}
		yield return new WaitForSeconds(arrive);
		for (int k = 0; k < cells.Length / 2; k++) {
			if (inBoard(cells[2 * k], cells[2 * k + 1])) hit(cells[2 * k], cells[2 * k + 1], scoreValue);
		}
		pending--;
		resume();
	}

	bool inBoard(int x, int y) {
		return x >= 0 && y >= 0 && x < boardWidth && y < boardHeight;
	}

	// spider web, first touch: the first spider comes down over the cell
	public IEnumerator SpiderEvent(int x, int y) {
		Component a = actor();
		a.GetType().GetField("Spider1Pos").SetValue(a, new Vector2(x, y));
		act("SpiderEvent", (Vector2)board[x, y].position);
		yield break;
	}

	// second touch: the second spider comes down, then each carries its piece to the other's cell
	public IEnumerator Spider2Event(int x, int y) {
		pending++;
		Component a = actor();
		a.GetType().GetField("Spider2Pos").SetValue(a, new Vector2(x, y));
		act("Spider2Event", (Vector2)board[x, y].position);
		yield return new WaitForSeconds(0.5f);
		act("SpiderEvent3");
		act("Spider2Event3");
		yield return new WaitForSeconds(1.5f);
		Vector2 first = (Vector2)a.GetType().GetField("Spider1Pos").GetValue(a);
		board[(int)first.x, (int)first.y].swapWith(board[x, y]);
		pending--;
		resume();
	}

	// the web item put down before its second touch: the first spider goes
	public void SpiderCancel() {
		Component a = actor();
		GameObject spider = (GameObject)a.GetType().GetField("Spider").GetValue(a), spider2 = (GameObject)a.GetType().GetField("Spider2").GetValue(a);
		if (!spider2.activeSelf) spider.SetActive(false);
	}

	// the scene's holder of the actors (spiders, mouse, ghosts, hammers)
	Component actor() {
		string scene = Application.loadedLevelName;
		System.Type t = scene == "TimeGame" ? typeof(TimeGameManager) : scene == "RunwayScene" ? typeof(ModelWalking) : typeof(GameManager1);
		return (Component)Object.FindObjectOfType(t);
	}

	void act(string method, params object[] args) {
		Component a = actor();
		System.Type[] types = new System.Type[args.Length];
		for (int i = 0; i < args.Length; i++) types[i] = args[i].GetType();
		a.GetType().GetMethod(method, types).Invoke(a, args);
	}

	// level obstacles: the mouse runs along a row and takes its pieces, the spider comes down on a piece and lifts it away
	IEnumerator mouseRun() {
		pending++;
		int y = Random.Range(0, boardHeight);
		story.mouseOn(board[0, y].position.y);
		yield return new WaitForSeconds(1f);
		for (int x = 0; x < boardWidth; x++) take(board[x, y]);
		pending--;
		resume();
	}

	IEnumerator spiderTake() {
		pending++;
		Board b = board[Random.Range(0, boardWidth), Random.Range(0, boardHeight)];
		story.SpiderOn(b.position.x, b.position.y);
		yield return new WaitForSeconds(2f);
		take(b);
		pending--;
		resume();
	}

	void take(Board b) {
		if (b.piece != null && b.piece.pd == pieceTypes[0] && b.panel.isSwitchable()) b.removePiece(false);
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
