/*
 * Keeps the game's persistent player state in one singleton that survives scene loads. Awake loads
 * shop slots, star counts, minigame timers, flags and counters from PlayerPrefs. Update ticks them
 * down once per real second, and GameSave and the pause handler write them back. Shop and star
 * lists are stored as Base64 of BinaryFormatter output, stage keys and daily info as JSON, and the
 * rest as plain ints and strings. OpenData must run after ClearLevel is known, because it pads the
 * star list to ClearLevel and subtracts the seconds since the saved "lastTime" from every
 * countdown. That subtraction is also how time spent suspended is charged on resume. The same
 * Update routes the back key to whichever popup or scene handler is open, and the class owns the
 * shared popup boards, the slot purchase flow, the server-clock offset and the sound-effect
 * helpers.
 */
using Facebook.MiniJSON;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using BraroRa;

/// <summary>
/// Other scripts reach this object through MonoSingleton&lt;DataSave&gt;.inst, as this class itself
/// does. Awake marks its GameObject DontDestroyOnLoad, so the fields and the child popup boards
/// outlive scene changes.
/// </summary>
public class DataSave : MonoSingleton<DataSave>
{
    /// <summary>
    /// One sales slot. It is marked Serializable because the whole ShopInfo list goes through
    /// BinaryFormatter in SaveData and OpenData, so renaming or retyping fields changes what stored
    /// data deserializes into.
    /// </summary>
    [Serializable]
    public class ShopEntry
    {
        /// <summary>
        /// Slot id as text, "0" to "5" in AddData order, so int.Parse(ShopNum) in ClothSell equals
        /// the list index that BuyShop uses through SelectShop.
        /// </summary>
        public string ShopNum;
        /// <summary>
        /// Below 4 the slot is closed and ClothSell offers it for purchase. 4 is open, and 5, 6 and
        /// 7 are the upgrade steps BuyShop sells, which add 1000, 3000 and 5000 to the payout in
        /// ClothSell. OpenData raises slots "1" to "5" to at least 4 on every load.
        /// </summary>
        public int ShopOpenCount;
        /// <summary>
        /// Seconds until the current sale finishes. Update lowers it by one per second while
        /// ShopMoney is nonzero, and OpenData subtracts the time spent away, clamping at 0.
        /// </summary>
        public int ShopTime;
        /// <summary>
        /// Payout of the sale in progress. 0 marks the slot as idle, which is the condition
        /// ClothSell looks for when placing a new item.
        /// </summary>
        public int ShopMoney;
        /// <summary>
        /// Stage and StageLevel values from LevelManager, recorded by ClothSell when the sale is
        /// placed and cleared by ResetShop.
        /// </summary>
        public int ClothData;
        public int ClothNumber;
        /// <summary>
        /// Starts at 3 and is set back to 3 by ResetShop; read through GetShopDealing.
        /// </summary>
        public int Dealings = 3;
    }

    /// <summary>
    /// Per-level star record, one entry per cleared level. It is serialized the same way as
    /// ShopEntry but into the "SaveStar" key.
    /// </summary>
    [Serializable]
    public class StarEntry
    {
        /// <summary>
        /// Summed by AllStarCheck, which caps the total at three per level of LevelManager's max
        /// level.
        /// </summary>
        public int StarNum;
    }
    
    /// <summary>
    /// Holds the ruby and money balances. RubyNum, GainRuby, MoneyNum and GainMoney only forward to
    /// it, and Update calls its own Update once per elapsed second.
    /// </summary>
    private BraroRa.SecureData SData;

    public int RunwayLevel;
    /// <summary>
    /// Persisted under "GoldPinNumber" by GameSave and the pause handler, and read back in
    /// OpenData.
    /// </summary>
    public int GoldPinNumber;
    /// <summary>
    /// Persisted under the "Runway" key rather than its own name.
    /// </summary>
    public int RunWayCount;
    public int RouletteCount;
    /// <summary>
    /// Rebuilt as four entries by MiniGameLockInit during Awake.
    /// </summary>
    public List<bool> MiniGameLock = new List<bool>();
    /// <summary>
    /// Stage number mapped to key count. AddStageKey changes it and saves at once, and it is stored
    /// as a JSON object under "StageKeyInfo".
    /// </summary>
    public Dictionary<int, int> cStageKeyInfo_ = new Dictionary<int, int>();
    /// <summary>
    /// Starts at 10, which is also the default OpenData reads when nothing is stored.
    /// </summary>
    public int m_Ranking = 10;
    public int BuyCloth;
    /// <summary>
    /// SelectMoney and SelectTime are the payout and duration that ClothSell copies into the chosen
    /// slot, so they must be set before ClothSell runs.
    /// </summary>
    public int SelectMoney;
    public int SelectTime;
    /// <summary>
    /// Purchase popup for a closed or upgradeable slot. While it is active, the back key closes it
    /// through CloseBuyShop in both Store and game scenes.
    /// </summary>
    public GameObject StoreSelling;
    /// <summary>
    /// ShopInfo index that BuyShop works on. ClothSell sets it from the first slot below level 4
    /// when no open slot is idle.
    /// </summary>
    public int SelectShop;
    public GameObject InAppBoard;
    /// <summary>
    /// Dim backdrop shared by all popups here; each On/Off pair below shows or hides it together
    /// with its own board.
    /// </summary>
    public GameObject BlackBoard;
    public GameObject GoldBoard;
    public GameObject GoldPinBoard;
    public GameObject ItemBoard;
    public string MissionContents;
    public int MissionSpriteNum;
    public GameObject ShopBoard;
    public GameObject AttendBoard;
    public GameObject RookieBoard;
    public GameObject InventoryBoard;
    public GameObject FirstBuyBoard;
    /// <summary>
    /// Persisted as "ProfileNoticeComplete" by GameSave and OpenData.
    /// </summary>
    public int iProfileNoticeComplete_ = 0;

    /// <summary>
    /// Holds six slots after the first run (see AddData). OpenData replaces the whole list by
    /// deserialization instead of updating entries in place.
    /// </summary>
    public List<DataSave.ShopEntry> ShopInfo = new List<DataSave.ShopEntry>();
    public List<DataSave.StarEntry> StarCount = new List<DataSave.StarEntry>();

    /// <summary>
    /// DeltaTime is the real time between frames from realtimeSinceStartup. realTime accumulates it
    /// so Update can run second-based countdowns once per whole second, independent of
    /// Time.timeScale.
    /// </summary>
    float DeltaTime;
    float currentTime;
    float realTime;

    /// <summary>
    /// Whole seconds between the stored "lastTime" ticks and now, computed in OpenData and
    /// subtracted from every countdown there.
    /// </summary>
    int LastTime;

    /// <summary>
    /// False means local push messages are scheduled on pause and on quit; true turns the push
    /// service off at those points.
    /// </summary>
    public bool b_PUSHX;
    /// <summary>
    /// When true, the sound-effect helpers and OpenBuyShop stay silent.
    /// </summary>
    public bool b_SBGX;
    /// <summary>
    /// Stored as 0/1 under "b_BGX"; any nonzero stored value loads as true.
    /// </summary>
    public bool b_BGX;
    public bool missionStart;
    public bool RunwayStart;
    public bool b_MissionBoard;
	
    /// <summary>
    /// CardTimer, SwimTimer, TimeGameTimer and BoxGameTimer are minigame countdowns in seconds.
    /// Update decrements them and OpenData reduces them by the time away.
    /// </summary>
    public int CardTimer;
    public int SwimTimer;
    public GameObject Btn_buyshop;
    public int TimeGameTimer;
    /// <summary>
    /// Runs GameFixStore during the in-game slot purchase in BuyShop.
    /// </summary>
    public ShopBoardManager SBManager;
    public int highScore;
    /// <summary>
    /// Set for the whole in-game purchase sequence in BuyShop. While it is set, a second purchase
    /// ends at once and CloseBuyShop does nothing.
    /// </summary>
    public bool b_BuyShopping;
    /// <summary>
    /// Language code chosen in InitializeLanguage; the mapping is listed there.
    /// </summary>
    public int iLangCode;
    public string LanguageData = "eng";
    public tk2dFontData TextFontData;
    public int BoxGameTimer;
    public int XmasOneAdayTimer;

    public AudioClip ClickAudio;
    public AudioClip FailAudio;
    public AudioClip CashAudio;
    public AudioClip GiftAudio;
    public bool b_GameClear;

    public bool b_ReviewRuby;
    public int m_AdOnCount;
    public bool b_BonusChance;
    public int BonusText;
    public bool b_BonusChangeGoldpin;
    public bool b_rubyGoldpin;
    public int iTutoItemReceived;

    /// <summary>
    /// Highest cleared level. Awake takes the larger of the value built from LevelList and the
    /// stored "ClearLevel", and ProcessLevelClear only ever raises it.
    /// </summary>
    public int ClearLevel;
    /// <summary>
    /// Values of the "StageManager1" to "StageManager5" keys, read once in Awake to build
    /// ClearLevel.
    /// </summary>
    private int[] LevelList = new int[5];

    /// <summary>
    /// iRubyBuyCount_, iRubyGainCount_ and iRubyUseCount_ are persisted as "RubyBuyCount",
    /// "RubyGainCount" and "RubyUseCount".
    /// </summary>
    public int iRubyBuyCount_ = 0;
    public int iRubyGainCount_ = 0;
    public int iRubyUseCount_ = 0;
    public int iCurPlayLevel_ = 0;

    public int iTimeGameRetryCount = 1;

    public int iNewYearEventState_ = 0;

    public int iDollEventState_ = 0;
    public int iStarEventState_ = 0;
    /// <summary>
    /// GameExit uses the alert/exit-board path instead of the finish screen when this is 1.
    /// </summary>
    public int iGoogleFlag_ = 0;
    public bool bGoldPinChanged_ = false;
    public int iGainDollEventPoint_ = 0;
    public int iLastSendLogPoint_ = 0;

    public int iGainStarEventPoint_ = 0;
    public GameObject cStarEventBoard_;
    public int iStarEventRank_ = 0;

    public int LastMap = -1;

    /// <summary>
    /// Read from the "sLang_" key at the start of Awake.
    /// </summary>
    public string sLang_ = string.Empty;
    public DateTime cUTCTime_ = DateTime.UtcNow;
    public DateTime cRecordTime_ = DateTime.Now;
    public Hashtable cEventFlag_ = new Hashtable();
    public int iFacebookFriendCount_ = 0;
    public int iRetryCount_ = 0;
    public int iDollEventMultiplier_ = 1;

    protected DateTime tStarEventDuration_ = new DateTime(2015, 5, 11);
    public string sStartEventCode_ = string.Empty;

    /// <summary>
    /// The three daily ruby times stay DateTime.MinValue until LoadDailyRubyInfo finds stored JSON.
    /// </summary>
    public DateTime tDailyRubyStart_ = DateTime.MinValue;
    public DateTime tDailyRubyExpire_ = DateTime.MinValue;
    public DateTime tDailyRubyUpdate_ = DateTime.MinValue;

    /// <summary>
    /// Same pattern as the daily ruby times, loaded by LoadDailyAttendInfo from "DailyAttendInfo".
    /// </summary>
    public DateTime tDailyAttendStart_ = DateTime.MinValue;
    public DateTime tDailyAttendExpire_ = DateTime.MinValue;
    public DateTime tDailyAttendUpdate_ = DateTime.MinValue;

    public int LastPlayPos = -1;	
    public int iHelpQuestClearCount_ = 0;
    public int iHelpQuestTodayCount_ = 0;

    public bool b_Loading;

