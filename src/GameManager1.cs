/*
 * Runs one match-three level from start to result: it lays out up to four mission slots, counts
 * what the player collects, decides win or loss, shows the result boards and loads the next scene.
 * Board code reports a collected piece through DesCountUp1 to DesCountUp4 or DesEventCount. That
 * call bumps the DesCount1 goal counter at once, and a pooled sprite flies to the slot, where
 * ObjectOff updates the digits when it lands. GameSuccess compares DesCount1, MissionCount1, the
 * panel counters, treasures and the remaining moves for the current GameType, sets isEnd and
 * starts FailBoardOn or SuccessBoardOn. The result coroutines log analytics, play jingles, award
 * stars and offer continues for rubies, retries for gold or a rewarded ad, and they route every
 * exit through StartLoading. Separate tween chains animate spiders, ghosts, hammers and a mouse
 * over board cells on request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using UnityEngine;
using BraroRa.Collections;

using IgaworksUnityPluginAOS;

// 메인게임을 관리하는 스크립트입니다.
public class GameManager1 : MonoSingleton<GameManager1>
{
    /// <summary>
    /// Shown by FailBoardOn; when a continue is bought it is tweened to Vector3.forward, collapsing
    /// x and y to zero, and only then deactivated.
    /// </summary>
    public GameObject FailBoard;
    /// <summary>
    /// Its activeSelf is the guard GameSuccess checks so SuccessBoardOn starts once; SuccessBoardOn
    /// also parents a freshly loaded StarBoard under it.
    /// </summary>
    public GameObject SuccessBoard;

    /// <summary>
    /// Turned on at random in FailBoardOn when retry ads are enabled, and turned off again in
    /// OnFinishRetryAd whatever the ad's result.
    /// </summary>
    public GameObject ADRetryBoard;

    /// <summary>
    /// Expected to hold a "Back" child and a "MainObject" child; Awake fills its localized texts
    /// and OpenContinuePopup scales MainObject up from zero.
    /// </summary>
    public GameObject ContinuePopup;

    public GameObject ExitSuccessBtn;

    /// <summary>
    /// Gets the stage sprite from CollectionData in Start and bounces from zero to full scale in
    /// EffAfter once the intro effect has shrunk away.
    /// </summary>
    public tk2dSprite miniDDung;

    /// <summary>
    /// Intro effect: Start spins it and then shrinks it to zero, and its completion triggers
    /// EffAfter.
    /// </summary>
    public GameObject eff;
    /// <summary>
    /// Looping background clip that every jingle coroutine and the continue flow switch back to
    /// after their own clip.
    /// </summary>
    public AudioClip bgm;
    public AudioClip failaudio;
    public AudioClip successadio;

    /// <summary>
    /// Source of MoveCount for the end-of-game checks and the star rating; MovePlus and MoveChange
    /// are forwarded to it.
    /// </summary>
    public Moves m_moveCheck;

    /// <summary>
    /// Level number digit sprites, index 0 the units, 1 the tens, 2 the hundreds; sprite names are
    /// the digit followed by "g".
    /// </summary>
    public tk2dSprite[] level;
    public int DesCount;
    public int MissionCount;
    public GameObject missionCheck;
    public GameObject mMissionCount;
    public tk2dSprite DesMission;
    /// <summary>
    /// SuccessBoardOn hides whichever of the first two entries is active, checking index 0 before
    /// index 1.
    /// </summary>
    public tk2dSprite[] DesNum;
    /// <summary>
    /// Both get the stage sprite from CollectionData: SDDUNG on the success board, RDDUNG when the
    /// reset board opens.
    /// </summary>
    public tk2dSprite SDDUNG;
    public tk2dSprite RDDUNG;
    /// <summary>
    /// Activated by StartLoading during the one-second wait before the async scene load.
    /// </summary>
    public GameObject Loading;
    /// <summary>
    /// Hidden with its ScaleTween off when the success board appears, then popped in by
    /// StarAnimFinished.
    /// </summary>
    public GameObject SellBtn;

    // 오브젝트 재활용에 사용합니다.
    public GameObject pf_Object;
    /// <summary>
    /// Pool of flying mission sprites built in Start over pf_Object; ObjectEvent and ObjectEvent2
    /// take nextFree from it, and the ObjectOff coroutines deactivate each one when it lands.
    /// </summary>
    private ObjectRecycler rc_Object;
    public Transform tRecyclerParents;

    /// <summary>
    /// Dark backdrop turned on behind the fail and success boards and turned off when a continue
    /// resumes play.
    /// </summary>
    public GameObject BlackBG;
    /// <summary>
    /// Swapped in for the success board by Btn_Exit and swapped back by Btn_NoSellBoard_Exit.
    /// </summary>
    public GameObject NoSellBoard;
    public GameObject ParticleObject;
    public GameObject NoMatchItem;

    /// <summary>
    /// Board controller; this class reads its board cells, its WinningConditions component, canMove
    /// and its move-settling flags.
    /// </summary>
    public GameManager gm;
    /// <summary>
    /// Sprite collection loaded in Start from the name DataSave gives for the current stage;
    /// miniDDung, SDDUNG and RDDUNG all take their sprite from it.
    /// </summary>
    private tk2dSpriteCollectionData CollectionData;
    private string CollectionName;
    /// <summary>
    /// Particle prefab spawned where each flying mission sprite lands.
    /// </summary>
    public GameObject MissionParticle;

    private int Stage;
    private string StageName;

    public AudioClip effclip;
    public AudioClip missionAudio;

    public GameObject NoSell;
    /// <summary>
    /// Shown with the success board and hidden when the no-sell board or SellCloth takes over.
    /// </summary>
    public GameObject LevelUpText;
    /// <summary>
    /// Second set of level digits with "p" sprite names; Start shifts them 1.75 units apart so the
    /// number stays packed from x = 0.
    /// </summary>
    public tk2dSprite[] LevelText;
    /// <summary>
    /// Level number read from LevelManager in Start; it drives the digit sprites, star storage
    /// index, logging and the retry counter.
    /// </summary>
    public int LevelNum;

    //.. 미션 추가
    public GameObject[] MissionObject;
    /// <summary>
    /// DesMission01 to DesMission04 are the slot icons for MissionObject 0 to 3; each
    /// DesMissionCount array holds the units digit at [0] and the tens digit at [1].
    /// </summary>
    public tk2dSprite DesMission01;
    public tk2dSprite[] DesMissionCount01;
    public tk2dSprite DesMission02;
    public tk2dSprite[] DesMissionCount02;
    public tk2dSprite DesMission03;
    public tk2dSprite[] DesMissionCount03;
    public tk2dSprite DesMission04;
    public tk2dSprite[] DesMissionCount04;
    /// <summary>
    /// Per-slot check marks turned on when a slot's goal is met; FailBoardOn reads them to turn a
    /// late fail into a success.
    /// </summary>
    public GameObject[] MissionCheck;
    /// <summary>
    /// Per-slot number holder that pulses when a counter changes and is reset to scale one 0.1 s
    /// later.
    /// </summary>
    public GameObject[] MissionNumScaleObject;
    /// <summary>
    /// Collected count per slot, raised at once by DesCountUp1 to DesCountUp4; Awake replaces any
    /// inspector value with four zeros, so goal checks always start from 0.
    /// </summary>
    public int[] DesCount1;
    /// <summary>
    /// Target per slot; the code always indexes 0 to 3, so it must hold at least four entries even
    /// when fewer slots are shown.
    /// </summary>
    public int[] MissionCount1;
    public int[] CurrentCountNum = new int[4];
    public int[] MissionCountNum = new int[4];
    /// <summary>
    /// Count of flying sprites that have landed per slot; it lags DesCount1 by the flight time and
    /// only drives the remaining-number digits.
    /// </summary>
    int[] CorrentCount1;

    //.. 미션 추가
    public GameObject mouse;
    /// <summary>
    /// Toggled in the cheese sequence: the eat effect plays while the mouse stops, the run effect
    /// while it moves.
    /// </summary>
    public GameObject MouseEatEff;
    public GameObject MouseRunEff;
    /// <summary>
    /// First spider actor, moved in world space above board cells and deactivated after each
    /// sequence; its children other than "spiderweb" are destroyed on the way out.
    /// </summary>
    public GameObject Spider;
    public GameObject Spider2;
    /// <summary>
    /// Board cell indices, cast to int, used as targets: Spider flies to Spider2Pos and Spider2
    /// flies to Spider1Pos.
    /// </summary>
    public Vector2 Spider1Pos;
    public Vector2 Spider2Pos;
    /// <summary>
    /// Bowl object activated in Start for certain scenes, GameType values and level 208; nothing
    /// here turns it off.
    /// </summary>
    public GameObject Bowl;
    /// <summary>
    /// Holds the tutorial instance loaded in Start for level 2 until its PlayerPrefs flag is set.
    /// </summary>
    public GameObject TutoManager;
    /// <summary>
    /// Each cheese and Christmas variant keeps its own spawned prop, so the five ghost and five
    /// hammer sequences can run at once without destroying each other's prop.
    /// </summary>
    GameObject pf_Cheese;
    GameObject pf_Cheese1;
    GameObject pf_Cheese2;
    GameObject pf_Cheese3;
    GameObject pf_Cheese4;
    GameObject pf_Christmas;
    GameObject pf_Christmas1;
    GameObject pf_Christmas2;
    GameObject pf_Christmas3;
    GameObject pf_Christmas4;
    /// <summary>
    /// Five ghost actors, one per CheeseEvent variant, each flying at its own depth.
    /// </summary>
    public GameObject[] Ghost;
    /// <summary>
    /// Five hammer actors, one per ChristmasEvent variant.
    /// </summary>
    public GameObject[] hammer;

    public AudioClip BtnClickClip;
    public AudioClip TextAudioClip;

    //. 다시하기
    public GameObject DDungReplay;
    /// <summary>
    /// Reset board opened and closed by ResetBoardOn and ResetBoardOff together with ResetBack.
    /// </summary>
    public GameObject Reset;
    public GameObject ResetBack;
    /// <summary>
    /// Cheese prop spawned by OriCheeseEvent and destroyed half a second after the mouse reaches
    /// it.
    /// </summary>
    GameObject pf_OriCheese;

    /// <summary>
    /// Set once the level is decided so GameSuccess returns false from then on; only the continue
    /// purchase clears it again.
    /// </summary>
    public bool isEnd;

    public tk2dSprite replaySprite;
    public tk2dSprite playSprite;

    public Option GameOption;
    /// <summary>
    /// Its SYSFONT child is hidden in Start and its sprite swapped for the localized "use-dee"
    /// image.
    /// </summary>
    public tk2dSprite Fee; // 사용된 개수. -1 표시.

    //.. 회수되는 금액 표시. 폭탄 표시 등
    public SellMoney SellCount;

    /// <summary>
    /// Read here as the number of box panels still on the board; every box GameType fails with
    /// moves out while it is above zero.
    /// </summary>
    public int BoxPanelCount;
    /// <summary>
    /// Remaining ice panels, read the same way as BoxPanelCount for the ice GameType values.
    /// </summary>
    public int IcePanelCount;
    /// <summary>
    /// Remaining web panels, read the same way for the web GameType values.
    /// </summary>
    public int WebPanelCount;
    public int DustPieceCount;
    public GaugeManager Gauge;

    /// <summary>
    /// Handle of the last async scene load started by StartLoading.
    /// </summary>
    AsyncOperation async = null;

    public bool ADViewITEM;

    public bool RankGameStart;

    /// <summary>
    /// Level art, mission slots and gauge are hidden in rank modes by SettingForRankMode, which
    /// also picks TimeObject or MoveCountObject.
    /// </summary>
    public GameObject LevelImage;
    public GameObject MissionObjects;
    public GameObject GaugeObject;
    public GameObject MoveCountObject;
    public GameObject TimeObject;
    public AudioClip TimeModeSound;

    /// <summary>
    /// Told that the match ended through GameEnd whenever GameSuccess finishes a rank game.
    /// </summary>
    public RankGameManager RankGameManager;

    /// <summary>
    /// Latch for BtnBack, FailBack and NoSellBtn so a double tap cannot start two saves and scene
    /// loads; it is never cleared here, and the scene change ends it.
    /// </summary>
    private bool DontTouch;

    /// <summary>
    /// Awake runs before any Start, so rank-mode settings are on WinningConditions before the board
    /// controller begins.
    /// </summary>
    void Awake()
    {
        // Time.timeScale is global and survives scene loads, so a value left by an earlier pause
        // is reset here.
        Time.timeScale = 1.0f;

        // Four fresh slot counters: nothing has landed and nothing has been collected when a level
        // scene loads.
        CorrentCount1 = new int[4];
        // Replaces inspector values, so every slot's collected count starts at 0 and a slot with
        // MissionCount1 of 0 counts as met from the start.
        DesCount1 = new int[4];

        // Returns at once in normal mode; in a rank mode it rewires the UI and the
        // WinningConditions flags.
        SettingForRankMode();

        ((SysFontText)ContinuePopup.transform.Find("MainObject/Message/Text").GetComponent<SysFontText>()).Text = string.Format(BraroRa.Lang.Get("RUBY_CONFIRM"), 10);
        ((SysFontText)ContinuePopup.transform.Find("MainObject/OkButton/SYSFONT/TEXT").GetComponent<SysFontText>()).Text = BraroRa.Lang.Get("OK_BUTTON");
        ((SysFontText)ContinuePopup.transform.Find("MainObject/CancelButton/SYSFONT/TEXT").GetComponent<SysFontText>()).Text = BraroRa.Lang.Get("CANCLE_BUTTON");
    }

    // Use this for initialization
    void Start()
    {
        // Only normal levels record LastPlayPos, so rank games leave the saved play position
        // alone.
        if (MonoSingleton<LevelManager>.inst.eRankMode == RankMode.eNone)
        {
            MonoSingleton<DataSave>.inst.LastPlayPos = MonoSingleton<LevelManager>.inst.Stage();
        }

        // LevelNum is cached here and used for the rest of the scene; BtnRe reads LevelManager
        // again with a local of the same name.
        LevelNum = MonoSingleton<LevelManager>.inst.Level();

        // In these three scenes the bowl is always shown; later GameType branches may also show it
        // elsewhere.
        if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2" ||
            Application.loadedLevelName== "RankGame")
        {
            //해당 레벨에서 무조건 스시 보울 출현
            Bowl.SetActive(true);
        }

        // The collection name depends on the current stage, so each stage shows its own character
        // sprites.
        CollectionName = MonoSingleton<DataSave>.inst.GetCollectionName(MonoSingleton<LevelManager>.inst.Stage());
        CollectionData = Resources.Load(CollectionName, typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
        // The pool is created over pf_Object with 6 as its size argument and parented to
        // tRecyclerParents; ObjectEvent and ObjectEvent2 draw from it.
        rc_Object = new ObjectRecycler(pf_Object, 6, tRecyclerParents);

        // Adbrix first-time and retention events and a Google Analytics screen and timing hit are
        // sent every time the scene starts.
        Adbrix.firstTimeExperience("GameScene");
        Adbrix.retention("GameScene");
        MonoSingleton<GoogleAnalytics>.inst.googleAnalytics.LogScreen("GameScene");
        MonoSingleton<GoogleAnalytics>.inst.googleAnalytics.LogTiming(new TimingHitBuilder().SetTimingCategory("GameScene"));

        // The three buttons use localized images instead of system-font text, so their SYSFONT
        // labels are hidden before the sprites are swapped.
        Fee.transform.FindChild("SYSFONT").gameObject.SetActive(false);
        replaySprite.transform.FindChild("SYSFONT").gameObject.SetActive(false);
        playSprite.transform.FindChild("SYSFONT").gameObject.SetActive(false);

        // Lang.GetFileName maps a base image name to the sprite name for the current language, and
        // the sprite is then looked up in each button's own collection.
        Fee.spriteId = Fee.GetSpriteIdByName(BraroRa.Lang.GetFileName("use-dee"));
        replaySprite.spriteId = replaySprite.GetSpriteIdByName(BraroRa.Lang.GetFileName("replay"));
        playSprite.spriteId = playSprite.GetSpriteIdByName(BraroRa.Lang.GetFileName("start"));

        //.. 미션 수 color
        if (MonoSingleton<LevelManager>.inst.eRankMode == RankMode.eNone)
        {
            // Lays out the visible slots centred in a row; slot 0 is always shown and only moved,
            // and a MissionObjectNum outside 1 to 4 leaves every slot where the scene put it.
            switch (MonoSingleton<LevelManager>.inst.MissionObjectNum)
            {
                // A single slot sits at x = -1.0 and the other three are hidden.
                case 1:
                    MissionObject[0].transform.localPosition = new Vector3(-1.0f, 0.1f, -21.0f);
                    MissionObject[1].SetActive(false);
                    MissionObject[2].SetActive(false);
                    MissionObject[3].SetActive(false);
                    break;
                // Two slots at x = -3.0 and 1.0, 4 units apart.
                case 2:
                    MissionObject[0].transform.localPosition = new Vector3(-3.0f, 0.1f, -21.0f);
                    MissionObject[1].transform.localPosition = new Vector3(1.0f, 0.1f, -21.0f);
                    MissionObject[1].SetActive(true);
                    MissionObject[2].SetActive(false);
                    MissionObject[3].SetActive(false);
                    break;
                // Three slots 3.3 units apart, at -4.5, -1.2 and 2.1.
                case 3:
                    MissionObject[0].transform.localPosition = new Vector3(-4.5f, 0.1f, -21.0f);
                    MissionObject[1].transform.localPosition = new Vector3(-1.2f, 0.1f, -21.0f);
                    MissionObject[2].transform.localPosition = new Vector3(2.1f, 0.1f, -21.0f);
                    MissionObject[1].SetActive(true);
                    MissionObject[2].SetActive(true);
                    MissionObject[3].SetActive(false);
                    break;
                // Four slots 2.5 units apart, from -4.7 to 2.8.
                case 4:
                    MissionObject[0].transform.localPosition = new Vector3(-4.7f, 0.1f, -21.0f);
                    MissionObject[1].transform.localPosition = new Vector3(-2.2f, 0.1f, -21.0f);
                    MissionObject[2].transform.localPosition = new Vector3(0.3f, 0.1f, -21.0f);
                    MissionObject[3].transform.localPosition = new Vector3(2.8f, 0.1f, -21.0f);
                    MissionObject[1].SetActive(true);
                    MissionObject[2].SetActive(true);
                    MissionObject[3].SetActive(true);
                    break;
            }

            // The GameType chain fixes which counter feeds each slot's starting number: a
            // MissionCount1 entry, BoxPanelCount, IcePanelCount or WebPanelCount, split into a
            // units sprite (n % 10) and a tens sprite (n / 10). For 23 that gives "3g" and "2g". A
            // GameType matching no branch keeps whatever digits the scene had.
            if (MonoSingleton<LevelManager>.inst.GameType == "O" || MonoSingleton<LevelManager>.inst.GameType == "OO" || MonoSingleton<LevelManager>.inst.GameType == "OOO")
            {
                // These three types fill all four slots from MissionCount1 only.
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OB")
            {
                // For "OB", slot 0 shows MissionCount1[0] and slot 1 shows BoxPanelCount; slots 2
                // and 3 are not written.
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOB")
            {
                // For "OOB", slots 0 and 1 come from MissionCount1 and slot 2 from BoxPanelCount.
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SSBDS")
            {
                // For "SSBDS" the bowl is shown; slots 0, 1 and 3 come from MissionCount1 and slot
                // 2 from BoxPanelCount.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOOB")
            {
                // For "OOOB", slots 0 to 2 come from MissionCount1 and slot 3 from BoxPanelCount.
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OI")
            {
                // For "OI", slot 0 comes from MissionCount1[0] and slot 1 from IcePanelCount.
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SISS")
            {
                // For "SISS" the bowl is shown, with the same two slots as "OI": MissionCount1[0]
                // and IcePanelCount.
                Bowl.SetActive(true);
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOI")
            {
                // For "OOI", slots 0 and 1 come from MissionCount1 and slot 2 from IcePanelCount.
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SSIDS")
            {
                // For "SSIDS" the bowl is shown; slots 0, 1 and 3 come from MissionCount1 and slot
                // 2 from IcePanelCount.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOOI")
            {
                // For "OOOI", slots 0 to 2 come from MissionCount1 and slot 3 from IcePanelCount.
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OBI")
            {
                // For "OBI", slot 0 comes from MissionCount1[0], slot 1 from BoxPanelCount and
                // slot 2 from IcePanelCount.
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SBIS")
            {
                // For "SBIS" the slot mapping matches "OBI", and the bowl is not turned on by this
                // branch.
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SBIDSS")
            {
                // For "SBIDSS" the bowl is shown; box and ice fill slots 1 and 2, and
                // MissionCount1 fills slots 0 and 3.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OW" || MonoSingleton<LevelManager>.inst.GameType == "SW")
            {
                // For "OW" and "SW", slot 0 comes from MissionCount1[0] and slot 1 from
                // WebPanelCount.
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(WebPanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOOW")
            {
                // For "OOOW", slots 0 to 2 come from MissionCount1 and slot 3 from WebPanelCount.
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(WebPanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SSOW")
            {
                // For "SSOW" the slot mapping matches "OOOW", with the web count in the last slot.
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(WebPanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OWB")
            {
                // For "OWB", slot 0 comes from MissionCount1[0], slot 1 from WebPanelCount and
                // slot 2 from BoxPanelCount.
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(WebPanelCount / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
            }
            else if (
                MonoSingleton<LevelManager>.inst.GameType == "SWB" ||
                MonoSingleton<LevelManager>.inst.GameType == "SWBS")
            {
                // For "SWB" and "SWBS" the bowl is shown, with the same three slots as "OWB".
                Bowl.SetActive(true);
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(WebPanelCount / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SWBDS")
            {
                // For "SWBDS" the bowl is shown; web and box fill slots 1 and 2, and MissionCount1
                // fills slots 0 and 3.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(WebPanelCount / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SSSD")
            {
                // For "SSSD" the bowl is shown and all four slots come from MissionCount1.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OBWT")
            {
                // For "OBWT" the bowl is shown; box fills slot 1, web fills slot 2, and
                // MissionCount1 fills slots 0 and 3.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(WebPanelCount / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOWB")
            {
                // For "OOWB", slots 0 and 1 come from MissionCount1, slot 2 from WebPanelCount and
                // slot 3 from BoxPanelCount.
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(WebPanelCount / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SOWB")
            {
                // For "SOWB" the bowl is shown, with the same four slots as "OOWB".
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(WebPanelCount / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OTT" || MonoSingleton<LevelManager>.inst.GameType == "OTTSS")
            {
                // For "OTT" and "OTTSS" the bowl is shown and slots 0 to 2 come from
                // MissionCount1; the end check reads treasures from WinningConditions instead of
                // slots 1 and 2.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "STTDS")
            {
                // For "STTDS" the bowl is shown and all four slots come from MissionCount1.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "STTBS")
            {
                // For "STTBS" the bowl is shown; slots 0 to 2 come from MissionCount1 and slot 3
                // from BoxPanelCount.
                Bowl.SetActive(true);
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOTT"
                     || MonoSingleton<LevelManager>.inst.GameType == "OOOT"
                     || MonoSingleton<LevelManager>.inst.GameType == "SSTT"
                     || MonoSingleton<LevelManager>.inst.GameType == "SSST")
            {
                // These four types show the bowl and fill all four slots from MissionCount1.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SSTD" ||
                     MonoSingleton<LevelManager>.inst.GameType == "SSTDS")
            {
                // For "SSTD" and "SSTDS" the bowl is shown and all four slots come from
                // MissionCount1.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OBT" || 
                     MonoSingleton<LevelManager>.inst.GameType == "SBTSS")
            {
                // For "OBT" and "SBTSS" the bowl is shown; slot 1 shows BoxPanelCount between two
                // MissionCount1 slots.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SBTDSS" || 
                MonoSingleton<LevelManager>.inst.GameType == "SBTDS")
            {
                // For "SBTDSS" and "SBTDS" the bowl is shown; slot 1 shows BoxPanelCount and slots
                // 0, 2 and 3 come from MissionCount1.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "IBTDSS")
            {
                // For "IBTDSS" the bowl is shown; slot 0 shows IcePanelCount, slot 1
                // BoxPanelCount, and slots 2 and 3 come from MissionCount1.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOBT" || 
                MonoSingleton<LevelManager>.inst.GameType == "SSBTS")
            {
                // For "OOBT" and "SSBTS" the bowl is shown; slot 2 shows BoxPanelCount and the
                // rest come from MissionCount1.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OIT" || 
                MonoSingleton<LevelManager>.inst.GameType == "SITSS")
            {
                // For "OIT" and "SITSS" the bowl is shown; slot 1 shows IcePanelCount between two
                // MissionCount1 slots.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SIDSS")
            {
                // For "SIDSS" the bowl is shown, with the same three slots as "OIT".
                Bowl.SetActive(true);
                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SIDWSS")
            {
                // For "SIDWSS" the bowl is shown; ice is in slot 1, web in slot 3, and
                // MissionCount1 fills slots 0 and 2.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(WebPanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OITW")
            {
                // For "OITW" the bowl is shown, with the same four slots as "SIDWSS".
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(MissionCount1[2] % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(MissionCount1[2] / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(WebPanelCount % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(WebPanelCount / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOIT" || 
                         MonoSingleton<LevelManager>.inst.GameType == "SSITS" ||
                         MonoSingleton<LevelManager>.inst.GameType == "SSITSS")
            {
                // These three types show the bowl; slot 2 shows IcePanelCount and the rest come
                // from MissionCount1.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(MissionCount1[1] % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(MissionCount1[1] / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OBIT" || 
                MonoSingleton<LevelManager>.inst.GameType == "SBITSSS")
            {
                // For "OBIT" and "SBITSSS" the bowl is shown; box and ice fill slots 1 and 2, and
                // MissionCount1 fills slots 0 and 3.
                Bowl.SetActive(true);

                DesMissionCount01[0].spriteId = DesMissionCount01[0].GetSpriteIdByName(MissionCount1[0] % 10 + "g");
                DesMissionCount01[1].spriteId = DesMissionCount01[1].GetSpriteIdByName(MissionCount1[0] / 10 + "g");
                DesMissionCount02[0].spriteId = DesMissionCount02[0].GetSpriteIdByName(BoxPanelCount % 10 + "g");
                DesMissionCount02[1].spriteId = DesMissionCount02[1].GetSpriteIdByName(BoxPanelCount / 10 + "g");
                DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(IcePanelCount % 10 + "g");
                DesMissionCount03[1].spriteId = DesMissionCount03[1].GetSpriteIdByName(IcePanelCount / 10 + "g");
                DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(MissionCount1[3] % 10 + "g");
                DesMissionCount04[1].spriteId = DesMissionCount04[1].GetSpriteIdByName(MissionCount1[3] / 10 + "g");
            }
            //.. 2단계 미션 color
            if (MissionCount1[0] < 10)
            {
                // Each tens sprite shows only when that slot's MissionCount1 entry is 10 or more;
                // for 7 only the units sprite "7g" stays visible. This follows MissionCount1 even
                // where a panel counter filled the slot.
                DesMissionCount01[1].gameObject.SetActive(false);
            }
            else
            {
                DesMissionCount01[1].gameObject.SetActive(true);
            }

            if (MissionCount1[1] < 10)
            {
                DesMissionCount02[1].gameObject.SetActive(false);
            }
            else
            {
                DesMissionCount02[1].gameObject.SetActive(true);
            }

            if (MissionCount1[2] < 10)
            {
                DesMissionCount03[1].gameObject.SetActive(false);
            }
            else
            {
                DesMissionCount03[1].gameObject.SetActive(true);
            }

            if (MissionCount1[3] < 10)
            {
                DesMissionCount04[1].gameObject.SetActive(false);
            }
            else
            {
                DesMissionCount04[1].gameObject.SetActive(true);
            }

            // StageLevel names the sprite to use inside the stage collection loaded above.
            miniDDung.SetSprite(CollectionData, MonoSingleton<LevelManager>.inst.StageLevel());

            // Marks the level as in progress; FailBoardOn and SuccessBoardOn reset this key to 0
            // when the level ends.
            PlayerPrefs.SetInt("CurPlayLevel", LevelNum);

            // For 3-digit levels, 123 gives level digits "1g", "2g", "3g" and LevelText sprites
            // "1p", "2p", "3p" placed at x 0, 1.75 and 3.5.
            if ((LevelNum) >= 100)
            {
                level[2].gameObject.SetActive(true);
                level[1].gameObject.SetActive(true);
                level[2].spriteId = level[2].GetSpriteIdByName((LevelNum) / 100 % 10 + "g");
                level[1].spriteId = level[1].GetSpriteIdByName((LevelNum) / 10 % 10 + "g");
                level[0].spriteId = level[0].GetSpriteIdByName((LevelNum % 10) + "g");
                LevelText[2].gameObject.SetActive(true);
                LevelText[1].gameObject.SetActive(true);
                LevelText[2].transform.localPosition = new Vector3(0.0f, 0, 0);
                LevelText[1].transform.localPosition = new Vector3(1.75f, 0, 0);
                LevelText[0].transform.localPosition = new Vector3(3.5f, 0, 0);
                LevelText[2].spriteId = LevelText[2].GetSpriteIdByName((LevelNum) / 100 % 10 + "p");
                LevelText[1].spriteId = LevelText[1].GetSpriteIdByName((LevelNum) / 10 % 10 + "p");
                LevelText[0].spriteId = LevelText[0].GetSpriteIdByName((LevelNum % 10) + "p");
            }
            else if ((LevelNum) >= 10)
            {
                // Two digits: 45 gives "4g" and "5g", with the tens LevelText at x 0 and the units
                // at 1.75. The hundreds objects are left as the scene set them.
                level[1].gameObject.SetActive(true);
                level[1].spriteId = level[1].GetSpriteIdByName((LevelNum) / 10 % 10 + "g");
                level[0].spriteId = level[0].GetSpriteIdByName(LevelNum % 10 + "g");
                LevelText[1].gameObject.SetActive(true);
                LevelText[1].transform.localPosition = new Vector3(0.0f, 0, 0);
                LevelText[0].transform.localPosition = new Vector3(1.75f, 0, 0);
                LevelText[1].spriteId = LevelText[1].GetSpriteIdByName((LevelNum) / 10 % 10 + "p");
                LevelText[0].spriteId = LevelText[0].GetSpriteIdByName((LevelNum % 10) + "p");
            }
            else
            {
                // One digit: only the units sprites are set, and the units LevelText moves to x 0.
                level[0].spriteId = level[0].GetSpriteIdByName((LevelNum % 10) + "g");
                LevelText[0].transform.localPosition = new Vector3(0, 0, 0);
                LevelText[0].spriteId = LevelText[0].GetSpriteIdByName((LevelNum % 10) + "p");
            }

            // Level 208 always shows the bowl, whatever its GameType.
            if (LevelNum == 208)
            {
                Bowl.SetActive(true);
            }
        }

        Debug.Log("********************Game Start**********************");

        // The effect spins two full turns over 1.5 s, then shrinks to zero over the next 0.5 s
        // with an elastic ease. EffAfter runs at about the 2 s mark.
        LeanTween.rotateZ(eff, -720.0f, 1.5f);
        LeanTween.scale(eff, Vector2.zero, 0.5f).setDelay(1.5f).setOnComplete(EffAfter).setEase(LeanTweenType.easeInElastic);

        // The b_SBGX flag gates every sound effect and jingle in this class; looping music is
        // gated by b_BGX instead.
        if (!MonoSingleton<DataSave>.inst.b_SBGX) base.audio.PlayOneShot(effclip);

        // Input is enabled only after all the mission and level setup above.
        gm.canMove = true;

        // Level 2 loads the tutorial prefab until the "stage1-1" PlayerPrefs key becomes non-zero.
        if (LevelNum == 2)
        {
            if (PlayerPrefs.GetInt("stage1-1", 0) == 0)
                TutoManager = Instantiate(Resources.Load("TutoItem")) as GameObject;
        }
    }

    /// <summary>
    /// Called when the intro effect finishes shrinking; it grows miniDDung to full size with a
    /// bounce.
    /// </summary>
    void EffAfter()
    {
        LeanTween.scale(miniDDung.gameObject, Vector2.one, 0.5f).setEase(LeanTweenType.easeOutBounce);
    }

    //게임종료. 보드 판 생성.
    public void Btn_Exit()
    {
        // While a shop purchase is in progress the button does nothing, so the success board stays
        // up.
        if (MonoSingleton<DataSave>.inst.b_BuyShopping)
            return;

        // Swaps the success board for the no-sell board; Btn_NoSellBoard_Exit performs the exact
        // reverse.
        SuccessBoard.SetActive(false);
        LevelUpText.SetActive(false);
        NoSellBoard.SetActive(true);
    }

    public void Btn_NoSellBoard_Exit()
    {
        NoSellBoard.SetActive(false);
        LevelUpText.SetActive(true);
        SuccessBoard.SetActive(true);
    }

    /// <summary>
    /// Shows the popup's backdrop and main panel, then scales the panel to one. OK and Cancel both
    /// set the scale back to zero, so every opening animates from nothing.
    /// </summary>
    private void OpenContinuePopup()
    {
        ContinuePopup.transform.Find("Back").gameObject.SetActive(true);
        ContinuePopup.transform.Find("MainObject").gameObject.SetActive(true);
        LTDescr ltDescr = LeanTween.scale(ContinuePopup.transform.Find("MainObject").gameObject, Vector3.one, 0.3f);
        ltDescr.setEase(LeanTweenType.easeOutBack);
        // Estimated time keeps the popup animating even when Time.timeScale is 0.
        ltDescr.setUseEstimatedTime(true);
    }

    /// <summary>
    /// Spends 10 rubies for five more moves: it closes the popup, logs the purchase, takes the
    /// rubies, and resumes the level once the fail board has collapsed.
    /// </summary>
    void ContinuePopupOkClicked()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        ContinuePopup.transform.Find("Back").gameObject.SetActive(false);
        ContinuePopup.transform.Find("MainObject").gameObject.SetActive(false);
        ContinuePopup.transform.Find("MainObject").localScale = Vector3.zero;
        // The purchase is logged to Adbrix under the "5MOVES" name before the rubies change.
        Adbrix.buy("5MOVES");
        // Takes the 10 rubies that Btn_5Move checked for and that Awake's confirmation text shows.
        MonoSingleton<RubyInfo>.inst.FastRubyChange(-10, false);
        // Plays a ruby flying from the ruby counter to a fixed point on screen, showing the spend.
        MonoSingleton<RubyInfo>.inst.RubyMove(10, MonoSingleton<RubyInfo>.inst.transform.position,
                                              new Vector3(
                                                  0.0f,
                                                  -12.0f,
                                                  -31.0f));

        // The fail board shrinks to (0, 0, 1) over 0.3 s, and the game resumes only inside its
        // completion callback.
        Vector3 failBoardScale = FailBoard.transform.localScale;
        LTDescr ltDescr = LeanTween.scale(FailBoard, Vector3.forward, 0.3f);
        ltDescr.onComplete += () =>
        {
            // Resets the character animation and restarts the looping background music that the
            // fail jingle replaced.
            MonoSingleton<DDungAnim>.inst.DNomal();
            
            audio.clip = bgm;
            audio.loop = true;
            audio.Play();

            // Clearing isEnd lets GameSuccess judge the level again; without it every later check
            // would return false and the level could never end.
            isEnd = false;
            BlackBG.SetActive(false);

            // MovePlus updates the move display, and allowedMoves gains the five moves on the
            // WinningConditions side; both calls need to stay together.
            m_moveCheck.MovePlus();

            FailBoard.SetActive(false);
            FailBoard.transform.localScale = failBoardScale;

            gm.GetComponent<WinningConditions>().allowedMoves += 5;
            // The WinningConditions component and the board controller are each told to resume
            // play.
            gm.GetComponent<WinningConditions>().RelayGame();
            gm.relayGame();
        };
    }

    /// <summary>
    /// Closes the popup without charging and leaves the fail board as it is.
    /// </summary>
    void ContinuePopupCancelClicked()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        ContinuePopup.transform.Find("Back").gameObject.SetActive(false);
        ContinuePopup.transform.Find("MainObject").gameObject.SetActive(false);
        ContinuePopup.transform.Find("MainObject").localScale = Vector3.zero;
    }

    /// <summary>
    /// Five-move continue button: it closes the banner ad, then opens the confirm popup when at
    /// least 10 rubies are held, or the in-app purchase board otherwise.
    /// </summary>
    void Btn_5Move()
    {
        MonoSingleton<AdmobManager>.inst.BannerClose();
        if (MonoSingleton<DataSave>.inst.RubyNum() >= 10)
        {
            OpenContinuePopup();
        }
        else
        {
            MonoSingleton<DataSave>.inst.InAppBoardOn();
        }
    }

    /// <summary>
    /// Helper coroutine that waits Delay seconds, stops every tween on Ruby, resets its rotation
    /// and hides it.
    /// </summary>
    IEnumerator RubyOff(GameObject Ruby, float Delay)
    {
        yield return new WaitForSeconds(Delay);

        LeanTween.cancel(Ruby);
        Ruby.transform.localRotation = Quaternion.identity;
        Ruby.SetActive(false);
    }

    //.. 미션 추가
    public void ObjectEvent(int spriteID, int DesObjectNum, Vector3 pos, float delay)
    {
        // Pulls a free sprite from the pool, gives it the collected piece's sprite and starts it 6
        // units toward the camera from the piece, so it flies over the board.
        GameObject tmpObj = rc_Object.nextFree.gameObject;
        tmpObj.GetComponent<tk2dSprite>().spriteId = spriteID;
        tmpObj.transform.position = pos + Vector3.back * 6.0f;

        // With delay = 1.0 the flight lasts 0.3 + 0.2 to 0.4, so 0.5 to 0.7 s; varying it keeps a
        // burst of pieces from landing at once.
        float time = 0.3f + delay * UnityEngine.Random.Range(0.2f, 0.4f);
        Vector3 piecePos = tmpObj.transform.position;
        Vector3 DesPos = MissionObject[DesObjectNum].transform.position;
        // Random sideways offset of up to 5 units bends each flight differently; the second
        // control point uses half of it, so the curve straightens toward the slot.
        float cRand = UnityEngine.Random.Range(-5.0f, 5.0f);
        // LeanTween follows a curved path through the four points, from the piece to the slot of
        // index DesObjectNum, without turning the sprite along the path.
        LeanTween.move(tmpObj
            , new[] { piecePos, new Vector3(DesPos.x + cRand, (DesPos.y - piecePos.y) / 3, DesPos.z - 15), new Vector3(DesPos.x + cRand / 2, (DesPos.y - piecePos.y) / 2, DesPos.z - 15) ,DesPos.pZ(-15f) }
            , time).setOrientToPath(false);

        // ObjectOff handles the landing; its wait uses the same flight time.
        StartCoroutine(ObjectOff(tmpObj, time, DesObjectNum));
    }

    /// <summary>
    /// Runs the landing of one flying sprite: it counts the arrival, redraws the slot's remaining
    /// number or marks the slot done, plays sound and particles, frees the pooled sprite, and 0.1 s
    /// later stops the pulses.
    /// </summary>
    IEnumerator ObjectOff(GameObject target, float delaytime, int DesObjectNum)
    {
        // The extra 0.05 s puts the count update just after the path tween should have ended.
        yield return new WaitForSeconds(delaytime + 0.05f);

        // Only arrivals are counted here; the goal itself was already counted in DesCount1 when
        // the piece was collected.
        CorrentCount1[DesObjectNum]++;

        // Every case runs the same steps against the icon and digit sprites of its own slot.
        switch (DesObjectNum)
        {
            case 0:
                // The slot icon pulses between scale 1 and 1.2 with no loop limit; the second
                // switch cancels it 0.1 s later.
                if (!LeanTween.isTweening(MissionObject[DesObjectNum]))
                {
                    LeanTween.scale(DesMission01.gameObject, Vector3.one * 1.2f, 0.1f).setLoopPingPong();
                }

                // DesCount1 decides completion: once it reaches the target, both digits are hidden
                // and the check mark shown, even if other sprites are still in flight.
                if (DesCount1[DesObjectNum] >= MissionCount1[DesObjectNum])
                {
                    DesMissionCount01[0].gameObject.SetActive(false);
                    DesMissionCount01[1].gameObject.SetActive(false);
                    MissionCheck[DesObjectNum].SetActive(true);
                }
                else
                {
                    // The remaining number is target minus arrivals. With a target of 12 and three
                    // arrivals, 9 remain, so the tens sprite is hidden because it is still active
                    // and 9 is below 10.
                    if ((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) < 10 &&
                        DesMissionCount01[1].gameObject.activeSelf)
                    {
                        DesMissionCount01[1].gameObject.SetActive(false);
                    }

                    // The units sprite becomes "9g" in that example; the tens sprite is set to
                    // "0g" even though it is hidden.
                    DesMissionCount01[0].spriteId =
                        DesMissionCount01[0].GetSpriteIdByName((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum])%10 + "g");
                    DesMissionCount01[1].spriteId =
                        DesMissionCount01[1].GetSpriteIdByName((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum])/10 % 10 + "g");

                    // The number holder pulses up to 1.5 scale for a short ping-pong repeated
                    // twice, unless the second switch cuts it off first.
                    LeanTween.scale(MissionNumScaleObject[DesObjectNum], Vector3.one * 1.5f, 0.1f).setLoopPingPong()
                             .setRepeat(2);
                }

                break;
            // Same as case 0, for slot 1 with DesMission02 and DesMissionCount02.
            case 1:
                if (!LeanTween.isTweening(MissionObject[DesObjectNum]))
                {
                    LeanTween.scale(DesMission02.gameObject, Vector3.one * 1.2f, 0.1f).setLoopPingPong();
                }

                if (DesCount1[DesObjectNum] >= MissionCount1[DesObjectNum])
                {
                    DesMissionCount02[0].gameObject.SetActive(false);
                    DesMissionCount02[1].gameObject.SetActive(false);
                    MissionCheck[DesObjectNum].SetActive(true);
                }
                else
                {
                    if ((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) < 10 &&
                        DesMissionCount02[1].gameObject.activeSelf)
                    {
                        DesMissionCount02[1].gameObject.SetActive(false);
                    }

                    DesMissionCount02[0].spriteId =
                        DesMissionCount02[0].GetSpriteIdByName((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum])%10 + "g");
                    DesMissionCount02[1].spriteId =
                        DesMissionCount02[1].GetSpriteIdByName((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum])/10%10 + "g");

                    LeanTween.scale(MissionNumScaleObject[DesObjectNum], Vector3.one * 1.5f, 0.1f).setLoopPingPong()
                             .setRepeat(2);
                }

                break;
            // Same as case 0, for slot 2 with DesMission03 and DesMissionCount03.
            case 2:
                if (!LeanTween.isTweening(MissionObject[DesObjectNum]))
                {
                    LeanTween.scale(DesMission03.gameObject, Vector3.one * 1.2f, 0.1f).setLoopPingPong();
                }

                if (DesCount1[DesObjectNum] >= MissionCount1[DesObjectNum])
                {
                    DesMissionCount03[0].gameObject.SetActive(false);
                    DesMissionCount03[1].gameObject.SetActive(false);
                    MissionCheck[DesObjectNum].SetActive(true);
                }
                else
                {
                    if ((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) < 10 &&
                        DesMissionCount03[1].gameObject.activeSelf)
                    {
                        DesMissionCount03[1].gameObject.SetActive(false);
                    }

                    DesMissionCount03[0].spriteId =
                        DesMissionCount03[0].GetSpriteIdByName((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum])%10 + "g");
                    DesMissionCount03[1].spriteId =
                        DesMissionCount03[1].GetSpriteIdByName((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum])/10%10 + "g");

                    LeanTween.scale(MissionNumScaleObject[DesObjectNum], Vector3.one * 1.5f, 0.1f).setLoopPingPong()
                             .setRepeat(2);
                }

                break;
            // Same as case 0, for slot 3 with DesMission04 and DesMissionCount04.
            case 3:
                if (!LeanTween.isTweening(MissionObject[DesObjectNum]))
                {
                    LeanTween.scale(DesMission04.gameObject, Vector3.one * 1.2f, 0.1f).setLoopPingPong();
                }

                if (DesCount1[DesObjectNum] >= MissionCount1[DesObjectNum])
                {
                    DesMissionCount04[0].gameObject.SetActive(false);
                    DesMissionCount04[1].gameObject.SetActive(false);
                    MissionCheck[DesObjectNum].SetActive(true);
                }
                else
                {
                    if ((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) < 10 &&
                        DesMissionCount04[1].gameObject.activeSelf)
                    {
                        DesMissionCount04[1].gameObject.SetActive(false);
                    }

                    DesMissionCount04[0].spriteId =
                        DesMissionCount04[0].GetSpriteIdByName((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum])%10 + "g");
                    DesMissionCount04[1].spriteId =
                        DesMissionCount04[1].GetSpriteIdByName((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum])/10 % 10 + "g");

                    LeanTween.scale(MissionNumScaleObject[DesObjectNum], Vector3.one * 1.5f, 0.1f).setLoopPingPong()
                             .setRepeat(2);
                }

                break;
        }

        // The mission sound plays once per landed sprite.
        if (!MonoSingleton<DataSave>.inst.b_SBGX) base.audio.PlayOneShot(missionAudio);

        // The particle spawns where the sprite arrived, before it is hidden below.
        Instantiate(MissionParticle, target.transform.position, Quaternion.identity);

        // Stopping the tween before deactivating means a path still running cannot move the object
        // again after the pool reuses it.
        LeanTween.cancel(target);
        target.SetActive(false);

        // The 0.1 s pause lets the pulses from the first switch run briefly before they are
        // stopped.
        yield return new WaitForSeconds(0.1f);

        // For the landed slot: stops the icon and number pulses, repeats the completion check in
        // case DesCount1 moved meanwhile, and resets both scales to one so a cancelled pulse does
        // not leave them enlarged.
        switch (DesObjectNum)
        {
            case 0:
                // Icon pulse for slot 0 is stopped and its scale restored below; cases 1 to 3 do
                // the same for their own slots.
                if (LeanTween.isTweening(DesMission01.gameObject))
                {
                    LeanTween.cancel(DesMission01.gameObject);
                }

                //.. 수 변경
                if (LeanTween.isTweening(MissionNumScaleObject[DesObjectNum]))
                {
                    LeanTween.cancel(MissionNumScaleObject[DesObjectNum]);
                }

                // The check is run again, so a goal reached during the 0.1 s pause still hides the
                // digits and shows the check mark.
                if (DesCount1[DesObjectNum] >= MissionCount1[DesObjectNum])
                {
                    DesMissionCount01[0].gameObject.SetActive(false);
                    DesMissionCount01[1].gameObject.SetActive(false);
                    MissionCheck[DesObjectNum].SetActive(true);
                }

                // The scales are reset by hand because LeanTween.cancel leaves an object at
                // whatever scale the pulse had reached.
                DesMission01.transform.localScale = Vector3.one;
                MissionNumScaleObject[DesObjectNum].transform.localScale = Vector3.one;
                break;
            case 1:
                if (LeanTween.isTweening(DesMission02.gameObject))
                {
                    LeanTween.cancel(DesMission02.gameObject);
                }

                //.. 수 변경
                if (LeanTween.isTweening(MissionNumScaleObject[DesObjectNum]))
                {
                    LeanTween.cancel(MissionNumScaleObject[DesObjectNum]);
                }

                if (DesCount1[DesObjectNum] >= MissionCount1[DesObjectNum])
                {
                    DesMissionCount02[0].gameObject.SetActive(false);
                    DesMissionCount02[1].gameObject.SetActive(false);
                    MissionCheck[DesObjectNum].SetActive(true);
                }

                DesMission02.transform.localScale = Vector3.one;
                MissionNumScaleObject[DesObjectNum].transform.localScale = Vector3.one;
                break;
            case 2:
                if (LeanTween.isTweening(DesMission03.gameObject))
                {
                    LeanTween.cancel(DesMission03.gameObject);
                }

                //.. 수 변경
                if (LeanTween.isTweening(MissionNumScaleObject[DesObjectNum]))
                {
                    LeanTween.cancel(MissionNumScaleObject[DesObjectNum]);
                }

                if (DesCount1[DesObjectNum] >= MissionCount1[DesObjectNum])
                {
                    DesMissionCount03[0].gameObject.SetActive(false);
                    DesMissionCount03[1].gameObject.SetActive(false);
                    MissionCheck[DesObjectNum].SetActive(true);
                }

                DesMission03.transform.localScale = Vector3.one;
                MissionNumScaleObject[DesObjectNum].transform.localScale = Vector3.one;
                break;
            case 3:
                if (LeanTween.isTweening(DesMission04.gameObject))
                {
                    LeanTween.cancel(DesMission04.gameObject);
                }

                //.. 수 변경
                if (LeanTween.isTweening(MissionNumScaleObject[DesObjectNum]))
                {
                    LeanTween.cancel(MissionNumScaleObject[DesObjectNum]);
                }

                if (DesCount1[DesObjectNum] >= MissionCount1[DesObjectNum])
                {
                    DesMissionCount04[0].gameObject.SetActive(false);
                    DesMissionCount04[1].gameObject.SetActive(false);
                    MissionCheck[DesObjectNum].SetActive(true);
                }

                DesMission04.transform.localScale = Vector3.one;
                MissionNumScaleObject[DesObjectNum].transform.localScale = Vector3.one;
                break;
        }
    }

    //.. 한계점
    public void ObjectEvent2(int spriteID, int DesObjectNum, Vector3 pos, float delay)
    {
        // Same flight as ObjectEvent: pooled sprite, 0.5 to 0.7 s curved path to slot
        // DesObjectNum. ObjectOff2 handles the landing and does not count an arrival.
        GameObject tmpObj = rc_Object.nextFree.gameObject;
        tmpObj.GetComponent<tk2dSprite>().spriteId = spriteID;
        tmpObj.transform.position = pos + Vector3.back * 6.0f;

        float time = 0.3f + delay * UnityEngine.Random.Range(0.2f, 0.4f);
        Vector3 piecePos = tmpObj.transform.position;
        Vector3 DesPos = MissionObject[DesObjectNum].transform.position;
        float cRand = UnityEngine.Random.Range(-5.0f, 5.0f);
        LeanTween.move(tmpObj
            , new[] { piecePos, new Vector3(DesPos.x + cRand, (DesPos.y - piecePos.y) / 3, DesPos.z - 15), new Vector3(DesPos.x + cRand / 2, (DesPos.y - piecePos.y) / 2, DesPos.z - 15), DesPos.pZ(-15f) }
            , time).setOrientToPath(false);

        StartCoroutine(ObjectOff2(tmpObj, time, DesObjectNum));
    }

    /// <summary>
    /// Landing for the DesEventCount path: like ObjectOff, but it leaves CorrentCount1 unchanged
    /// and writes no two-digit number in the switch. For some GameType values it writes the
    /// remaining count after the switch instead.
    /// </summary>
    IEnumerator ObjectOff2(GameObject target, float delaytime, int DesObjectNum)
    {
        // There is no extra 0.05 s here, so this landing runs right as the path time ends.
        yield return new WaitForSeconds(delaytime);
        // Each case starts the icon pulse and either marks the slot done or hides the tens digit.
        // The tens test still reads CorrentCount1, which this path never raises.
        switch (DesObjectNum)
        {
            case 0:
                if (!LeanTween.isTweening(MissionObject[DesObjectNum]))
                {
                    LeanTween.scale(DesMission01.gameObject, Vector3.one * 1.2f, 0.1f).setLoopPingPong();
                }

                if (DesCount1[DesObjectNum] >= MissionCount1[DesObjectNum])
                {
                    DesMissionCount01[0].gameObject.SetActive(false);
                    DesMissionCount01[1].gameObject.SetActive(false);
                    MissionCheck[DesObjectNum].SetActive(true);
                }
                else
                {
                    // The tens digit is hidden once target minus arrivals drops below 10; the
                    // units digit is rewritten after the switch for the listed types only.
                    if ((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) < 10 &&
                        DesMissionCount01[1].gameObject.activeSelf)
                    {
                        DesMissionCount01[1].gameObject.SetActive(false);
                    }

                    LeanTween.scale(MissionNumScaleObject[DesObjectNum], Vector3.one * 1.5f, 0.1f).setLoopPingPong()
                             .setRepeat(2);
                }

                break;
            case 1:
                if (!LeanTween.isTweening(MissionObject[DesObjectNum]))
                {
                    LeanTween.scale(DesMission02.gameObject, Vector3.one * 1.2f, 0.1f).setLoopPingPong();
                }

                if (DesCount1[DesObjectNum] >= MissionCount1[DesObjectNum])
                {
                    DesMissionCount02[0].gameObject.SetActive(false);
                    DesMissionCount02[1].gameObject.SetActive(false);
                    MissionCheck[DesObjectNum].SetActive(true);
                }
                else
                {
                    if ((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) < 10 &&
                        DesMissionCount02[1].gameObject.activeSelf)
                    {
                        DesMissionCount02[1].gameObject.SetActive(false);
                    }

                    LeanTween.scale(MissionNumScaleObject[DesObjectNum], Vector3.one * 1.5f, 0.1f).setLoopPingPong()
                             .setRepeat(2);
                }

                break;
            case 2:
                if (!LeanTween.isTweening(MissionObject[DesObjectNum]))
                {
                    LeanTween.scale(DesMission03.gameObject, Vector3.one * 1.2f, 0.1f).setLoopPingPong();
                }

                if (DesCount1[DesObjectNum] >= MissionCount1[DesObjectNum])
                {
                    DesMissionCount03[0].gameObject.SetActive(false);
                    DesMissionCount03[1].gameObject.SetActive(false);
                    MissionCheck[DesObjectNum].SetActive(true);
                }
                else
                {
                    if ((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) < 10 &&
                        DesMissionCount03[1].gameObject.activeSelf)
                    {
                        DesMissionCount03[1].gameObject.SetActive(false);
                    }

                    LeanTween.scale(MissionNumScaleObject[DesObjectNum], Vector3.one * 1.5f, 0.1f).setLoopPingPong()
                             .setRepeat(2);
                }

                break;
            case 3:
                if (!LeanTween.isTweening(MissionObject[DesObjectNum]))
                {
                    LeanTween.scale(DesMission04.gameObject, Vector3.one * 1.2f, 0.1f).setLoopPingPong();
                }

                if (DesCount1[DesObjectNum] >= MissionCount1[DesObjectNum])
                {
                    DesMissionCount04[0].gameObject.SetActive(false);
                    DesMissionCount04[1].gameObject.SetActive(false);
                    MissionCheck[DesObjectNum].SetActive(true);
                }
                else
                {
                    if ((MissionCount1[DesObjectNum] - CorrentCount1[DesObjectNum]) < 10 &&
                        DesMissionCount04[1].gameObject.activeSelf)
                    {
                        DesMissionCount04[1].gameObject.SetActive(false);
                    }

                    LeanTween.scale(MissionNumScaleObject[DesObjectNum], Vector3.one * 1.5f, 0.1f).setLoopPingPong()
                             .setRepeat(2);
                }

                break;
        }

        //한계 개수 이하로 남은 수로 숫자 변경
        if (MonoSingleton<LevelManager>.inst.GameType == "SSTD" ||
            MonoSingleton<LevelManager>.inst.GameType == "SSSD" ||
            MonoSingleton<LevelManager>.inst.GameType == "SSTDS" ||
            MonoSingleton<LevelManager>.inst.GameType == "SSBDS" ||
            MonoSingleton<LevelManager>.inst.GameType == "SBIDSS" ||
            MonoSingleton<LevelManager>.inst.GameType == "STTDS" ||
            MonoSingleton<LevelManager>.inst.GameType == "SBTDSS" ||
            MonoSingleton<LevelManager>.inst.GameType == "SSIDS" ||
            MonoSingleton<LevelManager>.inst.GameType == "SWBDS" ||
            MonoSingleton<LevelManager>.inst.GameType == "IBTDSS" ||
            MonoSingleton<LevelManager>.inst.GameType == "SBTDS")
        {
            // For these types, slot 3's units sprite is named directly from the remaining count,
            // target minus DesCount1. A target of 5 with 2 collected gives "3g".
            DesMissionCount04[0].spriteId = DesMissionCount04[0].GetSpriteIdByName(
                MissionCount1[3] - DesCount1[3] + "g");
        }
        else if (MonoSingleton<LevelManager>.inst.GameType == "SIDSS" ||
                 MonoSingleton<LevelManager>.inst.GameType == "SIDWSS" ||
                 MonoSingleton<LevelManager>.inst.GameType == "BIDSS")
        {
            // For these types the same single-sprite update is applied to slot 2.
            DesMissionCount03[0].spriteId = DesMissionCount03[0].GetSpriteIdByName(
                MissionCount1[2] - DesCount1[2] + "g");
        }

        // After the digit update the landing plays the same sound, particle and pool release as
        // ObjectOff.
        if (!MonoSingleton<DataSave>.inst.b_SBGX) base.audio.PlayOneShot(missionAudio);

        Instantiate(MissionParticle, target.transform.position, Quaternion.identity);

        LeanTween.cancel(target);
        target.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        // Same cleanup as in ObjectOff: stops the pulses, runs the completion check again and
        // restores scale one for the landed slot.
        switch (DesObjectNum)
        {
            case 0:
                if (LeanTween.isTweening(DesMission01.gameObject))
                {
                    LeanTween.cancel(DesMission01.gameObject);
                }

                //.. 수 변경
                if (LeanTween.isTweening(MissionNumScaleObject[DesObjectNum]))
                {
                    LeanTween.cancel(MissionNumScaleObject[DesObjectNum]);
                }

                if (DesCount1[DesObjectNum] >= MissionCount1[DesObjectNum])
                {
                    DesMissionCount01[0].gameObject.SetActive(false);
                    DesMissionCount01[1].gameObject.SetActive(false);
                    MissionCheck[DesObjectNum].SetActive(true);
                }

                DesMission01.transform.localScale = Vector3.one;
                MissionNumScaleObject[DesObjectNum].transform.localScale = Vector3.one;
                break;
            case 1:
                if (LeanTween.isTweening(DesMission02.gameObject))
                {
                    LeanTween.cancel(DesMission02.gameObject);
                }

                //.. 수 변경
                if (LeanTween.isTweening(MissionNumScaleObject[DesObjectNum]))
                {
                    LeanTween.cancel(MissionNumScaleObject[DesObjectNum]);
                }

                if (DesCount1[DesObjectNum] >= MissionCount1[DesObjectNum])
                {
                    DesMissionCount02[0].gameObject.SetActive(false);
                    DesMissionCount02[1].gameObject.SetActive(false);
                    MissionCheck[DesObjectNum].SetActive(true);
                }

                DesMission02.transform.localScale = Vector3.one;
                MissionNumScaleObject[DesObjectNum].transform.localScale = Vector3.one;
                break;
            case 2:
                if (LeanTween.isTweening(DesMission03.gameObject))
                {
                    LeanTween.cancel(DesMission03.gameObject);
                }

                //.. 수 변경
                if (LeanTween.isTweening(MissionNumScaleObject[DesObjectNum]))
                {
                    LeanTween.cancel(MissionNumScaleObject[DesObjectNum]);
                }

                if (DesCount1[DesObjectNum] >= MissionCount1[DesObjectNum])
                {
                    DesMissionCount03[0].gameObject.SetActive(false);
                    DesMissionCount03[1].gameObject.SetActive(false);
                    MissionCheck[DesObjectNum].SetActive(true);
                }

                DesMission03.transform.localScale = Vector3.one;
                MissionNumScaleObject[DesObjectNum].transform.localScale = Vector3.one;
                break;
            case 3:
                if (LeanTween.isTweening(DesMission04.gameObject))
                {
                    LeanTween.cancel(DesMission04.gameObject);
                }

                //.. 수 변경
                if (LeanTween.isTweening(MissionNumScaleObject[DesObjectNum]))
                {
                    LeanTween.cancel(MissionNumScaleObject[DesObjectNum]);
                }

                if (DesCount1[DesObjectNum] >= MissionCount1[DesObjectNum])
                {
                    DesMissionCount04[0].gameObject.SetActive(false);
                    DesMissionCount04[1].gameObject.SetActive(false);
                    MissionCheck[DesObjectNum].SetActive(true);
                }

                DesMission04.transform.localScale = Vector3.one;
                MissionNumScaleObject[DesObjectNum].transform.localScale = Vector3.one;
                break;
        }
    }

    /// <summary>
    /// Board entry point for a piece that counts toward slot 0. It raises DesCount1[0] at once, so
    /// GameSuccess already sees it before the flight lands.
    /// </summary>
    public void DesCountUp1(int spriteNumber, Vector3 piecePos)
    {
        // The cheer animation starts only when none is playing, so a cascade of matches does not
        // restart it every piece.
        if (!MonoSingleton<DDungAnim>.inst.AnimPlaying)
            MonoSingleton<DDungAnim>.inst.StartCoroutine("DGood");
        DesCount1[0]++;
        // A delay of 1.0 gives the 0.5 to 0.7 s flight described in ObjectEvent.
        ObjectEvent(spriteNumber, 0, piecePos, 1.0f);
    }

    /// <summary>
    /// Same as DesCountUp1 for slot 1.
    /// </summary>
    public void DesCountUp2(int spriteNumber, Vector3 piecePos)
    {
        if (!MonoSingleton<DDungAnim>.inst.AnimPlaying)
            MonoSingleton<DDungAnim>.inst.StartCoroutine("DGood");
        DesCount1[1]++;

        ObjectEvent(spriteNumber, 1, piecePos, 1.0f);
    }

    /// <summary>
    /// Same as DesCountUp1 for slot 2.
    /// </summary>
    public void DesCountUp3(int spriteNumber, Vector3 piecePos)
    {
        if (!MonoSingleton<DDungAnim>.inst.AnimPlaying)
            MonoSingleton<DDungAnim>.inst.StartCoroutine("DGood");
        DesCount1[2]++;

        ObjectEvent(spriteNumber, 2, piecePos, 1.0f);
    }

    /// <summary>
    /// Same as DesCountUp1 for slot 3.
    /// </summary>
    public void DesCountUp4(int spriteNumber, Vector3 piecePos)
    {
        if (!MonoSingleton<DDungAnim>.inst.AnimPlaying)
            MonoSingleton<DDungAnim>.inst.StartCoroutine("DGood");
        DesCount1[3]++;

        ObjectEvent(spriteNumber, 3, piecePos, 1.0f);
    }

    //.. 한계점
    public void DesEventCount(int spriteNumber, int PosNum, Vector3 piecePos)
    {
        // Plays the cheer and a flight to slot PosNum without raising any counter. ObjectOff2
        // reads DesCount1 as it stands when the sprite lands.
        if (!MonoSingleton<DDungAnim>.inst.AnimPlaying)
            MonoSingleton<DDungAnim>.inst.StartCoroutine("DGood");

        ObjectEvent2(spriteNumber, PosNum, piecePos, 1.0f);
    }

    //게임종료
    public void GameOver()
    {
        // Ends the level right away; FailBoardOn may still show success if every visible slot's
        // check mark is on after its one-second wait.
        isEnd = true;

        // Stops the current item event before the fail sequence begins.
        MonoSingleton<CurrentITEM>.inst.EventOff(true);

        StartCoroutine("FailBoardOn");
    }

    /// <summary>
    /// Checks the current mode's end rules. It returns true when this call, or an earlier one for
    /// the same outcome, has decided the level, and false while play goes on. The isEnd latch and
    /// the SuccessBoard.activeSelf checks make sure only one result coroutine starts.
    /// </summary>
    public bool GameSuccess()
    {
        // Once decided, the level is never judged again until the continue flow clears isEnd.
        if (isEnd)
            return false;

        //.. 미션별 성공 유무
        if (MonoSingleton<LevelManager>.inst.eRankMode == RankMode.eTime)
        {
            // Timed rank game: the end comes from WinningConditions.isGameOver, and
            // RankGameManager handles the result instead of the boards here.
            if (gm.GetComponent<WinningConditions>().isGameOver)
            {
                isEnd = true;
                this.RankGameManager.GameEnd();
                return true;
            }

            return false;
        }
        else if (MonoSingleton<LevelManager>.inst.eRankMode == RankMode.eTurn)
        {
            // Turn-limited rank game: the level ends when moves run out, whatever has been
            // collected.
            if (m_moveCheck.MoveCount <= 0)
            {
                isEnd = true;
                this.RankGameManager.GameEnd();
                return true;
            }
            
            return false;
        }
        else
        {
            // Normal levels branch on GameType. Each branch fails when moves run out with any
            // requirement unmet, succeeds when moves run out with everything met, and succeeds
            // early once everything is met with moves left. A GameType matching no branch never
            // ends here.
            if (MonoSingleton<LevelManager>.inst.GameType == "O" ||
                MonoSingleton<LevelManager>.inst.GameType == "OO" ||
                MonoSingleton<LevelManager>.inst.GameType == "OOO")
            {
                // With no moves left, the four slots are checked in order and the first short slot
                // fails the level; a slot with a target of 0 is always met.
                if (m_moveCheck.MoveCount <= 0)
                {
                    // Item events stop whether the outcome turns out to be fail or success.
                    MonoSingleton<CurrentITEM>.inst.EventOff(true);

                    if (DesCount1[0] < MissionCount1[0])
                    {
                        isEnd = true;
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (DesCount1[1] < MissionCount1[1])
                    {
                        isEnd = true;
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (DesCount1[2] < MissionCount1[2])
                    {
                        isEnd = true;
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (DesCount1[3] < MissionCount1[3])
                    {
                        isEnd = true;
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    // Only reached when all four slots are met, so running out of moves still
                    // counts as a win. The activeSelf test keeps an open success board from being
                    // started twice.
                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        StartCoroutine("SuccessBoardOn");
                    }

                    // Returns true even if the success board was already showing, so the caller
                    // treats the level as finished.
                    return true;
                }
                else
                {
                    // With moves left, the win comes early only when all four slots are met,
                    // including slots the layout hides.
                    if (DesCount1[0] >= MissionCount1[0]
                        && DesCount1[1] >= MissionCount1[1]
                        && DesCount1[2] >= MissionCount1[2]
                        && DesCount1[3] >= MissionCount1[3])
                    {
                        if (!SuccessBoard.activeSelf)
                        {
                            isEnd = true;
                            MonoSingleton<CurrentITEM>.inst.EventOff(true);
                            StartCoroutine("SuccessBoardOn");
                        }

                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OB")
            {
                // "OB": slot 0's target must be reached and BoxPanelCount must be down to zero.
                if (m_moveCheck.MoveCount <= 0)
                {
                    // Out of moves: any box left or a short slot 0 means failure.
                    if (BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    // Out of moves with everything met is a success. If the board is already
                    // showing, the branch ends and the method returns false.
                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    // With moves left, this branch needs BoxPanelCount to be exactly 0 before it
                    // wins early.
                    if (!SuccessBoard.activeSelf && BoxPanelCount == 0 && DesCount1[0] >= MissionCount1[0])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOB")
            {
                // "OOB": slots 0 and 1 must reach their targets and no boxes may remain.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    // With moves left, success needs BoxPanelCount at or below 0 and both slot
                    // targets reached.
                    if (!SuccessBoard.activeSelf && BoxPanelCount <= 0 && DesCount1[0] >= MissionCount1[0]
                        && DesCount1[1] >= MissionCount1[1])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SSBDS")
            {
                // "SSBDS": slots 0, 1 and 3 must be reached and no boxes may remain; slot 2
                // displays the box count and is judged through BoxPanelCount.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (BoxPanelCount > 0
                        || DesCount1[0] < MissionCount1[0]
                        || DesCount1[1] < MissionCount1[1]
                        || DesCount1[3] < MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && BoxPanelCount <= 0 && DesCount1[0] >= MissionCount1[0]
                        && DesCount1[1] >= MissionCount1[1] && DesCount1[3] >= MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOOB")
            {
                // "OOOB": slots 0 to 2 must be reached and no boxes may remain; the early win
                // needs BoxPanelCount exactly 0.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1] ||
                        DesCount1[2] < MissionCount1[2])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && BoxPanelCount == 0 && DesCount1[0] >= MissionCount1[0]
                        && DesCount1[1] >= MissionCount1[1] && DesCount1[2] >= MissionCount1[2])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OI"
                     || MonoSingleton<LevelManager>.inst.GameType == "SISS")
            {
                // "OI" and "SISS": slot 0 must be reached and IcePanelCount must be down to zero.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (IcePanelCount > 0 || DesCount1[0] < MissionCount1[0])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && IcePanelCount <= 0 && DesCount1[0] >= MissionCount1[0])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SIDSS")
            {
                // "SIDSS": no ice may remain, and slots 0 and 2 must reach their targets.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (IcePanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[2] < MissionCount1[2])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && IcePanelCount <= 0 && DesCount1[0] >= MissionCount1[0] 
                        && DesCount1[2] >= MissionCount1[2])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SIDWSS")
            {
                // "SIDWSS": like "SIDSS", and in addition WebPanelCount must also be down to zero.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (IcePanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[2] < MissionCount1[2]
                        || WebPanelCount > 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && IcePanelCount <= 0 && DesCount1[0] >= MissionCount1[0]
                        && DesCount1[2] >= MissionCount1[2] && WebPanelCount <= 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOI")
            {
                // "OOI": slots 0 and 1 must be reached and no ice may remain.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (IcePanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && IcePanelCount <= 0 && DesCount1[0] >= MissionCount1[0]
                        && DesCount1[1] >= MissionCount1[1])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SSIDS")
            {
                // "SSIDS": slots 0, 1 and 3 must be reached and no ice may remain.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (IcePanelCount > 0
                        || DesCount1[0] < MissionCount1[0]
                        || DesCount1[1] < MissionCount1[1]
                        || DesCount1[3] < MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && IcePanelCount <= 0 && DesCount1[0] >= MissionCount1[0]
                        && DesCount1[1] >= MissionCount1[1] && DesCount1[3] >= MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOOI")
            {
                // "OOOI": slots 0 to 2 must be reached and no ice may remain.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (IcePanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1] ||
                        DesCount1[2] < MissionCount1[2])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && IcePanelCount <= 0 && DesCount1[0] >= MissionCount1[0]
                        && DesCount1[1] >= MissionCount1[1] && DesCount1[2] >= MissionCount1[2])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OBI")
            {
                // "OBI": slot 0 must be reached, and both box and ice counters must be down to
                // zero.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (IcePanelCount > 0 || BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && BoxPanelCount <= 0 && IcePanelCount <= 0 &&
                        DesCount1[0] >= MissionCount1[0])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SBIS")
            {
                // "SBIS" uses the same rules as "OBI".
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (IcePanelCount > 0 || BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && BoxPanelCount <= 0 && IcePanelCount <= 0 &&
                        DesCount1[0] >= MissionCount1[0])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SBIDSS")
            {
                // "SBIDSS": no box or ice may remain, and slots 0 and 3 must reach their targets.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (IcePanelCount > 0 || BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0]
                        || DesCount1[3] < MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && BoxPanelCount <= 0 && IcePanelCount <= 0 &&
                        DesCount1[0] >= MissionCount1[0] && DesCount1[3] >= MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "IBTDSS")
            {
                // Treasures still to collect, from WinningConditions: with 3 required and 1
                // collected, 2 remain and the level is not yet won.
                int remainTreasure = gm.GetComponent<WinningConditions>().numOfTreasures[0] -
                           gm.GetComponent<WinningConditions>().treasuresCollected[0];

                // "IBTDSS": no ice or box may remain, every treasure must be collected, and slot 3
                // must reach its target; slot 0 here does not count toward the result.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (IcePanelCount > 0 || BoxPanelCount > 0 || remainTreasure > 0 || DesCount1[3] < MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && BoxPanelCount <= 0 && IcePanelCount <= 0 && remainTreasure <= 0 &&
                        DesCount1[3] >= MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OW"
                     || MonoSingleton<LevelManager>.inst.GameType == "SW")
            {
                // "OW" and "SW": slot 0 must be reached and no web may remain.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (WebPanelCount > 0 || DesCount1[0] < MissionCount1[0])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && WebPanelCount <= 0 && DesCount1[0] >= MissionCount1[0])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOOW" ||
                     MonoSingleton<LevelManager>.inst.GameType == "SSOW")
            {
                // "OOOW" and "SSOW": slots 0 to 2 must be reached and no web may remain.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (WebPanelCount > 0 || DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1] ||
                        DesCount1[2] < MissionCount1[2])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && WebPanelCount <= 0 && DesCount1[0] >= MissionCount1[0]
                        && DesCount1[1] >= MissionCount1[1] && DesCount1[2] >= MissionCount1[2])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OWB"
                     || MonoSingleton<LevelManager>.inst.GameType == "SWB"
                     || MonoSingleton<LevelManager>.inst.GameType == "SWBS")
            {
                // "OWB", "SWB" and "SWBS": slot 0 must be reached, and both web and box counters
                // must be down to zero.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (WebPanelCount > 0 || BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && WebPanelCount <= 0 && BoxPanelCount <= 0 &&
                        DesCount1[0] >= MissionCount1[0])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SWBDS")
            {
                // "SWBDS": like "OWB", and slot 3 must also reach its target.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (WebPanelCount > 0 || BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0]
                        || DesCount1[3] < MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && WebPanelCount <= 0 && BoxPanelCount <= 0 &&
                        DesCount1[0] >= MissionCount1[0] && DesCount1[3] >= MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OBWT")
            {
                // "OBWT": slot 0 must be reached, no web or box may remain, and the first treasure
                // count must be fully collected.
                int remainTreasure = gm.GetComponent<WinningConditions>().numOfTreasures[0] -
                           gm.GetComponent<WinningConditions>().treasuresCollected[0];

                if (m_moveCheck.MoveCount <= 0)
                {
                    if (WebPanelCount > 0 || BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0]
                        || remainTreasure > 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && WebPanelCount <= 0 && BoxPanelCount <= 0 &&
                        DesCount1[0] >= MissionCount1[0] && remainTreasure <= 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OITW")
            {
                // "OITW": slot 0 must be reached, no web or ice may remain, and the first treasure
                // count must be fully collected.
                int remainTreasure = gm.GetComponent<WinningConditions>().numOfTreasures[0] -
                           gm.GetComponent<WinningConditions>().treasuresCollected[0];

                if (m_moveCheck.MoveCount <= 0)
                {
                    if (WebPanelCount > 0 || IcePanelCount > 0 || DesCount1[0] < MissionCount1[0] || remainTreasure > 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && WebPanelCount <= 0 && IcePanelCount <= 0 &&
                        DesCount1[0] >= MissionCount1[0] && remainTreasure <= 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOWB"
                     || MonoSingleton<LevelManager>.inst.GameType == "SOWB")
            {
                // "OOWB" and "SOWB": slots 0 and 1 must be reached and no web or box may remain.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (WebPanelCount > 0 || BoxPanelCount > 0 || DesCount1[0] < MissionCount1[0]
                        || DesCount1[1] < MissionCount1[1])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && WebPanelCount <= 0 && BoxPanelCount <= 0 &&
                        DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OTT"
                     || MonoSingleton<LevelManager>.inst.GameType == "OTTSS")
            {
                // Two treasure kinds are tracked here, at indices 0 and 1 of the WinningConditions
                // arrays, and both must reach zero remaining.
                int remainTreasure = gm.GetComponent<WinningConditions>().numOfTreasures[0] -
                            gm.GetComponent<WinningConditions>().treasuresCollected[0];
                int remainTreasure2 = gm.GetComponent<WinningConditions>().numOfTreasures[1] -
                            gm.GetComponent<WinningConditions>().treasuresCollected[1];

                // "OTT" and "OTTSS": slot 0 plus both treasure kinds decide the result; slots 1
                // and 2 show numbers but are not checked here.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (DesCount1[0] < MissionCount1[0]
                        || remainTreasure > 0 || remainTreasure2 > 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0]
                        && remainTreasure <= 0 && remainTreasure2 <= 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "STTDS")
            {
                // "STTDS": both treasure kinds, slot 0 and slot 3 must be complete.
                int remainTreasure = gm.GetComponent<WinningConditions>().numOfTreasures[0] -
                            gm.GetComponent<WinningConditions>().treasuresCollected[0];
                int remainTreasure2 = gm.GetComponent<WinningConditions>().numOfTreasures[1] -
                            gm.GetComponent<WinningConditions>().treasuresCollected[1];

                if (m_moveCheck.MoveCount <= 0)
                {
                    if (DesCount1[0] < MissionCount1[0]
                        || remainTreasure > 0 || remainTreasure2 > 0 || DesCount1[3] < MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0]
                        && remainTreasure <= 0 && remainTreasure2 <= 0 && DesCount1[3] >= MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "STTBS")
            {
                // "STTBS": both treasure kinds and slot 0 must be complete, and no boxes may
                // remain.
                int remainTreasure = gm.GetComponent<WinningConditions>().numOfTreasures[0] -
                            gm.GetComponent<WinningConditions>().treasuresCollected[0];
                int remainTreasure2 = gm.GetComponent<WinningConditions>().numOfTreasures[1] -
                            gm.GetComponent<WinningConditions>().treasuresCollected[1];

                if (m_moveCheck.MoveCount <= 0)
                {
                    if (DesCount1[0] < MissionCount1[0]
                        || remainTreasure > 0 || remainTreasure2 > 0 || BoxPanelCount > 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0]
                        && remainTreasure <= 0 && remainTreasure2 <= 0 && BoxPanelCount <= 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SSTD"
                     || MonoSingleton<LevelManager>.inst.GameType == "SSTDS")
            {
                // "SSTD" and "SSTDS": slots 0, 1 and 3 and the first treasure kind must be
                // complete; slot 2 is not checked.
                int remainTreasure = gm.GetComponent<WinningConditions>().numOfTreasures[0] -
                            gm.GetComponent<WinningConditions>().treasuresCollected[0];

                if (m_moveCheck.MoveCount <= 0)
                {
                    if (DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1]
                        || remainTreasure > 0 || DesCount1[3] < MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1]
                        && remainTreasure <= 0 && DesCount1[3] >= MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOTT" ||
                     MonoSingleton<LevelManager>.inst.GameType == "SSTT")
            {
                // "OOTT" and "SSTT": slots 0 and 1 and both treasure kinds must be complete.
                int remainTreasure = gm.GetComponent<WinningConditions>().numOfTreasures[0] -
                            gm.GetComponent<WinningConditions>().treasuresCollected[0];
                int remainTreasure2 = gm.GetComponent<WinningConditions>().numOfTreasures[1] -
                            gm.GetComponent<WinningConditions>().treasuresCollected[1];

                if (m_moveCheck.MoveCount <= 0)
                {
                    if (DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1]
                        || remainTreasure > 0 || remainTreasure2 > 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1]
                        && remainTreasure <= 0 && remainTreasure2 <= 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOOT" ||
                     MonoSingleton<LevelManager>.inst.GameType == "SSST")
            {
                // "OOOT" and "SSST": slots 0 to 2 and the first treasure kind must be complete.
                // "SSTT" and "OOTT" were handled by the branch above, even though Start groups
                // them with these two.
                int remainTreasure = gm.GetComponent<WinningConditions>().numOfTreasures[0] -
                            gm.GetComponent<WinningConditions>().treasuresCollected[0];

                if (m_moveCheck.MoveCount <= 0)
                {
                    if (DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1] ||
                        DesCount1[2] < MissionCount1[2]
                        || remainTreasure > 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1]
                        && DesCount1[2] >= MissionCount1[2]
                        && remainTreasure <= 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SSSD")
            {
                // "SSSD": all four slots must reach their targets, and nothing else is checked.
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1] ||
                        DesCount1[2] < MissionCount1[2] || DesCount1[3] < MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1]
                        && DesCount1[2] >= MissionCount1[2] && DesCount1[3] >= MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OBT" ||
                MonoSingleton<LevelManager>.inst.GameType == "SBTSS")
            {
                // "OBT" and "SBTSS": slot 0, no remaining boxes, and the first treasure kind fully
                // collected.
                int remainTreasure = gm.GetComponent<WinningConditions>().numOfTreasures[0] -
                            gm.GetComponent<WinningConditions>().treasuresCollected[0];

                if (m_moveCheck.MoveCount <= 0)
                {
                    if (DesCount1[0] < MissionCount1[0]
                        || BoxPanelCount > 0 || remainTreasure > 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0]
                        && BoxPanelCount <= 0 && remainTreasure <= 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "SBTDSS" ||
                     MonoSingleton<LevelManager>.inst.GameType == "SBTDS")
            {
                // "SBTDSS" and "SBTDS": like "OBT", and slot 3 must also reach its target.
                int remainTreasure = gm.GetComponent<WinningConditions>().numOfTreasures[0] -
                            gm.GetComponent<WinningConditions>().treasuresCollected[0];

                if (m_moveCheck.MoveCount <= 0)
                {
                    if (DesCount1[0] < MissionCount1[0]
                        || BoxPanelCount > 0 || remainTreasure > 0 || DesCount1[3] < MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0]
                        && BoxPanelCount <= 0 && remainTreasure <= 0 && DesCount1[3] >= MissionCount1[3])
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOBT" ||
                MonoSingleton<LevelManager>.inst.GameType == "SSBTS")
            {
                // "OOBT" and "SSBTS": slots 0 and 1, no remaining boxes, and the first treasure
                // kind fully collected.
                int remainTreasure = gm.GetComponent<WinningConditions>().numOfTreasures[0] -
                            gm.GetComponent<WinningConditions>().treasuresCollected[0];
                if (m_moveCheck.MoveCount <= 0)
                {
                    if (DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1]
                        || BoxPanelCount > 0 || remainTreasure > 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1]
                        && BoxPanelCount <= 0 && remainTreasure <= 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OIT"
                     || MonoSingleton<LevelManager>.inst.GameType == "SITSS")
            {
                // "OIT" and "SITSS": slot 0, no remaining ice, and the first treasure kind fully
                // collected.
                int remainTreasure = gm.GetComponent<WinningConditions>().numOfTreasures[0] -
                            gm.GetComponent<WinningConditions>().treasuresCollected[0];

                if (m_moveCheck.MoveCount <= 0)
                {
                    if (DesCount1[0] < MissionCount1[0] || IcePanelCount > 0 || remainTreasure > 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && IcePanelCount <= 0 && remainTreasure <= 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OOIT" ||
                     MonoSingleton<LevelManager>.inst.GameType == "SSITS" ||
                     MonoSingleton<LevelManager>.inst.GameType == "SSITSS")
            {
                // "OOIT", "SSITS" and "SSITSS": slots 0 and 1, no remaining ice, and the first
                // treasure kind fully collected.
                int remainTreasure = gm.GetComponent<WinningConditions>().numOfTreasures[0] -
                            gm.GetComponent<WinningConditions>().treasuresCollected[0];

                if (m_moveCheck.MoveCount <= 0)
                {
                    if (DesCount1[0] < MissionCount1[0] || DesCount1[1] < MissionCount1[1]
                        || IcePanelCount > 0 || remainTreasure > 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && DesCount1[1] >= MissionCount1[1]
                        && IcePanelCount <= 0 && remainTreasure <= 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
            else if (MonoSingleton<LevelManager>.inst.GameType == "OBIT" ||
                MonoSingleton<LevelManager>.inst.GameType == "SBITSSS")
            {
                // "OBIT" and "SBITSSS": slot 0, no remaining box or ice, and the first treasure
                // kind fully collected.
                int remainTreasure = gm.GetComponent<WinningConditions>().numOfTreasures[0] -
                            gm.GetComponent<WinningConditions>().treasuresCollected[0];

                if (m_moveCheck.MoveCount <= 0)
                {
                    if (DesCount1[0] < MissionCount1[0] || BoxPanelCount > 0
                        || IcePanelCount > 0 || remainTreasure > 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("FailBoardOn");
                        return true;
                    }

                    if (!SuccessBoard.activeSelf)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
                else
                {
                    if (!SuccessBoard.activeSelf && DesCount1[0] >= MissionCount1[0] && BoxPanelCount <= 0
                        && IcePanelCount <= 0 && remainTreasure <= 0)
                    {
                        isEnd = true;
                        MonoSingleton<CurrentITEM>.inst.EventOff(true);
                        StartCoroutine("SuccessBoardOn");
                        return true;
                    }
                }
            }
        }
        // Reached while play continues, and also in branches where the outcome was met but the
        // success board is already up.
        return false;
    }
        //.. 미션별 성공 유무 끝 ..//

    // .. Last Load
    IEnumerator StartLoading(string Scene)
    {
        // Saves progress and shows the loading screen before anything heavy starts, so the save
        // happens even if the load takes a while.
        MonoSingleton<DataSave>.inst.GameSave ();
        Loading.SetActive (true);
        // Forces a garbage collection before the next scene is loaded.
        GC.Collect();

        // The one-second pause keeps the loading screen on view before the async load starts.
        yield return new WaitForSeconds (1.0f);
        async = Application.LoadLevelAsync (Scene);
        yield return async;
    }


    /// <summary>
    /// Leaves a finished level for the store scene: it records the clear with mode argument 2,
    /// updates the ranking and then loads "Store". DontTouch blocks a second run.
    /// </summary>
    public IEnumerator BtnBack()
    {
        if (DontTouch)
            yield break;
        DontTouch = true;

        // Restores normal time so the WaitForSeconds below cannot stall under a zero time scale.
        Time.timeScale = 1.0f;

        // ProcessLevelClear receives the current mission contents, 2, and the level number;
        // NoSellBtn passes 1 instead.
        MonoSingleton<DataSave>.inst.ProcessLevelClear(MonoSingleton<DataSave>.inst.MissionContents, 2, LevelNum);
        MonoSingleton<GoogleRank>.inst.Rank();
        yield return new WaitForSeconds(0.1f);
        base.StartCoroutine("StartLoading", "Store");
    }

    /// <summary>
    /// Button callback that starts FailBack by name.
    /// </summary>
    public void BtnFailX()
    {
        base.StartCoroutine("FailBack");
    }

    /// <summary>
    /// Leaves a failed level for the store scene without recording anything, guarded by DontTouch
    /// like the other exits.
    /// </summary>
    public IEnumerator FailBack()
    {
        if (DontTouch)
            yield break;
        MonoSingleton<AdmobManager>.inst.BannerClose();
        DontTouch = true;

        Time.timeScale = 1.0f;

        yield return new WaitForSeconds(0.1f);
        base.StartCoroutine("StartLoading", "Store");
    }

    /// <summary>
    /// Button callback that starts NoSellBtn by name.
    /// </summary>
    public void NoSellXBtn()
    {
        base.StartCoroutine("NoSellBtn");
    }

    /// <summary>
    /// Closes the no-sell board by awarding stars, recording the clear with mode argument 1,
    /// updating the ranking and loading the store; the gained-star log is sent after the load has
    /// started.
    /// </summary>
    public IEnumerator NoSellBtn()
    {
        if (DontTouch) yield break;
        MonoSingleton<AdmobManager>.inst.BannerClose();
        DontTouch = true;

        // Stars from leftover moves: 6 or more gives 3, 3 to 5 gives 2, and anything less gives 1.
        // With 4 moves left the level earns 2 stars.
        int MoveCount = m_moveCheck.MoveCount;
        int StarCount = 0;
        if (MoveCount >= 6)
            StarCount = 3;
        else if (MoveCount >= 3)
            StarCount = 2;
        else
            StarCount = 1;
        int iGainStar = 0;
        // The star list is indexed by level minus one. When it already covers this level, the
        // stored value only ever rises; a lower new rating changes nothing and gains 0.
        if (MonoSingleton<DataSave>.inst.StarCount.Count >= LevelNum)
        {
            // Previously 1 star, now 3: iGainStar is 2 and the stored value becomes 3.
            if (MonoSingleton<DataSave>.inst.StarCount[LevelNum - 1].StarNum <= StarCount)
            {
                iGainStar = StarCount - MonoSingleton<DataSave>.inst.StarCount[LevelNum-1].StarNum;
                MonoSingleton<DataSave>.inst.StarCount[LevelNum - 1].StarNum = StarCount;
            }
        }
        else
        {
            // A level not yet in the list gains its full rating, which StarAddData appends.
            iGainStar = StarCount;
            MonoSingleton<DataSave>.inst.StarAddData(StarCount);
        }

        // The clear is recorded with mode argument 1, unlike BtnBack's 2.
        MonoSingleton<DataSave>.inst.ProcessLevelClear(MonoSingleton<DataSave>.inst.MissionContents, 1, LevelNum);
        MonoSingleton<GoogleRank>.inst.Rank();
        yield return new WaitForSeconds(0.1f);
        // StartLoading waits one second before loading, so the code below still runs before the
        // scene changes.
        StartCoroutine("StartLoading", "Store");

        // Log Gain Star
        if (iGainStar > 0)
        {
            // Only an actual increase is logged, with the amount gained and the new star total
            // from AllStarCheck.
            Hashtable cJson = new Hashtable();
            cJson.Add("LogType", "GainStar");
            cJson.Add("UDID", SystemInfo.deviceUniqueIdentifier);
            cJson.Add("Level", LevelNum );
            cJson.Add("Amount", iGainStar);
            cJson.Add("CurStar", MonoSingleton<DataSave>.inst.AllStarCheck());
            BraroRa.Utils.SendLog(cJson);
        }
    }

    /// <summary>
    /// Replay button: level 1 reloads for free; otherwise the replay costs BuyCloth gold, or a gold
    /// popup opens when there is not enough.
    /// </summary>
    IEnumerator BtnRe(tk2dUIItem cObject)
    {
        // The ad counter goes up on every press, even when the replay turns out to be
        // unaffordable.
        ++MonoSingleton<DataSave>.inst.m_AdOnCount;
        MonoSingleton<AdmobManager>.inst.BannerClose();
        // Level 1 reloads "GameScene" directly after 0.2 s.
        if (MonoSingleton<LevelManager>.inst.Level() == 1)
        {
            Time.timeScale = 1.0f;
            yield return new WaitForSeconds(0.2f);
            base.StartCoroutine("StartLoading", "GameScene");
        }
        else
        {
            // Affordability check: BuyCloth must not exceed the gold held.
            if (MonoSingleton<DataSave>.inst.BuyCloth <= MonoSingleton<DataSave>.inst.MoneyNum())
            {
                // The pressed button is disabled so a second tap cannot pay twice during the 0.4 s
                // wait.
                cObject.enabled = false;
                Time.timeScale = 1.0f;
                // The gold is taken first, then coins animate from the coin counter to a fixed
                // point on screen.
                MonoSingleton<MoneyInfo>.inst.MoneyChange(-MonoSingleton<DataSave>.inst.BuyCloth);
                StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(15,
                                                                        MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position +
                                                                        Vector3.back*50.0f, new Vector3(
                                                                            -0.2f,
                                                                            -18.0f,
                                                                            MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.z -
                                                                            50.0f)));
                Adbrix.buy("GameReplay");

                // The 0.4 s pause lets the coin animation start before the loading screen appears.
                yield return new WaitForSeconds(0.4f);

                // Levels above 272 live in "GameScene2" and the rest in "GameScene";
                // OnFinishRetryAd uses the same split.
                int LevelNum = MonoSingleton<LevelManager>.inst.Level();
                if (LevelNum > 272) base.StartCoroutine("StartLoading", "GameScene2");
                else base.StartCoroutine("StartLoading", "GameScene");
            }
            else
            {
                // Not enough gold: nothing is spent and the button stays enabled.
                MonoSingleton<DataSave>.inst.GoldPopUp();
            }
        }
    }

    /// <summary>
    /// Retry button on ADRetryBoard: it plays the click and shows a rewarded ad, and
    /// OnFinishRetryAd receives the result.
    /// </summary>
    void BtnReByAD()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        BraroRa.AdHelper.Show(OnFinishRetryAd);
    }

    /// <summary>
    /// Ad result callback: it hides the retry board either way, and reloads the level scene only
    /// when bSuccess is true.
    /// </summary>
    void OnFinishRetryAd(bool bSuccess)
    {
        // Btn_Option is called on the Option singleton before anything else, whatever the result.
        MonoSingleton<Option>.inst.Btn_Option();
        ADRetryBoard.SetActive(false);

        // A finished ad is logged, counts toward m_AdOnCount, closes the banner and restores time
        // before the reload.
        if (bSuccess)
        {
            Adbrix.buy("AD_RETRY_SUCCESS");
            ++MonoSingleton<DataSave>.inst.m_AdOnCount;
            MonoSingleton<AdmobManager>.inst.BannerClose();
            Time.timeScale = 1.0f;
            
            if (MonoSingleton<LevelManager>.inst.Level() > 272)
                base.StartCoroutine("StartLoading", "GameScene2");
            else
                base.StartCoroutine("StartLoading", "GameScene");
        }
        else
        {
            // A skipped or failed ad is only logged, and the player stays on the fail board.
            Adbrix.buy("AD_RETRY_CANCEL");
        }
    }

    //추가한 부분
    public void MoveCheck()
    {
        // Forwards to m_moveCheck so callers only need this manager.
        m_moveCheck.MoveChange();
    }

    //Main Game이 Failed되었을 경우 실행되는 coroutine
    IEnumerator FailBoardOn()
    {
        // Runs the fail result: it updates the retry count, clears actors, waits a second and
        // turns into SuccessBoardOn if every visible goal is checked; otherwise it shows the fail
        // board, may offer an ad retry and restores music after the jingle.
        Debug.Log("**********************Game Failed*************************");
        // The level is no longer marked as in progress.
        PlayerPrefs.SetInt("CurPlayLevel", 0);

        // Retries are counted only for the next uncleared level, ClearLevel + 1; SuccessBoardOn
        // reports and resets this count on the first clear.
        if (LevelNum == MonoSingleton<DataSave>.inst.ClearLevel + 1)
        {
            MonoSingleton<DataSave>.inst.iRetryCount_ += 1;
        }

        // The banner ad comes back while the result is on screen; every exit button closes it
        // again.
        MonoSingleton<AdmobManager>.inst.BannerOn();
        // Replay, mouse and spider actors are cleared so none of them crosses the fail board.
        DDungReplay.SetActive(false);
        mouseOff();
        spiderOff();

        // The one-second wait lets flights still in the air land and set their check marks before
        // the final decision.
        yield return new WaitForSeconds(1.0f);

        // If every visible slot's check mark is on, for 1 to 4 slots, the result becomes a
        // success. A GameOver or a last-move fail whose final pieces landed during the wait
        // therefore still wins.
        switch (MonoSingleton<LevelManager>.inst.MissionObjectNum)
        {
            case 1:
                if (MissionCheck[0].activeSelf)
                {
                    StartCoroutine("SuccessBoardOn");
                    yield break;
                }
                break;
            case 2:
                if (MissionCheck[0].activeSelf && MissionCheck[1].activeSelf)
                {
                    StartCoroutine("SuccessBoardOn");
                    yield break;
                }
                break;
            case 3:
                if (MissionCheck[0].activeSelf && MissionCheck[1].activeSelf && MissionCheck[2].activeSelf)
                {
                    StartCoroutine("SuccessBoardOn");
                    yield break;
                }
                break;
            case 4:
                if (MissionCheck[0].activeSelf && MissionCheck[1].activeSelf && MissionCheck[2].activeSelf && MissionCheck[3].activeSelf)
                {
                    StartCoroutine("SuccessBoardOn");
                    yield break;
                }
                break;
        }

        // From here on the fail is final: item events stop and the fail animation and jingle play.
        MonoSingleton<CurrentITEM>.inst.EventOff(true);
        MonoSingleton<DDungAnim>.inst.DFail();
        audio.clip = failaudio;
        audio.loop = false;

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            audio.Play();

        BlackBG.SetActive(true);

        // The board's own AudioSource adds its sound on top of the fail clip, again gated by
        // b_SBGX.
        FailBoard.SetActive(true);

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            FailBoard.audio.Play();
        
        //.. AD Retry Board
        if (BraroRa.AdHelper.CheckEnableAd(AdCategory.eRetry))
        {
            // Retry-ad odds fall as the player clears more: the board shows when a roll from 0 to
            // 349 reaches the capped clear level. ClearLevel 100 shows it for 250 of 350 rolls;
            // any ClearLevel of 245 or more shows it for 105 of 350.
            int iLevelFactor = Mathf.Min(MonoSingleton<DataSave>.inst.ClearLevel, 245);
            int iRandomFactor = UnityEngine.Random.Range(0, 350);
            GalsafenDebug.Log("* AdRetry : " + iLevelFactor + ", " + iRandomFactor);
            if (iRandomFactor >= iLevelFactor)
                ADRetryBoard.SetActive(true);
        }

        // Waits out the fail clip before switching back to the looping background music.
        yield return new WaitForSeconds(failaudio.length);

        audio.clip = bgm;
        audio.loop = true;

        // The music restarts only when the b_BGX flag is off; the clip and loop are reset either
        // way.
        if (!MonoSingleton<DataSave>.inst.b_BGX)
            audio.Play();
    }

    //Main Game이 Success되었을 경우 실행되는 coroutine
    IEnumerator SuccessBoardOn()
    {
        // Runs the success result: it logs the clear, sets the doll event points, clears actors,
        // then after a second shows the success board with stars, confetti and a jingle, and
        // finally restores the background music.
        Debug.Log("* Game Stage Success : " + LevelNum);
        PlayerPrefs.SetInt("CurPlayLevel", 0);


        // Snapshot sent with the clear: device id, level, ruby and gold balances, and the star
        // total.
        Hashtable cJson = new Hashtable();
        cJson.Add("UDID", SystemInfo.deviceUniqueIdentifier);
        cJson.Add("Level", LevelNum);
        cJson.Add("Ruby", MonoSingleton<DataSave>.inst.RubyNum());
        cJson.Add("Gold", MonoSingleton<DataSave>.inst.MoneyNum());
        cJson.Add("Star", MonoSingleton<DataSave>.inst.AllStarCheck());
        // The item counts are read from PlayerPrefs keys ITEM0 to ITEM7 and joined with commas and
        // no trailing comma, such as "0,2,0,0,1,0,0,3".
        StringBuilder cString = new StringBuilder(64);
        for (int i = 0; i < 8; ++i)
        {
            if( i < 7 )
                cString.Append( string.Format( "{0},", PlayerPrefs.GetInt( "ITEM"+i, 0) ) );
            else
                cString.Append( PlayerPrefs.GetInt( "ITEM"+i, 0) );
        }
        cJson.Add("Items", cString.ToString());

        // A first clear of the next level is posted with the retry count in an encrypted body;
        // replays of earlier levels go through the plain SendLog call instead.
        if (LevelNum == MonoSingleton<DataSave>.inst.ClearLevel+1)
        {
            cJson.Add("type", "levelup");
            cJson.Add("Retry", MonoSingleton<DataSave>.inst.iRetryCount_);
            // The JSON is passed through EncryptAES and sent as the "data" form value.
            String sData = String.Format("data={0}", BraroRa.Utils.EncryptAES(BraroRa.JSON.JsonEncode(cJson), true));
            BraroRa.Utils.PostAsync("galsafen", sData, true, 3000, null);
            // The retry count starts over for the next new level.
            MonoSingleton<DataSave>.inst.iRetryCount_ = 0;
        }
        else
        {
            cJson.Add("LogType", "ReplayLevel");
            BraroRa.Utils.SendLog(cJson);
        }

        // Points grow by 5 per hundred levels: levels 1 to 100 give 5, 101 to 200 give 10, and 250
        // gives 15.
        MonoSingleton<DataSave>.inst.iGainDollEventPoint_ = ((LevelNum-1)/100+1)*5;

        // If this mission's "stage" key is already set, the points are halved, rounding up: 15
        // becomes 8 and 5 becomes 3.
        if (PlayerPrefs.GetInt("stage"+MonoSingleton<DataSave>.inst.MissionContents, 0) != 0)
            MonoSingleton<DataSave>.inst.iGainDollEventPoint_ = (MonoSingleton<DataSave>.inst.iGainDollEventPoint_+1) / 2;
        
        DDungReplay.SetActive(false);
        mouseOff();
        spiderOff();
        print(string.Format("Current clear level {0}", MonoSingleton<DataSave>.inst.ClearLevel));

        // The banner shows during the result, as in FailBoardOn.
        MonoSingleton<AdmobManager>.inst.BannerOn();

        // The one-second wait lets the last flying pieces land before the board covers the slots.
        yield return new WaitForSeconds(1.0f);

        MonoSingleton<CurrentITEM>.inst.EventOff(true);

        // Only the first active DesNum entry is hidden; if both are active, index 1 stays on.
        if (DesNum[0].gameObject.activeSelf)
        {
            DesNum[0].gameObject.SetActive(false);
        }
        else if (DesNum[1].gameObject.activeSelf)
        {
            DesNum[1].gameObject.SetActive(false);
        }

        MonoSingleton<DDungAnim>.inst.DSuccess();
        audio.clip = successadio;
        audio.loop = false;

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            audio.Play();

        BlackBG.SetActive(true);

        // The success board shows the same stage sprite as miniDDung.
        SDDUNG.SetSprite(CollectionData, MonoSingleton<LevelManager>.inst.StageLevel());

        //.. Load Strar Board
        SellBtn.SetActive(false);
        (SellBtn.GetComponent<ScaleTween>()).enabled = false;
        // SellBtn was hidden and its idle tween stopped just above; StarAnimFinished brings it
        // back once the stars have played.
        SuccessBoard.SetActive(true);

        // The star board is loaded fresh each time and parented under the success board at a fixed
        // offset and 0.9 scale.
        GameObject StarBoard = Instantiate(Resources.Load("StarBoard")) as GameObject;
        StarBoard.transform.parent = SuccessBoard.transform;
        StarBoard.transform.localPosition = new Vector3(1.0f, 12.1f, -2.0f);
        StarBoard.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);

        LevelUpText.SetActive(true);

        // Three confetti bursts, 0.2 s, 0.4 s and 0.4 s apart, at slightly different points in
        // front of the board.
        yield return new WaitForSeconds(0.2f);
        Instantiate(Resources.Load("paper"), SuccessBoard.transform.position.sZ(-10.0f), Quaternion.identity);
        yield return new WaitForSeconds(0.4f);
        Instantiate(Resources.Load("paper"), SuccessBoard.transform.position.sXZ(2.0f, -10.0f), Quaternion.identity);
        yield return new WaitForSeconds(0.4f);
        Instantiate(Resources.Load("paper"), SuccessBoard.transform.position.sXYZ(-1.5f, 2.0f, -10.0f), Quaternion.identity);

        if (!MonoSingleton<DataSave>.inst.b_SBGX) SuccessBoard.audio.Play();
        // Playing the success clip was followed by 1.0 s of confetti waits, so waiting length
        // minus 1.0 restarts the music just as the clip ends.
        yield return new WaitForSeconds(successadio.length - 1.0f);
        audio.clip = bgm;
        audio.loop = true;

        if (!MonoSingleton<DataSave>.inst.b_BGX)
            audio.Play();
    }

    /// <summary>
    /// Public hook for the end of the star animation: it pops SellBtn in from zero scale to 1.1
    /// using estimated time, then starts its idle ScaleTween.
    /// </summary>
    public void StarAnimFinished()
    {
        SellBtn.transform.localScale = Vector3.zero;

        SellBtn.SetActive(true);
        LTDescr ltDescr = LeanTween.scale(SellBtn, new Vector3(1.1f, 1.1f, 1.1f), 0.3f);
        ltDescr.setEase(LeanTweenType.easeOutBack);
        ltDescr.setUseEstimatedTime(true);
        ltDescr.onComplete += () => { SellBtn.GetComponent<ScaleTween>().enabled = true; };
    }

    /// <summary>
    /// Sell button: it awards stars by the same rule as NoSellBtn, clears the effects and text,
    /// collects the outfit through ClothSell and logs any star gain. It does not change scene
    /// itself.
    /// </summary>
    void SellCloth()
    {
        // Blocked while a shop purchase is in progress, like Btn_Exit.
        if (MonoSingleton<DataSave>.inst.b_BuyShopping)
        {
            return;
        }

        MonoSingleton<AdmobManager>.inst.BannerClose();
        // Same mapping as NoSellBtn: 6 or more moves left gives 3 stars, 3 to 5 gives 2, fewer
        // gives 1.
        int StarCount = 0;
        int MoveCount = m_moveCheck.MoveCount;
        if (MoveCount >= 6)
            StarCount = 3;
        else if (MoveCount >= 3)
            StarCount = 2;
        else
            StarCount = 1;
        int iGainStar = 0;
        // The stored rating never drops; a better result records the difference as iGainStar, and
        // an unseen level is appended whole.
        if (MonoSingleton<DataSave>.inst.StarCount.Count >= LevelNum)
        {
            if (MonoSingleton<DataSave>.inst.StarCount[LevelNum - 1].StarNum <= StarCount)
            {
                iGainStar = StarCount - MonoSingleton<DataSave>.inst.StarCount[LevelNum - 1].StarNum;
                MonoSingleton<DataSave>.inst.StarCount[LevelNum - 1].StarNum = StarCount;
            }
        }
        else
        {
            iGainStar = StarCount;
            MonoSingleton<DataSave>.inst.StarAddData(StarCount);
        }

        // The particles and the level-up text are cleared before ClothSell runs.
        ParticleObject.SetActive(false);
        LevelUpText.SetActive(false);

        //컬렉션 획득
        MonoSingleton<DataSave>.inst.ClothSell();

        // Log Gain Star
        if (iGainStar > 0)
        {
            // Logged only when the star total grew, with the same fields NoSellBtn sends.
            Hashtable cJson = new Hashtable();
            cJson.Add("LogType", "GainStar");
            cJson.Add("UDID", SystemInfo.deviceUniqueIdentifier);
            cJson.Add("Level", LevelNum);
            cJson.Add("Amount", iGainStar);
            cJson.Add("CurStar", MonoSingleton<DataSave>.inst.AllStarCheck());
            BraroRa.Utils.SendLog(cJson);
        }
    }

    /// <summary>
    /// Plays the button click unless b_SBGX is set.
    /// </summary>
    public void BtnClick()
    {
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            base.audio.PlayOneShot(BtnClickClip);
    }

    /// <summary>
    /// Plays the text clip unless b_SBGX is set.
    /// </summary>
    public void TextAudio()
    {
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            base.audio.PlayOneShot(TextAudioClip);
    }

    /// <summary>
    /// Shows the reset board with the current stage sprite; ResetBoardOff hides the same two
    /// objects.
    /// </summary>
    public void ResetBoardOn()
    {
        RDDUNG.SetSprite(CollectionData, MonoSingleton<LevelManager>.inst.StageLevel());
        Reset.gameObject.SetActive(true);
        ResetBack.SetActive(true);
    }

    public void ResetBoardOff()
    {
        ResetBack.SetActive(false);
        Reset.gameObject.SetActive(false);
    }

    /// <summary>
    /// Loads the store scene with the save and loading screen, but without the DontTouch guard.
    /// </summary>
    public void GoStore()
    {
        base.StartCoroutine("StartLoading", "Store");
    }

    /// <summary>
    /// Reloads the rank game scene through the same save-and-load path.
    /// </summary>
    public void RetryRankGame()
    {
        base.StartCoroutine("StartLoading", "RankGame");
    }
    /// <summary>
    /// Drops the spider from y = 25 to just above posY over 2 s with a bounce, then spiderOff pulls
    /// it back up.
    /// </summary>
    public void SpiderOn(float posX, float posY)
    {
        Spider.SetActive(true);

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            Spider.audio.Play();

        Spider.GetComponent<tk2dSpriteAnimator>().Play("down");
        // The spider starts at world x = posX, above the board at y 25, at depth 60.
        Spider.transform.position = new Vector3(posX, 25.0f, 60.0f);
        LeanTween.moveY(Spider, posY + 2.0f, 2.0f).setEase(LeanTweenType.easeOutBounce)
                 .setOnComplete(this.spiderOff);
    }

    /// <summary>
    /// Cancels any spider movement, plays "up" and raises it to y = 25 after 0.4 s, then
    /// SpiderEventEnd clears and hides it. Both result coroutines call it, so a spider on screen
    /// always leaves.
    /// </summary>
    private void spiderOff()
    {
        LeanTween.cancel(Spider);
        Spider.GetComponent<tk2dSpriteAnimator>().Play("up");
        LeanTween.moveY(Spider, 25.0f, 1.0f).setDelay(0.4f).setOnComplete(this.SpiderEventEnd);
    }

    /// <summary>
    /// First step of the web sequence: the spider drops above SpiderPos in 0.5 s and switches to
    /// "up" but stays put; SpiderEvent3 continues it.
    /// </summary>
    public void SpiderEvent(Vector2 SpiderPos)
    {
        // Stopping earlier tweens first keeps an old rise or drop from fighting the new drop.
        LeanTween.cancel(Spider);

        Spider.SetActive(true);

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            Spider.audio.Play();

        Spider.GetComponent<tk2dSpriteAnimator>().Play("down");
        Spider.transform.position = new Vector3(SpiderPos.x, 25.0f, 60.0f);

        // The + 2.0 keeps the spider hanging 2 units above the target y.
        LeanTween.moveY(Spider, SpiderPos.y + 2.0f, 0.5f).setEase(LeanTweenType.easeOutBounce)
                 .setOnComplete(this.SpiderEvent2);
    }

    /// <summary>
    /// Only changes the animation; the spider stays in place until SpiderEvent3 is called.
    /// </summary>
    public void SpiderEvent2()
    {
        Spider.GetComponent<tk2dSpriteAnimator>().Play("up");
    }

    /// <summary>
    /// Second step: the spider moves to y = 16 in 0.5 s with sound, then SpiderEvent4 sends it to a
    /// board cell.
    /// </summary>
    public void SpiderEvent3()
    {
        LeanTween.moveY(Spider, 16f, 0.5f).setOnComplete(this.SpiderEvent4);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            Spider.audio.Play();
    }

    /// <summary>
    /// Moves the spider over the board cell at Spider2Pos, horizontally first and then down with a
    /// bounce after 0.5 s; the cell indices are truncated, so (2.9, 1) means board[2, 1].
    /// </summary>
    private void SpiderEvent4()
    {
        LeanTween.moveX(Spider, gm.board[(int)Spider2Pos.x, (int)Spider2Pos.y].position.x, 0.5f);
        // Invoke replays the sound when the downward bounce starts.
        Invoke("Spider1Sound", 0.5f);
        LeanTween.moveY(Spider, gm.board[(int)Spider2Pos.x, (int)Spider2Pos.y].position.y + 2f, 0.5f).setEase(LeanTweenType.easeOutBounce).setDelay(0.5f).setOnComplete(this.SpiderEvent5);
    }

    /// <summary>
    /// At the cell, children other than "spiderweb" are destroyed, then the spider plays "down" and
    /// rises to y = 25 after 0.4 s.
    /// </summary>
    private void SpiderEvent5()
    {
        // With a single child there is nothing extra to remove, and the loop is skipped.
        if (Spider.transform.childCount != 1)
        {
            for (int i = 0; i < Spider.transform.childCount; i++)
            {
                if (Spider.transform.GetChild(i).name != "spiderweb")
                {
                    // Destroy takes effect at the end of the frame, so childCount and the indices
                    // stay stable while this loop runs.
                    Destroy(Spider.transform.GetChild(i).gameObject);
                }
            }
        }
        Spider.GetComponent<tk2dSpriteAnimator>().Play("down");
        LeanTween.moveY(Spider, 25.0f, 0.5f).setDelay(0.4f).setOnComplete(this.SpiderEventEnd);
        Invoke("Spider1Sound", 0.4f);
    }

    /// <summary>
    /// Final step of both spider paths: it removes extra children the same way and hides the
    /// spider.
    /// </summary>
    private void SpiderEventEnd()
    {
        if (Spider.transform.childCount != 1)
        {
            for (int i = 0; i < Spider.transform.childCount; i++)
            {
                if (Spider.transform.GetChild(i).name != "spiderweb")
                {
                    Destroy(Spider.transform.GetChild(i).gameObject);
                }
            }
        }
        Spider.SetActive(false);
    }

    //Spider2
    public void Spider2Event(Vector2 Spider2Pos)
    {
        // Second spider's copy of SpiderEvent, using Spider2 and the given position.
        Spider2.SetActive(true);

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            Spider2.audio.Play();

        Spider2.GetComponent<tk2dSpriteAnimator>().Play("down");
        Spider2.transform.position = new Vector3(Spider2Pos.x, 25.0f, 60.0f);

        LeanTween.moveY(Spider2, Spider2Pos.y + 2.0f, 0.5f).setEase(LeanTweenType.easeOutBounce).setOnComplete(this.Spider2Event2);
    }

    /// <summary>
    /// Switches Spider2 to "up"; Spider2Event3 continues the sequence.
    /// </summary>
    public void Spider2Event2()
    {
        Spider2.GetComponent<tk2dSpriteAnimator>().Play("up");
    }

    /// <summary>
    /// Raises Spider2 to y = 16 with sound, then Spider2Event4 sends it to a cell.
    /// </summary>
    public void Spider2Event3()
    {
        LeanTween.moveY(Spider2, 16f, 0.5f).setOnComplete(this.Spider2Event4);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            Spider2.audio.Play();
    }

    /// <summary>
    /// Sends Spider2 to the cell at Spider1Pos, the reverse of what Spider does, with the same
    /// timing: horizontal move, then a bouncing drop after 0.5 s.
    /// </summary>
    private void Spider2Event4()
    {
        LeanTween.moveX(Spider2, gm.board[(int)Spider1Pos.x, (int)Spider1Pos.y].position.x, 0.5f);
        Invoke("Spider2Sound", 0.5f);
        LeanTween.moveY(Spider2, gm.board[(int)Spider1Pos.x, (int)Spider1Pos.y].position.y + 2f, 0.5f).setEase(LeanTweenType.easeOutBounce).setDelay(0.5f).setOnComplete(this.Spider2Event5);
    }

    /// <summary>
    /// Same cleanup as SpiderEvent5, for Spider2, before it rises and Spider2EventEnd hides it.
    /// </summary>
    private void Spider2Event5()
    {
        if (Spider2.transform.childCount != 1)
        {
            for (int i = 0; i < Spider2.transform.childCount; i++)
            {
                if (Spider2.transform.GetChild(i).name != "spiderweb")
                {
                    Destroy(Spider2.transform.GetChild(i).gameObject);
                }
            }
        }
        Spider2.GetComponent<tk2dSpriteAnimator>().Play("down");
        LeanTween.moveY(Spider2, 25.0f, 0.5f).setDelay(0.4f).setOnComplete(this.Spider2EventEnd);
        Invoke("Spider2Sound", 0.4f);
    }

    /// <summary>
    /// Invoke targets for the delayed spider sounds, gated by b_SBGX.
    /// </summary>
    private void Spider1Sound()
    {
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            Spider.audio.Play();
    }

    private void Spider2Sound()
    {
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            Spider2.audio.Play();
    }

    /// <summary>
    /// Hides Spider2; its extra children are cleared earlier, in Spider2Event5.
    /// </summary>
    private void Spider2EventEnd()
    {
        Spider2.SetActive(false);
    }

    /// <summary>
    /// Spawns a "Pumpkin" prop at the cell and flies Ghost[0] in from x = 25 along a curve to just
    /// beside it in 1 s. CheeseEvent2 then removes the prop and sends the ghost off.
    /// </summary>
    public void CheeseEvent(float posX, float posY)
    {
        Ghost[0].SetActive(true);
        // The prop sits at depth 59 and ghost 0 at 56.5; each ghost variant uses its own depth.
        pf_Cheese = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59.0f), Quaternion.identity) as GameObject;

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            pf_Cheese.audio.Play();
            Ghost[0].audio.Play();
        }
        // The entry height is a random whole number from -15 to 14, since Random.Range with ints
        // excludes the upper bound.
        int rnd = UnityEngine.Random.Range(-15, 15);
        Ghost[0].transform.position = new Vector3(25.0f, rnd, 56.5f);
        // The ghost ends 1.3 units right of and 0.7 above the cell; the divisor and x offset of
        // the control points differ per variant, so the ghosts take different curves.
        LeanTween.moveLocal(Ghost[0], new[] { Ghost[0].transform.position, new Vector3((25.0f - (posX + 1.3f)) / 3, (rnd - (posY + 0.7f)) / 3, 56.5f), new Vector3(posX + 9.3f, rnd - (posY + 0.7f), 56.5f), new Vector3(posX + 1.3f, posY + 0.7f, 56.5f) }, 1.0f).setOnComplete(CheeseEvent2);
    }

    /// <summary>
    /// Arrival: the path tween is stopped and the exit coroutine is started by name.
    /// </summary>
    void CheeseEvent2()
    {
        LeanTween.cancel(Ghost[0]);
        StartCoroutine("CheeseEvent3");
    }

    /// <summary>
    /// After 0.5 s at the cell the prop is destroyed and the ghost slides to x = -25 over 1 s, then
    /// hides.
    /// </summary>
    IEnumerator CheeseEvent3()
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(pf_Cheese);
        LeanTween.moveLocalX(Ghost[0], -25.0f, 1.0f).setOnComplete(CheeseEventEnd);
    }

    private void CheeseEventEnd()
    {
        Ghost[0].SetActive(false);
    }

    /// <summary>
    /// Ghost[1] variant at depth 57.5, with its control points divided by 4.
    /// </summary>
    public void Cheese1Event(float posX, float posY)
    {
        Ghost[1].SetActive(true);
        pf_Cheese1 = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59.0f), Quaternion.identity) as GameObject;

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            pf_Cheese1.audio.Play();
            Ghost[1].audio.Play();
        }
        int rnd = UnityEngine.Random.Range(-15, 15);
        Ghost[1].transform.position = new Vector3(25.0f, rnd, 57.5f);
        LeanTween.moveLocal(Ghost[1], new[] { Ghost[1].transform.position, new Vector3((25.0f - (posX + 1.3f)) / 4, (rnd - (posY + 0.7f)) / 4, 57.5f), new Vector3(posX + 2.3f, rnd - (posY + 0.7f), 57.5f), new Vector3(posX + 1.3f, posY + 0.7f, 57.5f) }, 1.0f).setOnComplete(Cheese1Event2);
    }

    void Cheese1Event2()
    {
        LeanTween.cancel(Ghost[1]);
        StartCoroutine("Cheese1Event3");
    }

    IEnumerator Cheese1Event3()
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(pf_Cheese1);
        LeanTween.moveLocalX(Ghost[1], -25.0f, 1.0f).setOnComplete(Cheese1EventEnd);
    }

    private void Cheese1EventEnd()
    {
        Ghost[1].SetActive(false);
    }

    //Cheese2
    public void Cheese2Event(float posX, float posY)
    {
        // Ghost[2] variant at depth 57, with its control points divided by 2.
        Ghost[2].SetActive(true);
        pf_Cheese2 = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59.0f), Quaternion.identity) as GameObject;

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            pf_Cheese2.audio.Play();
            Ghost[2].audio.Play();
        }
        int rnd = UnityEngine.Random.Range(-15, 15);
        Ghost[2].transform.position = new Vector3(25.0f, rnd, 57.0f);
        LeanTween.moveLocal(Ghost[2], new[] { Ghost[2].transform.position, new Vector3((25.0f - (posX + 1.3f)) / 2, (rnd - (posY + 0.7f)) / 2, 57.0f), new Vector3(posX + 5.3f, rnd - (posY + 0.7f), 57.0f), new Vector3(posX + 1.3f, posY + 0.7f, 57.0f) }, 1.0f).setOnComplete(Cheese2Event2);

    }

    void Cheese2Event2()
    {
        LeanTween.cancel(Ghost[2]);
        StartCoroutine("Cheese2Event3");
    }

    IEnumerator Cheese2Event3()
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(pf_Cheese2);
        LeanTween.moveLocalX(Ghost[2], -25.0f, 1.0f).setOnComplete(Cheese2EventEnd);
    }

    private void Cheese2EventEnd()
    {
        Ghost[2].SetActive(false);
    }

    /// <summary>
    /// Ghost[3] variant at depth 58, divided by 3 with a 4.3 x offset.
    /// </summary>
    public void Cheese3Event(float posX, float posY)
    {
        Ghost[3].SetActive(true);
        pf_Cheese3 = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59.0f), Quaternion.identity) as GameObject;

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            pf_Cheese3.audio.Play();
            Ghost[3].audio.Play();
        }
        int rnd = UnityEngine.Random.Range(-15, 15);
        Ghost[3].transform.position = new Vector3(25.0f, rnd, 58f);
        LeanTween.moveLocal(Ghost[3], new[] { Ghost[3].transform.position, new Vector3((25.0f - (posX + 1.3f)) / 3, (rnd - (posY + 0.7f)) / 3, 58f), new Vector3(posX + 4.3f, rnd - (posY + 0.7f), 58f), new Vector3(posX + 1.3f, posY + 0.7f, 58f) }, 1.0f).setOnComplete(Cheese3Event2);
    }

    void Cheese3Event2()
    {
        LeanTween.cancel(Ghost[3]);
        StartCoroutine("Cheese3Event3");
    }

    IEnumerator Cheese3Event3()
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(pf_Cheese3);
        LeanTween.moveLocalX(Ghost[3], -25.0f, 1.0f).setOnComplete(Cheese3EventEnd);
    }

    private void Cheese3EventEnd()
    {
        Ghost[3].SetActive(false);
    }

    /// <summary>
    /// Ghost[4] variant at depth 56, divided by 2 with a 7.3 x offset.
    /// </summary>
    public void Cheese4Event(float posX, float posY)
    {
        Ghost[4].SetActive(true);
        pf_Cheese4 = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59.0f), Quaternion.identity) as GameObject;

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            pf_Cheese4.audio.Play();
            Ghost[4].audio.Play();
        }
        int rnd = UnityEngine.Random.Range(-15, 15);
        Ghost[4].transform.position = new Vector3(25.0f, rnd, 56.0f);
        LeanTween.moveLocal(Ghost[4], new[] { Ghost[4].transform.position, new Vector3((25.0f - (posX + 1.3f)) / 2, (rnd - (posY + 0.7f)) / 2, 56.0f), new Vector3(posX + 7.3f, rnd - (posY + 0.7f), 56.0f), new Vector3(posX + 1.3f, posY + 0.7f, 56.0f) }, 1.0f).setOnComplete(Cheese4Event2);
    }

    void Cheese4Event2()
    {
        LeanTween.cancel(Ghost[4]);
        StartCoroutine("Cheese4Event3");
    }

    IEnumerator Cheese4Event3()
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(pf_Cheese4);
        LeanTween.moveLocalX(Ghost[4], -25.0f, 1.0f).setOnComplete(Cheese4EventEnd);
    }

    private void Cheese4EventEnd()
    {
        Ghost[4].SetActive(false);
    }

    /// <summary>
    /// Spawns a "wreath" prop and flies hammer[0] in along a curve over 1 s while spinning it two
    /// full turns. It ends 3.3 units right of and 0.3 below the cell, where ChristmasEvent2 starts
    /// the swing.
    /// </summary>
    public void ChristmasEvent(float posX, float posY)
    {
        hammer[0].SetActive(true);
        pf_Christmas = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59.0f), Quaternion.identity) as GameObject;

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            pf_Christmas.audio.Play();
            hammer[0].audio.Play();
        }
        int rnd = UnityEngine.Random.Range(-15, 15);
        hammer[0].transform.position = new Vector3(25.0f, rnd, 56.5f);
        LeanTween.rotateAround(hammer[0], Vector3.forward, 720f, 1f);
        LeanTween.moveLocal(hammer[0], new[] { hammer[0].transform.position, new Vector3((25.0f - (posX + 1.3f)) / 3, (rnd - (posY + 0.7f)) / 3, 56.5f), new Vector3(posX + 9.3f, rnd - (posY + 0.7f), 56.5f), new Vector3(posX + 3.3f, posY - 0.3f, 56.5f) }, 1.0f).setOnComplete(ChristmasEvent2);
    }

    /// <summary>
    /// Stops both the spin and the path, and resets the rotation so the swing starts upright.
    /// </summary>
    void ChristmasEvent2()
    {
        LeanTween.cancel(hammer[0]);
        hammer[0].transform.localRotation = Quaternion.identity;
        StartCoroutine("ChristmasEvent3");
    }

    /// <summary>
    /// The hammer swings to -120 degrees and back in a ping-pong, loop count 2, with the hit sound
    /// at 0.3 s. The prop is removed at 0.5 s and the hammer leaves to x = -25.
    /// </summary>
    IEnumerator ChristmasEvent3()
    {
        LeanTween.rotateZ(hammer[0], -120f, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(0.3f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            hammer[0].audio.Play();
        yield return new WaitForSeconds(0.2f);
        Destroy(pf_Christmas);
        LeanTween.moveLocalX(hammer[0], -25.0f, 1.0f).setOnComplete(ChristmasEventEnd);
    }

    private void ChristmasEventEnd()
    {
        hammer[0].SetActive(false);
    }

    /// <summary>
    /// hammer[1] variant at depth 57.5, with its control points divided by 4.
    /// </summary>
    public void Christmas1Event(float posX, float posY)
    {
        hammer[1].SetActive(true);
        pf_Christmas1 = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59.0f), Quaternion.identity) as GameObject;

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            pf_Christmas1.audio.Play();
            hammer[1].audio.Play();
        }
        int rnd = UnityEngine.Random.Range(-15, 15);
        hammer[1].transform.position = new Vector3(25.0f, rnd, 57.5f);
        LeanTween.rotateAround(hammer[1], Vector3.forward, 720f, 1f);
        LeanTween.moveLocal(hammer[1], new[] { hammer[1].transform.position, new Vector3((25.0f - (posX + 1.3f)) / 4, (rnd - (posY + 0.7f)) / 4, 57.5f), new Vector3(posX + 2.3f, rnd - (posY + 0.7f), 57.5f), new Vector3(posX + 3.3f, posY - 0.3f, 57.5f) }, 1.0f).setOnComplete(Christmas1Event2);
    }

    void Christmas1Event2()
    {
        LeanTween.cancel(hammer[1]);
        hammer[1].transform.localRotation = Quaternion.identity;
        StartCoroutine("Christmas1Event3");
    }

    IEnumerator Christmas1Event3()
    {
        LeanTween.rotateZ(hammer[1], -120f, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(0.3f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            hammer[1].audio.Play();
        yield return new WaitForSeconds(0.2f);
        Destroy(pf_Christmas1);
        LeanTween.moveLocalX(hammer[1], -25.0f, 1.0f).setOnComplete(Christmas1EventEnd);
    }

    private void Christmas1EventEnd()
    {
        hammer[1].SetActive(false);
    }

    /// <summary>
    /// hammer[2] variant at depth 57, with its control points divided by 2.
    /// </summary>
    public void Christmas2Event(float posX, float posY)
    {
        hammer[2].SetActive(true);
        pf_Christmas2 = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59.0f), Quaternion.identity) as GameObject;

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            pf_Christmas2.audio.Play();
            hammer[2].audio.Play();
        }
        int rnd = UnityEngine.Random.Range(-15, 15);
        hammer[2].transform.position = new Vector3(25.0f, rnd, 57.0f);
        LeanTween.rotateAround(hammer[2], Vector3.forward, 720f, 1f);
        LeanTween.moveLocal(hammer[2], new[] { hammer[2].transform.position, new Vector3((25.0f - (posX + 1.3f)) / 2, (rnd - (posY + 0.7f)) / 2, 57.0f), new Vector3(posX + 5.3f, rnd - (posY + 0.7f), 57.0f), new Vector3(posX + 3.3f, posY - 0.3f, 57.0f) }, 1.0f).setOnComplete(Christmas2Event2);
    }

    void Christmas2Event2()
    {
        // Same stop-and-reset step as ChristmasEvent2, for hammer[2].
        LeanTween.cancel(hammer[2]); hammer[2].transform.localRotation = Quaternion.identity;
        StartCoroutine("Christmas2Event3");

    }

    IEnumerator Christmas2Event3()
    {
        LeanTween.rotateZ(hammer[2], -120f, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(0.3f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            hammer[2].audio.Play();
        yield return new WaitForSeconds(0.2f);
        Destroy(pf_Christmas2);
        LeanTween.moveLocalX(hammer[2], -25.0f, 1.0f).setOnComplete(Christmas2EventEnd);
    }

    private void Christmas2EventEnd()
    {
        hammer[2].SetActive(false);
    }

    /// <summary>
    /// hammer[3] variant at depth 58.
    /// </summary>
    public void Christmas3Event(float posX, float posY)
    {
        hammer[3].SetActive(true);
        pf_Christmas3 = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59.0f), Quaternion.identity) as GameObject;

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            pf_Christmas3.audio.Play();
            hammer[3].audio.Play();
        }
        int rnd = UnityEngine.Random.Range(-15, 15);
        hammer[3].transform.position = new Vector3(25.0f, rnd, 58f);
        LeanTween.rotateAround(hammer[3], Vector3.forward, 720f, 1f);
        LeanTween.moveLocal(hammer[3], new[] { hammer[3].transform.position, new Vector3((25.0f - (posX + 1.3f)) / 3, (rnd - (posY + 0.7f)) / 3, 58f), new Vector3(posX + 4.3f, rnd - (posY + 0.7f), 58f), new Vector3(posX + 3.3f, posY - 0.3f, 58f) }, 1.0f).setOnComplete(Christmas3Event2);
    }

    void Christmas3Event2()
    {
        LeanTween.cancel(hammer[3]);
        hammer[3].transform.localRotation = Quaternion.identity;
        StartCoroutine("Christmas3Event3");

    }

    IEnumerator Christmas3Event3()
    {
        LeanTween.rotateZ(hammer[3], -120f, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(0.3f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            hammer[3].audio.Play();
        yield return new WaitForSeconds(0.2f);
        Destroy(pf_Christmas3);
        LeanTween.moveLocalX(hammer[3], -25.0f, 1.0f).setOnComplete(Christmas3EventEnd);
    }

    private void Christmas3EventEnd()
    {
        hammer[3].SetActive(false);
    }

    /// <summary>
    /// hammer[4] variant at depth 56.
    /// </summary>
    public void Christmas4Event(float posX, float posY)
    {
        hammer[4].SetActive(true);
        pf_Christmas4 = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59.0f), Quaternion.identity) as GameObject;

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            pf_Christmas4.audio.Play();
            hammer[4].audio.Play();
        }
        int rnd = UnityEngine.Random.Range(-15, 15);
        hammer[4].transform.position = new Vector3(25.0f, rnd, 56.0f);
        LeanTween.rotateAround(hammer[4], Vector3.forward, 720f, 1f);
        LeanTween.moveLocal(hammer[4], new[] { hammer[4].transform.position, new Vector3((25.0f - (posX + 1.3f)) / 2, (rnd - (posY + 0.7f)) / 2, 56.0f), new Vector3(posX + 7.3f, rnd - (posY + 0.7f), 56.0f), new Vector3(posX + 3.3f, posY - 0.3f, 56.0f) }, 1.0f).setOnComplete(Christmas4Event2);
    }

    void Christmas4Event2()
    {
        LeanTween.cancel(hammer[4]);
        hammer[4].transform.localRotation = Quaternion.identity;
        StartCoroutine("Christmas4Event3");

    }

    IEnumerator Christmas4Event3()
    {
        LeanTween.rotateZ(hammer[4], -120f, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(0.3f);
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            hammer[4].audio.Play();
        yield return new WaitForSeconds(0.2f);
        Destroy(pf_Christmas4);
        LeanTween.moveLocalX(hammer[4], -25.0f, 1.0f).setOnComplete(Christmas4EventEnd);
    }

    private void Christmas4EventEnd()
    {
        hammer[4].SetActive(false);
    }

    /// <summary>
    /// Spawns a "Cheese" prop at the cell and runs the mouse in from x = 25 at the same height;
    /// after 1 s it reaches the cell and OriCheeseEvent2 starts eating.
    /// </summary>
    public void OriCheeseEvent(float posX, float posY)
    {
        mouse.SetActive(true);
        pf_OriCheese = Instantiate(Resources.Load("Cheese"), new Vector3(posX, posY, 59.0f), Quaternion.identity) as GameObject;

        mouse.GetComponent<tk2dSpriteAnimator>().Play("Move");

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            pf_OriCheese.audio.Play();
            mouse.audio.Play();
        }

        // The mouse runs at posY + 0.7, the same offset the ghosts use, so it lines up with the
        // prop.
        mouse.transform.position = new Vector3(25.0f, posY + 0.7f, 60.0f);

        LeanTween.moveLocalX(mouse, posX + 1.3f, 1.0f).setOnComplete(OriCheeseEvent2);

    }

    /// <summary>
    /// At the cheese the run effect switches off, and the "Eat" animation and eat effect switch on
    /// for the half-second in OriCheeseEvent3.
    /// </summary>
    void OriCheeseEvent2()
    {
        LeanTween.cancel(mouse);

        MouseRunEff.SetActive(false);

        mouse.GetComponent<tk2dSpriteAnimator>().Play("Eat");
        MouseEatEff.SetActive(true);

        StartCoroutine("OriCheeseEvent3");
    }

    /// <summary>
    /// After eating, the cheese is destroyed and the mouse runs off to x = -25 with the run effect,
    /// then OriCheeseEventEnd hides it.
    /// </summary>
    IEnumerator OriCheeseEvent3()
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(pf_OriCheese);

        MouseEatEff.SetActive(false);

        mouse.GetComponent<tk2dSpriteAnimator>().Play("Move");
        MouseRunEff.SetActive(true);

        LeanTween.moveLocalX(mouse, -25.0f, 1.0f).setOnComplete(OriCheeseEventEnd);
    }

    private void OriCheeseEventEnd()
    {
        mouse.SetActive(false);
    }

    /// <summary>
    /// Runs the mouse across the screen from x = 25 to -25 over 2 s at posY + 1, then mouseOff
    /// hides it.
    /// </summary>
    public void mouseOn(float posY)
    {
        mouse.SetActive(true);

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            mouse.audio.Play();

        mouse.transform.position = new Vector3(25.0f, posY + 1.0f, 60.0f);
        LeanTween.moveLocalX(mouse, -25.0f, 2.0f).setOnComplete(mouseOff);
    }


    /// <summary>
    /// Stops any mouse tween and its sound before hiding it. FailBoardOn and SuccessBoardOn call it
    /// so no mouse crosses the result boards.
    /// </summary>
    private void mouseOff()
    {
        LeanTween.cancel(mouse);

        mouse.audio.Stop();

        mouse.SetActive(false);
    }

    /// <summary>
    /// Rank modes only: hides the level art, slots and gauge, turns on move checking and gives
    /// WinningConditions 60 for TimeGiven, then picks the timer or move-count rules.
    /// </summary>
    void SettingForRankMode()
    {
        // Normal levels keep the scene's layout and WinningConditions settings.
        if (MonoSingleton<LevelManager>.inst.eRankMode == RankMode.eNone)
            return;

        LevelImage.SetActive(false);
        MissionObjects.SetActive(false);
        GaugeObject.SetActive(false);
        // Move checking and the 60 value are set for both rank modes before they split.
        gm.isCheckingPossibleMoves = true;
        gm.GetComponent<WinningConditions>().TimeGiven = 60.0f;

        // Timed mode lets moves start before the board settles and switches WinningConditions to
        // the timer rule, the one GameSuccess reads through isGameOver.
        if (MonoSingleton<LevelManager>.inst.eRankMode == RankMode.eTime)
        {
            gm.moveOnlyAfterSettle = false;
            TimeObject.SetActive(true);
            MoveCountObject.SetActive(false);
            gm.GetComponent<WinningConditions>().isTimerGame = true;
            gm.GetComponent<WinningConditions>().isGetTypesGame = false;
            gm.GetComponent<WinningConditions>().isMaxMovesGame = false;
        }
        else
        {
            // Turn mode waits for the board to settle between moves and uses the max-moves rule;
            // GameSuccess ends it when MoveCount reaches 0.
            gm.moveOnlyAfterSettle = true;
            TimeObject.SetActive(false);
            MoveCountObject.SetActive(true);
            gm.GetComponent<WinningConditions>().isTimerGame = false;
            gm.GetComponent<WinningConditions>().isGetTypesGame = false;
            gm.GetComponent<WinningConditions>().isMaxMovesGame = true;
        }
    }

    /// <summary>
    /// Replaces the main AudioSource clip with TimeModeSound and plays it, without checking the
    /// sound flags.
    /// </summary>
    public void StartRankGameWarningSound()
    {
        GalsafenDebug.Log("TimeModeSoundChange");
        base.audio.Stop();
        audio.clip = TimeModeSound;
        base.audio.Play();
    }

    /// <summary>
    /// Plays TimeModeSound back to back forever, skipping plays while b_SBGX is set; it ends only
    /// when stopped or when this component is destroyed.
    /// </summary>
    IEnumerator WarningSound()
    {
        while (true)
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
                base.audio.PlayOneShot(TimeModeSound);

            yield return new WaitForSeconds(TimeModeSound.length);
        }
    }
}
