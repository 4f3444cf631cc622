/*
 * Runs the main store scene: it starts the background music and cloud animation, and queues the
 * start-up popups one after another. It also routes menu buttons to the shops, mini-games and the
 * mission purchase board, and starts scene loads through one shared loading coroutine. Fields
 * wired in the scene and the shared DataSave singleton hold the state, including the Starting flag
 * that blocks a second purchase or exit once a stage launch has begun. Awake builds the lock popup
 * and the flower-particle reference before Start's popup sequence and the button handlers use
 * them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IgaworksUnityPluginAOS;
using UnityEngine;
using BraroRa;

public class StoreManager : MonoSingleton<StoreManager>
{
	/// <summary>
	/// Static, so it outlives scene reloads; Start adds one each time it runs to the end.
	/// </summary>
	private static int RubyEventCount = 0;
	
	public GameObject MissionBoard;

	public GameObject MissionBuyBoard;

	public tk2dSprite MissionBuyDDungImg;

	/// <summary>
	/// Holds the level load begun by StartLoading.
	/// </summary>
	private AsyncOperation async;

	public ContentsScipts BuyMissionStage;

	public GameObject Loading;

	public StoreFastSell StoreFastBoard;

	/// <summary>
	/// Stores which shop was chosen here; FastSell instead writes DataSave.SelectShop and
	/// StoreFastBoard.ShopNumber.
	/// </summary>
	public int SelectShop;

	/// <summary>
	/// Each shop's tk2dUIItem is hooked to FastSell in Start, and the GameObject name must parse as
	/// that shop's index.
	/// </summary>
	public ShopManager[] Shop;

	public tk2dUIProgressBar RunWayBtn;

	public GameObject BackBoard;

	/// <summary>
	/// Digit sprites for the mission price, with index 0 as the ones digit; the code indexes up to
	/// 5, so at least six entries are needed.
	/// </summary>
	public tk2dSprite[] PlayMoney;

	public tk2dSpriteAnimator Cloud;

	public AudioClip[] BGM;

	public AudioClip GaugeUpClip;

	public GameObject TitleCloud;

	public AudioClip ShopOpen;

	public GameObject ShopBox;

	public RankGame RankGameScript;

	public GameObject Car;

	public AudioClip WindowAudio;

	public GameObject FreeOfferwel;

	public GameObject FreeRoullet;

	public GameObject FreeHand;

	public GameObject BonusRouletteBoard;

	public GameObject MoreApps;

	public GameObject GooglePlayServices;

	public GameObject FaceBookObject;

	public GameObject FacebookButton;

	public GameObject FacebookNotifier;

	public Transform ITEMSHOP;

	public GameObject NewYearEvent;

	public GameObject DollEventObject;

	public GameObject DollEventButton;

	public GameObject GooglePlayButton;

	public GameObject TalkButton;

	public GameObject PostDDung;

	public tk2dTextMesh FullShopNoti;

	public GameObject FullShopNotiObject;

	public GameObject StarBoard;

	public GameObject CouponPopup;

	/// <summary>
	/// Found by path in Awake; it may stay null, so every toggle checks for null first. It is
	/// hidden while the mission board is open and shown again when it closes.
	/// </summary>
	public GameObject _flowerParticle;

	public GameObject _GlobalTree;

	public GameObject _ThaiTree;

	/// <summary>
	/// The lock popup fields are only built in Awake when ClearLevel is below 20, and PopupOpen and
	/// PopupClose depend on them.
	/// </summary>
	protected GameObject _LockPopup;

	public GameObject _LockPopupMain;

	protected tk2dUIItem _LockPopupMainButton;

	protected SysFontText _LockPopupText;

	private tk2dSpriteCollectionData CollectionData;

	private string CollectionName;

	public tk2dSprite[] RunwayMissionCount;

	public GameObject AcademyBtn;

	/// <summary>
	/// Set when a stage launch begins, so Btn_BuyStage cannot charge twice and
	/// Btn_MissionBuyBoardExit is ignored. Nothing in this class clears it again.
	/// </summary>
	public bool Starting;

	private int[] LevelList = new int[5];

	public int ClearLevel;

	public AudioClip BtnSound;

	public bool postOn;

	/// <summary>
	/// Shared scene-change path: reset ads, save progress, show the loading overlay, free memory,
	/// then load the scene asynchronously. The 0.4 s and 1 s pauses come before the load starts, so
	/// a button press shows the overlay about 0.4 s later and the load begins about a second after
	/// that.
	/// </summary>
	private IEnumerator StartLoading(string SceneName)
	{
		MonoSingleton<AdmobManager>.inst.ResetAD();
		yield return new WaitForSeconds(0.4f);
		MonoSingleton<DataSave>.inst.GameSave();
		Loading.SetActive(true);
		GC.Collect();
		Resources.UnloadUnusedAssets();
		yield return new WaitForSeconds(1f);
		async = Application.LoadLevelAsync(SceneName);
		yield return async;
	}

	private void Awake()
	{
		// Awake prepares scene objects before Start runs its popup sequence.
		GalsafenDebug.Log("* Main start at: " + Time.realtimeSinceStartup);
		Time.timeScale = 1f;
		if (MonoSingleton<DataSave>.inst.b_BonusChance)
		{
			FreeHand.SetActive(true);
			FreeRoullet.SetActive(true);
			FreeOfferwel.SetActive(false);
		}
		if (GameObject.Find("BG") != null && GameObject.Find("BG/SpringTree/CFXM3_Snow") != null)
		{
			_flowerParticle = GameObject.Find("BG/SpringTree/CFXM3_Snow").gameObject;
		}
		// The lock popup is only needed while some mini-game or rank mode can still be locked,
		// meaning below clear level 20, so it is not built for players past that level.
		if (MonoSingleton<DataSave>.inst.ClearLevel < 20)
		{
			_LockPopup = UnityEngine.Object.Instantiate(Resources.Load("LockPopup")) as GameObject;
			_LockPopupMain = _LockPopup.transform.FindChild("MainObject").gameObject;
			_LockPopupMainButton = _LockPopupMain.GetComponent<tk2dUIItem>();
			_LockPopupText = _LockPopupMain.transform.FindChild("SYSFONT/TEXT").GetComponent<SysFontText>();
			// Clicking anywhere on the popup body closes it.
			_LockPopupMainButton.OnClick += PopupClose;
			_LockPopupMain.SetActive(false);
		}
		// The rank manager is created only if no clone exists yet, so returning to this scene does
		// not add a second one.
		if (GameObject.Find("GoogleRankManager(Clone)") == null)
		{
			UnityEngine.Object.Instantiate(Resources.Load("GoogleRankManager"));
		}
		// These two are set the same way on every run: the global tree is hidden and the other
		// tree shown.
		_GlobalTree.SetActive(false);
		_ThaiTree.SetActive(true);
		// The doll event button needs an active event state and either a Korean system language or
		// language code 2.
		if (MonoSingleton<DataSave>.inst.iDollEventState_ > 0 && (Application.systemLanguage == SystemLanguage.Korean || MonoSingleton<DataSave>.inst.iLangCode == 2))
		{
			DollEventButton.SetActive(true);
		}
	}

	/// <summary>
	/// Moves the shared item board from DataSave under the ITEMSHOP anchor at a fixed offset, then
	/// slides the anchor into view over 0.5 s.
	/// </summary>
	private void ITEMSHOPOPEN()
	{
		BtnaudioPlay();
		GameObject itemBoard = MonoSingleton<DataSave>.inst.ItemBoard.gameObject;
		itemBoard.SetActive(true);
		itemBoard.transform.parent = ITEMSHOP;
		itemBoard.transform.localPosition = new Vector3(0f, -13.8f, 1f);
		LeanTween.move(ITEMSHOP.gameObject, new Vector3(0f, 12f, -1f), 0.5f);
		BackBoard.SetActive(true);
	}

	private void ShopButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ShopBoard.GetComponent<ShopScript>().OpenItemShopClicked();
	}

	private void Btn_AcademySchool()
	{
		BackBoard.SetActive(true);
		MissionBoard.SetActive(true);
		if (_flowerParticle != null)
		{
			_flowerParticle.SetActive(false);
		}
	}

	public void AcaMissionBoardOn()
	{
		BtnaudioPlay();
		BackBoard.SetActive(true);
		MissionBoard.SetActive(true);
		if (_flowerParticle != null)
		{
			_flowerParticle.SetActive(false);
		}
	}

	/// <summary>
	/// Coroutine that picks the game scene from the current level. Levels above 272 load
	/// GameScene2, so 272 loads GameScene and 273 loads GameScene2. When Btn_BuyStage starts this,
	/// Starting is already true, so the load begins about a second later, after the coin animation
	/// Btn_BuyStage started.
	/// </summary>
	private IEnumerator Btn_Academy()
	{
		if (Starting)
		{
			yield return new WaitForSeconds(1f);
		}
		Starting = true;
		int LevelNum = MonoSingleton<LevelManager>.inst.Level();
		if (LevelNum > 272)
		{
			StartCoroutine("StartLoading", "GameScene2");
		}
		else
		{
			StartCoroutine("StartLoading", "GameScene");
		}
	}

	/// <summary>
	/// Closes the mission board, its black backdrop and the banner ad, and turns the flower
	/// particles back on.
	/// </summary>
	public void Btn_MissionBoardExit()
	{
		BtnaudioPlay();
		MonoSingleton<AdmobManager>.inst.BannerClose();
		BackBoard.SetActive(false);
		MissionBoard.GetComponent<MissionBoardManager>().BlackBG.SetActive(false);
		MissionBoard.SetActive(false);
		if (_flowerParticle != null)
		{
			_flowerParticle.SetActive(true);
		}
	}

	public void Btn_MapOn()
	{
		BtnaudioPlay();
		BackBoard.SetActive(true);
		UnityEngine.Object.Instantiate(Resources.Load("RunwayMap") as GameObject);
	}

	public void Start_Runway()
	{
		MonoSingleton<LevelManager>.inst.eRankMode = RankMode.eNone;
		StartCoroutine("StartLoading", "RunwayScene");
	}

	public void RankGame()
	{
		StartCoroutine("StartLoading", "RankGame");
	}

	/// <summary>
	/// MiniGameLock[2] gates this game. On first entry the SpeedBoard pref is 0, so a tutorial
	/// board is shown instead of loading; BoxGameGo loads without either check.
	/// </summary>
	public void Go_BoxGame()
	{
		if (!MonoSingleton<DataSave>.inst.MiniGameLock[2])
		{
			MonoSingleton<StoreManager>.inst.BtnaudioPlay();
			if (PlayerPrefs.GetInt("SpeedBoard", 0) == 0)
			{
				UnityEngine.Object.Instantiate(Resources.Load("TutoBoardSpeed"));
			}
			else
			{
				StartCoroutine("StartLoading", "BoxGameScene");
			}
		}
	}

	public void BoxGameGo()
	{
		StartCoroutine("StartLoading", "BoxGameScene");
	}

	/// <summary>
	/// Opens the rank mode board; TimeGameGO is the direct scene load.
	/// </summary>
	private void TimeGame()
	{
		MonoSingleton<DataSave>.inst.RankModeBoard.GetComponent<RankModeScript>().OpenButtonClicked();
	}

	public void TimeGameGO()
	{
		StartCoroutine("StartLoading", "TimeGame");
	}

	/// <summary>
	/// Same pattern as Go_Box game, using MiniGameLock[0] and the MemBoard pref.
	/// </summary>
	public void Go_Card()
	{
		if (!MonoSingleton<DataSave>.inst.MiniGameLock[0])
		{
			MonoSingleton<StoreManager>.inst.BtnaudioPlay();
			if (PlayerPrefs.GetInt("MemBoard", 0) == 0)
			{
				UnityEngine.Object.Instantiate(Resources.Load("TutoBoardMem"));
			}
			else
			{
				StartCoroutine("StartLoading", "CardScene");
			}
		}
	}

	public void CardGameGO()
	{
		StartCoroutine("StartLoading", "CardScene");
	}

	/// <summary>
	/// In the Store scene, the gold popup is skipped while the fast-sell board is open or coins are
	/// still animating.
	/// </summary>
	private void GoldPopUpOn()
	{
		if (Application.loadedLevelName == "Store")
		{
			if (MonoSingleton<StoreManager>.inst.StoreFastBoard.gameObject.activeSelf)
			{
				return;
			}
			if (MonoSingleton<MoneyInfo>.inst.b_CoinMove)
			{
				return;
			}
		}
		MonoSingleton<DataSave>.inst.GoldPopUp();
	}

	/// <summary>
	/// Opens the purchase board for one mission stage. It may show an interstitial ad, fills in the
	/// stage image and price digits, and either shows the board or shows the full-shop notice in
	/// its place. DDungNum picks the sprite inside the stage's collection; Data is not read.
	/// </summary>
	public void Btn_MissionBuyBoardOn(int Data, int DDungNum, ContentsScipts BuyStage)
	{
		// An interstitial is tried on every third or later opening while ads are enabled and the
		// device is online. If none is loaded, ads are reset and the counter keeps rising, so the
		// next opening tries again.
		MonoSingleton<DataSave>.inst.m_AdOnCount++;
		if (PlayerPrefs.GetInt("noad", 0) != 1 && Application.internetReachability != 0 && MonoSingleton<DataSave>.inst.m_AdOnCount >= 3)
		{
			if (MonoSingleton<AdmobManager>.inst.isLoad())
			{
				MonoSingleton<AdmobManager>.inst.AdmobInterstitial();
				MonoSingleton<DataSave>.inst.m_AdOnCount = 0;
			}
			else
			{
				MonoSingleton<AdmobManager>.inst.ResetAD();
			}
		}
		BackBoard.SetActive(true);
		BuyMissionStage = BuyStage;
		int openShopCount = 0;
		// Counts shops with nonzero ShopMoney; the notice setting from the last pass is the one
		// that stays, so it is active only when all six shops hold money.
		for (int i = 0; i < 6; i++)
		{
			if (MonoSingleton<DataSave>.inst.ShopInfo[i].ShopMoney != 0)
			{
				openShopCount++;
			}
			if (openShopCount == 6)
			{
				FullShopNotiObject.SetActive(true);
			}
			else
			{
				FullShopNotiObject.SetActive(false);
			}
		}
		MonoSingleton<DataSave>.inst.MissionContents = BuyStage.name;
		CollectionData = Resources.Load(MonoSingleton<DataSave>.inst.GetCollectionName(BuyStage.iStage), typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
		MissionBuyDDungImg.SetSprite(CollectionData, DDungNum);
		int buyCloth = MonoSingleton<DataSave>.inst.BuyCloth;
		for (int j = 0; j < PlayMoney.Length; j++)
		{
			PlayMoney[j].gameObject.SetActive(true);
		}
		// Price is split into one digit sprite per place, and unused high places are hidden.
		// Example: 850 sets [2]="8y", [1]="5y", [0]="0y" and hides [3] onward; 1234 sets [3]="1y",
		// [2]="2y", [1]="3y", [0]="4y" and hides [4] and [5].
		if (buyCloth < 1000)
		{
			for (int k = 3; k < PlayMoney.Length; k++)
			{
				PlayMoney[k].gameObject.SetActive(false);
			}
			PlayMoney[2].spriteId = PlayMoney[2].GetSpriteIdByName(buyCloth / 100 + "y");
			PlayMoney[1].spriteId = PlayMoney[1].GetSpriteIdByName(buyCloth / 10 % 10 + "y");
			PlayMoney[0].spriteId = PlayMoney[0].GetSpriteIdByName(buyCloth % 10 + "y");
		}
		else if (buyCloth < 10000)
		{
			for (int l = 4; l < PlayMoney.Length; l++)
			{
				PlayMoney[l].gameObject.SetActive(false);
			}
			PlayMoney[3].spriteId = PlayMoney[3].GetSpriteIdByName(buyCloth / 1000 + "y");
			PlayMoney[2].spriteId = PlayMoney[2].GetSpriteIdByName(buyCloth / 100 % 10 + "y");
			PlayMoney[1].spriteId = PlayMoney[1].GetSpriteIdByName(buyCloth / 10 % 10 + "y");
			PlayMoney[0].spriteId = PlayMoney[0].GetSpriteIdByName(buyCloth % 10 + "y");
		}
		else if (buyCloth < 100000)
		{
			PlayMoney[5].gameObject.SetActive(false);
			PlayMoney[4].spriteId = PlayMoney[4].GetSpriteIdByName(buyCloth / 10000 + "y");
			PlayMoney[3].spriteId = PlayMoney[3].GetSpriteIdByName(buyCloth / 1000 % 10 + "y");
			PlayMoney[2].spriteId = PlayMoney[2].GetSpriteIdByName(buyCloth / 100 % 10 + "y");
			PlayMoney[1].spriteId = PlayMoney[1].GetSpriteIdByName(buyCloth / 10 % 10 + "y");
			PlayMoney[0].spriteId = PlayMoney[0].GetSpriteIdByName(buyCloth % 10 + "y");
		}
		MissionBoard.SetActive(false);
		if (_flowerParticle != null)
		{
			_flowerParticle.SetActive(true);
		}
		if (!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			MonoSingleton<DataSave>.inst.audio.Play();
		}
		if (Application.internetReachability != 0 && PlayerPrefs.GetInt("noad", 0) != 1)
		{
			MonoSingleton<AdmobManager>.inst.BannerOn();
		}
		// When every shop is full, the buy board stays hidden behind the notice; FullshopnotiOff
		// brings it back.
		if (FullShopNotiObject.activeSelf)
		{
			MissionBuyBoard.SetActive(false);
			return;
		}
		MissionBuyBoard.SetActive(true);
		// A new star board is created under the buy board on each call, scaled to half size.
		StarBoard = UnityEngine.Object.Instantiate(Resources.Load("StarBoard")) as GameObject;
		StarBoard.transform.parent = MissionBuyBoard.transform;
		StarBoard.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
		StarBoard.transform.localPosition = Vector3.zero.sYZ(-5f, -2f);
	}

	/// <summary>
	/// Goes back from the buy board to the mission board, unless a launch has already started.
	/// </summary>
	public void Btn_MissionBuyBoardExit()
	{
		if (!Starting)
		{
			MonoSingleton<AdmobManager>.inst.ResetAD();
			MonoSingleton<AdmobManager>.inst.BannerClose();
			MissionBuyBoard.SetActive(false);
			Resources.UnloadUnusedAssets();
			MissionBoard.SetActive(true);
			if (_flowerParticle != null)
			{
				_flowerParticle.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Buys the selected stage if the player has enough money, otherwise sends them to the gold
	/// popup with missionStart set. The banner is closed first unless the noad pref is 1.
	/// </summary>
	private void Btn_BuyStage()
	{
		int noAd = PlayerPrefs.GetInt("noad", 0);
		if (noAd != 1)
		{
			MonoSingleton<AdmobManager>.inst.BannerClose();
		}
		if (!Starting)
		{
			if (MonoSingleton<DataSave>.inst.MoneyNum() >= MonoSingleton<DataSave>.inst.BuyCloth)
			{
				// Set before the coroutines start, so a second tap during the delay does nothing.
				Starting = true;
				StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(15, MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position, new Vector3(-0.2f, -14.5f, -35f)));
				// Deducts BuyCloth before the level load in Btn_Academy starts.
				MonoSingleton<MoneyInfo>.inst.MoneyChange(-MonoSingleton<DataSave>.inst.BuyCloth);
				StartCoroutine("Btn_Academy");
			}
			else
			{
				MissionBuyBoard.SetActive(false);
				BackBoard.SetActive(false);
				MonoSingleton<MissionBoardManager>.inst.BlackBG.SetActive(false);
				MonoSingleton<DataSave>.inst.missionStart = true;
				MonoSingleton<DataSave>.inst.GoldPopUp();
			}
		}
	}

	/// <summary>
	/// Endless loop: play the cloud animation for 0.6 s, hide and rewind it, wait a random 0.1 to 1
	/// s, then show it again.
	/// </summary>
	private IEnumerator cloudEvent()
	{
		while (true)
		{
			Cloud.Play();
			yield return new WaitForSeconds(0.6f);
			Cloud.gameObject.SetActive(false);
			Cloud.StopAndResetFrame();
			yield return new WaitForSeconds(UnityEngine.Random.Range(0.1f, 1f));
			Cloud.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Start runs as a coroutine: it does immediate scene setup, then shows each start-up popup in
	/// turn and waits until it closes before moving on.
	/// </summary>
	private IEnumerator Start()
	{
		base.audio.clip = BGM[UnityEngine.Random.Range(0, BGM.Length)];
		base.audio.Play();
		Adbrix.firstTimeExperience("Store");
		Adbrix.retention("Store");
		MonoSingleton<GoogleAnalytics>.inst.googleAnalytics.LogScreen("Store");
		MonoSingleton<GoogleAnalytics>.inst.googleAnalytics.LogTiming(new TimingHitBuilder().SetTimingCategory("Store"));
		// Waits for friend info for at most about 2 s. It polls every 0.3 s while the timer is at
		// most 2, which is seven waits or about 2.1 s, and stops early once loading is done.
		if (FaceBookObject != null && MonoSingleton<DataSave>.inst.GetShopOpenCount(0) != 0)
		{
			FacebookScript facebookScript = FaceBookObject.transform.parent.GetComponent<FacebookScript>();
			facebookScript.GetFriendInfos();
			for (float timer = 0f; timer <= 2f && !facebookScript.bGetFriendInfoComplete_; timer += 0.3f)
			{
				yield return new WaitForSeconds(0.3f);
			}
		}
		ClearLevel = MonoSingleton<DataSave>.inst.ClearLevel;
		// A nonzero CurPlayLevel left from an earlier session is sent as a StageCrash log with the
		// device id and that level, then cleared so it is only reported once. Without a connection
		// it is kept for a later visit.
		int lastPlayLevel_ = PlayerPrefs.GetInt("CurPlayLevel", 0);
		if (lastPlayLevel_ != 0 && Application.internetReachability != 0)
		{
			Hashtable json = new Hashtable();
			json.Add("LogType", "StageCrash");
			json.Add("UDID", SystemInfo.deviceUniqueIdentifier);
			json.Add("PlayLevel", lastPlayLevel_);
			Utils.SendLog(json);
			PlayerPrefs.SetInt("CurPlayLevel", 0);
		}
		// Shop 0 never opened means first visit: shop 1 gets its b001 sprite, buoy and open
		// button, the car is hidden, and the title cloud becomes clickable.
		if (MonoSingleton<DataSave>.inst.ShopInfo[0].ShopOpenCount == 0)
		{
			Shop[1].MainShop.spriteId = Shop[1].MainShop.GetSpriteIdByName("b001");
			Shop[1].buoy.SetActive(true);
			Shop[1].StoreOpen.gameObject.SetActive(true);
			Car.SetActive(false);
		}
		if (MonoSingleton<DataSave>.inst.ShopInfo[0].ShopOpenCount == 0)
		{
			TitleCloud.collider.enabled = true;
		}
		// Coming back from a stage with b_MissionBoard set reopens the mission board at once; the
		// flag is cleared further down.
		if (MonoSingleton<DataSave>.inst.b_MissionBoard)
		{
			TitleCloud.SetActive(false);
			Btn_AcademySchool();
		}
		FullShopNoti.transform.FindChild("SYSFONT").gameObject.SetActive(false);
		FullShopNoti.font = MonoSingleton<DataSave>.inst.TextFontData;
		if (MonoSingleton<DataSave>.inst.LanguageData == "eng")
		{
			FullShopNoti.LineSpacing = -0.5f;
		}
		FullShopNoti.SetText(Lang.Get("FULLSHOP_INFO"));
		StartCoroutine("cloudEvent");
		// Handlers are added in Start, so each shop click reaches FastSell once per scene load.
		for (int i = 0; i < Shop.Length; i++)
		{
			Shop[i].GetComponent<tk2dUIItem>().OnClickUIItem += FastSell;
		}
		MonoSingleton<DataSave>.inst.b_MissionBoard = false;
		CollectionName = MonoSingleton<DataSave>.inst.GetCollectionName(MonoSingleton<LevelManager>.inst.Stage());
		CheckRemainGoldpin();
		// After a second, if the clear level is exactly 5, 10, 15 or 20, Start waits while the
		// matching mini-game lock is still set. For 20 it also waits only while iRankModeState_ is
		// 1.
		yield return new WaitForSeconds(1f);
		if (ClearLevel == 5)
		{
			MonoSingleton<DataSave>.inst.MiniGameLock[0] = false;
			while (MonoSingleton<DataSave>.inst.MiniGameLock[0])
			{
				yield return new WaitForSeconds(0.3f);
			}
		}
		if (ClearLevel == 10)
		{
			while (MonoSingleton<DataSave>.inst.MiniGameLock[1])
			{
				yield return new WaitForSeconds(0.3f);
			}
		}
		if (ClearLevel == 15)
		{
			while (MonoSingleton<DataSave>.inst.MiniGameLock[2])
			{
				yield return new WaitForSeconds(0.3f);
			}
		}
		if (ClearLevel == 20)
		{
			while (MonoSingleton<DataSave>.inst.MiniGameLock[3] && MonoSingleton<DataSave>.inst.iRankModeState_ == 1)
			{
				yield return new WaitForSeconds(0.3f);
			}
		}

		// The ROOKIE button pulses when the NewYear2015 pref is 0 and a reached milestone is
		// unclaimed. Example: ClearLevel 60 with ROOKIE_LEVEL50 set but ROOKIE_LEVEL10 at 0
		// pulses; ClearLevel 8 never does.
		if ((PlayerPrefs.GetInt("NewYear2015", 0) == 0) && ((ClearLevel >= 100 && (PlayerPrefs.GetInt("ROOKIE_LEVEL100", 0) == 0 || PlayerPrefs.GetInt("ROOKIE_LEVEL50", 0) == 0 || PlayerPrefs.GetInt("ROOKIE_LEVEL10", 0) == 0)) || (ClearLevel >= 50 && ClearLevel < 100 && (PlayerPrefs.GetInt("ROOKIE_LEVEL50", 0) == 0 || PlayerPrefs.GetInt("ROOKIE_LEVEL10", 0) == 0)) || (ClearLevel >= 10 && ClearLevel < 50 && PlayerPrefs.GetInt("ROOKIE_LEVEL10", 0) == 0)))
		{
			GameObject GameObejct_ = GameObject.Find("LEFT_UI/ROOKIE");
			LeanTween.scale(GameObejct_, Vector3.one.sXY(1.1f, 1.1f), 0.3f).setLoopPingPong();
		}
		// Only when online: after a game clear the review prompt appears once, as long as the
		// review pref is unset. Otherwise the ruby review prompt appears if its flag and pref
		// allow it.
		if (Application.internetReachability != 0)
		{
			if (MonoSingleton<DataSave>.inst.b_GameClear)
			{
				if (PlayerPrefs.GetInt("review", 0) == 0)
				{
					MonoSingleton<DataSave>.inst.b_GameClear = false;
					UnityEngine.Object.Instantiate(Resources.Load("Review"));
				}
			}
			else if (MonoSingleton<DataSave>.inst.b_ReviewRuby && PlayerPrefs.GetInt("ReviewRuby", 0) == 0)
			{
				MonoSingleton<DataSave>.inst.b_ReviewRuby = false;
				UnityEngine.Object.Instantiate(Resources.Load("ReviewRuby"));
			}
		}
		if (DollEventObject != null)
		{
			DollEventObject.GetComponent<DollEventScript>().Do();
		}
		// The link popups, then attendance and then the friend-count reward each open in turn, and
		// this coroutine polls every 0.3 s until the popup's MainObject is inactive, so only one
		// shows at a time.
		if (MonoSingleton<DataSave>.inst.KakaoLinkBoard != null)
		{
			MonoSingleton<DataSave>.inst.KakaoLinkBoard.GetComponent<KakaoLinkManager>().OpenPopup();
			GameObject KakaoLinkBoardMain = MonoSingleton<DataSave>.inst.KakaoLinkBoard.transform.FindChild("MainObject").gameObject;
			while (KakaoLinkBoardMain.activeSelf)
			{
				yield return new WaitForSeconds(0.3f);
			}
		}
		if (MonoSingleton<DataSave>.inst.GlobalLinkBoard != null)
		{
			MonoSingleton<DataSave>.inst.GlobalLinkBoard.GetComponent<GlobalLinkManager>().OpenPopup();
			GameObject GlobalLinkBoardMain = MonoSingleton<DataSave>.inst.GlobalLinkBoard.transform.FindChild("MainObject").gameObject;
			while (GlobalLinkBoardMain.activeSelf)
			{
				yield return new WaitForSeconds(0.3f);
			}
		}
		if (MonoSingleton<DataSave>.inst.GetShopOpenCount(0) != 0 && Application.internetReachability != 0)
		{
			if (MonoSingleton<DataSave>.inst.AttendBoard == null)
			{
				Debug.Log("AttendBoard is null");
			}
			else
			{
				MonoSingleton<DataSave>.inst.AttendBoard.GetComponent<AttendScript>().CheckDailyReward();
				Transform AttendMain = MonoSingleton<DataSave>.inst.AttendBoard.transform.Find("MainObject");
				if (AttendMain == null)
				{
					Debug.Log("Attend Main is null");
				}
				else
				{
					while (AttendMain.gameObject.activeSelf)
					{
						yield return new WaitForSeconds(0.3f);
					}
				}
			}
		}
		if (MonoSingleton<DataSave>.inst.GetShopOpenCount(0) != 0 && FaceBookObject != null)
		{
			FacebookScript facebookScript = FaceBookObject.transform.parent.GetComponent<FacebookScript>();
			facebookScript.CheckFriendCount();
			// No time limit here, unlike the friend-info wait above; Start stays here until the
			// reward check reports complete.
			while (!facebookScript.bCheckRewardComplete_)
			{
				yield return new WaitForSeconds(0.3f);
			}
		}
		yield return new WaitForSeconds(0.1f);
		// The tutorial comes last on a first visit, after the other popups.
		if (MonoSingleton<DataSave>.inst.ShopInfo[0].ShopOpenCount == 0)
		{
			UnityEngine.Object.Instantiate(Resources.Load("Tutorial"));
		}
		yield return new WaitForSeconds(0.1f);
		TitleCloud.SetActive(false);
		RubyEventCount++;
	}

	/// <summary>
	/// Converts leftover gold pins to rubies at 5 each, once per save. For example, 7 pins give 35
	/// rubies. With no pins, it only marks the conversion as done.
	/// </summary>
	private void CheckRemainGoldpin()
	{
		if (!MonoSingleton<DataSave>.inst.bGoldPinChanged_)
		{
			Debug.Log("Check remain goldpin");
			if (MonoSingleton<DataSave>.inst.GoldPinNumber > 0)
			{
				BackBoard.SetActive(true);
				int goldPinNumber = MonoSingleton<DataSave>.inst.GoldPinNumber;
				int iRewardRuby = goldPinNumber * 5;
				GameObject goldpinPopup = UnityEngine.Object.Instantiate(Resources.Load("GoldpinChange", typeof(GameObject))) as GameObject;
				goldpinPopup.transform.Find("goldpin/Number").GetComponent<tk2dTextMesh>().text = goldPinNumber.ToString();
				goldpinPopup.transform.Find("ruby/Number").GetComponent<tk2dTextMesh>().text = iRewardRuby.ToString();
				tk2dTextMesh goldpinText = goldpinPopup.transform.Find("TextMesh").GetComponent<tk2dTextMesh>();
				goldpinText.font = MonoSingleton<DataSave>.inst.TextFontData;
				goldpinText.SetText(Lang.Get("CHANGE_GOLDPIN"));
				tk2dTextMesh goldpinTextShadow = goldpinPopup.transform.Find("TextMesh/TextMesh").GetComponent<tk2dTextMesh>();
				goldpinTextShadow.font = MonoSingleton<DataSave>.inst.TextFontData;
				goldpinTextShadow.SetText(Lang.Get("CHANGE_GOLDPIN"));
				if (MonoSingleton<DataSave>.inst.LanguageData == "eng")
				{
					goldpinText.LineSpacing = -0.5f;
					goldpinText.scale = new Vector3(1.1f, 1.1f, 1f);
					goldpinTextShadow.LineSpacing = -0.5f;
					goldpinTextShadow.scale = new Vector3(1.1f, 1.1f, 1f);
				}
				tk2dSprite nextSprite = goldpinPopup.transform.Find("BtnPink/Text").GetComponent<tk2dSprite>();
				nextSprite.spriteId = nextSprite.GetSpriteIdByName(Lang.GetFileName("next", string.Empty));
				// The reward is only granted on clicking the popup's button, which saves the done
				// flag and a zero pin count to PlayerPrefs, animates and adds the rubies, removes
				// the pins and destroys the popup.
				goldpinPopup.transform.Find("BtnPink").GetComponent<tk2dUIItem>().OnClick += delegate
				{
					MonoSingleton<DataSave>.inst.bGoldPinChanged_ = true;
					PlayerPrefs.SetInt("GoldPinChanged", Convert.ToInt32(MonoSingleton<DataSave>.inst.bGoldPinChanged_));
					PlayerPrefs.SetInt("GoldPinNumber", 0);
					MonoSingleton<RubyInfo>.inst.RubyMove(30, goldpinPopup.transform.Find("ruby").position, new Vector3(2f, 19f, 0f));
					MonoSingleton<RubyInfo>.inst.RubyChange(iRewardRuby, false);
					MonoSingleton<GoldPinInfo>.inst.FastGoldPinChange(-goldPinNumber);
					BackBoard.SetActive(false);
					nextSprite = null;
					goldpinText = null;
					goldpinTextShadow = null;
					UnityEngine.Object.Destroy(goldpinPopup);
				};
			}
			else
			{
				MonoSingleton<DataSave>.inst.bGoldPinChanged_ = true;
				PlayerPrefs.SetInt("GoldPinChanged", Convert.ToInt32(MonoSingleton<DataSave>.inst.bGoldPinChanged_));
			}
		}
	}

	/// <summary>
	/// Shop index comes from the clicked item's name, which must be an integer string. A running
	/// shop, with nonzero ShopTime, opens the fast-sell board. An empty shop with no money and
	/// fewer than 7 openings goes to the shop purchase flow. Any other state does nothing.
	/// </summary>
	private void FastSell(tk2dUIItem Btn)
	{
		StoreFastBoard.ShopNumber = int.Parse(Btn.name);
		MonoSingleton<DataSave>.inst.SelectShop = int.Parse(Btn.name);
		if (MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(Btn.name)].ShopTime != 0)
		{
			if (!MonoSingleton<DataSave>.inst.b_SBGX)
			{
				base.audio.Play();
			}
			StoreFastBoard.gameObject.SetActive(true);
		}
		else if (MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(Btn.name)].ShopTime == 0 && MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(Btn.name)].ShopMoney == 0 && MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(Btn.name)].ShopOpenCount < 7)
		{
			MonoSingleton<DataSave>.inst.OpenBuyShop();
		}
	}

	/// <summary>
	/// Tutorial version of the buy board: fixed level 1, price 1000, money 2000 and time 300, and
	/// the first sprite of DDUNG01. There is no ad, full-shop check or star board. The price 1000
	/// shows as [3]="1y" and "0y" on [2] to [0].
	/// </summary>
	public void TutoMissionBoardOn()
	{
		MonoSingleton<LevelManager>.inst.SetLevel(1, true);
		MonoSingleton<DataSave>.inst.BuyCloth = 1000;
		MonoSingleton<DataSave>.inst.SelectMoney = 2000;
		MonoSingleton<DataSave>.inst.SelectTime = 300;
		MonoSingleton<DataSave>.inst.m_AdOnCount++;
		BackBoard.SetActive(true);
		MonoSingleton<DataSave>.inst.MissionContents = "1-0";
		CollectionName = "DDUNG01";
		CollectionData = Resources.Load(CollectionName, typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
		MissionBuyDDungImg.SetSprite(CollectionData, 0);
		int buyCloth = MonoSingleton<DataSave>.inst.BuyCloth;
		for (int i = 0; i < PlayMoney.Length; i++)
		{
			PlayMoney[i].gameObject.SetActive(true);
		}
		if (buyCloth < 1000)
		{
			for (int j = 3; j < PlayMoney.Length; j++)
			{
				PlayMoney[j].gameObject.SetActive(false);
			}
			PlayMoney[2].spriteId = PlayMoney[2].GetSpriteIdByName(buyCloth / 100 + "y");
			PlayMoney[1].spriteId = PlayMoney[1].GetSpriteIdByName(buyCloth / 10 % 10 + "y");
			PlayMoney[0].spriteId = PlayMoney[0].GetSpriteIdByName(buyCloth % 10 + "y");
		}
		else if (buyCloth < 10000)
		{
			for (int k = 4; k < PlayMoney.Length; k++)
			{
				PlayMoney[k].gameObject.SetActive(false);
			}
			PlayMoney[3].spriteId = PlayMoney[3].GetSpriteIdByName(buyCloth / 1000 + "y");
			PlayMoney[2].spriteId = PlayMoney[2].GetSpriteIdByName(buyCloth / 100 % 10 + "y");
			PlayMoney[1].spriteId = PlayMoney[1].GetSpriteIdByName(buyCloth / 10 % 10 + "y");
			PlayMoney[0].spriteId = PlayMoney[0].GetSpriteIdByName(buyCloth % 10 + "y");
		}
		else if (buyCloth < 100000)
		{
			PlayMoney[5].gameObject.SetActive(false);
			PlayMoney[4].spriteId = PlayMoney[4].GetSpriteIdByName(buyCloth / 10000 + "y");
			PlayMoney[3].spriteId = PlayMoney[3].GetSpriteIdByName(buyCloth / 1000 % 10 + "y");
			PlayMoney[2].spriteId = PlayMoney[2].GetSpriteIdByName(buyCloth / 100 % 10 + "y");
			PlayMoney[1].spriteId = PlayMoney[1].GetSpriteIdByName(buyCloth / 10 % 10 + "y");
			PlayMoney[0].spriteId = PlayMoney[0].GetSpriteIdByName(buyCloth % 10 + "y");
		}
		MissionBoard.SetActive(false);
		if (_flowerParticle != null)
		{
			_flowerParticle.SetActive(true);
		}
		if (!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			MonoSingleton<DataSave>.inst.audio.Play();
		}
		MissionBuyBoard.SetActive(true);
	}

	/// <summary>
	/// Every button sound passes through here, and it stays silent while b_SBGX is set.
	/// </summary>
	public void BtnaudioPlay()
	{
		if (!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			base.audio.PlayOneShot(BtnSound);
		}
	}

	private void NanooOpen()
	{
		Application.OpenURL("https://game.nanoo.so/ddung");
	}

	private void OfferWall()
	{
		Adpopcorn.openOfferwall();
	}

	private void MoreAppsBoardOn()
	{
		MoreApps.SetActive(true);
	}

	private void CouponButtonClicked()
	{
		BtnaudioPlay();
		CouponPopup.GetComponent<CouponScript>().Open();
	}

	public void SwimmingGame()
	{
		if (!MonoSingleton<DataSave>.inst.MiniGameLock[1])
		{
			MonoSingleton<StoreManager>.inst.BtnaudioPlay();
			if (PlayerPrefs.GetInt("SpeedBoard2", 0) == 0)
			{
				UnityEngine.Object.Instantiate(Resources.Load("TutoBoardSpeed2"));
			}
			else
			{
				StartCoroutine("StartLoading", "PoolGameScene");
			}
		}
	}

	public void SwimmingGameGo()
	{
		StartCoroutine("StartLoading", "PoolGameScene");
	}

	private void ShowPlayServices()
	{
		MonoSingleton<GoogleRank>.inst.ShowLeaderboardView();
	}

	/// <summary>
	/// Disables the roulette button before the scene load so it cannot be pressed again;
	/// BonusRouletteExitBtn enables it again.
	/// </summary>
	private void BonusRoulette()
	{
		FreeRoullet.collider.enabled = false;
		MonoSingleton<DataSave>.inst.RouletteCount = 1;
		StartCoroutine("StartLoading", "LevelRoulette");
	}

	public void BonusRouletteExitBtn()
	{
		BtnaudioPlay();
		FreeRoullet.collider.enabled = true;
		MonoSingleton<AdmobManager>.inst.BannerClose();
		BonusRouletteBoard.SetActive(false);
	}

	private void ShowLeaderBoard()
	{
		BtnaudioPlay();
		MonoSingleton<GoogleRank>.inst.ShowLeaderboardView();
	}

	private void ShowAchivements()
	{
		MonoSingleton<GoogleRank>.inst.ShowAchievementView();
	}

	public void PlayBoardExit()
	{
		BtnaudioPlay();
		GooglePlayServices.SetActive(false);
	}

	public void FullshopnotiOff()
	{
		MissionBuyBoard.SetActive(true);
		FullShopNotiObject.SetActive(false);
	}

	/// <summary>
	/// Level 20 uses the rank-game lock text and other levels use the mini-game text, with the
	/// level put into the format string.
	/// </summary>
	public void PopupOpen(int LockLevel)
	{
		if (LockLevel == 20)
		{
			_LockPopupText.Text = string.Format(Lang.Get("RANKGAME_LOCK"), LockLevel);
		}
		else
		{
			_LockPopupText.Text = string.Format(Lang.Get("MINIGAME_LOCK"), LockLevel);
		}
		BackBoard.SetActive(true);
		_LockPopupMain.SetActive(true);
	}

	public void PopupClose()
	{
		BackBoard.SetActive(false);
		_LockPopupMain.SetActive(false);
	}
}
