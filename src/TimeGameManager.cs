/*
 * Runs the timed mode's scene: it sets up the start or replay popup, shows the live score and the
 * best score as digit sprites, drives the start and retry countdowns, and plays short LeanTween
 * animations for board events. Pumpkin, wreath, cheese and spider events each spawn or move
 * objects and chain their steps through tween completion callbacks and coroutines. Each chain
 * keeps its spawned object in a field until a later step destroys it. The b_start flag stops two
 * countdowns from running at once. GameSuccess shows the result, ranking and reward board, and
 * StartLoading saves and moves to another scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using BraroRa;

/// <summary>
/// A single scene-wide instance, reached through MonoSingleton; most fields are scene references
/// assigned in the inspector.
/// </summary>
public class TimeGameManager : MonoSingleton<TimeGameManager> {
	
	/// <summary>
	/// Background tracks; Start and ReGame each pick one at random.
	/// </summary>
	public AudioClip[] bgm;
	public GameObject Loading;
	public GameObject BlackBG;
	public GameManager gm;
	public WinningConditions wc;
	public GameObject StartPopUp;
	public GameObject EndPopUp;
	/// <summary>
	/// Five digit sprites for the live score, ones digit first; Update writes to them every frame.
	/// </summary>
	public tk2dSprite[] ScoreSprite;
	/// <summary>
	/// Five digit sprites, ones digit first, shared by the best score (OnEnable) and the final
	/// score (GameSuccess).
	/// </summary>
	public tk2dSprite[] Point;
	
	public TimeGameRank TGRank;
	public GameObject StartCountDownObject;
	public tk2dSprite SpriteCountDown;
	public AudioClip[] CountDownAudio;
	public AudioClip ReadyAudio;
	public AudioClip EndingAudio;
	public AudioClip RankingAudio;
	
	public GameObject Endparticle;
	
	public Option _Option;
	
	public tk2dSprite GameStartBtn;
	public tk2dSprite ReplayBtn;
	public tk2dSprite StartReplayBtn;
	public TImeGameSpriteTime StartTimer;
	public TImeGameSpriteTime EndTimer;
	public tk2dTextMesh RetryCount;
	
	public GameObject RewardBoard;
	public GameObject RewardBack;

	void Awake() {
		// WaitForSeconds and the tweens below run on scaled time, so a scale left at another value
		// would change every delay here.
		Time.timeScale = 1;
		
		// A positive TimeGameTimer shows the replay board with the retry price instead of the
		// first-start board; GameSuccess sets this timer and TimeEnd switches the boards back.
		if (MonoSingleton<DataSave>.inst.TimeGameTimer > 0) {
			StartPopUp.transform.Find("StartBoard").gameObject.SetActive(false);
			StartPopUp.transform.Find("REPLAYBoard").gameObject.SetActive(true);
			RetryCount.gameObject.SetActive(true);
			// The price is three times the retry count, for example count 2 shows 6, matching what
			// ReGame charges.
			RetryCount.SetText("" + MonoSingleton<DataSave>.inst.iTimeGameRetryCount * 3);
		} else {
			StartPopUp.transform.Find("StartBoard").gameObject.SetActive(true);
			StartPopUp.transform.Find("REPLAYBoard").gameObject.SetActive(false);
			RetryCount.gameObject.SetActive(false);
		}

		// Analytics calls that record entry into this mode; they do not affect play.
		IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("TimeGame");
		IgaworksUnityPluginAOS.Adbrix.retention("TimeGame");

		MonoSingleton<GoogleAnalytics>.inst.googleAnalytics.LogScreen("TimeGame");
		MonoSingleton<GoogleAnalytics>.inst.googleAnalytics.LogTiming(
				new TimingHitBuilder()
						.SetTimingCategory("TimeGame"));
		
	}
	
	void Start() {
		MonoSingleton<LevelManager>.inst.GameType = "InvalidGameType";
		
		// Random.Range with int bounds excludes the upper bound, so any index into bgm can be
		// chosen.
		this.audio.clip = bgm[Random.Range(0, bgm.Length)];
		this.audio.Play();
		
		// The interstitial ad is requested only when some network is reachable.
		if(Application.internetReachability != NetworkReachability.NotReachable)
			MonoSingleton<AdmobManager>.inst.AdmobInterstitial();
	}
	
	void Update() {
		// The score is turned into text and parsed back to an int, so the digit maths below works
		// on a plain int.
		int score = int.Parse(gm.score.ToString());
		// Turns on one sprite per digit, for example 4072 turns on sprites 0 to 3; sprites already
		// on are never turned off here, so a reset must hide them (ReGame does).
		for(int i = 0; i < gm.score.ToString().Length; i++) {
			if(!ScoreSprite[i].gameObject.activeSelf)
				ScoreSprite[i].gameObject.SetActive(true);
		}
		// Each sprite takes one decimal digit plus the suffix "y" as its sprite name; for 4072 the
		// names are "2y", "7y", "0y", "4y" and "0y".
		ScoreSprite[0].spriteId = ScoreSprite[0].GetSpriteIdByName(score % 10 + "y");
		ScoreSprite[1].spriteId = ScoreSprite[1].GetSpriteIdByName(score / 10 % 10 + "y");
		ScoreSprite[2].spriteId = ScoreSprite[2].GetSpriteIdByName(score / 100 % 10 + "y");
		ScoreSprite[3].spriteId = ScoreSprite[3].GetSpriteIdByName(score / 1000 % 10 + "y");
		ScoreSprite[4].spriteId = ScoreSprite[4].GetSpriteIdByName(score / 10000 % 10 + "y");
	}
	
	/// <summary>
	/// Holds the pumpkin spawned by CheeseEvent until CheeseEvent3 destroys it; a second call
	/// before then overwrites the reference.
	/// </summary>
	GameObject pf_Cheese;
	/// <summary>
	/// Ghosts used by the five pumpkin events, one per index 0 to 4; each event owns one index.
	/// </summary>
	public GameObject[] Ghost;
	/// <summary>
	/// Spawns a pumpkin at (posX, posY) and flies Ghost[0] from the right edge to it over one
	/// second; the ghost's depth, path divisor and side offset differ between the five copies so
	/// ghosts do not overlap.
	/// </summary>
	public void CheeseEvent(float posX, float posY) {
		Ghost[0].SetActive(true);
		pf_Cheese = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59), Quaternion.identity) as GameObject;
		// Each sound effect in this class plays only when b_SBGX is false.
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			pf_Cheese.audio.Play();
			Ghost[0].audio.Play();
		}
		// The ghost starts at x 25 with a random y from -15 up to 15, the upper bound excluded for
		// ints.
		Ghost[0].transform.position = new Vector3(25, Random.Range(-15, 15), 56.5f);
		// Four-point path ending just right of and above the pumpkin; for posX 2, posY 3 and a
		// start y of 5 the points are the start, (7.23, 0.43), (11.3, 1.3) and (3.3, 3.7).
		LeanTween.moveLocal(Ghost[0], new Vector3[]{Ghost[0].transform.position, new Vector3((25 - (posX + 1.3f)) / 3,
			(Ghost[0].transform.position.y - (posY + 0.7f)) / 3, 56.5f),
			new Vector3(posX + 9.3f, Ghost[0].transform.position.y - (posY + 0.7f), 56.5f), 
			new Vector3(posX + 1.3f, posY + 0.7f, 56.5f)}, 1).setOnComplete(CheeseEvent2); 
	}
	
	void CheeseEvent2() {
		// Stops any tween still on the ghost before the next step starts new ones.
		LeanTween.cancel(Ghost[0]);
		// Started by name, so StopCoroutine with the same string could stop it.
		StartCoroutine("CheeseEvent3");
	}
	
	IEnumerator CheeseEvent3() {
		// The ghost stays over the pumpkin for half a second, then the pumpkin is removed and the
		// ghost leaves to x -25 over one second.
		yield return new WaitForSeconds(0.5f);
		Destroy(pf_Cheese);
		LeanTween.moveLocalX(Ghost[0], -25, 1).setOnComplete(CheeseEventEnd);
	}
	
	void CheeseEventEnd() {
		// Hiding the ghost ends the chain; the next CheeseEvent reactivates and repositions it.
		Ghost[0].SetActive(false);
	}
	
	GameObject pf_Cheese1;
	/// <summary>
	/// Same chain as CheeseEvent for Ghost[1], with depth 57.5, divisor 4 and side offset 2.3.
	/// </summary>
	public void Cheese1Event(float posX, float posY) {
		Ghost[1].SetActive(true);
		pf_Cheese1 = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			pf_Cheese1.audio.Play();
			Ghost[1].audio.Play();
		}
		Ghost[1].transform.position = new Vector3(25, Random.Range(-15, 15), 57.5f);
		LeanTween.moveLocal(Ghost[1], new Vector3[]{Ghost[1].transform.position, new Vector3((25 - (posX + 1.3f)) / 4,
			(Ghost[1].transform.position.y - (posY + 0.7f)) / 4, 57.5f),
			new Vector3(posX + 2.3f, Ghost[1].transform.position.y - (posY + 0.7f), 57.5f),
			new Vector3(posX + 1.3f, posY + 0.7f, 57.5f)}, 1).setOnComplete(Cheese1Event2);
	}
	
	void Cheese1Event2() {
		LeanTween.cancel(Ghost[1]);
		StartCoroutine("Cheese1Event3");
	}
	
	IEnumerator Cheese1Event3() {
		yield return new WaitForSeconds(0.5f);
		Destroy(pf_Cheese1);
		LeanTween.moveLocalX(Ghost[1], -25, 1).setOnComplete(Cheese1EventEnd);
	}
	
	void Cheese1EventEnd() {
		Ghost[1].SetActive(false);
	}
	
	GameObject pf_Cheese2;
	/// <summary>
	/// Same chain for Ghost[2], with depth 57, divisor 2 and side offset 5.3.
	/// </summary>
	public void Cheese2Event(float posX, float posY) {
		Ghost[2].SetActive(true);
		pf_Cheese2 = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			pf_Cheese2.audio.Play();
			Ghost[2].audio.Play();
		}
		Ghost[2].transform.position = new Vector3(25, Random.Range(-15, 15), 57);
		LeanTween.moveLocal(Ghost[2], new Vector3[]{Ghost[2].transform.position, new Vector3((25 - (posX + 1.3f)) / 2,
			(Ghost[2].transform.position.y - (posY + 0.7f)) / 2, 57),
			new Vector3(posX + 5.3f, Ghost[2].transform.position.y - (posY + 0.7f), 57),
			new Vector3(posX + 1.3f, posY + 0.7f, 57)}, 1).setOnComplete(Cheese2Event2);
	}
	
	void Cheese2Event2() {
		LeanTween.cancel(Ghost[2]);
		StartCoroutine("Cheese2Event3");
	}
	
	IEnumerator Cheese2Event3() {
		yield return new WaitForSeconds(0.5f);
		Destroy(pf_Cheese2);
		LeanTween.moveLocalX(Ghost[2], -25, 1).setOnComplete(Cheese2EventEnd);
	}
	
	void Cheese2EventEnd() {
		Ghost[2].SetActive(false);
	}
	
	GameObject pf_Cheese3;
	/// <summary>
	/// Same chain for Ghost[3], with depth 58, divisor 3 and side offset 4.3.
	/// </summary>
	public void Cheese3Event(float posX, float posY) {
		Ghost[3].SetActive(true);
		pf_Cheese3 = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			pf_Cheese3.audio.Play();
			Ghost[3].audio.Play();
		}
		Ghost[3].transform.position = new Vector3(25, Random.Range(-15, 15), 58);
		LeanTween.moveLocal(Ghost[3], new Vector3[]{Ghost[3].transform.position, new Vector3((25 - (posX + 1.3f)) / 3,
			(Ghost[3].transform.position.y - (posY + 0.7f)) / 3, 58),
			new Vector3(posX + 4.3f, Ghost[3].transform.position.y - (posY + 0.7f), 58),
			new Vector3(posX + 1.3f, posY + 0.7f, 58)}, 1).setOnComplete(Cheese3Event2);
	}
	
	void Cheese3Event2() {
		LeanTween.cancel(Ghost[3]);
		StartCoroutine("Cheese3Event3");
	}
	
	IEnumerator Cheese3Event3() {
		yield return new WaitForSeconds(0.5f);
		Destroy(pf_Cheese3);
		LeanTween.moveLocalX(Ghost[3], -25, 1).setOnComplete(Cheese3EventEnd);
	}
	
	void Cheese3EventEnd() {
		Ghost[3].SetActive(false);
	}
	
	GameObject pf_Cheese4;
	/// <summary>
	/// Same chain for Ghost[4], with depth 56, divisor 2 and side offset 7.3.
	/// </summary>
	public void Cheese4Event(float posX, float posY) {
		Ghost[4].SetActive(true);
		pf_Cheese4 = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			pf_Cheese4.audio.Play();
			Ghost[4].audio.Play();
		}
		Ghost[4].transform.position = new Vector3(25, Random.Range(-15, 15), 56);
		LeanTween.moveLocal(Ghost[4], new Vector3[]{Ghost[4].transform.position, new Vector3((25 - (posX + 1.3f)) / 2,
			(Ghost[4].transform.position.y - (posY + 0.7f)) / 2, 56),
			new Vector3(posX + 7.3f, Ghost[4].transform.position.y - (posY + 0.7f), 56),
			new Vector3(posX + 1.3f, posY + 0.7f, 56)}, 1).setOnComplete(Cheese4Event2);
	}
	
	void Cheese4Event2() {
		LeanTween.cancel(Ghost[4]);
		StartCoroutine("Cheese4Event3");
	}
	
	IEnumerator Cheese4Event3() {
		yield return new WaitForSeconds(0.5f);
		Destroy(pf_Cheese4);
		LeanTween.moveLocalX(Ghost[4], -25, 1).setOnComplete(Cheese4EventEnd);
	}
	
	void Cheese4EventEnd() {
		Ghost[4].SetActive(false);
	}
	
	GameObject pf_Christmas;
	/// <summary>
	/// Hammers used by the five wreath events, one per index 0 to 4.
	/// </summary>
	public GameObject[] hammer;
	/// <summary>
	/// Like the pumpkin events but with a wreath and a hammer that spins two full turns while
	/// flying; it stops at (posX + 3.3, posY - 0.3), to the right of and below the wreath.
	/// </summary>
	public void ChristmasEvent(float posX, float posY) {
		hammer[0].SetActive(true);
		pf_Christmas = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			pf_Christmas.audio.Play();
			hammer[0].audio.Play();
		}
		hammer[0].transform.position = new Vector3(25, Random.Range(-15, 15), 56.5f);
		// 720 degrees over the same one second as the move, so the spin ends as the hammer
		// arrives.
		LeanTween.rotateAround(hammer[0], Vector3.forward, 720, 1);
		LeanTween.moveLocal(hammer[0], new Vector3[]{hammer[0].transform.position, new Vector3((25 - (posX + 1.3f)) / 3,
			(hammer[0].transform.position.y - (posY + 0.7f)) / 3, 56.5f),
			new Vector3(posX + 9.3f, hammer[0].transform.position.y - (posY + 0.7f), 56.5f),
			new Vector3(posX + 3.3f, posY - 0.3f, 56.5f)}, 1).setOnComplete(ChristmasEvent2);
	}
	
	void ChristmasEvent2() {
		LeanTween.cancel(hammer[0]);
		// Cancelling the tweens can leave the spin partway, so the rotation is reset before the
		// strike swing starts.
		hammer[0].transform.localRotation = Quaternion.identity;
		StartCoroutine("ChristmasEvent3");
	}
	
	IEnumerator ChristmasEvent3() {
		// Swings to -120 degrees and back, two loops of 0.3 seconds; the hit sound plays after the
		// first 0.3 seconds and the wreath is removed after 0.5 seconds.
		LeanTween.rotateZ(hammer[0], -120, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeInOutSine);
		yield return new WaitForSeconds(0.3f);
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			hammer[0].audio.Play();
		}
		yield return new WaitForSeconds(0.2f);
		Destroy(pf_Christmas);
		LeanTween.moveLocalX(hammer[0], -25, 1).setOnComplete(ChristmasEventEnd);
	}
	
	void ChristmasEventEnd() {
		hammer[0].SetActive(false);
	}
	
	GameObject pf_Christmas1;
	/// <summary>
	/// Same hammer chain for hammer[1], with depth 57.5, divisor 4 and side offset 2.3.
	/// </summary>
	public void Christmas1Event(float posX, float posY) {
		hammer[1].SetActive(true);
		pf_Christmas1 = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			pf_Christmas1.audio.Play();
			hammer[1].audio.Play();
		}
		hammer[1].transform.position = new Vector3(25, Random.Range(-15, 15), 57.5f);
		LeanTween.rotateAround(hammer[1], Vector3.forward, 720, 1);
		LeanTween.moveLocal(hammer[1], new Vector3[]{hammer[1].transform.position, new Vector3((25 - (posX + 1.3f)) / 4,
			(hammer[1].transform.position.y - (posY + 0.7f)) / 4, 57.5f),
			new Vector3(posX + 2.3f, hammer[1].transform.position.y - (posY + 0.7f), 57.5f),
			new Vector3(posX + 3.3f, posY - 0.3f, 57.5f)}, 1).setOnComplete(Christmas1Event2);
	}
	
	void Christmas1Event2() {
		LeanTween.cancel(hammer[1]);
		hammer[1].transform.localRotation = Quaternion.identity;
		StartCoroutine("Christmas1Event3");
	}
	
	IEnumerator Christmas1Event3() {
		LeanTween.rotateZ(hammer[1], -120, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeInOutSine);
		yield return new WaitForSeconds(0.3f);
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			hammer[1].audio.Play();
		}
		yield return new WaitForSeconds(0.2f);
		Destroy(pf_Christmas1);
		LeanTween.moveLocalX(hammer[1], -25, 1).setOnComplete(Christmas1EventEnd);
	}
	
	void Christmas1EventEnd() {
		hammer[1].SetActive(false);
	}
	
	GameObject pf_Christmas2;
	/// <summary>
	/// Same hammer chain for hammer[2], with depth 57, divisor 2 and side offset 5.3.
	/// </summary>
	public void Christmas2Event(float posX, float posY) {
		hammer[2].SetActive(true);
		pf_Christmas2 = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			pf_Christmas2.audio.Play();
			hammer[2].audio.Play();
		}
		hammer[2].transform.position = new Vector3(25, Random.Range(-15, 15), 57);
		LeanTween.rotateAround(hammer[2], Vector3.forward, 720, 1);
		LeanTween.moveLocal(hammer[2], new Vector3[]{hammer[2].transform.position, new Vector3((25 - (posX + 1.3f)) / 2,
			(hammer[2].transform.position.y - (posY + 0.7f)) / 2, 57),
			new Vector3(posX + 5.3f, hammer[2].transform.position.y - (posY + 0.7f), 57),
			new Vector3(posX + 3.3f, posY - 0.3f, 57)}, 1).setOnComplete(Christmas2Event2);
	}
	
	void Christmas2Event2() {
		LeanTween.cancel(hammer[2]);
		hammer[2].transform.localRotation = Quaternion.identity;
		StartCoroutine("Christmas2Event3");
	}
	
	IEnumerator Christmas2Event3() {
		LeanTween.rotateZ(hammer[2], -120, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeInOutSine);
		yield return new WaitForSeconds(0.3f);
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			hammer[2].audio.Play();
		}
		yield return new WaitForSeconds(0.2f);
		Destroy(pf_Christmas2);
		LeanTween.moveLocalX(hammer[2], -25, 1).setOnComplete(Christmas2EventEnd);
	}
	
	void Christmas2EventEnd() {
		hammer[2].SetActive(false);
	}
	
	GameObject pf_Christmas3;
	/// <summary>
	/// Same hammer chain for hammer[3], with depth 58, divisor 3 and side offset 4.3.
	/// </summary>
	public void Christmas3Event(float posX, float posY) {
		hammer[3].SetActive(true);
		pf_Christmas3 = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			pf_Christmas3.audio.Play();
			hammer[3].audio.Play();
		}
		hammer[3].transform.position = new Vector3(25, Random.Range(-15, 15), 58);
		LeanTween.rotateAround(hammer[3], Vector3.forward, 720, 1);
		LeanTween.moveLocal(hammer[3], new Vector3[]{hammer[3].transform.position, new Vector3((25 - (posX + 1.3f)) / 3,
			(hammer[3].transform.position.y - (posY + 0.7f)) / 3, 58),
			new Vector3(posX + 4.3f, hammer[3].transform.position.y - (posY + 0.7f), 58),
			new Vector3(posX + 3.3f, posY - 0.3f, 58)}, 1).setOnComplete(Christmas3Event2);
	}
	
	void Christmas3Event2() {
		LeanTween.cancel(hammer[3]);
		hammer[3].transform.localRotation = Quaternion.identity;
		StartCoroutine("Christmas3Event3");
	}
	
	IEnumerator Christmas3Event3() {
		LeanTween.rotateZ(hammer[3], -120, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeInOutSine);
		yield return new WaitForSeconds(0.3f);
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			hammer[3].audio.Play();
		}
		yield return new WaitForSeconds(0.2f);
		Destroy(pf_Christmas3);
		LeanTween.moveLocalX(hammer[3], -25, 1).setOnComplete(Christmas3EventEnd);
	}
	
	void Christmas3EventEnd() {
		hammer[3].SetActive(false);
	}
	
	GameObject pf_Christmas4;
	/// <summary>
	/// Same hammer chain for hammer[4], with depth 56, divisor 2 and side offset 7.3.
	/// </summary>
	public void Christmas4Event(float posX, float posY) {
		hammer[4].SetActive(true);
		pf_Christmas4 = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			pf_Christmas4.audio.Play();
			hammer[4].audio.Play();
		}
		hammer[4].transform.position = new Vector3(25, Random.Range(-15, 15), 56);
		LeanTween.rotateAround(hammer[4], Vector3.forward, 720, 1);
		LeanTween.moveLocal(hammer[4], new Vector3[]{hammer[4].transform.position, new Vector3((25 - (posX + 1.3f)) / 2,
			(hammer[4].transform.position.y - (posY + 0.7f)) / 2, 56),
			new Vector3(posX + 7.3f, hammer[4].transform.position.y - (posY + 0.7f), 56),
			new Vector3(posX + 3.3f, posY - 0.3f, 56)}, 1).setOnComplete(Christmas4Event2);
	}
	
	void Christmas4Event2() {
		LeanTween.cancel(hammer[4]);
		hammer[4].transform.localRotation = Quaternion.identity;
		StartCoroutine("Christmas4Event3");
	}
	
	IEnumerator Christmas4Event3() {
		LeanTween.rotateZ(hammer[4], -120, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeInOutSine);
		yield return new WaitForSeconds(0.3f);
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			hammer[4].audio.Play();
		}
		yield return new WaitForSeconds(0.2f);
		Destroy(pf_Christmas4);
		LeanTween.moveLocalX(hammer[4], -25, 1).setOnComplete(Christmas4EventEnd);
	}
	
	void Christmas4EventEnd() {
		hammer[4].SetActive(false);
	}
	
	GameObject pf_OriCheese;
	/// <summary>
	/// The one mouse serves every cheese event, so overlapping calls share it and restart its
	/// tweens.
	/// </summary>
	public GameObject mouse;
	public GameObject MouseEatEff;
	public GameObject MouseRunEff;
	/// <summary>
	/// Spawns a cheese and runs the mouse in a straight line from x 25 to just right of it at the
	/// cheese's height.
	/// </summary>
	public void OriCheeseEvent(float posX, float posY) {
		mouse.SetActive(true);
		pf_OriCheese = Instantiate(Resources.Load("Cheese"), new Vector3(posX, posY, 59), Quaternion.identity) as GameObject;
		mouse.GetComponent<tk2dSpriteAnimator>().Play("Move");
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			pf_OriCheese.audio.Play();
			mouse.audio.Play();
		}
		// Depth 60 keeps the mouse at a different depth from the cheese, which is spawned at 59.
		mouse.transform.position = new Vector3(25, posY + 0.7f, 60f);
		LeanTween.moveLocalX(mouse, posX + 1.3f, 1).setOnComplete(OriCheeseEvent2);
	}
	
	void OriCheeseEvent2() {
		LeanTween.cancel(mouse);
		// Swaps the running effect for the eating effect and animation while the mouse stops at
		// the cheese.
		MouseRunEff.SetActive(false);
		mouse.GetComponent<tk2dSpriteAnimator>().Play("Eat");
		MouseEatEff.SetActive(true);
		StartCoroutine("OriCheeseEvent3");
	}
	
	IEnumerator OriCheeseEvent3() {
		// After half a second of eating the cheese is destroyed, the running look returns and the
		// mouse leaves to x -25.
		yield return new WaitForSeconds(0.5f);
		Destroy(pf_OriCheese);
		MouseEatEff.SetActive(false);
		mouse.GetComponent<tk2dSpriteAnimator>().Play("Move");
		MouseRunEff.SetActive(true);
		LeanTween.moveLocalX(mouse, -25, 1).setOnComplete(OriCheeseEventEnd);
	}
	
	void OriCheeseEventEnd() {
		mouse.SetActive(false);
	}
	
	// Spider Script
	
	public GameObject Spider;
	public GameObject Spider2;
	/// <summary>
	/// Board cells, as column and row indices into gm.board, that each spider moves to in its
	/// second drop: Spider goes to Spider2Pos and Spider2 to Spider1Pos.
	/// </summary>
	public Vector2 Spider1Pos;
	public Vector2 Spider2Pos;
	
	/// <summary>
	/// Drops Spider from y 25 to two units above the given point with a bounce; any tween still
	/// running on it is cancelled first so a repeat call restarts cleanly.
	/// </summary>
	public void SpiderEvent(Vector2 SpiderPos) {
		LeanTween.cancel(Spider);
		Spider.SetActive(true);
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			Spider.audio.Play();	
		}
		Spider.GetComponent<tk2dSpriteAnimator>().Play("down");
		Spider.transform.position = new Vector3(SpiderPos.x, 25f, 60);
		LeanTween.moveY(Spider, SpiderPos.y + 2f, 0.5f).setEase(LeanTweenType.easeOutBounce).setOnComplete(SpiderEvent2);
	}
	
	/// <summary>
	/// Only switches the animation; the spider hangs there until SpiderEvent3 is called.
	/// </summary>
	public void SpiderEvent2() {
		Spider.GetComponent<tk2dSpriteAnimator>().Play("up");
	}
	
	public void SpiderEvent3() {
		// Lifts the spider to y 16, then SpiderEvent4 carries it across to the other spider's
		// cell.
		LeanTween.moveY(Spider, 16f, 0.5f).setOnComplete(SpiderEvent4);
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			Spider.audio.Play();	
		}
	}
	
	void SpiderEvent4() {
		// The x move and the delayed y drop each take 0.5 seconds, so the spider crosses first and
		// then drops onto the cell, with the sound timed to the drop.
		LeanTween.moveX(Spider, gm.board[(int)Spider2Pos.x, (int)Spider2Pos.y].position.x, 0.5f);
		Invoke("Spider1Sound", 0.5f);
		LeanTween.moveY(Spider, gm.board[(int)Spider2Pos.x, (int)Spider2Pos.y].position.y + 2f, 0.5f).setEase(LeanTweenType.easeOutBounce).setDelay(0.5f).setOnComplete(SpiderEvent5);
	}
	
	void SpiderEvent5() {
		// Everything the spider carries except its "spiderweb" child is destroyed; Destroy takes
		// effect at frame end, so the child indices stay valid inside the loop.
		if(Spider.transform.childCount != 1) {
			for(int i = 0; i < Spider.transform.childCount; i++) {
				if(Spider.transform.GetChild(i).name != "spiderweb") {
					Destroy(Spider.transform.GetChild(i).gameObject);
				}
			}
		}
		Spider.GetComponent<tk2dSpriteAnimator>().Play("down");
		// The spider rises back to y 25 after a 0.4 second pause and is then hidden.
		LeanTween.moveY(Spider, 25f, 0.5f).setDelay(0.4f).setOnComplete(SpiderEventEnd);
		Invoke("Spider1Sound", 0.4f);
	}
	
	void SpiderEventEnd() {
		Spider.SetActive(false);
	}
	
	/// <summary>
	/// The parameter shadows the Spider2Pos field, so the first drop uses the passed point while
	/// Spider2Event4 uses the Spider1Pos field; unlike SpiderEvent, no tween is cancelled first.
	/// </summary>
	public void Spider2Event(Vector2 Spider2Pos) {
		Spider2.SetActive(true);
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			Spider2.audio.Play();	
		}
		Spider2.GetComponent<tk2dSpriteAnimator>().Play("down");
		Spider2.transform.position = new Vector3(Spider2Pos.x, 25f, 60);
		LeanTween.moveY(Spider2, Spider2Pos.y + 2f, 0.5f).setEase(LeanTweenType.easeOutBounce).setOnComplete(Spider2Event2);
	}
	
	public void Spider2Event2() {
		Spider2.GetComponent<tk2dSpriteAnimator>().Play("up");
	}
	
	/// <summary>
	/// Mirror of SpiderEvent3 for Spider2.
	/// </summary>
	public void Spider2Event3() {
		LeanTween.moveY(Spider2, 16f, 0.5f).setOnComplete(Spider2Event4);
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			Spider2.audio.Play();	
		}
	}
	
	/// <summary>
	/// Mirror of SpiderEvent4, taking Spider2 to the Spider1Pos cell.
	/// </summary>
	void Spider2Event4() {
		LeanTween.moveX(Spider2, gm.board[(int)Spider1Pos.x, (int)Spider1Pos.y].position.x, 0.5f);
		Invoke("Spider2Sound", 0.5f);
		LeanTween.moveY(Spider2, gm.board[(int)Spider1Pos.x, (int)Spider1Pos.y].position.y + 2f, 0.5f).setEase(LeanTweenType.easeOutBounce).setDelay(0.5f).setOnComplete(Spider2Event5);
	}
	
	/// <summary>
	/// Mirror of SpiderEvent5 for Spider2.
	/// </summary>
	void Spider2Event5() {
		if(Spider2.transform.childCount != 1) {
			for(int i = 0; i < Spider2.transform.childCount; i++) {
				if(Spider2.transform.GetChild(i).name != "spiderweb") {
					Destroy(Spider2.transform.GetChild(i).gameObject);
				}
			}
		}
		Spider2.GetComponent<tk2dSpriteAnimator>().Play("down");
		LeanTween.moveY(Spider2, 25f, 0.5f).setDelay(0.4f).setOnComplete(Spider2EventEnd);
		Invoke("Spider2Sound", 0.4f);
	}
	
	/// <summary>
	/// Called through Invoke by name so the sound can be delayed to match a tween.
	/// </summary>
	void Spider1Sound() {
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			Spider.audio.Play();	
		}
	}
	
	void Spider2Sound() {
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			Spider2.audio.Play();	
		}
	}
	
	void Spider2EventEnd() {
		Spider2.SetActive(false);
	}
	
	
	
	/// <summary>
	/// Runs on each enable: sets the localized button sprites, reshows the saved best score, and
	/// clears b_start so a countdown can start again.
	/// </summary>
	void OnEnable() {
		// The SYSFONT children are hidden because the localized sprites below supply the button
		// text.
		GameStartBtn.transform.FindChild("SYSFONT").gameObject.SetActive(false);
		ReplayBtn.transform.FindChild("SYSFONT").gameObject.SetActive(false);
		StartReplayBtn.transform.FindChild("SYSFONT").gameObject.SetActive(false);
		
		GameStartBtn.spriteId = GameStartBtn.GetSpriteIdByName(Lang.GetFileName("start", ""));
		ReplayBtn.spriteId = ReplayBtn.GetSpriteIdByName(Lang.GetFileName("replay", ""));
		StartReplayBtn.spriteId = ReplayBtn.GetSpriteIdByName(Lang.GetFileName("replay", ""));
		
		// Two languages get a smaller button scale; every other language keeps the current scale.
		switch (MonoSingleton<DataSave>.inst.LanguageData) {
			case "cn" :
				ReplayBtn.scale = Vector3.one.sXY(0.9f,0.9f);
			break;
			case "jpn" :
				GameStartBtn.scale = Vector3.one.sXY(0.85f,0.85f);
			break;
		}
		
		b_start = false;
		int scoreN = MonoSingleton<DataSave>.inst.highScore;
		// Turns on one Point sprite per digit of the best score, for example 985 turns on sprites
		// 0 to 2.
		for(int i = 0; i < scoreN.ToString().Length; i++) {
			if(!Point[i].gameObject.activeSelf)
				Point[i].gameObject.SetActive(true);
		}
		
		Point[0].spriteId = Point[0].GetSpriteIdByName(scoreN % 10 + "y");
		Point[1].spriteId = Point[1].GetSpriteIdByName(scoreN / 10 % 10 + "y");
		Point[2].spriteId = Point[2].GetSpriteIdByName(scoreN / 100 % 10 + "y");
		Point[3].spriteId = Point[3].GetSpriteIdByName(scoreN / 1000 % 10 + "y");
		Point[4].spriteId = Point[4].GetSpriteIdByName(scoreN / 10000 % 10 + "y");
	}
	
	/// <summary>
	/// True while GameStart or ReGame is counting down; a second call during that time does
	/// nothing.
	/// </summary>
	private bool b_start;
	
	/// <summary>
	/// Hides the popups, plays the ready sound, shows the countdown frames "003-3", "003-2" and
	/// "003-1" about one second apart with a sound and a pulse each, then starts the timer through
	/// wc.
	/// </summary>
	IEnumerator GameStart() {
		if(b_start) yield break;
		MonoSingleton<AdmobManager>.inst.ResetAD();
		b_start = true;
		StartPopUp.SetActive(false);
		TGRank.gameObject.SetActive(false);
		BlackBG.SetActive(true);
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			this.audio.PlayOneShot(ReadyAudio);
		}
		// Waits for the length of the ready clip even when sound is off, so the timing stays the
		// same either way.
		yield return new WaitForSeconds(ReadyAudio.length);
		SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-3");
		StartCountDownObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			this.audio.PlayOneShot(CountDownAudio[2]);
		}
		// Scales the countdown object toward 0.2 and back over 0.5 seconds; the repeat count
		// covers the one second before the next frame.
		LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f,0.2f), 0.5f).setLoopPingPong().setRepeat(2);
		yield return new WaitForSeconds(1f);
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			this.audio.PlayOneShot(CountDownAudio[1]);
		}
		LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f,0.2f), 0.5f).setLoopPingPong().setRepeat(2);
		SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-2");
		yield return new WaitForSeconds(1f);
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			this.audio.PlayOneShot(CountDownAudio[0]);
		}
		LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f,0.2f), 0.5f).setLoopPingPong().setRepeat(2);
		SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-1");
		yield return new WaitForSeconds(1f);
		BlackBG.SetActive(false);
		StartCountDownObject.SetActive(false);
		wc.TimerGameStart();
		// Cleared only after the timer has started, so presses during the countdown are ignored.
		b_start = false;
	}
	
	/// <summary>
	/// Plays the ranking sound at random gaps from 0.5 up to 5 seconds until stopped; GameSuccess
	/// starts it by name and ReGame stops it by name.
	/// </summary>
	public IEnumerator RankAudioPlay() {
		while(true) {
			if(!MonoSingleton<DataSave>.inst.b_SBGX) {
				this.audio.PlayOneShot(RankingAudio);	
			}
			yield return new WaitForSeconds(Random.Range(0.5f, 5f));
		}
	}
	
	/// <summary>
	/// Plays the ending sound every two seconds until stopped.
	/// </summary>
	public IEnumerator EndAudioPlay() {
		while(true) {
			if(!MonoSingleton<DataSave>.inst.b_SBGX) {
				this.audio.PlayOneShot(EndingAudio);
			}
			yield return new WaitForSeconds(2f);
		}
	}
	
	/// <summary>
	/// Charges rubies for a retry, then runs the same countdown as GameStart and either starts the
	/// timer or resets a finished game.
	/// </summary>
	IEnumerator ReGame() {
		// Runs before the b_start check, so the ranking sound stops even when this call returns
		// early.
		StopCoroutine("RankAudioPlay");
		StopCoroutine("RankAudioPlay");
		if(b_start) yield break;
		b_start = true;
		this.audio.clip = bgm[Random.Range(0, bgm.Length)];
		this.audio.Play();
		this.audio.loop = true;
		// The price is three rubies per past retry: with a count of 2 it costs 6 and the count
		// becomes 3, so the next retry costs 9.
		if(MonoSingleton<DataSave>.inst.RubyNum() >= MonoSingleton<DataSave>.inst.iTimeGameRetryCount * 3) {
			IgaworksUnityPluginAOS.Adbrix.buy("RankingGame_REPLAY");
			MonoSingleton<RubyInfo>.inst.RubyChange(-(MonoSingleton<DataSave>.inst.iTimeGameRetryCount * 3), false);
			MonoSingleton<RubyInfo>.inst.RubyMove(MonoSingleton<DataSave>.inst.iTimeGameRetryCount, MonoSingleton<RubyInfo>.inst.transform.position, new Vector3(5.6f, 8, 0));
			MonoSingleton<DataSave>.inst.iTimeGameRetryCount++;
			
		} else {
			// Without enough rubies the purchase board opens and b_start is cleared so the player
			// can press again.
			MonoSingleton<DataSave>.inst.InAppBoardOn();
			b_start = false;
			yield break;
		}
		
		TGRank.gameObject.SetActive(false);
		EndPopUp.SetActive(false);
		StartPopUp.SetActive(false);
		BlackBG.SetActive(true);
		SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-3");
		StartCountDownObject.SetActive(true);
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			this.audio.PlayOneShot(ReadyAudio);
		}
		yield return new WaitForSeconds(ReadyAudio.length);
		SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-3");
		StartCountDownObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			this.audio.PlayOneShot(CountDownAudio[2]);
		}
		LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f,0.2f), 0.5f).setLoopPingPong().setRepeat(2);
		yield return new WaitForSeconds(1f);
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			this.audio.PlayOneShot(CountDownAudio[1]);
		}
		LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f,0.2f), 0.5f).setLoopPingPong().setRepeat(2);
		SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-2");
		yield return new WaitForSeconds(1f);
		if(!MonoSingleton<DataSave>.inst.b_SBGX) {
			this.audio.PlayOneShot(CountDownAudio[0]);
		}
		LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f,0.2f), 0.5f).setLoopPingPong().setRepeat(2);
		SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-1");
		yield return new WaitForSeconds(1f);
		BlackBG.SetActive(false);
		StartCountDownObject.SetActive(false);
		// If the game is not over, the timer just starts again; otherwise time, score and score
		// sprites are reset before gm and wc restart the game.
		if(!gm.isGameOver) {
			wc.TimerGameStart();
		} else {
			gm.isGameOver = false;
			wc.timeText.text = wc.TimeGiven.ToString();
			gm.score = 0;
			gm.scoreTxtObject.text = gm.score.ToString();
			for(int scoreN = 0; scoreN < ScoreSprite.Length; scoreN++) {
				// Update only turns digit sprites on, so they must be hidden here or the old
				// score's width would remain.
				ScoreSprite[scoreN].gameObject.SetActive(false);
			}
			gm.relayGame();
			wc.RelayGame();
		}
		b_start = false;
	}
	
	/// <summary>
	/// Puts the first-start board back in place of the replay board.
	/// </summary>
	public void TimeEnd() {
		StartPopUp.transform.Find("StartBoard").gameObject.SetActive(true);
		StartPopUp.transform.Find("REPLAYBoard").gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Ends a run: stops the music loop, starts the ranking sound, saves items, shows the final
	/// score and the ranking, and may open the reward board.
	/// </summary>
	public void GameSuccess() {
		this.audio.loop = false;
		StartCoroutine("RankAudioPlay");
		MonoSingleton<CurrentITEM>.inst.ItemBG.SetActive(false);
		// sZ is used here to set only the z coordinate to 50, keeping x and y.
		MonoSingleton<CurrentITEM>.inst.transform.position = MonoSingleton<CurrentITEM>.inst.transform.position.sZ(50);
		MonoSingleton<CurrentITEM>.inst.SaveItem();
		int score = int.Parse(gm.score.ToString());
		
		TGRank.myScore = score;
		
		// All five Point sprites are hidden first so a shorter score does not keep digits left
		// over from the best-score display.
		for(int i = 0; i < Point.Length; i++) {
			Point[i].gameObject.SetActive(false);
		}
		
		for(int i = 0; i < gm.score.ToString().Length; i++) {
			Point[i].gameObject.SetActive(true);
		}
		
		Point[0].spriteId = Point[0].GetSpriteIdByName(score % 10 + "y");
		Point[1].spriteId = Point[1].GetSpriteIdByName(score / 10 % 10 + "y");
		Point[2].spriteId = Point[2].GetSpriteIdByName(score / 100 % 10 + "y");
		Point[3].spriteId = Point[3].GetSpriteIdByName(score / 1000 % 10 + "y");
		Point[4].spriteId = Point[4].GetSpriteIdByName(score / 10000 % 10 + "y");
		
		Endparticle.SetActive(true);
		EndPopUp.SetActive(true);
		TGRank.gameObject.SetActive(true);
		Debug.Log(string.Format("Rank : {0}", MonoSingleton<DataSave>.inst.m_Ranking));
		if(Application.internetReachability != NetworkReachability.NotReachable)
			MonoSingleton<AdmobManager>.inst.AdmobInterstitial();
			
		// Rankings below 11 open the reward board; the timer is set to 10800 only when it is not
		// already positive, which also makes the next Awake show the replay board.
		if(MonoSingleton<DataSave>.inst.m_Ranking < 11) {
			Debug.Log("Show Reward Board");
			if(MonoSingleton<DataSave>.inst.TimeGameTimer <= 0) {
				MonoSingleton<DataSave>.inst.TimeGameTimer = 3600*3;
			}
			MonoSingleton<DataSave>.inst.iGainDollEventPoint_ = 10;
			RewardBoard.SetActive(true);
			RewardBack.SetActive(true);
			LTDescr d = LeanTween.scale(RewardBoard, new Vector3(1,1,1), 0.5f);
			d.setDelay(1.5f);
			d.setEase(LeanTweenType.easeOutBack);
			// The board's scale-in runs on estimated time, so it still plays if the time scale
			// changes.
			d.setUseEstimatedTime(true);
		}
	}

	/// <summary>
	/// No caller is shown here; the name suggests a button hooked up by message.
	/// </summary>
	void GetRewardButtonClicked() {
		StartCoroutine(GetRewards());
	}

	/// <summary>
	/// Claims the bonus, waits one second, then calls Btn_Back on the option object.
	/// </summary>
	IEnumerator GetRewards() {
		RewardBoard.GetComponent<RankingBonus>().BonusGetBtn();
		yield return new WaitForSeconds(1);
		_Option.Btn_Back();
	}
	
	/// <summary>
	/// Kept in a field so the load started below stays reachable after the coroutine yields on it.
	/// </summary>
	AsyncOperation async;
	/// <summary>
	/// Saves, shows the loading screen, frees unused assets and runs a garbage collection, then
	/// waits one second before loading the named scene asynchronously.
	/// </summary>
	IEnumerator StartLoading(string Scene) {
		MonoSingleton<DataSave>.inst.GameSave();
		Loading.SetActive(true);
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
		yield return new WaitForSeconds(1);
		async = Application.LoadLevelAsync(Scene);
		yield return async;
	}

	static Dictionary<string, int> vb; 
}
