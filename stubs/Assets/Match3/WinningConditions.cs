// Stand-in for the match-three framework's winning conditions: the kind of game, allowed moves, treasures and the level timer.
using UnityEngine;
using System.Collections.Generic;

public class WinningConditions : MonoBehaviour {

	public GameObject Choice;           // marker over the touched cell
	public tk2dTextMesh timeText;
	public bool isTimerGame;
	public bool isMaxMovesGame;
	public bool isGetTypesGame;
	public float TimeGiven = 60f;
	public int allowedMoves;
	public int[] numOfTreasures = new int[3];
	public int[] treasuresCollected = new int[3];
	public List<GamePiece> treasureList3 = new List<GamePiece>();
	public bool isGameOver;
	public float fRemainTime_;

	bool timerRunning;
	bool timerPaused;

	// a game limited by moves (the rank game's turn mode) has no clock
	public void TimerGameStart() {
		if (isMaxMovesGame) return;
		fRemainTime_ = TimeGiven;
		isGameOver = false;
		timerRunning = true;
		timerPaused = false;
	}

	public void TimerOff() { timerPaused = true; }
	public void TimerOn() { timerPaused = false; }

	// play goes on after a continue or a replay; a timed game starts its clock again
	public void RelayGame() {
		isGameOver = false;
		if (isTimerGame) TimerGameStart();
	}

	// the clock runs in game time; at zero the board stops and the scene's manager takes the result
	void Update() {
		if (!timerRunning || timerPaused) return;
		fRemainTime_ = Mathf.Max(0f, fRemainTime_ - Time.deltaTime);
		if (timeText != null) timeText.text = Mathf.CeilToInt(fRemainTime_).ToString();
		if (fRemainTime_ > 0f) return;
		timerRunning = false;
		isGameOver = true;
		GameManager gm = JMFUtils.gm;
		if (gm != null) {
			gm.isGameOver = true;
			gm.canMove = false;
		}
		GameManager1 level = Object.FindObjectOfType<GameManager1>();
		TimeGameManager timeGame = Object.FindObjectOfType<TimeGameManager>();
		if (level != null) level.GameSuccess();
		if (timeGame != null) timeGame.GameSuccess();
	}
}