    /// <summary>
    /// Holds 46 zeros until SpecialRunwayGet resizes it from the stored comma list. This default is
    /// what gets written when nothing is stored yet.
    /// </summary>
    public int[] SpecialRunway = new int[46];
    public bool b_SpecialRunway;

    public GameObject ProfileBoard;
    public int iRankModeState_ = 0;
    public GameObject RankModeBoard;
    public int iRankTimeModeRewardExist_ = 0;
    public int iRankTurnModeRewardExist_ = 0;

    /// <summary>
    /// Server UTC base. GetCurUTCTime adds fDelta_, the real seconds accumulated since the last
    /// InitializeTime or hourly fold.
    /// </summary>
    protected DateTime cServerTime_ = DateTime.UtcNow;
    protected float fLastTick_ = 0.0f;
    protected float fDelta_ = 0f;

    public GameObject GPShopBoard;
    public GameObject GPShopNotifyBoard;
    public int iGPoint_ = 0;

    public GameObject KakaoLinkBoard;
    public GameObject GlobalLinkBoard;
    public GameObject EventOFFBoard;
    bool b_Exit;

    /// <summary>
    /// While true, the back key is ignored entirely.
    /// </summary>
    public bool bFixStuffUsed_ = false;	

    /// <summary>
    /// Longest remaining ShopTime, computed only when the app pauses. It is used as the sale push
    /// delay, including by the quit-alert handler.
    /// </summary>
    int SellTime;

    /// <summary>
    /// realtimeSinceStartup at pause. Resume subtracts it to get PauseTime_, which selects between
    /// no action, a pause screen (over 2 s) and a refresh (60 s or more).
    /// </summary>
    protected float PauseStartTime_ = 0.0f;
    protected float PauseTime_ = 0.0f;
    
    /// <summary>
    /// Writes SpecialRunway as comma-separated ints without a trailing comma, so {1,0,2} becomes
    /// "1,0,2". SpecialRunwayGet reads the same format back.
    /// </summary>
    public void SpecialRunwaySet()
    {
        StringBuilder SpecialRunwayText = new StringBuilder(1024);

        for (int i = 0; i < SpecialRunway.Length; i++)
        {
            if (i < SpecialRunway.Length - 1)
            {
                SpecialRunwayText.Append(string.Format("{0},", SpecialRunway[i]));
            }
            else
            {
                SpecialRunwayText.Append(string.Format("{0}", SpecialRunway[i]));
            }
        }
        PlayerPrefs.SetString("SpecialRunway", SpecialRunwayText.ToString());
    }

    /// <summary>
    /// Rebuilds SpecialRunway with GetMaxLevel()/10 + 1 entries from the stored list, so
    /// LevelManager.inst must already exist when Awake calls this.
    /// </summary>
    private void SpecialRunwayGet()
    {
        string SpecialRunwayText = PlayerPrefs.GetString("SpecialRunway", string.Empty);
        if (SpecialRunwayText != string.Empty)
        {
            // A trailing comma is removed before splitting so it does not produce an empty last
            // field that Convert.ToInt32 would reject.
            if (SpecialRunwayText.Length > 1 && SpecialRunwayText[SpecialRunwayText.Length - 1] == ',')
            {
                SpecialRunwayText = SpecialRunwayText.Substring(0, SpecialRunwayText.Length - 1);
            }

            string[] fields = SpecialRunwayText.Split(',');

            // Example: a max level of 95 gives 9 + 1 = 10 entries. A stored "1,1,0" then fills
            // {1,1,0,0,0,0,0,0,0,0}, and any stored fields past the tenth are dropped.
            int iCount = LevelManager.inst.GetMaxLevel() / 10;
            SpecialRunway = new int[iCount + 1];

            for (int i = 0; i < SpecialRunway.Length; i++)
            {
                if (i < fields.Length)
                {
                    // Convert.ToInt32 throws FormatException on a non-numeric field, which would
                    // stop Awake at this point.
                    SpecialRunway[i] = Convert.ToInt32(fields[i]);
                }
                else
                {
                    SpecialRunway[i] = 0;
                }
            }
        }
        else
        {
            // With nothing stored, the default 46-entry array is saved as is; its length is not
            // matched to the max level on this path.
            SpecialRunwaySet();
        }
    }

    /// <summary>
    /// Sets a new server UTC base and restarts the offset, so GetCurUTCTime reports the base plus
    /// the real seconds elapsed since this call.
    /// </summary>
    public void InitializeTime(System.DateTime cServerTime)
    {
        GalsafenDebug.Log(string.Format("Server UTC : {0}", cServerTime.ToString()));

        cServerTime_ = cServerTime;        
        // Update measures fDelta_ from fLastTick_, so resetting both here keeps time from before
        // the call out of the new offset.
        fLastTick_ = Time.realtimeSinceStartup;        
        fDelta_ = 0.0f;
    }

    /// <summary>
    /// Example: a base of 12:00:00 and an fDelta_ of 90.5 gives 12:01:30.5. The hourly fold in
    /// Update moves fDelta_ into the base, which leaves this sum unchanged.
    /// </summary>
    public DateTime GetCurUTCTime()
    {
        return cServerTime_.AddSeconds(fDelta_);        
    }

    /// <summary>
    /// The order matters. ClearLevel must be known before MiniGameLockInit and before OpenData pads
    /// the star list. OpenData must read "lastTime" before InitializeLanguage's GameSave overwrites
    /// it.
    /// </summary>
    void Awake()
    {
        // Created first because OpenData reads the balances through RubyNum and MoneyNum.
        SData = new BraroRa.SecureData();

        sLang_ = PlayerPrefs.GetString("sLang_", string.Empty);
		
        SpecialRunwayGet();

        LevelList[0] = PlayerPrefs.GetInt("StageManager1", 0);
        LevelList[1] = PlayerPrefs.GetInt("StageManager2", 0);
        LevelList[2] = PlayerPrefs.GetInt("StageManager3", 0);
        LevelList[3] = PlayerPrefs.GetInt("StageManager4", 0);
        LevelList[4] = PlayerPrefs.GetInt("StageManager5", 0);

        // Each nonzero entry overwrites ClearLevel, so the last nonzero index wins. For {68, 12,
        // 0, 0, 0} the result is 68 * 1 + 12 = 80, and all zeros leave ClearLevel at 0.
        for (int i = 0; i < LevelList.Length; i++)
        {
            if (LevelList[i] != 0)
            {
                ClearLevel = (68 * i) + LevelList[i];
            }
        }

        // Keeps whichever value is larger and stores it, so smaller values in the StageManager
        // keys never lower saved progress.
        if (ClearLevel > PlayerPrefs.GetInt("ClearLevel", 0))
        {
            PlayerPrefs.SetInt("ClearLevel", ClearLevel);
        }
        else
        {
            ClearLevel = PlayerPrefs.GetInt("ClearLevel", 0);
        }

        MiniGameLockInit();

        DontDestroyOnLoad(gameObject);
        // App-wide settings: 60 fps target, no screen sleep and single touch, applied once since
        // this object persists across scenes.
        Application.targetFrameRate = 60;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Input.multiTouchEnabled = false;

        // Loads saved state, or creates and saves first-run defaults. It must stay ahead of
        // InitializeLanguage, whose GameSave replaces the "lastTime" value this reads.
        OpenData();
        InitializeLanguage();
        LoadDailyRubyInfo();
        LoadDailyAttendInfo();
    }

    /// <summary>
    /// With bResetLang true (the default), the device language decides iLangCode. With false, a
    /// nonzero code already set is kept, and only a 0 falls through to detection.
    /// </summary>
    public void InitializeLanguage(bool bResetLang = true)
    {
        if (bResetLang)
        {
            iLangCode = 0;
        }

        // Mapping: English 1, Korean 2, Japanese 3, Chinese 4, Thai 6, and any other language
        // falls back to 1. No branch here yields 5.
        if (0 == iLangCode)
        {
            if (Application.systemLanguage == SystemLanguage.English)
            {
                iLangCode = 1;
            }
            else if (Application.systemLanguage == SystemLanguage.Korean)
            {
                iLangCode = 2;
            }
            else if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                iLangCode = 3;
            }
            else if (Application.systemLanguage == SystemLanguage.Chinese)
            {
                iLangCode = 4;
            }
            else if (Application.systemLanguage == SystemLanguage.Thai)
            {
                iLangCode = 6;
            }
            else
            {
                iLangCode = 1;
            }

        }

        BraroRa.Lang.Initialize(iLangCode);

        // The "noad" preference, stored as 0/1, is passed as the flag for the loading message.
        bool bMissingFont = System.Convert.ToBoolean(PlayerPrefs.GetInt("noad", 0));
        BraroRa.Lang.InitializeLoadingMessage(bMissingFont);

        LanguageData = BraroRa.Lang.LangStr();
        // The font asset path comes from the language table. The as cast leaves TextFontData null
        // if nothing of type tk2dFontData loads from that path.
        TextFontData = Resources.Load(BraroRa.Lang.Get("FONT_DATA"), typeof(tk2dFontData)) as tk2dFontData;

        // Persists the chosen iLang along with everything else GameSave writes, including a fresh
        // "lastTime".
        GameSave();
    }

    /// <summary>
    /// Seeds the ticker so the first Update's DeltaTime covers only the time since Start.
    /// </summary>
    private void Start()
    {
        currentTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Empty lists are skipped, so an empty ShopInfo or StarCount leaves the previously stored
    /// string in place.
    /// </summary>
    public void SaveData()
    {
        BinaryFormatter bf;
        MemoryStream ms;
        string data;

        if (ShopInfo.Count > 0)
        {
            bf = new BinaryFormatter();
            ms = new MemoryStream();

            bf.Serialize(ms, ShopInfo);
            // PlayerPrefs stores strings only, so the serialized bytes go in as Base64; OpenData
            // reverses this with FromBase64String before deserializing.
            data = System.Convert.ToBase64String(ms.GetBuffer());
            PlayerPrefs.SetString("ShopInfo", data);
        }

        if (StarCount.Count > 0)
        {
            bf = new BinaryFormatter();
            ms = new MemoryStream();

            bf.Serialize(ms, StarCount);
            data = System.Convert.ToBase64String(ms.GetBuffer());
            PlayerPrefs.SetString("SaveStar", data);
        }
    }

    /// <summary>
    /// Records a level's result state and advances ClearLevel, then flushes PlayerPrefs to disk
    /// with Save.
    /// </summary>
    public void ProcessLevelClear(string sLevelName, int iState, int iLevel)
    {
        GalsafenDebug.Log(string.Format("ProcessLevelClear - LevelName : {0}, State : {1}, Level : {2} Max Level : {3}",
            sLevelName,
            iState,
            iLevel,
            LevelManager.inst.GetMaxLevel()));

        int iOldState = PlayerPrefs.GetInt("stage" + sLevelName, 0);

        // The state only rises: storing 1 over a saved 2 is ignored.
        if (iOldState < iState)
        {
            PlayerPrefs.SetInt("stage" + sLevelName, iState);
        }

        // Example: with ClearLevel 12 and a max of 100, iLevel 13 is stored. An iLevel above the
        // max, or at or below 12, changes nothing.
        if (ClearLevel < iLevel)
        {
            if (iLevel <= LevelManager.inst.GetMaxLevel())
            {
                MonoSingleton<DataSave>.inst.ClearLevel = iLevel;
                PlayerPrefs.SetInt("ClearLevel", iLevel);
            }
        }

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Scans every level from 1 to the max and returns the highest one whose stored state equals 2,
    /// or 0 when none does. States 2, 1, 2, 0 for levels 1 to 4 return 3. The key comes from
    /// LevelManager.GetStageName.
    /// </summary>
    public int GetLastClothSellLevel()
    {
        int MaxLevel = MonoSingleton<LevelManager>.inst.GetMaxLevel();
        int iLastLevel = 0;
        int iState;

        for (int iStage = 1; iStage <= MaxLevel; iStage++)
        {
            iState = PlayerPrefs.GetInt(LevelManager.inst.GetStageName(iStage), 0);

            if (iState == 2)
            {
                iLastLevel = iStage;
            }
        }

        return iLastLevel;
    }

    /// <summary>
    /// The four getters read a slot by list index. An index outside 0..Count-1 throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public int GetShopOpenCount(int iIndex)
    {
        return ShopInfo[iIndex].ShopOpenCount;
    }

    public int GetShopMoney(int iIndex)
    {
        return ShopInfo[iIndex].ShopMoney;
    }

    public int GetShopTime(int iIndex)
    {
        return ShopInfo[iIndex].ShopTime;
    }

    public int GetShopDealing(int iIndex)
    {
        return ShopInfo[iIndex].Dealings;
    }

    /// <summary>
    /// Returns a slot to idle with Dealings back at 3. ShopMoney 0 lets ClothSell reuse the slot,
    /// and ShopNum and the open/upgrade level are kept.
    /// </summary>
    public void ResetShop(int iIndex)
    {
        ShopInfo[iIndex].ShopTime = 0;
        ShopInfo[iIndex].ShopMoney = 0;
        ShopInfo[iIndex].ClothData = 0;
        ShopInfo[iIndex].ClothNumber = 0;
        ShopInfo[iIndex].Dealings = 3;
    }

    /// <summary>
    /// The balances live in SData; these four methods only forward to it.
    /// </summary>
    public int RubyNum()
    {
        return SData.GetRubyNum();
    }

    public void GainRuby(int iRuby)
    {
        SData.GainRuby(iRuby);
    }

    public int MoneyNum()
    {
        return SData.GetMoneyNum();
    }

    public void GainMoney(int iMoney)
    {
        SData.GainMoney(iMoney);
    }

    /// <summary>
    /// Runs in Awake and again on every resume. With saved shop data, it reloads both lists and the
    /// scalar state, then charges the time since "lastTime" against every countdown. Without saved
    /// shop data, it builds and saves first-run defaults.
    /// </summary>
    void OpenData()
    {
        string data = PlayerPrefs.GetString("ShopInfo", string.Empty);
        string StarCount2 = PlayerPrefs.GetString("SaveStar", string.Empty);

        // The presence of "ShopInfo" alone decides between loading and a first run; star data is
        // rebuilt below if it is missing.
        if (data != string.Empty)
        {
            int i;

            // Shop data exists but star data does not. StarAddData builds ClearLevel empty entries
            // and saves them, and the string is read back so the deserialization below finds it.
            if (StarCount2 == string.Empty)
            {
                this.StarAddData(0);

                StarCount2 = PlayerPrefs.GetString("SaveStar", string.Empty);
            }
            else
            {
                BinaryFormatter bf2 = new BinaryFormatter();
                MemoryStream ms2 = new MemoryStream(System.Convert.FromBase64String(StarCount2));
                StarCount = (List<DataSave.StarEntry>)bf2.Deserialize(ms2);

                // Pads the loaded list up to ClearLevel with zero-star entries, and each
                // StarAddData call re-saves. For example, 10 stored entries with ClearLevel 13 add
                // three.
                for (i = StarCount.Count; i < ClearLevel; i++)
                {
                    StarAddData(0);
                }

                // Read again so the padded version is what gets deserialized below.
                StarCount2 = PlayerPrefs.GetString("SaveStar", string.Empty);
            }

            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream(System.Convert.FromBase64String(data));
            ShopInfo = (List<DataSave.ShopEntry>)bf.Deserialize(ms);

            // Ticks are 100 ns, so dividing by 10,000,000 gives seconds. 90 seconds away is
            // 900,000,000 ticks, so LastTime is 90. With no stored "lastTime", the default is the
            // current ticks, giving 0.
            LastTime = int.Parse(((System.DateTime.Now.Ticks - long.Parse(PlayerPrefs.GetString("lastTime", System.DateTime.Now.Ticks + string.Empty))) / 10000000).ToString());

            BinaryFormatter bf3 = new BinaryFormatter();
            MemoryStream ms3 = new MemoryStream(System.Convert.FromBase64String(StarCount2));
            // StarCount is reloaded from the stored string, replacing the list built above.
            StarCount = (List<DataSave.StarEntry>)bf3.Deserialize(ms3);

            RunWayCount = PlayerPrefs.GetInt("Runway", 0);

            CardTimer = PlayerPrefs.GetInt("CardTimer", 0);
            SwimTimer = PlayerPrefs.GetInt("SwimTimer", 0);
            BoxGameTimer = PlayerPrefs.GetInt("BoxGameTimer", 0);
            XmasOneAdayTimer = PlayerPrefs.GetInt("XmasTimer", 0);

            TimeGameTimer = PlayerPrefs.GetInt("TimeGameTimer", 0);

            GoldPinNumber = PlayerPrefs.GetInt("GoldPinNumber", 0);
            highScore = PlayerPrefs.GetInt("highScore", 0);
            m_Ranking = PlayerPrefs.GetInt("m_Ranking", 10);
            // On launch, this stored code is replaced right after, because Awake calls
            // InitializeLanguage with its reset flag. On resume, it stands.
            iLangCode = PlayerPrefs.GetInt("iLang", 0);
            iTutoItemReceived = PlayerPrefs.GetInt("iTutoItemReceived", 0);

            iRubyBuyCount_ = PlayerPrefs.GetInt("RubyBuyCount", 0);
            iRubyGainCount_ = PlayerPrefs.GetInt("RubyGainCount", 0);
            iRubyUseCount_ = PlayerPrefs.GetInt("RubyUseCount", 0);
            bGoldPinChanged_ = System.Convert.ToBoolean(PlayerPrefs.GetInt("GoldPinChanged", 0));
            iTimeGameRetryCount = PlayerPrefs.GetInt("TimeGameRetry", 0);

            iFacebookFriendCount_ = PlayerPrefs.GetInt("FBFriendCount", 0);
            iRetryCount_ = PlayerPrefs.GetInt("RetryCount", 0);
            iLastSendLogPoint_ = PlayerPrefs.GetInt("DollEventPoint", 0);
            iProfileNoticeComplete_ = PlayerPrefs.GetInt("ProfileNoticeComplete", 0);

            // Merges the stored stage keys into cStageKeyInfo_, which keeps any entries already in
            // memory.
            LoadStageKeyInfo();

            // Booleans are stored as 0/1 ints, and any nonzero value reads as true.
            if (PlayerPrefs.GetInt("b_BGX", 0) == 0)
            {
                b_BGX = false;
            }
            else
            {
                b_BGX = true;
            }
            if (PlayerPrefs.GetInt("b_SBGX", 0) == 0)
            {
                b_SBGX = false;
            }
            else
            {
                b_SBGX = true;
            }
            if (PlayerPrefs.GetInt("b_PUSHX", 0) == 0)
            {
                b_PUSHX = false;
            }
            else
            {
                b_PUSHX = true;
            }

            // Slots "1" to "5" are raised to at least 4 (open); slot "0" keeps its stored level.
            foreach (var Shop in ShopInfo)
            {
                if (Shop.ShopNum == "1")
                {
                    if (Shop.ShopOpenCount < 4)
                    {
                        Shop.ShopOpenCount = 4;
                    }
                }

                if (Shop.ShopNum == "2")
                {
                    if (Shop.ShopOpenCount < 4)
                    {
                        Shop.ShopOpenCount = 4;
                    }
                }

                if (Shop.ShopNum == "3")
                {
                    if (Shop.ShopOpenCount < 4)
                    {
                        Shop.ShopOpenCount = 4;
                    }
                }

                if (Shop.ShopNum == "4")
                {
                    if (Shop.ShopOpenCount < 4)
                    {
                        Shop.ShopOpenCount = 4;
                    }
                }

                if (Shop.ShopNum == "5")
                {
                    if (Shop.ShopOpenCount < 4)
                    {
                        Shop.ShopOpenCount = 4;
                    }
                }

                // Example: ShopTime 300 with 120 s away leaves 180, and 400 s away leaves 0. Slots
                // already at 0 are untouched.
                if (Shop.ShopTime > 0)
                {
                    if (Shop.ShopTime > LastTime)
                    {
                        Shop.ShopTime = Shop.ShopTime - LastTime;
                    }
                    else
                    {
                        Shop.ShopTime = 0;
                    }
                }
            }

            // When the first slot is open and there are no rubies, no money and no cleared level,
            // SData is put back to its defaults.
            if (ShopInfo[0].ShopOpenCount == 4)
            {
                if (RubyNum() == 0)
                {
                    if (MoneyNum() == 0)
                    {
                        if (ClearLevel == 0)
                        {
                            SData.ToDefault();
                        }
                    }
                }
            }

            // Each countdown loses the time away and bottoms out at 0. CardTimer 50 with LastTime
            // 20 becomes 30, and with LastTime 70 becomes 0.
            if (CardTimer > LastTime)
            {
                CardTimer = CardTimer - LastTime;
            }
            else
            {
                CardTimer = 0;
            }

            if (BoxGameTimer > LastTime)
            {
                BoxGameTimer = BoxGameTimer - LastTime;
            }
            else
            {
                BoxGameTimer = 0;
            }

            if (SwimTimer > LastTime)
            {
                SwimTimer = SwimTimer - LastTime;
            }
            else
            {
                SwimTimer = 0;
            }

            if (TimeGameTimer > LastTime)
            {
                TimeGameTimer = TimeGameTimer - LastTime;
            }
            else
            {
                TimeGameTimer = 0;
            }

            if (XmasOneAdayTimer > 0)
            {
                XmasOneAdayTimer = XmasOneAdayTimer - LastTime;
            }
            else
            {
                XmasOneAdayTimer = 0;
            }
        }
        else
        {
            // First run: six closed slots, the initial star entries, then SaveData writes both
            // lists.
            this.AddData();
            this.StarAddData(0);
            this.SaveData();
        }
    }

    /// <summary>
    /// Appends slots "0" to "5", all closed (ShopOpenCount 0) with Dealings 3, unless the list
    /// already has exactly six. OpenData calls it only when nothing is stored, so the list starts
    /// empty there.
    /// </summary>
    void AddData()
    {
        if (ShopInfo.Count != 6)
        {
            ShopInfo.Add(new DataSave.ShopEntry { ShopNum = "0", Dealings = 3 });
            ShopInfo.Add(new DataSave.ShopEntry { ShopNum = "1", Dealings = 3 });
            ShopInfo.Add(new DataSave.ShopEntry { ShopNum = "2", Dealings = 3 });
            ShopInfo.Add(new DataSave.ShopEntry { ShopNum = "3", Dealings = 3 });
            ShopInfo.Add(new DataSave.ShopEntry { ShopNum = "4", Dealings = 3 });
            ShopInfo.Add(new DataSave.ShopEntry { ShopNum = "5", Dealings = 3 });
        }
    }

    /// <summary>
    /// With an empty list, it seeds ClearLevel zero-star entries and saves them, or adds one
    /// unsaved entry when ClearLevel is 0. Otherwise it appends one entry with StarNum i and saves
    /// the whole list.
    /// </summary>
    public void StarAddData(int i)
    {
        if (StarCount.Count == 0)
        {
            if (ClearLevel != 0)
            {
                // ClearLevel 5 gives five entries with StarNum 0; the argument i is not used in
                // this branch.
                for (int j = 0; j < ClearLevel; j++)
                {
                    StarCount.Add(new DataSave.StarEntry());
                }

                BinaryFormatter bf2 = new BinaryFormatter();
                MemoryStream ms2 = new MemoryStream();

                bf2.Serialize(ms2, StarCount);
                string data2 = System.Convert.ToBase64String(ms2.GetBuffer());

                PlayerPrefs.SetString("SaveStar", data2);
            }
            else
            {
                // This entry is not written to "SaveStar" here. The first-run path in OpenData
                // saves it through SaveData.
                StarCount.Add(new DataSave.StarEntry());
            }
        }
        else
        {
            StarCount.Add(new DataSave.StarEntry { StarNum = i });

            BinaryFormatter bf2 = new BinaryFormatter();
            MemoryStream ms2 = new MemoryStream();

            bf2.Serialize(ms2, StarCount);
            string data2 = System.Convert.ToBase64String(ms2.GetBuffer());

            PlayerPrefs.SetString("SaveStar", data2);
        }
    }

    void OnEnable()
    {
        // Subscribed while enabled and removed in OnDisable, so native alert clicks reach this
        // object only while it is enabled.
        EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClickedEvent;
    }

    void OnDisable()
    {
        EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClickedEvent; 
    }

    /// <summary>
    /// Handles the native alert's buttons by comparing the clicked label with localized strings.
    /// The labels passed to showAlert must therefore come from the same StringBag keys.
    /// </summary>
    void alertButtonClickedEvent(string text)
    {
        if (text == StringBag.GetString("YES"))
        {
            // Before quitting, schedules local pushes for the longest sale, the time game and the
            // event timer, each after its remaining seconds, unless pushes are turned off.
            // SellTime holds the value from the last pause, or 0 if the app has not paused, which
            // skips the sale message.
            if (MonoSingleton<DataSave>.inst.b_PUSHX == false)
            {
                IgaworksUnityPluginAOS.LiveOps.enableService(true);

                if (SellTime > 0)
                {
                    IgaworksUnityPluginAOS.LiveOps.setNormalClientPushEvent(SellTime, StringBag.GetString("PUSH_MESSAGE_1"),
                        2, false);
                }
                if (TimeGameTimer > 0)
                {
                    IgaworksUnityPluginAOS.LiveOps.setNormalClientPushEvent(TimeGameTimer, StringBag.GetString("PUSH_MESSAGE_4"), 
                        3, false);
                }
                if (XmasOneAdayTimer > 0)
                {
                    IgaworksUnityPluginAOS.LiveOps.setNormalClientPushEvent(XmasOneAdayTimer, StringBag.GetString("PUSH_MESSAGE_5"), 
                        8, false);
                }
            }
            else
            {
                IgaworksUnityPluginAOS.LiveOps.enableService(false);
            }

            // The analytics instance is disposed before Application.Quit.
            MonoSingleton<GoogleAnalytics>.inst.googleAnalytics.Dispose();
            Application.Quit();
        }
        else if (text == StringBag.GetString("Down"))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.ddungpang");
        }
    }

    /// <summary>
    /// Each frame advances the server-clock offset, runs the once-per-second countdown and handles
    /// the back key.
    /// </summary>
    void Update()
    {
        // Adds real time since the previous frame, so the offset keeps counting even while
        // Time.timeScale is 0.
        fDelta_ += Time.realtimeSinceStartup - fLastTick_;
        fLastTick_ = Time.realtimeSinceStartup;

        // After an hour, the offset is folded into cServerTime_ so the float stays small.
        // GetCurUTCTime returns the same sum before and after the fold.
        if (fDelta_ >= 3600)
        {
            cServerTime_ = cServerTime_.AddSeconds(fDelta_);
            fDelta_ = 0.0f;
        }

        DeltaTime = Time.realtimeSinceStartup - currentTime;
        currentTime = Time.realtimeSinceStartup;

        // realTime carries fractional seconds between frames. At most one second is consumed per
        // frame, and any surplus is left for later frames.
        realTime = realTime + DeltaTime;

        if (realTime > 1)
        {
            // A slot counts down only when it is open and its ShopMoney is nonzero, so idle and
            // closed slots keep their ShopTime.
            foreach (var data in ShopInfo)
            {
                if (data.ShopOpenCount >= 4) // 무료 오픈 숍 이상
                {
                    if (data.ShopMoney != 0)
                    {
                        if (data.ShopTime > 0)
                        {
                            --data.ShopTime;
                        }
                    }
                }
            }

            if (CardTimer > 0)
            {
                CardTimer--;
            }

            if (SwimTimer > 0)
            {
                SwimTimer--;
            }

            if (BoxGameTimer > 0)
            {
                BoxGameTimer--;
            }

            if (XmasOneAdayTimer >= 0)
            {
                XmasOneAdayTimer--;
            }

            if (TimeGameTimer > 0)
            {
                TimeGameTimer--;
            }

            realTime = realTime - 1;
            // SData gets its own once-per-second update here, after the local countdowns.
            SData.Update();
        }

        // The back key is resolved in layers: Option overlays first, then the scene-specific
        // handlers when none of the four popup boards is up, and finally any open popup board is
        // closed.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Pressing back does nothing at all while bFixStuffUsed_ is set.
            if (bFixStuffUsed_)
                return;

            // With an Option object present, HELP and Credit clones are destroyed. Then the first
            // open in-game overlay (ad view, retry or reset) or the option menu is closed, and the
            // press ends there.
            if (GameObject.Find("Option") != null)
            {
                if (GameObject.Find("HELP(Clone)") != null)
                {
                    Destroy(GameObject.Find("HELP(Clone)"));
                }

                if (GameObject.Find("Credit(Clone)") != null)
                {
                    Destroy(GameObject.Find("Credit(Clone)"));
                }

                if (Application.loadedLevelName == "GameScene" ||
                    Application.loadedLevelName == "GameScene2")
                {
                    GameObject AdViewItem = GameObject.Find("ADVIEWITEM(Clone)");
                    if (AdViewItem != null && 
                        AdViewItem.GetComponent<ADVIEWITEM>().SubBoard.activeSelf)
                    {
                        AdViewItem.GetComponent<ADVIEWITEM>().CancleButton();
                        return;
                    }

                    if (MonoSingleton<GameManager1>.inst.ADRetryBoard.activeSelf)
                    {
                        MonoSingleton<GameManager1>.inst.ADRetryBoard.SetActive(false);
                        return;
                    }

                    if (MonoSingleton<GameManager1>.inst.Reset.activeSelf)
                    {
                        MonoSingleton<GameManager1>.inst.ResetBoardOff();
                        return;
                    }
                }

                if (MonoSingleton<Option>.inst.Black.activeSelf)                
                {
                    MonoSingleton<Option>.inst.Btn_Option();
                    return;
                }                
            }

            // Scene handling runs only when none of these four boards is open. Otherwise the
            // board-closing block at the end takes the press.
            if (InAppBoard.activeSelf == false &&
                GoldBoard.activeSelf == false &&
                GoldPinBoard.activeSelf == false &&
                ItemBoard.activeSelf == false)
            {
                // Title: the native quit alert when offline or when "noad" is 1, otherwise the
                // plugin's finish screen.
                if (Application.loadedLevelName == "Title")
                {
                    if (Application.internetReachability == NetworkReachability.NotReachable ||
                        PlayerPrefs.GetInt("noad", 0) == 1)
                    {
                        EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("QUIT"), StringBag.GetString("YES"), StringBag.GetString("NO"));
                    }
                    else
                    {
                        new DirectTapPluginAndroid.FinishScreen().SetNoWait(false).Show();
                    }
                }

                // Store: the else-if chain closes exactly one popup, the first open one in this
                // priority order. GameExit runs only when nothing matched, and a tutorial or a
                // store still starting swallows the press.
                if (Application.loadedLevelName == "Store")
                {
                    if (GameObject.Find("Tutorial(Clone)") != null)
                    {
                        return;
                    }

                    if (MonoSingleton<StoreManager>.inst.Starting)
                    {
                        return;
                    }

                    if (ShopBoard != null && ShopBoard.transform.Find("MainObject").gameObject.activeSelf)
                    {
                        ShopBoard.GetComponent<ShopScript>().BackButtonClicked();
                    }
                    else if (StoreSelling.activeSelf)
                    {
                        CloseBuyShop();
                    }
                    // 링크보드 닫기
                    else if (KakaoLinkBoard != null &&
                        KakaoLinkBoard.transform.FindChild("MainObject").gameObject.activeSelf)
                    {
                        KakaoLinkBoard.GetComponent<KakaoLinkManager>().ClosePopup();
                    }
                    // 링크보드 닫기
                    else if (GlobalLinkBoard != null &&
                        GlobalLinkBoard.transform.FindChild("MainObject").gameObject.activeSelf)
                    {
                        GlobalLinkBoard.GetComponent<GlobalLinkManager>().ClosePopup();
                    }
                    // 구매요청 슬롯머신 보드
                    else if (GPShopNotifyBoard != null && GPShopNotifyBoard.transform.Find("MainObject").gameObject.activeSelf)
                    {
                        GPShopNotifyBoard.GetComponent<GPShopNotifyScript>().BackButtonClicked();
                    }
                    // 슬롯머신 보드
                    else if (GPShopBoard != null && GPShopBoard.transform.Find("MainObject").gameObject.activeSelf)
                    {
                        GPShopBoard.GetComponent<PointShopScript>().BackButtonClicked();
                    }
                    else if (RankModeBoard != null && RankModeBoard.transform.Find("MainObject").gameObject.activeSelf)
                    {
                        RankModeBoard.GetComponent<RankModeScript>().CloseButtonClicked();
                    }
                    else if (RankModeBoard != null && RankModeBoard.transform.Find("ProfileNoticePopup").gameObject.activeSelf)
                    {
                        RankModeBoard.GetComponent<RankModeScript>().CloseProfileNoticePopup();
                    }
                    else if (RankModeBoard != null && RankModeBoard.transform.Find("VersionPopup").gameObject.activeSelf)
                    {
                        RankModeBoard.GetComponent<RankModeScript>().VersionPopupClicked();
                    }
                    else if (MonoSingleton<StoreManager>.inst.FaceBookObject.activeSelf)
                    {
                        MonoSingleton<StoreManager>.inst.FaceBookObject.transform.parent.GetComponent<FacebookScript>().CloseButtonClicked();
                    }
                    else if (MonoSingleton<StoreManager>.inst.FaceBookObject.transform.parent.transform.FindChild("LoginPopup").gameObject.activeSelf)
                    {
                        MonoSingleton<StoreManager>.inst.FaceBookObject.transform.parent.GetComponent<FacebookScript>().LoginPopupOkButtonClicked();
                    }
                    // 쿠폰 보드
                    else if (MonoSingleton<StoreManager>.inst.CouponPopup != null &&
                        MonoSingleton<StoreManager>.inst.CouponPopup.transform.localScale == Vector3.one)
                    {
                        MonoSingleton<StoreManager>.inst.CouponPopup.GetComponent<CouponScript>().Close();
                    }
                    else if (MonoSingleton<StoreManager>.inst.MoreApps.activeSelf)
                    {
                        ClickaudioPlay();
                        MonoSingleton<StoreManager>.inst.MoreApps.SetActive(false);
                    }
                    else if (GameObject.Find("daughterEvent(Clone)") != null)
                    {
                        MonoSingleton<Daughter>.inst.BtnExit();
                    }
                    else if (MonoSingleton<StoreManager>.inst._LockPopupMain != null &&
                        MonoSingleton<StoreManager>.inst._LockPopupMain.activeSelf)
                    {
                        MonoSingleton<StoreManager>.inst.PopupClose();
                    }
                    else if (MonoSingleton<StoreManager>.inst.BonusRouletteBoard.activeSelf)
                    {
                        MonoSingleton<StoreManager>.inst.BonusRouletteExitBtn();
                    }
                    else if (MonoSingleton<StoreManager>.inst.MissionBuyBoard.activeSelf)
                    {
                        MonoSingleton<StoreManager>.inst.Btn_MissionBuyBoardExit();
                    }
                    else if (MonoSingleton<StoreManager>.inst.MissionBoard.activeSelf)
                    {
                        // Inside the mission board, back first removes a shown stage object, then
                        // closes the stage-open panel, and only then closes the board.
                        if (MonoSingleton<MissionBoardManager>.inst.b_MissionStageOn)
                        {
                            Destroy(MonoSingleton<MissionBoardManager>.inst.StageObject);
                            MonoSingleton<MissionBoardManager>.inst.BlackBG.SetActive(false);
                            MonoSingleton<MissionBoardManager>.inst.StageObject = null;
                            MonoSingleton<MissionBoardManager>.inst.b_MissionStageOn = false;
                        }
                        else if (MonoSingleton<MissionBoardManager>.inst.StageOpen.activeSelf)
                        {
                            MonoSingleton<MissionBoardManager>.inst.StageOpenExit();
                        }
                        else
                        {
                            MonoSingleton<StoreManager>.inst.Btn_MissionBoardExit();
                        }
                    }
                    else if (MonoSingleton<StoreManager>.inst.StoreFastBoard.gameObject.activeSelf)
                    {
                        MonoSingleton<StoreManager>.inst.StoreFastBoard.BoardClose();
                    }
                    else if (GameObject.Find("Review(Clone)") != null)
                    {
                        MonoSingleton<reviewManager>.inst.Exit_Btn();
                    }
                    else if (GameObject.Find("RubyBuyBoard(Clone)") != null)
                    {
                        MonoSingleton<RubyEventBoard>.inst.Exit();
                    }
                    else if (GameObject.Find("PostBoard(Clone)") != null)
                    {
                        MonoSingleton<postManager>.inst.BtnExit();
                    }
                    else if (GameObject.Find("HELP(Clone)") != null)
                    {
                        MonoSingleton<HelpLanguage>.inst.BtnX();
                    }
                    else if (GameObject.Find("Credit(Clone)") != null)
                    {
                        Destroy(GameObject.Find("Credit(Clone)"));
                    }
                    else if (GameObject.Find("RunwayMap(Clone)") != null)
                    {
                        MonoSingleton<RunwayMapManager>.inst.Btn_Exit();
                    }
                    // 도움보드
                    else if (GameObject.Find("TutoBoardAcademy(Clone)") != null)
                    {
                        Destroy(GameObject.Find("TutoBoardAcademy(Clone)"));
                    }
                    else if (GameObject.Find("TutoBoardMem(Clone)") != null)
                    {
                        Destroy(GameObject.Find("TutoBoardMem(Clone)"));
                    }
                    else if (GameObject.Find("TutoBoardRank(Clone)") != null)
                    {
                        Destroy(GameObject.Find("TutoBoardRank(Clone)"));
                    }
                    else if (GameObject.Find("TutoBoardRun(Clone)") != null)
                    {
                        Destroy(GameObject.Find("TutoBoardRun(Clone)"));
                    }
                    else if (GameObject.Find("TutoBoardSpeed(Clone)") != null)
                    {
                        Destroy(GameObject.Find("TutoBoardSpeed(Clone)"));
                    }
                    else if (GameObject.Find("TutoBoardSpeed2(Clone)") != null)
                    {
                        Destroy(GameObject.Find("TutoBoardSpeed2(Clone)"));
                    }
                    else if (ProfileBoard != null && ProfileBoard.transform.Find("MainObject").gameObject.activeSelf)
                    {
                        ProfileBoard.GetComponent<ProfileScript>().BackButtonClicked();
                    }
                    else if (AttendBoard != null && AttendBoard.transform.Find("MainObject").gameObject.activeSelf)
                    {
                        AttendBoard.GetComponent<AttendScript>().BackButtonClicked();
                    }
                    else if (RookieBoard != null && RookieBoard.transform.Find("MainObject").gameObject.activeSelf)
                    {
                        RookieBoard.GetComponent<RookieScript>().PopupExitClicked();
                    }
                    else if (InventoryBoard != null && InventoryBoard.transform.Find("MainObject").gameObject.activeSelf)
                    {
                        InventoryBoard.GetComponent<InventoryScript>().BackButtonClicked();
                    }
                    else if (MonoSingleton<StoreManager>.inst.GooglePlayServices.activeSelf)
                    {
                        MonoSingleton<StoreManager>.inst.PlayBoardExit();
                    }
                    else if (MonoSingleton<StoreManager>.inst.FullShopNotiObject.activeSelf)
                    {
                        MonoSingleton<StoreManager>.inst.FullshopnotiOff();
                    }
                    else if (MonoSingleton<StoreManager>.inst.DollEventObject != null &&
                        MonoSingleton<StoreManager>.inst.DollEventObject.transform.localScale == Vector3.one &&
                        MonoSingleton<StoreManager>.inst.DollEventObject.activeSelf == true)
                    {
                        MonoSingleton<StoreManager>.inst.DollEventObject.GetComponent<DollEventScript>().Close();
                    }
                    else if (cStarEventBoard_ != null && cStarEventBoard_.GetComponent<StarEventScript>().IsActive() == true)
                    {
                        cStarEventBoard_.GetComponent<StarEventScript>().CloseByBackButton();
                    }
                    else
                    {
                        GameExit();
                    }
                }
                else
                {
                    if (GameObject.Find("HELP(Clone") != null)
                    {
                        MonoSingleton<HelpLanguage>.inst.BtnX();
                    }
                    else if (GameObject.Find("PostBoard(Clone)") != null)
                    {
                        MonoSingleton<postManager>.inst.BtnExit();
                    }
                    else if (GameObject.Find("HELP(Clone)") != null)
                    {
                        MonoSingleton<HelpLanguage>.inst.BtnX();
                    }

                    if (ShopBoard != null && ShopBoard.transform.Find("MainObject").gameObject.activeSelf)
                    {
                        ShopBoard.GetComponent<ShopScript>().BackButtonClicked();
                        return;
                    }

                    // Each scene check below is a separate if; only the block for the loaded scene
                    // acts.
                    if (Application.loadedLevelName == "AlBum")
                    {
                        MonoSingleton<Option>.inst.Btn_Back();
                    }

                    if (Application.loadedLevelName == "RankGame")
                    {
                        // RankGame ignores back while a network request is active.
                        if (MonoSingleton<NetworkManager>.inst.IsActive())
                        {
                            return;
                        }

                        MonoSingleton<GameManager1>.inst.RankGameManager.BackButtonClicked();
                    }

                    if (Application.loadedLevelName == "CardScene")
                    {
                        // For minigames, back calls Btn_Back while the start button is visible,
                        // and Btn_Option otherwise.
                        if (MonoSingleton<CardManager>.inst.StartBtn.activeSelf)
                        {
                            MonoSingleton<Option>.inst.Btn_Back();
                        }
                        else
                        {
                            MonoSingleton<Option>.inst.Btn_Option();
                        }
                    }

                    if (Application.loadedLevelName == "BoxGameScene")
                    {
                        if (MonoSingleton<BoxGameManager>.inst.StartBtn.activeSelf)
                        {
                            MonoSingleton<Option>.inst.Btn_Back();
                        }
                        else
                        {
                            MonoSingleton<Option>.inst.Btn_Option();
                        }
                    }

                    if (Application.loadedLevelName == "PoolGameScene")
                    { 
                        if (MonoSingleton<PoolGameManager>.inst.StartBtnObject.activeSelf)
                        {
                            MonoSingleton<PoolGameManager>.inst.m_Option.Btn_Back();
                        }
                        else
                        {
                            MonoSingleton<PoolGameManager>.inst.m_Option.Btn_Option();
                        }
                    }

                    if (Application.loadedLevelName == "Roulette")
                    {
                        if (MonoSingleton<RouletteManager>.inst.SpinPlus.activeSelf)
                        {
                            MonoSingleton<RouletteManager>.inst.BtnX();
                        }
                        else
                        {
                            MonoSingleton<Option>.inst.Btn_Option();
                        }
                    }

                    if (Application.loadedLevelName == "BonusRoullete")
                    {
                        if (MonoSingleton<BounsRouletteManager>.inst.SpinPlus.activeSelf)
                        {
                            MonoSingleton<BounsRouletteManager>.inst.BtnX();
                        }
                        else
                        {
                            MonoSingleton<Option>.inst.Btn_Option();
                        }
                    }

                    if (Application.loadedLevelName == "LevelRoulette")
                    {
                        if (MonoSingleton<LevelRoulette>.inst.SpinPlus.activeSelf)
                        {
                            MonoSingleton<LevelRoulette>.inst.BtnX();
                        }
                        else
                        {
                            MonoSingleton<Option>.inst.Btn_Option();
                        }
                    }

                    if (Application.loadedLevelName == "RunwayScene")
                    {
                        MonoSingleton<Option>.inst.Btn_Option();
                    }

                    if (Application.loadedLevelName == "TimeGame")
                    {
                        if (MonoSingleton<TimeGameManager>.inst.TGRank.gameObject.activeSelf)
                        {
                            // Leaving from the rank view also dismisses the plugin icon, but only
                            // when offline and without "noad".
                            if (Application.internetReachability == NetworkReachability.NotReachable &&
                                PlayerPrefs.GetInt("noad", 0) != 1)
                            {
                                DirectTapPluginAndroid.Icon.Dismiss();
                            }
                            
                            MonoSingleton<Option>.inst.Btn_Back();
                        }
                        else
                        {
                            MonoSingleton<Option>.inst.Btn_Option();
                        }                        
                    }

                    if (Application.loadedLevelName == "GameScene" ||
                        Application.loadedLevelName == "GameScene2")
                    {
                        // GameScene closes the first open of the purchase popup and the fail,
                        // no-sell, success and no-sell boards. If none is open, it opens the
                        // option menu.
                        if (StoreSelling.activeSelf)
                        {
                            CloseBuyShop();
                        }
                        else if (MonoSingleton<GameManager1>.inst.FailBoard.activeSelf)
                        {
                            MonoSingleton<GameManager1>.inst.BtnFailX();
                        }
                        else if (MonoSingleton<GameManager1>.inst.NoSell.activeSelf)
                        {
                            MonoSingleton<GameManager1>.inst.NoSellXBtn();
                        }
                        else if (MonoSingleton<GameManager1>.inst.SuccessBoard.activeSelf)
                        {
                            MonoSingleton<GameManager1>.inst.Btn_Exit();
                        }
                        else if (MonoSingleton<GameManager1>.inst.NoSellBoard.activeSelf)
                        {
                            MonoSingleton<GameManager1>.inst.Btn_NoSellBoard_Exit();
                        }
                        else
                        {
                            MonoSingleton<Option>.inst.Btn_Option();
                        }
                    }
                }
            }

            // Closing the in-app board restores the time scale unless the item board, which sets
            // it to 0, is still open.
            if (InAppBoard.activeSelf)
            {
                if (ItemBoard.activeSelf == false)
                {
                    Time.timeScale = 1;
                }

                InAppBoardOff();
            }

            if (GoldBoard.activeSelf)
            {
                GoldPopOff();
            }

            if (GoldPinBoard.activeSelf)
            {
                GoldPinPopOff();
            }

            // The item board first hides whichever of its two buttons is showing, then closes
            // through ItemBoardOff.
            if (ItemBoard.activeSelf)
            {
                if (MonoSingleton<ItemBoardBtnText>.inst.ItemBtn.activeSelf)
                {
                    MonoSingleton<ItemBoardBtnText>.inst.ItemBtn.SetActive(false);
                }
                else if (MonoSingleton<ItemBoardBtnText>.inst.PackageBtn.activeSelf)
                {
                    MonoSingleton<ItemBoardBtnText>.inst.PackageBtn.SetActive(false);
                }
                ItemBoardOff();
            }
        }
    }

    /// <summary>
    /// Saves first, then asks to quit. When offline, with "noad" set or with iGoogleFlag_ 1, it
    /// toggles the scene's Exit board if there is one, or shows the native alert handled by
    /// alertButtonClickedEvent. Otherwise it shows the plugin's finish screen.
    /// </summary>
    public void GameExit()
    {
        GameSave();

        if (Application.internetReachability == NetworkReachability.NotReachable ||
            PlayerPrefs.GetInt("noad", 0) == 1 ||
            iGoogleFlag_ == 1)
        {
            if (GameObject.Find("Exit") != null)
            {
                if (GameObject.Find("Exit").GetComponent<EXITScript>()._MainObject.activeSelf)
                {
                    GameObject.Find("Exit").GetComponent<EXITScript>().EXITBOARDOFF();
                }
                else
                {
                    GameObject.Find("Exit").GetComponent<EXITScript>().EXITBOARDON();
                }
                return;
            }
            EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("QUIT"), StringBag.GetString("YES"), StringBag.GetString("NO"));
        }
        else
        {
            new DirectTapPluginAndroid.FinishScreen().SetNoWait(false).Show();
        }
    }

    public void GameSave()
    {
        // Current ticks become the reference point that OpenData subtracts from the clock on the
        // next load or resume.
        PlayerPrefs.SetString("lastTime", System.DateTime.Now.Ticks + string.Empty);
        PlayerPrefs.SetInt("Runway", RunWayCount);
        PlayerPrefs.SetInt("CardTimer", CardTimer);
        PlayerPrefs.SetInt("SwimTimer", SwimTimer);
        PlayerPrefs.SetInt("BoxGameTimer", BoxGameTimer);
        PlayerPrefs.SetInt("XmasTimer", XmasOneAdayTimer);

        PlayerPrefs.SetInt("TimeGameTimer", TimeGameTimer);

        PlayerPrefs.SetInt("GoldPinNumber", GoldPinNumber);
        PlayerPrefs.SetInt("highScore", highScore);
        PlayerPrefs.SetInt("m_Ranking", m_Ranking);

        PlayerPrefs.SetInt("iLang", iLangCode);
        PlayerPrefs.SetInt("RubyBuyCount", iRubyBuyCount_);
        PlayerPrefs.SetInt("RubyGainCount", iRubyGainCount_);
        PlayerPrefs.SetInt("RubyUseCount", iRubyUseCount_);
        PlayerPrefs.SetInt("TimeGameRetry", iTimeGameRetryCount);
        PlayerPrefs.SetInt("iTutoItemReceived", iTutoItemReceived);

        PlayerPrefs.SetInt("FBFriendCount", iFacebookFriendCount_);
        PlayerPrefs.SetInt("RetryCount", iRetryCount_);
        PlayerPrefs.SetInt("ProfileNoticeComplete", iProfileNoticeComplete_);

        // Only the two sound flags are written here; b_PUSHX is read by OpenData from its own key.
        if (b_BGX == false)
        {
            PlayerPrefs.SetInt("b_BGX", 0);
        }
        else
        {
            PlayerPrefs.SetInt("b_BGX", 1);
        }
        if (b_SBGX == false)
        {
            PlayerPrefs.SetInt("b_SBGX", 0);
        }
        else
        {
            PlayerPrefs.SetInt("b_SBGX", 1);
        }

        // Both serialized lists and the stage-key JSON are written last, after the scalar keys.
        SaveData();
        SaveStageKeyInfo();
    }

    /// <summary>
    /// On pause, it saves state, finds the longest running sale and schedules local pushes. On
    /// resume, it reloads through OpenData and then reacts to how long the pause lasted.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            PauseStartTime_ = Time.realtimeSinceStartup;

            // Writes the same keys as GameSave, minus the sound flags and the profile notice,
            // followed by the two lists and the stage keys.
            PlayerPrefs.SetString("lastTime", System.DateTime.Now.Ticks + string.Empty);
            PlayerPrefs.SetInt("Runway", RunWayCount);
            PlayerPrefs.SetInt("CardTimer", CardTimer);
            PlayerPrefs.SetInt("SwimTimer", SwimTimer);
            PlayerPrefs.SetInt("BoxGameTimer", BoxGameTimer);
            PlayerPrefs.SetInt("XmasTimer", XmasOneAdayTimer);

            PlayerPrefs.SetInt("TimeGameTimer", TimeGameTimer);

            PlayerPrefs.SetInt("GoldPinNumber", GoldPinNumber);
            PlayerPrefs.SetInt("highScore", highScore);
            PlayerPrefs.SetInt("m_Ranking", m_Ranking);

            PlayerPrefs.SetInt("iLang", iLangCode);
            PlayerPrefs.SetInt("RubyBuyCount", iRubyBuyCount_);
            PlayerPrefs.SetInt("RubyGainCount", iRubyGainCount_);
            PlayerPrefs.SetInt("RubyUseCount", iRubyUseCount_);
            PlayerPrefs.SetInt("TimeGameRetry", iTimeGameRetryCount);
            PlayerPrefs.SetInt("iTutoItemReceived", iTutoItemReceived);

            PlayerPrefs.SetInt("FBFriendCount", iFacebookFriendCount_);
            PlayerPrefs.SetInt("RetryCount", iRetryCount_);

            SaveData();
            SaveStageKeyInfo();

            // SellTime becomes the largest ShopTime; slots at 0, 120 and 45 seconds give 120. The
            // quit-alert handler reuses this value.
            SellTime = 0;

            foreach (DataSave.ShopEntry data in ShopInfo)
            {
                if (data.ShopTime > SellTime)
                {
                    SellTime = data.ShopTime;
                }
            }

            // Pushes are scheduled with each remaining countdown as the delay, and only for
            // countdowns above zero.
            if (MonoSingleton<DataSave>.inst.b_PUSHX == false)
            {
                IgaworksUnityPluginAOS.LiveOps.enableService(true);

                if (SellTime > 0)
                {
                    IgaworksUnityPluginAOS.LiveOps.setNormalClientPushEvent(SellTime, StringBag.GetString("PUSH_MESSAGE_1"), 
                        2, false);
                }
                if (TimeGameTimer > 0)
                {
                    IgaworksUnityPluginAOS.LiveOps.setNormalClientPushEvent(TimeGameTimer, StringBag.GetString("PUSH_MESSAGE_4"), 
                        3, false);
                }
                if (XmasOneAdayTimer > 0)
                {
                    IgaworksUnityPluginAOS.LiveOps.setNormalClientPushEvent(XmasOneAdayTimer, StringBag.GetString("PUSH_MESSAGE_5"), 
                        8, false);
                }
            }
            else
            {
                IgaworksUnityPluginAOS.LiveOps.enableService(false);
            }
            
            return;
        }

        // On resume, the gold pin and in-app boards are closed before reloading.
        if (GoldPinBoard.activeSelf)
        {
            GoldPinPopOff();
        }

        if (InAppBoard.activeSelf)
        {
            InAppBoardOff();
        }

        // Reload replaces ShopInfo and StarCount with the copies saved at pause, then charges the
        // seconds away.
        OpenData();
        currentTime = Time.realtimeSinceStartup;    // 나가 있던 시간은 OpenData 에서 뺐음
        
        // Pending purchases are queried again after every resume.
        MonoSingleton<GoogleIABEventListener>.inst.queryAllPurchases();

        // If the shop back or ruby-receive panel is up, the scene is Roulette, help or credits are
        // open, or a store coupon is visible, resume stops here. There is then no pause screen and
        // no refresh.
        if (ShopBoard.transform.Find("Back").gameObject.activeSelf == true ||
            ShopBoard.transform.Find("ReceiveRubyPopup").gameObject.activeSelf == true ||
            Application.loadedLevelName == "Roulette" ||
            GameObject.Find("HELP(Clone)") != null ||
            GameObject.Find("Credit(Clone)") != null ||
            (Application.loadedLevelName == "Store" && MonoSingleton<StoreManager>.inst.CouponPopup.transform.localScale != Vector3.zero))
            return;

        PauseTime_ = Time.realtimeSinceStartup - PauseStartTime_;   

        // Away longer than 2 s: the game is stopped through the Option object, except in minigames
        // that are already over.
        if (PauseTime_ > 2)
        {
            if (GameObject.Find("Option") != null)
            {
                if (Application.loadedLevelName == "BoxGameScene")
                {
                    if (MonoSingleton<BoxGameManager>.inst.GameOver == false)
                    {
                        GameObject.Find("Option").GetComponent<Option>().Btn_Stop();
                    }
                }
                else if (Application.loadedLevelName == "CardScene")
                {
                    if (MonoSingleton<CardManager>.inst.GameOver == false)
                    {
                        GameObject.Find("Option").GetComponent<Option>().Btn_Stop();
                    }
                }
                else if (Application.loadedLevelName == "PoolGameScene")
                {
                    if (MonoSingleton<PoolGameManager>.inst.GameOver == false)
                    {
                        GameObject.Find("Option").GetComponent<Option>().Btn_Stop();
                    }
                }
                else if (Application.loadedLevelName == "Store")
                {
                    if (GameObject.Find("Review(Clone)") == null || MonoSingleton<StoreManager>.inst.MoreApps.activeSelf == false)
                    {
                        GameObject.Find("Option").GetComponent<Option>().Btn_Stop();
                    }
                }
                else
                {
                    GameObject.Find("Option").GetComponent<Option>().Btn_Stop();
                }
            }

            if (Application.loadedLevelName == "GameScene" ||
                Application.loadedLevelName == "GameScene2")
            {
                // In game scenes, the pause overlay is shown unless the DDUNG object is active.
                if (MonoSingleton<GameManager1>.inst.GameOption.DDUNG.activeSelf == false)
                {
                    MonoSingleton<GameManager1>.inst.GameOption.pause.SetActive(true);
                }
            }
        }

        // Away 60 s or more: RankGame refreshes its rank info, and every other scene resyncs the
        // server clock.
        if (PauseTime_ >= 60)
        {
            if (Application.loadedLevelName == "RankGame")
            {
                MonoSingleton<GameManager1>.inst.RankGameManager.TryRefreshRankInfo();
            }
            else
            {
                RefreshServerTime();
            }
        }
    }

    /// <summary>
    /// Shows the Waiting overlay while it requests server time through Utils.ReadWebString. The
    /// overlay is disabled after success, after a false "result" and after a failed request alike.
    /// </summary>
    private void RefreshServerTime()
    {
        MonoSingleton<Waiting>.inst.Enable();

        string sResponse = string.Empty;
        string sRequestUrl = string.Empty;

        bool bResult = Utils.ReadWebString("time.galsafen", string.Empty, ref sResponse, ref sRequestUrl, true, 2, 2000);

        // When the request fails, the old base keeps running from the local offset.
        if (bResult)
        {
            GalsafenDebug.Log(string.Format("Response : {0}", sResponse));
            Hashtable ApiResult = JSON.JsonDecode(sResponse) as Hashtable;
            // The reply is a JSON object whose "result" field says whether the call worked. On
            // false, "failreason" is logged and the clock is left as is.
            bool bReturnResult = System.Convert.ToBoolean(ApiResult["result"].ToString());

            if (!bReturnResult)
            {
                string sFailReason = ApiResult["failreason"].ToString();
                GalsafenDebug.Log(string.Format("Return failed. {0}", sFailReason));
                MonoSingleton<Waiting>.inst.Disable();
                return;
            }

            // The "UTC" field is parsed with the yyMMddHHmmss pattern under the invariant culture
            // and becomes the new base, with the offset restarted.
            MonoSingleton<DataSave>.inst.InitializeTime(System.DateTime.ParseExact(ApiResult["UTC"].ToString(), "yyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture));
        }

        MonoSingleton<Waiting>.inst.Disable();
    }

    /// <summary>
    /// Places the current item into the first idle open slot. If none is idle, it offers the first
    /// closed slot for purchase, and if every slot is open and busy, it shows the no-sell board.
    /// </summary>
    public void ClothSell()
    {
        // Scaling to Vector3.forward (0,0,1) collapses the success board's x and y; CloseBuyShop
        // scales it back to one.
        LeanTween.scale(MonoSingleton<GameManager1>.inst.SuccessBoard.gameObject, Vector3.forward, 0.2f);

        foreach (DataSave.ShopEntry data in ShopInfo)
        {
            // Payout by slot level: 4 pays SelectMoney, and 5, 6 and 7 add 1000, 3000 and 5000.
            // For example, SelectMoney 2000 in a level-6 slot stores 5000.
            if (data.ShopOpenCount == 4)
            {
                if (data.ShopMoney == 0)
                {
                    data.ClothData = MonoSingleton<LevelManager>.inst.Stage();
                    data.ClothNumber = MonoSingleton<LevelManager>.inst.StageLevel();
                    data.ShopMoney = SelectMoney;
                    data.ShopTime = SelectTime;
                    // Starts the scene's BtnBack coroutine by name and stops at the first slot
                    // filled.
                    MonoSingleton<GameManager1>.inst.StartCoroutine("BtnBack");
                    return;
                }
            }
            else if (data.ShopOpenCount == 5)
            {
                if (data.ShopMoney == 0)
                {
                    data.ClothData = MonoSingleton<LevelManager>.inst.Stage();
                    data.ClothNumber = MonoSingleton<LevelManager>.inst.StageLevel();
                    data.ShopMoney = SelectMoney + 1000;
                    data.ShopTime = SelectTime;
                    MonoSingleton<GameManager1>.inst.StartCoroutine("BtnBack");
                    return;
                }
            }
            else if (data.ShopOpenCount == 6)
            {
                if (data.ShopMoney == 0)
                {
                    data.ClothData = MonoSingleton<LevelManager>.inst.Stage();
                    data.ClothNumber = MonoSingleton<LevelManager>.inst.StageLevel();
                    data.ShopMoney = SelectMoney + 3000;
                    data.ShopTime = SelectTime;
                    MonoSingleton<GameManager1>.inst.StartCoroutine("BtnBack");
                    return;
                }
            }
            else if (data.ShopOpenCount == 7)
            {
                if (data.ShopMoney == 0)
                {
                    data.ClothData = MonoSingleton<LevelManager>.inst.Stage();
                    data.ClothNumber = MonoSingleton<LevelManager>.inst.StageLevel();
                    data.ShopMoney = SelectMoney + 5000;
                    data.ShopTime = SelectTime;
                    MonoSingleton<GameManager1>.inst.StartCoroutine("BtnBack");
                    return;
                }
            }
        }

        foreach (DataSave.ShopEntry data in ShopInfo)
        {
            if (data.ShopOpenCount < 4)
            {
                // SelectShop is parsed from ShopNum, which equals the list index for slots built
                // by AddData.
                SelectShop = int.Parse(data.ShopNum);
                StoreSelling.SetActive(true);
                BlackBoard.SetActive(true);
                return;
            }
        }

        MonoSingleton<GameManager1>.inst.NoSell.SetActive(true);
    }

    /// <summary>
    /// Charges rubies to open a closed slot (level 0 to 4, 20 rubies) or to upgrade an open one (4
    /// to 5, 5 to 6, 6 to 7, 10 rubies each, Store scene only). Without enough rubies, it opens the
    /// ruby shop. Slot levels 1 to 3 and 7 fall through with no effect.
    /// </summary>
    IEnumerator BuyShop()
    {
        if (ShopInfo[SelectShop].ShopOpenCount == 0)
        {
            if (Application.loadedLevelName == "Store")
            {
                if (MonoSingleton<DataSave>.inst.RubyNum() >= 20)
                {
                    // The buy button's collider is off across the 0.5 s animation so it cannot be
                    // pressed twice.
                    Btn_buyshop.collider.enabled = false;
                    MonoSingleton<RubyInfo>.inst.FastRubyChange(-20);
                    MonoSingleton<RubyInfo>.inst.RubyMove(20, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-25), new Vector3(0, -15, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 25));
                    yield return new WaitForSeconds(0.5f);
                    Btn_buyshop.collider.enabled = true;
                    BlackBoard.SetActive(false);
                    StoreSelling.SetActive(false);
                    // The level is raised only after the wait, then the StoreManager slot plays
                    // its open animation.
                    ShopInfo[SelectShop].ShopOpenCount = 4;
                    StartCoroutine(MonoSingleton<StoreManager>.inst.Shop[SelectShop].OpenShop());
                }
                else
                {
                    InAppBoardOn();
                }
            }
            if (Application.loadedLevelName == "GameScene" ||
                Application.loadedLevelName == "GameScene2")
            {
                // A purchase already running ends this one immediately.
                if (b_BuyShopping)
                {
                    yield break;
                }

                if (MonoSingleton<DataSave>.inst.RubyNum() >= 20)
                {
                    b_BuyShopping = true;
                    Btn_buyshop.collider.enabled = false;
                    MonoSingleton<RubyInfo>.inst.FastRubyChange(-20);
                    MonoSingleton<RubyInfo>.inst.RubyMove(20, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-25), new Vector3(0, -15, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 25));
                    yield return new WaitForSeconds(0.5f);
                    // After GameFixStore and the 7.5 s wait, the slot is set to level 4 and
                    // ClothSell runs again so the pending item can be placed in it.
                    StartCoroutine(SBManager.GameFixStore());
                    yield return new WaitForSeconds(7.5f);
                    b_BuyShopping = false;
                    ShopInfo[SelectShop].ShopOpenCount = 4;
                    ClothSell();
                    Btn_buyshop.collider.enabled = true;
                    BlackBoard.SetActive(false);
                    StoreSelling.SetActive(false);
                }
                else
                {
                    InAppBoardOn();
                }
            }
        }
        else if (ShopInfo[SelectShop].ShopOpenCount == 4)
        {
            if (Application.loadedLevelName == "Store")
            {
                if (MonoSingleton<DataSave>.inst.RubyNum() >= 10)
                {
                    Btn_buyshop.collider.enabled = false;
                    MonoSingleton<RubyInfo>.inst.FastRubyChange(-10);
                    MonoSingleton<RubyInfo>.inst.RubyMove(10, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-25), new Vector3(0, -15, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 25));
                    yield return new WaitForSeconds(0.5f);
                    Btn_buyshop.collider.enabled = true;
                    BlackBoard.SetActive(false);
                    StoreSelling.SetActive(false);
                    // Each upgrade step raises the level by one and plays the slot's upgrade
                    // animation; the payout bonus takes effect on the next ClothSell.
                    ShopInfo[SelectShop].ShopOpenCount = 5;
                    StartCoroutine(MonoSingleton<StoreManager>.inst.Shop[SelectShop].UpGradeShop());
                }
                else
                {
                    InAppBoardOn();
                }
            }
        }
        else if (ShopInfo[SelectShop].ShopOpenCount == 5)
        {
            if (Application.loadedLevelName == "Store")
            {
                if (MonoSingleton<DataSave>.inst.RubyNum() >= 10)
                {
                    Btn_buyshop.collider.enabled = false;
                    MonoSingleton<RubyInfo>.inst.FastRubyChange(-10);
                    MonoSingleton<RubyInfo>.inst.RubyMove(10, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-25), new Vector3(0, -15, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 25));
                    yield return new WaitForSeconds(0.5f);
                    Btn_buyshop.collider.enabled = true;
                    BlackBoard.SetActive(false);
                    StoreSelling.SetActive(false);
                    ShopInfo[SelectShop].ShopOpenCount = 6;
                    StartCoroutine(MonoSingleton<StoreManager>.inst.Shop[SelectShop].UpGradeShop());
                }
                else
                {
                    InAppBoardOn();
                }
            }
        }
        else if (ShopInfo[SelectShop].ShopOpenCount == 6)
        {
            if (Application.loadedLevelName == "Store")
            {
                if (MonoSingleton<DataSave>.inst.RubyNum() >= 10)
                {
                    Btn_buyshop.collider.enabled = false;
                    MonoSingleton<RubyInfo>.inst.FastRubyChange(-10);
                    MonoSingleton<RubyInfo>.inst.RubyMove(10, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-25), new Vector3(0, -15, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.z - 25));
                    yield return new WaitForSeconds(0.5f);
                    Btn_buyshop.collider.enabled = true;
                    BlackBoard.SetActive(false);
                    StoreSelling.SetActive(false);
                    ShopInfo[SelectShop].ShopOpenCount = 7;
                    StartCoroutine(MonoSingleton<StoreManager>.inst.Shop[SelectShop].UpGradeShop());
                }
                else
                {
                    InAppBoardOn();
                }
            }
        }
    }

    /// <summary>
    /// Opens the ruby shop through ShopBoard; BuyShop calls this when rubies are short.
    /// </summary>
    public void InAppBoardOn()
    {
        ShopBoard.GetComponent<ShopScript>().OpenRubyShopClicked();
    }

    /// <summary>
    /// In game scenes with the reset board up, the board's z is adjusted before hiding. The
    /// backdrop stays, moved to the origin, when the purchase popup or the item board still sits
    /// under it.
    /// </summary>
    public void InAppBoardOff()
    {
        if ((Application.loadedLevelName == "GameScene" ||
            Application.loadedLevelName == "GameScene2") &&
            MonoSingleton<GameManager1>.inst.Reset.activeSelf)
        {
            InAppBoard.transform.position = InAppBoard.transform.position.sZ(-35);
        }

        if (StoreSelling.activeSelf == false && ItemBoard.activeSelf == false)
        {
            BlackBoard.SetActive(false);
        }
        else
        {
            BlackBoard.transform.position = new Vector3(0, 0, 0);
        }

        InAppBoard.SetActive(false);
    }

    /// <summary>
    /// Freezes scaled time while the item board is open; ItemBoardOff and the back-key path restore
    /// it.
    /// </summary>
    public void ItemBoardOn()
    {
        Time.timeScale = 0;
        BlackBoard.SetActive(true);
        ItemBoard.SetActive(true);
    }

    public void ItemBoardOff()
    {
        // The time scale is restored before the tween starts. In Store, the item shop moves to (0,
        // -18.5, 62) over 0.5 s and StoreItemBoardOff finishes the close; elsewhere the board is
        // hidden at once.
        Time.timeScale = 1;

        if (Application.loadedLevelName == "Store")
        {
            LeanTween.move(MonoSingleton<StoreManager>.inst.ITEMSHOP.gameObject, new Vector3(0, -18.5f, 62), 0.5f).setOnComplete(StoreItemBoardOff);
        }
        else
        {
            BlackBoard.SetActive(false);
            ItemBoard.SetActive(false);
        }        
    }

    /// <summary>
    /// Reparents ItemBoard back under this persistent object at local (0, 1, -30), so it is carried
    /// across scene loads and sits in place for the next ItemBoardOn.
    /// </summary>
    void StoreItemBoardOff()
    {
        BlackBoard.SetActive(false);
        MonoSingleton<StoreManager>.inst.BackBoard.SetActive(false);
        ItemBoard.SetActive(false);
        ItemBoard.transform.parent = transform;
        ItemBoard.transform.localPosition = new Vector3(0, 1, -30);
    }

    /// <summary>
    /// Refused while an in-game purchase runs. In game scenes, it restores the level-up text and
    /// scales the success board back, undoing the shrink in ClothSell.
    /// </summary>
    private void CloseBuyShop()
    {
        if (b_BuyShopping)
            return;
       
        BlackBoard.SetActive(false);
        StoreSelling.SetActive(false);

        if (Application.loadedLevelName == "GameScene" ||
            Application.loadedLevelName == "GameScene2")
        {
            MonoSingleton<GameManager1>.inst.LevelUpText.SetActive(true);
            LeanTween.scale(MonoSingleton<GameManager1>.inst.SuccessBoard, Vector3.one, 0.2f);
        }
    }

    /// <summary>
    /// Shows the purchase popup and plays the AudioSource's assigned clip unless effects are muted.
    /// </summary>
    public void OpenBuyShop()
    {
        BlackBoard.SetActive(true);
        StoreSelling.SetActive(true);

        if (MonoSingleton<DataSave>.inst.b_SBGX == false)
        {
            audio.Play();
        }
    }

    public void GoldPopUp()
    {
        ShopBoard.GetComponent<ShopScript>().OpenGoldShopClicked();
    }

    /// <summary>
    /// If missionStart was set, closing the gold shop reopens the mission purchase board once and
    /// clears the flag.
    /// </summary>
    public void GoldPopOff()
    {
        if ((Application.loadedLevelName == "GameScene" ||
            Application.loadedLevelName == "GameScene2") &&
            MonoSingleton<GameManager1>.inst.Reset.activeSelf)
        {
            GoldBoard.transform.position = GoldBoard.transform.position.sZ(-30);
        }

        GoldBoard.SetActive(false);
        BlackBoard.SetActive(false);

        if (missionStart)
        {
            MonoSingleton<StoreManager>.inst.MissionBuyBoard.SetActive(true);
            missionStart = false;
        }
    }

    /// <summary>
    /// GoldPinPopUp and GoldPinPopOff toggle the board and the shared backdrop together.
    /// </summary>
    public void GoldPinPopUp()
    {
        BlackBoard.SetActive(true);
        GoldPinBoard.SetActive(true);
    }

    public void GoldPinPopOff()
    {
        GoldPinBoard.SetActive(false);
        BlackBoard.SetActive(false);
    }
    
    /// <summary>
    /// Reads three DateTime strings from the stored JSON; with nothing stored, the fields stay
    /// DateTime.MinValue. Parse uses the current culture, matching the ToString calls in
    /// SaveDailyRubyInfo.
    /// </summary>
    public void LoadDailyRubyInfo()
    {
        string sInfo = PlayerPrefs.GetString("DailyRubyInfo", string.Empty);

        if (sInfo != string.Empty)
        {
            Hashtable cHashtable = JSON.JsonDecode(sInfo) as Hashtable;
            tDailyRubyStart_ = System.DateTime.Parse(cHashtable["StartDate"].ToString());
            tDailyRubyExpire_ = System.DateTime.Parse(cHashtable["ExpireDate"].ToString());
            tDailyRubyUpdate_ = System.DateTime.Parse(cHashtable["LastUpdate"].ToString());
        }
    }

    /// <summary>
    /// Writes the three times as culture-formatted strings in one JSON object, the format
    /// LoadDailyRubyInfo parses back.
    /// </summary>
    public void SaveDailyRubyInfo()
    {
        Hashtable cHashTable = new Hashtable();
        cHashTable.Add("StartDate", tDailyRubyStart_.ToString());
        cHashTable.Add("ExpireDate", tDailyRubyExpire_.ToString());
        cHashTable.Add("LastUpdate", tDailyRubyUpdate_.ToString());

        string sInfo = JSON.JsonEncode(cHashTable);
        PlayerPrefs.SetString("DailyRubyInfo", sInfo);
    }

    /// <summary>
    /// Same layout as the daily ruby info, under the "DailyAttendInfo" key.
    /// </summary>
    public void SaveDailyAttendInfo()
    {
        Hashtable cHashTable = new Hashtable();
        cHashTable.Add("StartDate", tDailyAttendStart_.ToString());
        cHashTable.Add("ExpireDate", tDailyAttendExpire_.ToString());
        cHashTable.Add("LastUpdate", tDailyAttendUpdate_.ToString());

        string sInfo = JSON.JsonEncode(cHashTable);
        PlayerPrefs.SetString("DailyAttendInfo", sInfo);
    }

    public void LoadDailyAttendInfo()
    {
        string sInfo = PlayerPrefs.GetString("DailyAttendInfo", string.Empty);

        if (sInfo != string.Empty)
        {
            Hashtable cHashtable = JSON.JsonDecode(sInfo) as Hashtable;
            tDailyAttendStart_ = System.DateTime.Parse(cHashtable["StartDate"].ToString());
            tDailyAttendExpire_ = System.DateTime.Parse(cHashtable["ExpireDate"].ToString());
            tDailyAttendUpdate_ = System.DateTime.Parse(cHashtable["LastUpdate"].ToString());
        }
    }

    // 풍선 터뜨릴때 사운드
    public void FailaudioPlay()
    {
        // Each effect helper plays its clip once through the object's AudioSource, and b_SBGX true
        // mutes all four.
        if (b_SBGX == false)
        {
            audio.PlayOneShot(FailAudio);
        }
    }

    // 버튼 클릭시 사운드
    public void ClickaudioPlay()
    {
        if (b_SBGX == false)
        {
            audio.PlayOneShot(ClickAudio);
        }
    }

    // 팔릴때 사운드
    public void CashAudioPlay()
    {
        if (b_SBGX == false)
        {
            audio.PlayOneShot(CashAudio);
        }
    }

    // 획득 사운드
    public void GiftAudioPlay()
    {
        if (b_SBGX == false)
        {
            audio.PlayOneShot(GiftAudio);
        }
    }

    /// <summary>
    /// Example: entries 3, 2 and 3 sum to 8. With a max level of 100 the cap is 300, so any total
    /// above 300 is returned as 300.
    /// </summary>
    public int AllStarCheck()
    {
        int t_iTotal = 0;

        foreach (StarEntry star in StarCount)
        {
            t_iTotal += star.StarNum;
        }

        int t_iMaxStarCount = MonoSingleton<LevelManager>.inst.GetMaxLevel() * 3;

        GalsafenDebug.Log(string.Format("Max Star Count : {0}", t_iMaxStarCount));

        if (t_iTotal > t_iMaxStarCount)
        {
            t_iTotal = t_iMaxStarCount;
        }

        return t_iTotal;
    }

    /// <summary>
    /// Wraps the stage into 1..34 and pads it to two digits: stage 0 gives "DDUNG01", 33 gives
    /// "DDUNG34" and 35 gives "DDUNG02".
    /// </summary>
    public string GetCollectionName(int iStage)
    {
        int iIndex = (iStage % 34) + 1;
        return string.Format("DDUNG{0:00}", iIndex);
    }

    /// <summary>
    /// Merges stored pairs into cStageKeyInfo_, overwriting matching stages and keeping the others.
    /// JSON object keys are strings, so both key and value go through Convert.ToInt32.
    /// </summary>
    public void LoadStageKeyInfo()
    {
        string sInfo = PlayerPrefs.GetString("StageKeyInfo", string.Empty);

        if (sInfo != string.Empty)
        {
            Dictionary<string, object> cParseInfo = Json.Deserialize(sInfo) as Dictionary<string, object>;

            foreach (KeyValuePair<string, object> cInfo in cParseInfo)
            {
                int iKey = System.Convert.ToInt32(cInfo.Key);
                int iValue = System.Convert.ToInt32(cInfo.Value);

                cStageKeyInfo_[iKey] = iValue;
            }
        }
    }

    /// <summary>
    /// Serializes the whole dictionary as one JSON object in the format LoadStageKeyInfo reads.
    /// </summary>
    public void SaveStageKeyInfo()
    {
        string sInfo = MiniJSON.Json.Serialize(cStageKeyInfo_);
        PlayerPrefs.SetString("StageKeyInfo", sInfo);
    }

    /// <summary>
    /// Stages never given a key report 0 instead of throwing.
    /// </summary>
    public int GetStageKeyCount(int iStage)
    {
        if(cStageKeyInfo_.ContainsKey(iStage) == false)
        {
            return 0;
        }

        return cStageKeyInfo_[iStage];
    }

    /// <summary>
    /// Adds iCount to the stage's total, creating the entry if needed, and saves right away; adding
    /// 2 then 3 leaves 5.
    /// </summary>
    public void AddStageKey(int iStage, int iCount)  
    {
        if (cStageKeyInfo_.ContainsKey(iStage) == false)
        {
            cStageKeyInfo_.Add(iStage, iCount);
        }
        else
        {
            int iCurCount = cStageKeyInfo_[iStage];
            cStageKeyInfo_[iStage] = iCurCount + iCount;
        }

        SaveStageKeyInfo();
    }

    /// <summary>
    /// Rebuilds the four flags from ClearLevel. An entry is true while ClearLevel is below 5, 10,
    /// 15 or 20 respectively, so ClearLevel 12 gives false, false, true, true. Only Awake calls
    /// this, so clears during a session do not change the flags.
    /// </summary>
    private void MiniGameLockInit()
    {
        MiniGameLock = new List<bool> { false, false, false, false };

        if (ClearLevel < 5)
        {
            MiniGameLock[0] = true;
        }

        if (ClearLevel < 10)
        {
            MiniGameLock[1] = true;
        }

        if (ClearLevel < 15)
        {
            MiniGameLock[2] = true;
        }

        if (ClearLevel < 20)
        {
            MiniGameLock[3] = true;
        }
    }

    /// <summary>
    /// Parents LockObject under ParentObject and shows LockLevel with the digit sprites named
    /// "&lt;n&gt;g". 15 uses "1g" and "5g", while 7 uses "7g" and hides the second digit.
    /// </summary>
    public void MiniGameLockSetting(Transform ParentObject, Transform LockObject, int LockLevel)
    {
        LockObject.parent = ParentObject;
        LockObject.localPosition = Vector3.zero.sZ(-1);

        tk2dSprite TenNum = LockObject.FindChild("TEXT/10").GetComponent<tk2dSprite>();
        tk2dSprite ZeroNum = LockObject.FindChild("TEXT/0").GetComponent<tk2dSprite>();

        if (LockLevel < 10)
        {
            TenNum.spriteId = TenNum.GetSpriteIdByName(string.Format("{0}g", LockLevel));
            ZeroNum.gameObject.SetActive(false);
        }
        else
        {
            TenNum.spriteId = TenNum.GetSpriteIdByName(string.Format("{0}g", LockLevel / 10));
            ZeroNum.spriteId = ZeroNum.GetSpriteIdByName(string.Format("{0}g", LockLevel % 10));
        }
    }
}
