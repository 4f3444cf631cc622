/*
 * Runs a daily ranked mini-game scene. It has a start popup showing today's or yesterday's
 * leaderboard, a paid countdown start, score submission when the game ends, an end popup with
 * retry, and popups for the reward tiers and for claiming yesterday's reward. Awake caches child
 * objects by path and picks localized sprites. Start works out the day code, the fee and the
 * closing time, then either goes straight into the countdown after a retry or runs the GetRankInfo
 * coroutine. Server replies are parsed into static dictionaries keyed by rank mode and day code,
 * and the Set* methods read those dictionaries to fill the UI. The instance flag bProcess_ blocks
 * overlapping button handlers, and the static bRetry_ carries a retry request into the next Start.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

using UnityEngine;

using DataStructure;

public class RankGameManager : MonoBehaviour
{
    /// <summary>
    /// Set by EndPopupRetryButtonClicked after the fee is paid, and read and cleared by Start,
    /// which then skips the server fetch and goes straight into the countdown. Being static, it
    /// outlives any single instance of this component.
    /// </summary>
    private static bool bRetry_ = false;
    /// <summary>
    /// When true, the reward button pays a fixed local reward instead of calling the server, and
    /// SetBottomButton returns before it checks the score and the claimed state.
    /// </summary>
    private static bool bTest = false;
    /// <summary>
    /// Guard shared by the button handlers, so a click that arrives while another handler is
    /// running is ignored. Most handlers clear it before returning; the popup-closing handlers and
    /// RewardInfoPopupButtonClicked clear it only in their tween completion callbacks.
    /// </summary>
    protected bool bProcess_ = false;

    public GameObject StartCountDownObject;
    public tk2dSprite SpriteCountDown;
    public AudioClip[] CountDownAudio;
    public AudioClip ReadyAudio;
    public AudioClip EndAudio;
    protected GameObject cPieceBlocker_;

    public GameObject ItemIcons;

    protected GameObject cStartPopup_;
    protected GameObject cStartPopupStartButton_;
    protected GameObject cStartPopupRewardButton_;
    protected GameObject cStartPopupBack_;
    protected GameObject cRankerContainer_;
    protected GameObject cMyRankObject_;
    protected SysFontText cStartPopupDateTime_;
    protected GameObject cLeftButton_;
    protected GameObject cRightButton_;
    /// <summary>
    /// Moment after which no new game can start: fifteen minutes before the next day code begins.
    /// It is compared against the server-corrected UTC time from DataSave.
    /// </summary>
    protected DateTime cLimitTime_ = DateTime.UtcNow;

    /// <summary>
    /// Day code for today from BraroRa.Time. The history view and reward claims use iCurDayCode_ -
    /// 1 for yesterday.
    /// </summary>
    protected int iCurDayCode_ = 0;

    /// <summary>
    /// Number of paid starts today in the current mode. It is persisted in PlayerPrefs under the
    /// mode name followed by "PlayCount", and it sets the fee.
    /// </summary>
    protected int iPlayCount_ = 0;
    protected int iStartFee_ = 0;
    protected SysFontText cStartPopupStartFeeText_;

    protected GameObject cStartPopupRemainTime_;
    protected SysFontText cStartPopupRemainTimeText_;

    /// <summary>
    /// Together with fLastTick_, accumulates unscaled real time so Update refreshes the countdown
    /// text about once per second, whatever Time.timeScale is.
    /// </summary>
    protected float fDelta_ = 0f;
    protected float fLastTick_ = 0f;

    /// <summary>
    /// False while the start popup shows yesterday's board. TryRefreshRankInfo reloads the ranks
    /// only while this is true.
    /// </summary>
    protected bool bShowTodayRank_ = true;

    protected GameObject cRewardInfoPopup_;
    protected GameObject cRewardInfoBack_;
    protected GameObject cRewardInfoTemplate_;
    protected GameObject cRewardInfoContainer_;
    protected SysFontText cRewardInfoRemainTimeText_;
    protected GameObject cRewardInfoGPointText_;
    protected int iRewardTemplateID_ = 0;

    /// <summary>
    /// Maps a day code to reward tier 1..10 and then to that tier's rewards. Because it is static,
    /// it is filled once per day code and reused. That is why GetRankInfo requests reward info only
    /// for day codes it has not seen, and why the retry path in Start can rebuild the board without
    /// any request.
    /// </summary>
    protected static Dictionary<int, Dictionary<int, List<RewardInfo>>>
        cDailyRewardInfoList_ = new Dictionary<int, Dictionary<int, List<RewardInfo>>>();

    protected long iEndPopupScore_ = 0;
    protected GameObject cEndPopup_;
    protected GameObject cEndPopupBack_;
    protected GameObject cEndPopupNewRecord_;
    protected SysFontText cEndPopupRemainTimeText_;
    protected SysFontText cEndPopupDateTimeText_;
    protected GameObject cEndPopupRetryButton_;
    protected SysFontText cEndPopupRetryFeeText_;

    protected GameObject cRewardPopup_;
    protected GameObject cRewardPopupIcons_;
    protected GameObject cRewardPopupBack_;

    /// <summary>
    /// Top rankers for each mode and day code, as returned under "rankingtop". Both mode keys are
    /// created up front, so lookups by mode always succeed and only the day-code lookup can miss.
    /// </summary>
    protected static Dictionary<RankMode, Dictionary<int, List<RankInfo>>>
        cDailyRankInfoList_ = new Dictionary<RankMode, Dictionary<int, List<RankInfo>>>()
        {
            {RankMode.eTime, new Dictionary<int, List<RankInfo>>()},
            {RankMode.eTurn, new Dictionary<int, List<RankInfo>>()}
        };

    /// <summary>
    /// The player's own entry for each mode and day code. Name and face are read from PlayerPrefs
    /// once; rank and score are overwritten on every server reply.
    /// </summary>
    protected static Dictionary<RankMode, Dictionary<int, RankInfo>>
        cMyRankInfoList_ = new Dictionary<RankMode, Dictionary<int, RankInfo>>()
        {
            {RankMode.eTime, new Dictionary<int, RankInfo>()},
            {RankMode.eTurn, new Dictionary<int, RankInfo>()}
        };

    /// <summary>
    /// Reward tier already claimed for each mode and day code. SetBottomButton treats any value
    /// above zero as claimed, so zero means not claimed yet.
    /// </summary>
    protected static Dictionary<RankMode, Dictionary<int, int>>
        cRewardReceivedList_ = new Dictionary<RankMode, Dictionary<int, int>>()
        {
            {RankMode.eTime, new Dictionary<int, int>()},
            {RankMode.eTurn, new Dictionary<int, int>()}
        };

    /// <summary>
    /// Participant count for each mode and day code. SetMyRank divides by it to show a percentage
    /// for ranks above 10.
    /// </summary>
    protected static Dictionary<RankMode, Dictionary<int, int>>
        cTotalUserList_ = new Dictionary<RankMode, Dictionary<int, int>>()
        {
            {RankMode.eTime, new Dictionary<int, int>()},
            {RankMode.eTurn, new Dictionary<int, int>()}
        };

    /// <summary>
    /// Orders entries by ascending iRank_, so rank 1 comes first.
    /// </summary>
    protected class RankComparer : IComparer<RankInfo>
    {
        public int Compare(RankInfo x, RankInfo y)
        {
            return x.iRank_.CompareTo(y.iRank_);
        }
    }

    /// <summary>
    /// Looks up every UI node by its fixed child path once. If a child is renamed or moved, Find
    /// returns null and the chained .gameObject or GetComponent throws here, before any popup is
    /// used.
    /// </summary>
    private void Awake()
    {
        // Board Object Init
        cPieceBlocker_ = transform.Find("PieceBlocker").gameObject;
        // The piece blocker starts hidden; SetPieceBlockActive switches it later.
        cPieceBlocker_.SetActive(false);

        // Start Popup Object Init
        cStartPopup_ = transform.Find("StartPopup/MainObject").gameObject;

        cStartPopupStartButton_ = transform.Find("StartPopup/MainObject/StartButton").gameObject;
        // The start button shows either the time board or the turn board for the current mode. An
        // unknown mode only logs and leaves both boards as the scene set them.
        switch (MonoSingleton<LevelManager>.inst.eRankMode)
        {
            case RankMode.eTime:
                cStartPopupStartButton_.transform.Find("TimeBoard").gameObject.SetActive(true);
                cStartPopupStartButton_.transform.Find("TurnBoard").gameObject.SetActive(false);
                break;
            case RankMode.eTurn:
                cStartPopupStartButton_.transform.Find("TimeBoard").gameObject.SetActive(false);
                cStartPopupStartButton_.transform.Find("TurnBoard").gameObject.SetActive(true);
                break;
            default:
                GalsafenDebug.Log("Invalid rank mode");
                break;
        }

        cStartPopupRewardButton_ = transform.Find("StartPopup/MainObject/RewardButton").gameObject;
        cStartPopupRewardButton_.transform.Find("ButtonTitle/TEXT").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("RECEIVE_REWARD");
        // The reward button stays hidden until SetBottomButton shows it for a past day.
        cStartPopupRewardButton_.SetActive(false);

        cStartPopupBack_ = transform.Find("StartPopup/BlackBack").gameObject;

        cMyRankObject_ = transform.Find("StartPopup/MainObject/MyRank").gameObject;
        cStartPopupDateTime_ = transform.Find("StartPopup/MainObject/DateTime/Text").GetComponent<SysFontText>();

        cLeftButton_ = transform.Find("StartPopup/MainObject/Left").gameObject;
        cLeftButton_.transform.Find("Title/Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("VIEW_RESULT");
        cRightButton_ = transform.Find("StartPopup/MainObject/Right").gameObject;
        cRightButton_.transform.Find("Title/Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("RANKGAME_BACK");

        cStartPopupStartFeeText_ = transform.Find("StartPopup/MainObject/StartButton/Gold/Text").GetComponent<SysFontText>();

        cStartPopupRemainTime_ = transform.Find("StartPopup/MainObject/RemainTime").gameObject;
        cStartPopupRemainTimeText_ = transform.Find("StartPopup/MainObject/RemainTime/Text").GetComponent<SysFontText>();

        cRankerContainer_ = transform.Find("StartPopup/MainObject/RankerList").gameObject;

        // Every ranker row starts hidden. SetRankerList reactivates only the rows whose names
        // match returned ranks.
        foreach (Transform child in cRankerContainer_.transform)
        {
            child.gameObject.SetActive(false);
        }

        transform.Find("StartPopup/MainObject/RewardInfoButton/Message/Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("VIEW_REWARD");

        // Reward Info Popup Object
        cRewardInfoPopup_ = transform.Find("RewardInfoPopup/MainObject").gameObject;
        cRewardInfoBack_ = transform.Find("RewardInfoPopup/BlackBack").gameObject;

        cRewardInfoTemplate_ = transform.Find("RewardInfoPopup/RewardInfoTemplate").gameObject;

        cRewardInfoContainer_ = transform.Find("RewardInfoPopup/MainObject/Container").gameObject;
        cRewardInfoRemainTimeText_ = transform.Find("RewardInfoPopup/MainObject/Message/Text").GetComponent<SysFontText>();
        cRewardInfoGPointText_ = transform.Find("RewardInfoPopup/MainObject/Message2").gameObject;

        // The G-point message is shown only while the server-corrected time is not later than a
        // fixed expiry. Even then it is shown only when the device system language is Korean;
        // DateTime.Compare above zero means the current time is later.
        DateTime cCurrentTime = MonoSingleton<DataSave>.inst.GetCurUTCTime();
        DateTime cGPointEventExpireTime = new DateTime(2015, 10, 11, 15, 59, 59);

        if (DateTime.Compare(cCurrentTime, cGPointEventExpireTime) > 0)
        {
            cRewardInfoGPointText_.SetActive(false);
        }
        else
        {
            cRewardInfoGPointText_.SetActive(Application.systemLanguage == SystemLanguage.Korean);
        }

        // The reward info popup starts closed; RewardInfoPopupButtonClicked opens it.
        cRewardInfoPopup_.SetActive(false);
        cRewardInfoBack_.SetActive(false);

        // End Popup Object Init
        cEndPopup_ = transform.Find("EndPopup/MainObject").gameObject;
        cEndPopup_.SetActive(false);

        cEndPopupDateTimeText_ = transform.Find("EndPopup/MainObject/DateTime/Text").GetComponent<SysFontText>();
        cEndPopupRemainTimeText_ = transform.Find("EndPopup/MainObject/RemainTime/Text").GetComponent<SysFontText>();

        cEndPopupRetryButton_ = transform.Find("EndPopup/MainObject/RetryButton").gameObject;
        // The retry button uses the same mode switch as the start button, so both show the same
        // board type.
        switch (MonoSingleton<LevelManager>.inst.eRankMode)
        {
            case RankMode.eTime:
                cEndPopupRetryButton_.transform.Find("TimeBoard").gameObject.SetActive(true);
                cEndPopupRetryButton_.transform.Find("TurnBoard").gameObject.SetActive(false);
                break;
            case RankMode.eTurn:
                cEndPopupRetryButton_.transform.Find("TimeBoard").gameObject.SetActive(false);
                cEndPopupRetryButton_.transform.Find("TurnBoard").gameObject.SetActive(true);
                break;
            default:
                GalsafenDebug.Log("Invalid rank mode");
                break;
        }

        transform.Find("EndPopup/MainObject/RewardInfoButton/Message/Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("VIEW_REWARD");

        cEndPopupRetryFeeText_ = transform.Find("EndPopup/MainObject/RetryButton/Gold/Text").GetComponent<SysFontText>();

        cEndPopupBack_ = transform.Find("EndPopup/BlackBack").gameObject;
        cEndPopupBack_.SetActive(false);

        cEndPopupNewRecord_ = transform.Find("EndPopup/MainObject/NewRecord").gameObject;
        cEndPopupNewRecord_.SetActive(false);

        cRewardPopup_ = transform.Find("RewardPopup/MainObject").gameObject;
        cRewardPopupIcons_ = transform.Find("RewardPopup/MainObject/Icons").gameObject;
        cRewardPopupBack_ = transform.Find("RewardPopup/BlackBack").gameObject;

        cRewardPopup_.transform.Find("OkButton/ButtonTitle/TEXT").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("OK_BUTTON");

        tk2dSprite cEndPopupCongratulation = cEndPopupNewRecord_.transform.Find("Congratulation").GetComponent<tk2dSprite>();
        tk2dSprite cEndPopupNewRecord = cEndPopupNewRecord_.transform.Find("NewRecord").GetComponent<tk2dSprite>();

        tk2dSprite cStartPopupStartButtonUsageFee = cStartPopupStartButton_.transform.Find("UsageFee").GetComponent<tk2dSprite>();

        tk2dSprite cRewardInfoPopupCongratulation = cRewardInfoPopup_.transform.Find("Congratulation").GetComponent<tk2dSprite>();

        tk2dSprite cRewardPopupCongratulation = cRewardPopup_.transform.Find("Congratulation").GetComponent<tk2dSprite>();

        tk2dSprite cEndPopupRetryButtonUsageFee = cEndPopupRetryButton_.transform.Find("UsageFee").GetComponent<tk2dSprite>();

        // Sprite names are chosen by DataSave.iLangCode. Any code other than 1, 2 or 3 gets the
        // same English sprites as code 1.
        switch (MonoSingleton<DataSave>.inst.iLangCode)
        {
            case 1: // ENGLISH
                cEndPopupCongratulation.spriteId = cEndPopupCongratulation.GetSpriteIdByName("con_en");
                cEndPopupNewRecord.spriteId = cEndPopupNewRecord.GetSpriteIdByName("newrecord_en");

                cStartPopupStartButtonUsageFee.spriteId = cStartPopupStartButtonUsageFee.GetSpriteIdByName("use-dee-eng");

                cRewardInfoPopupCongratulation.spriteId = cRewardInfoPopupCongratulation.GetSpriteIdByName("con_en");

                cRewardPopupCongratulation.spriteId = cRewardPopupCongratulation.GetSpriteIdByName("con_en");

                cEndPopupRetryButtonUsageFee.spriteId = cEndPopupRetryButtonUsageFee.GetSpriteIdByName("use-dee-eng");
                break;
            case 2: // KOREAN
                cEndPopupCongratulation.spriteId = cEndPopupCongratulation.GetSpriteIdByName("con_kr");
                cEndPopupNewRecord.spriteId = cEndPopupNewRecord.GetSpriteIdByName("newrecord_kr");

                cStartPopupStartButtonUsageFee.spriteId = cStartPopupStartButtonUsageFee.GetSpriteIdByName("use-dee-kor");

                cRewardInfoPopupCongratulation.spriteId = cRewardInfoPopupCongratulation.GetSpriteIdByName("con_kr");

                cRewardPopupCongratulation.spriteId = cRewardPopupCongratulation.GetSpriteIdByName("con_kr");

                cEndPopupRetryButtonUsageFee.spriteId = cEndPopupRetryButtonUsageFee.GetSpriteIdByName("use-dee-kor");
                break;
            case 3: // JAPANESE
                cEndPopupCongratulation.spriteId = cEndPopupCongratulation.GetSpriteIdByName("con_jp");
                cEndPopupNewRecord.spriteId = cEndPopupNewRecord.GetSpriteIdByName("newrecord_jp");

                cStartPopupStartButtonUsageFee.spriteId = cStartPopupStartButtonUsageFee.GetSpriteIdByName("use-dee-jpn");

                cRewardInfoPopupCongratulation.spriteId = cRewardInfoPopupCongratulation.GetSpriteIdByName("con_jp");

                cRewardPopupCongratulation.spriteId = cRewardPopupCongratulation.GetSpriteIdByName("con_jp");

                cEndPopupRetryButtonUsageFee.spriteId = cEndPopupRetryButtonUsageFee.GetSpriteIdByName("use-dee-jpn");
                break;
            default: // ENGLISH
                cEndPopupCongratulation.spriteId = cEndPopupCongratulation.GetSpriteIdByName("con_en");
                cEndPopupNewRecord.spriteId = cEndPopupNewRecord.GetSpriteIdByName("newrecord_en");

                cStartPopupStartButtonUsageFee.spriteId = cStartPopupStartButtonUsageFee.GetSpriteIdByName("use-dee-eng");

                cRewardInfoPopupCongratulation.spriteId = cRewardInfoPopupCongratulation.GetSpriteIdByName("con_en");

                cRewardPopupCongratulation.spriteId = cRewardPopupCongratulation.GetSpriteIdByName("con_en");

                cEndPopupRetryButtonUsageFee.spriteId = cEndPopupRetryButtonUsageFee.GetSpriteIdByName("use-dee-eng");
                break;
        }

        // The end, reward info and reward popups start at zero scale, so their LeanTween open
        // calls grow them from nothing to full size.
        cEndPopup_.transform.localScale = Vector3.zero;
        cRewardInfoPopup_.transform.localScale = Vector3.zero;
        cRewardPopup_.transform.localScale = Vector3.zero;

        cRewardPopup_.SetActive(false);
        cRewardPopupBack_.SetActive(false);

        // The countdown overlay stays hidden until ShowCountDown activates it.
        StartCountDownObject.SetActive(false);
    }

    /// <summary>
    /// Maps a rank to one of ten reward tiers. These match the 1..10 keys built by
    /// ParseRankRewardInfo and the numbered icon children in the reward popup. Ranks 1 to 6 each
    /// get their own tier; from rank 7 on, the tier depends on the rank as a percentage of all
    /// users.
    /// </summary>
    private int GetRewardType(int iRank, int iTotalUser)
    {
        // Any rank below 7, including 0 or a negative value, is returned unchanged as the tier.
        if (iRank < 7)
        {
            return iRank; // 1st ~ 6th
        }
        else
        {
            // For example, rank 15 of 200 is 7.5% and gives tier 7, rank 50 of 200 is 25% and
            // gives tier 8, and rank 150 of 200 is 75% and gives tier 10. With float division a
            // zero total gives infinity, which falls through to tier 10.
            float fPercent = (float)iRank / (float)iTotalUser * 100.0f;
            if (fPercent <= 10.0f)
            {
                return 7; // 10% <
            }
            else if (fPercent <= 30.0f)
            {
                return 8; // 30% <
            }
            else if (fPercent <= 50.0f)
            {
                return 9; // 50% <
            }
            else
            {
                return 10; // 50% >
            }
        }
    }

    /// <summary>
    /// Records the claimed tier for the current mode and day. The day is added on first sight and
    /// overwritten later, so the latest server or local value wins.
    /// </summary>
    private void SetRewardReceived(int iDayCode, int iRewardType)
    {
        if (!cRewardReceivedList_[MonoSingleton<LevelManager>.inst.eRankMode].ContainsKey(iDayCode))
        {
            cRewardReceivedList_[MonoSingleton<LevelManager>.inst.eRankMode].Add(iDayCode, iRewardType);
        }
        else
        {
            cRewardReceivedList_[MonoSingleton<LevelManager>.inst.eRankMode][iDayCode] = iRewardType;
        }
    }

    /// <summary>
    /// Fills the reward info popup from the cached tier table, and returns quietly if that day has
    /// not been parsed yet. It expects all ten tiers to be present, as ParseRankRewardInfo creates
    /// them, and container children named "1" to "10", each with Icons/Ruby and Icons/Gold.
    /// </summary>
    private void SetRewardInfoBoard(int iDayCode)
    {
        if (!cDailyRewardInfoList_.ContainsKey(iDayCode))
        {
            return;
        }

        Dictionary<int, List<RewardInfo>> cTemp = cDailyRewardInfoList_[iDayCode];

        for (int i = 1; i <= 10; ++i)
        {
            List<RewardInfo> cInfoList = cTemp[i];

            foreach (RewardInfo _cInfo in cInfoList)
            {
                GameObject cIconObject = null;

                // Only ruby and gold have icons; any other type leaves cIconObject null and is
                // skipped.
                switch (_cInfo.eType_)
                {
                    case MinorType.eRuby: // Ruby
                        cIconObject = cRewardInfoContainer_.transform.Find(string.Format("{0}/Icons/Ruby", i)).gameObject;
                        break;
                    case MinorType.eGold: // Gold
                        cIconObject = cRewardInfoContainer_.transform.Find(string.Format("{0}/Icons/Gold", i)).gameObject;
                        break;
                    default:
                        break;
                }

                if (cIconObject != null)
                {
                    cIconObject.SetActive(true);

                    // The digit group depends on the amount: three digits for 100 and up, two for
                    // 10 to 99, one otherwise. For example, 150 selects sprites "1g", "5g", "0g",
                    // 25 selects "2g", "5g", and 7 selects "7g".
                    if (_cInfo.iValue_ >= 100)
                    {
                        GameObject cTargetObject = cIconObject.transform.Find("Counts/100").gameObject;
                        cTargetObject.SetActive(true);

                        tk2dSprite cTargetTK2DSprite = cTargetObject.transform.Find("100").GetComponent<tk2dSprite>();
                        // Sprite ids for all three digits are resolved through the hundreds
                        // sprite, so every digit sprite must use the same sprite collection.
                        cTargetObject.transform.Find("100").GetComponent<tk2dSprite>().spriteId = cTargetTK2DSprite.GetSpriteIdByName(string.Format("{0}g", _cInfo.iValue_ / 100));
                        cTargetObject.transform.Find("10").GetComponent<tk2dSprite>().spriteId = cTargetTK2DSprite.GetSpriteIdByName(string.Format("{0}g", (_cInfo.iValue_ / 10) % 10));
                        cTargetObject.transform.Find("1").GetComponent<tk2dSprite>().spriteId = cTargetTK2DSprite.GetSpriteIdByName(string.Format("{0}g", _cInfo.iValue_ % 10));
                    }
                    else if (_cInfo.iValue_ >= 10)
                    {
                        GameObject cTargetObject = cIconObject.transform.Find("Counts/10").gameObject;
                        cTargetObject.SetActive(true);

                        tk2dSprite cTargetTK2DSprite = cTargetObject.transform.Find("10").GetComponent<tk2dSprite>();
                        // Same as the three-digit case, but the ids are resolved through the tens
                        // sprite.
                        cTargetObject.transform.Find("10").GetComponent<tk2dSprite>().spriteId = cTargetTK2DSprite.GetSpriteIdByName(string.Format("{0}g", _cInfo.iValue_ / 10));
                        cTargetObject.transform.Find("1").GetComponent<tk2dSprite>().spriteId = cTargetTK2DSprite.GetSpriteIdByName(string.Format("{0}g", _cInfo.iValue_ % 10));
                    }
                    else
                    {
                        GameObject cTargetObject = cIconObject.transform.Find("Counts/1").gameObject;
                        cTargetObject.SetActive(true);

                        tk2dSprite cTargetTK2DSprite = cTargetObject.transform.Find("1").GetComponent<tk2dSprite>();
                        cTargetObject.transform.Find("1").GetComponent<tk2dSprite>().spriteId = cTargetTK2DSprite.GetSpriteIdByName(string.Format("{0}g", _cInfo.iValue_ % 10));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds one day's tier table from the keys "Reward1" to "Reward10". Each value is a
    /// colon-separated list of alternating type and amount. All ten keys must be present, because
    /// each one is read with ToString.
    /// </summary>
    private void ParseRankRewardInfo(int iDayCode, ref Hashtable rJson)
    {
        if (!cDailyRewardInfoList_.ContainsKey(iDayCode))
        {
            cDailyRewardInfoList_.Add(iDayCode, new Dictionary<int, List<RewardInfo>>());
        }

        Dictionary<int, List<RewardInfo>> cTemp = cDailyRewardInfoList_[iDayCode];

        // Clearing first means parsing the same day again replaces the entries instead of adding
        // duplicates.
        cTemp.Clear();
        for (int i = 1; i <= 10; i++)
        {
            cTemp.Add(i, new List<RewardInfo>());

            string sRank = rJson[string.Format("Reward{0}", i)].ToString();
            string[] sTokens = sRank.Split(':');

            // The bound rounds the token count down to an even number, so a trailing type with no
            // amount is dropped. For example, "ruby:30:ruby" has 3 tokens, the bound is 2, and it
            // yields a single ruby entry of 30.
            for (int j = 0; j < (sTokens.Length / 2) * 2; j += 2)
            {
                string sType = sTokens[j].ToString();
                // Each amount must parse as an int; Convert.ToInt32 throws on anything else.
                int iValue = Convert.ToInt32(sTokens[j + 1].ToString());

                // Only "ruby" becomes an entry; other type names are read but ignored.
                switch (sType)
                {
                    case "ruby":
                        cTemp[i].Add(new RewardInfo(MinorType.eRuby, iValue));
                        break;
                    default:
                        break;
                }
            }
        }

        // The popup board is refreshed as soon as the data is parsed.
        SetRewardInfoBoard(iDayCode);
    }

    /// <summary>
    /// Back-key routing: an open reward info popup closes first, then an open reward popup, and
    /// otherwise the general back handler runs.
    /// </summary>
    public void BackButtonClicked()
    {
        if (cRewardInfoPopup_.activeSelf)
        {
            RewardInfoPopupCloseButtonClicked();
        }
        else if (cRewardPopup_.activeSelf)
        {
            CloseRewardPopup();
        }
        else
        {
            MonoSingleton<Option>.inst.Btn_Back();
        }
    }

    /// <summary>
    /// Sets up the start popup for today and then either resumes a paid retry or loads the
    /// leaderboard.
    /// </summary>
    void Start()
    {
        DateTime CurDate_ = MonoSingleton<DataSave>.inst.GetCurUTCTime();
        GalsafenDebug.Log(string.Format("Cur Time : {0}", CurDate_.ToString()));

        // The day code comes from the server-corrected UTC time in DataSave, not from the device
        // clock.
        iCurDayCode_ = BraroRa.Time.GetDayCode(CurDate_);
        GalsafenDebug.Log(string.Format("DayCode : {0}", iCurDayCode_));

        // Today is shown first, so the button that returns to today starts hidden.
        cRightButton_.SetActive(false);
        cStartPopupDateTime_.Text = string.Format(@"{0}/{1}/{2}", CurDate_.Year, CurDate_.Month, CurDate_.Day);

        // The play count is kept per mode. It drops back to 0 when the stored last-play date has a
        // different DayOfYear from now.
        iPlayCount_ = PlayerPrefs.GetInt(string.Format("{0}PlayCount", MonoSingleton<LevelManager>.inst.eRankMode), 0);
        string sLastPlay = PlayerPrefs.GetString(string.Format("{0}LastPlay", MonoSingleton<LevelManager>.inst.eRankMode), string.Empty);
        if (sLastPlay != string.Empty)
        {
            DateTime cLastDate = DateTime.Parse(sLastPlay);
            if (CurDate_.DayOfYear != cLastDate.DayOfYear)
            {
                iPlayCount_ = 0;
            }
        }
        // The fee is 2000 plus 1000 per play already made today, capped at 10000. For example, 0
        // plays costs 2000, 3 plays costs 5000, and 8 or more plays cost 10000.
        iStartFee_ = 2000 + iPlayCount_ * 1000;
        if (iStartFee_ > 10000)
        {
            iStartFee_ = 10000;
        }
        cStartPopupStartFeeText_.Text = iStartFee_.ToString();

        // If the next day code starts at T, new starts close at T minus 15 minutes. If that moment
        // has already passed, the start button is hidden and the closed text is shown.
        cLimitTime_ = BraroRa.Time.GetDateFromDayCode(iCurDayCode_ + 1).AddMinutes(-15);
        GalsafenDebug.Log(string.Format("Limit Time : {0}", cLimitTime_.ToString()));
        TimeSpan cRemainTime = cLimitTime_ - MonoSingleton<DataSave>.inst.GetCurUTCTime();
        if (cRemainTime.TotalSeconds <= 0)
        {
            cStartPopupStartButton_.SetActive(false);
            cStartPopupRemainTimeText_.Text = BraroRa.Lang.Get("RANKGAME_CLOSED");
        }
        else
        {
            // RANKGAME_REMAIN takes hours, minutes and seconds. TimeSpan.Hours excludes whole
            // days.
            cStartPopupRemainTimeText_.Text = string.Format(BraroRa.Lang.Get("RANKGAME_REMAIN"), cRemainTime.Hours, cRemainTime.Minutes, cRemainTime.Seconds);
        }

        // Seeded here so the first Update measures only the time since Start.
        fLastTick_ = Time.realtimeSinceStartup;

        // Retry
        if (bRetry_)
        {
            // Cleared first so the next Start behaves normally. The reward board is rebuilt from
            // the static cache, and the countdown starts without requesting rank info.
            bRetry_ = false;
            SetRewardInfoBoard(iCurDayCode_);
            RetryGame();
        }
        else
        {
            // The item icons sit at z -11 while the popup is up; StartPopupStartButtonClicked
            // moves them to z 40 when play begins.
            ItemIcons.transform.position = ItemIcons.transform.position.sZ(-11);

            // Any earlier GetRankInfo run is stopped before a new one starts. Stopping by name
            // works only because it is started by name as well.
            StopCoroutine("GetRankInfo");
            StartCoroutine("GetRankInfo", iCurDayCode_);

            // The interstitial ad is requested only when the network is reachable.
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                MonoSingleton<AdmobManager>.inst.AdmobInterstitial();
            }
        }
    }

    /// <summary>
    /// Called from Update once the next day code has begun. It recomputes the day code and closing
    /// time and loads the new day's board. The start button comes back through SetBottomButton at
    /// the end of GetRankInfo, because the new day code equals today.
    /// </summary>
    private void Reset()
    {
        DateTime CurDate_ = MonoSingleton<DataSave>.inst.GetCurUTCTime();
        iCurDayCode_ = BraroRa.Time.GetDayCode(CurDate_);
        cLimitTime_ = BraroRa.Time.GetDateFromDayCode(iCurDayCode_ + 1).AddMinutes(-15);

        cStartPopupDateTime_.Text = string.Format(@"{0}/{1}/{2}", CurDate_.Year, CurDate_.Month, CurDate_.Day);

        StopCoroutine("GetRankInfo");
        StartCoroutine("GetRankInfo", iCurDayCode_);

        // The new day starts at 0 plays and the base fee of 2000.
        iPlayCount_ = 0;
        iStartFee_ = 2000;
        cStartPopupStartFeeText_.Text = iStartFee_.ToString();
    }

    void Update()
    {
        // Only one popup ticks per frame, and the start popup takes precedence.
        if (cStartPopup_.activeSelf)
        {
            // Unscaled real time is accumulated, and the text is updated once at least one second
            // has built up.
            fDelta_ += Time.realtimeSinceStartup - fLastTick_;
            fLastTick_ = Time.realtimeSinceStartup;

            if (fDelta_ >= 1.0f)
            {
                fDelta_ = 0;

                TimeSpan cRemainTime = cLimitTime_ - MonoSingleton<DataSave>.inst.GetCurUTCTime();

                // There are three cases. If the button is still shown and time is up, the round
                // closes. If the button is hidden and the closing moment is more than 15 minutes
                // past, the next day code has begun and Reset runs. Otherwise the remaining time
                // is refreshed. For example, with closing at T minus 15 minutes, at T plus 1
                // second the remaining time is -15:01, so Reset runs.
                if (cStartPopupStartButton_.activeSelf && cRemainTime.TotalSeconds <= 0)
                {
                    cStartPopupStartButton_.SetActive(false);
                    cStartPopupRemainTimeText_.Text = BraroRa.Lang.Get("RANKGAME_CLOSED");
                }
                else if (!cStartPopupStartButton_.activeSelf && cRemainTime.TotalMinutes < -15)
                {
                    Reset();
                }
                else if (cStartPopupStartButton_.activeSelf)
                {
                    cStartPopupRemainTimeText_.Text = string.Format(BraroRa.Lang.Get("RANKGAME_REMAIN"), cRemainTime.Hours, cRemainTime.Minutes, cRemainTime.Seconds);
                }
            }
        }
        else if (cEndPopup_.activeSelf)
        {
            fDelta_ += Time.realtimeSinceStartup - fLastTick_;
            fLastTick_ = Time.realtimeSinceStartup;

            if (fDelta_ >= 1.0f)
            {
                fDelta_ = 0;

                TimeSpan cRemainTime = cLimitTime_ - MonoSingleton<DataSave>.inst.GetCurUTCTime();

                // The end popup has no Reset branch; once closed, its retry button stays hidden.
                if (cEndPopupRetryButton_.activeSelf && cRemainTime.TotalSeconds <= 0)
                {
                    cEndPopupRetryButton_.SetActive(false);
                    cEndPopupRemainTimeText_.Text = BraroRa.Lang.Get("RANKGAME_CLOSED");
                }
                else if (cEndPopupRetryButton_.activeSelf)
                {
                    cEndPopupRemainTimeText_.Text = string.Format(BraroRa.Lang.Get("RANKGAME_REMAIN"), cRemainTime.Hours, cRemainTime.Minutes, cRemainTime.Seconds);
                }
            }
        }
    }

    /// <summary>
    /// Toggles the blocker object cached in Awake.
    /// </summary>
    public void SetPieceBlockActive(bool bActive)
    {
        cPieceBlocker_.SetActive(bActive);
    }

    #region Start Popup Methods
    /// <summary>
    /// Opens the start popup with an ease-out-back scale tween that runs on unscaled time.
    /// </summary>
    public void StartPopupOpen()
    {
        cStartPopup_.SetActive(true);
        cStartPopupBack_.SetActive(true);

        LTDescr cDescr = LeanTween.scale(cStartPopup_, Vector3.one, 0.3f);
        cDescr.setEase(LeanTweenType.easeOutBack);
        cDescr.setUseEstimatedTime(true);
    }

    /// <summary>
    /// Retry callback for a failed GetRankInfo. It reloads the board for iCurDayCode_.
    /// </summary>
    private void RetryGetRankInfo()
    {
        StartCoroutine("GetRankInfo", iCurDayCode_);
    }

    /// <summary>
    /// Resyncs the server time from the time endpoint. While the start popup is visible, a failure
    /// opens the network failure popup with this method as its retry. A success updates the day
    /// code and reloads today's ranks unless yesterday is being viewed. With the popup hidden,
    /// failures only log, and a success only updates the time.
    /// </summary>
    public void TryRefreshRankInfo()
    {
        if (cStartPopup_.activeSelf)
        {
            MonoSingleton<Waiting>.inst.Enable();

            string sResult = string.Empty;
            string sErr = string.Empty;
            bool bSuccess = BraroRa.Utils.ReadWebString("time.galsafen", string.Empty, ref sResult, ref sErr, true, 2, 2000);
            if (bSuccess)
            {
                GalsafenDebug.Log(string.Format("Response : {0}", sResult));
                Hashtable cResponseJson = BraroRa.JSON.JsonDecode(sResult) as Hashtable;
                // Every reply must carry "result"; when it is false, "failreason" holds the
                // reason.
                bool bResult = Convert.ToBoolean(cResponseJson["result"].ToString());
                if (!bResult)
                {
                    string sFailReason = cResponseJson["failreason"].ToString();

                    GalsafenDebug.Log(string.Format("Return failed. {0}", sFailReason));
                    MonoSingleton<Waiting>.inst.Disable();
                    MonoSingleton<NetworkManager>.inst.OpenNetworkFailPopup(
                        new NetworkManager.Callback(this.TryRefreshRankInfo), new NetworkManager.Callback(GoToStoreScene));

                    return;
                }

                // "UTC" is parsed in the fixed layout yyMMddHHmmss with the invariant culture, so
                // the device locale does not matter. InitializeTime then anchors the values
                // GetCurUTCTime returns.
                MonoSingleton<DataSave>.inst.InitializeTime(DateTime.ParseExact(cResponseJson["UTC"].ToString(), "yyMMddHHmmss", CultureInfo.InvariantCulture));
                // The day code is recomputed from the fresh server time, so a day change seen by
                // the server takes effect before the reload.
                iCurDayCode_ = BraroRa.Time.GetDayCode(MonoSingleton<DataSave>.inst.GetCurUTCTime());
            }
            else
            {
                GalsafenDebug.Log(string.Format("Failed to get date info. {0}", sErr));
                MonoSingleton<Waiting>.inst.Disable();
                MonoSingleton<NetworkManager>.inst.OpenNetworkFailPopup(
                    new NetworkManager.Callback(this.TryRefreshRankInfo), new NetworkManager.Callback(GoToStoreScene));

                return;
            }

            MonoSingleton<Waiting>.inst.Disable();

            if (bShowTodayRank_)
            {
                StartCoroutine("GetRankInfo", iCurDayCode_);
            }
        }
        else
        {
            MonoSingleton<Waiting>.inst.Enable();

            string sResult = string.Empty;
            string sErr = string.Empty;
            bool bSuccess = BraroRa.Utils.ReadWebString("time.galsafen", string.Empty, ref sResult, ref sErr, true, 2, 2000);
            if (bSuccess)
            {
                GalsafenDebug.Log(string.Format("Response : {0}", sResult));
                Hashtable cResponseJson = BraroRa.JSON.JsonDecode(sResult) as Hashtable;
                bool bResult = Convert.ToBoolean(cResponseJson["result"].ToString());
                if (!bResult)
                {
                    string sFailReason = cResponseJson["failreason"].ToString();

                    GalsafenDebug.Log(string.Format("Return failed. {0}", sFailReason));
                    MonoSingleton<Waiting>.inst.Disable();

                    return;
                }

                MonoSingleton<DataSave>.inst.InitializeTime(DateTime.ParseExact(cResponseJson["UTC"].ToString(), "yyMMddHHmmss", CultureInfo.InvariantCulture));
            }
            else
            {
                GalsafenDebug.Log(string.Format("Failed to get date info. {0}", sErr));
                MonoSingleton<Waiting>.inst.Disable();

                return;
            }

            MonoSingleton<Waiting>.inst.Disable();
        }
    }

    /// <summary>
    /// Second callback of the network failure popup; it leaves the scene through
    /// GameManager1.GoStore.
    /// </summary>
    private void GoToStoreScene()
    {
        MonoSingleton<GameManager1>.inst.GoStore();
    }

    /// <summary>
    /// Loads one day's data in two requests, in this order: reward tiers, then rank results. Each
    /// request encodes type, device UDID and DayCode as JSON, encrypts it with EncryptAES and sends
    /// it as the "data=" field. Any failure turns off the waiting overlay, opens the network
    /// failure popup and ends the coroutine, so the UI is filled only when both steps succeed.
    /// </summary>
    private IEnumerator GetRankInfo(int iDayCode)
    {
        // The waiting overlay stays on for the whole load, and every exit path turns it off.
        MonoSingleton<Waiting>.inst.Enable();

        // Process get reward info
        if (!cDailyRewardInfoList_.ContainsKey(iDayCode))
        {
            Hashtable cJson = new Hashtable();

            cJson["type"] = "rankingrewardinfo";
            cJson["UDID"] = SystemInfo.deviceUniqueIdentifier;

            cJson["DayCode"] = iDayCode;

            string sData = "data=" + BraroRa.Utils.EncryptAES(BraroRa.JSON.JsonEncode(cJson), true);

            string sResult = string.Empty;
            string sErr = string.Empty;
            bool bSuccess = BraroRa.Utils.ReadWebString("galsafen", sData, ref sResult, ref sErr, true, 2, 3000);
            if (bSuccess)
            {
                GalsafenDebug.Log(string.Format("Response : {0}", sResult));

                Hashtable cResponseJson = BraroRa.JSON.JsonDecode(sResult) as Hashtable;

                bool bResult = Convert.ToBoolean(cResponseJson["result"].ToString());
                if (!bResult)
                {
                    string sFailReason = cResponseJson["failreason"].ToString();

                    GalsafenDebug.Log(string.Format("Return failed. {0}", sFailReason));
                    MonoSingleton<Waiting>.inst.Disable();
                    MonoSingleton<NetworkManager>.inst.OpenNetworkFailPopup(new NetworkManager.Callback(RetryGetRankInfo), new NetworkManager.Callback(GoToStoreScene));

                    yield break;
                }

                ParseRankRewardInfo(iDayCode, ref cResponseJson);
            }
            else
            {
                GalsafenDebug.Log(string.Format("Failed to get ranking reward info. {0}", sErr));
                MonoSingleton<Waiting>.inst.Disable();
                MonoSingleton<NetworkManager>.inst.OpenNetworkFailPopup(new NetworkManager.Callback(RetryGetRankInfo), new NetworkManager.Callback(GoToStoreScene));
                yield break;
            }
        }
        else
        {
            // If the tiers are already cached, the board is rebuilt without a request.
            SetRewardInfoBoard(iDayCode);
        }

        // A past day's results are cached after the first load, but today is always fetched again
        // because its ranks change during play.
        if (!cDailyRankInfoList_[MonoSingleton<LevelManager>.inst.eRankMode].ContainsKey(iDayCode) ||
            iDayCode == BraroRa.Time.GetDayCode(MonoSingleton<DataSave>.inst.GetCurUTCTime()))
        {
            Hashtable cJson = new Hashtable();

            cJson["type"] = "rankingresult";
            cJson["UDID"] = SystemInfo.deviceUniqueIdentifier;

            cJson["DayCode"] = iDayCode;
            // GameType is sent as the numeric value of the rank mode.
            cJson["GameType"] = (int)MonoSingleton<LevelManager>.inst.eRankMode;

            GalsafenDebug.Log(BraroRa.JSON.JsonEncode(cJson));

            string sData = "data=" + BraroRa.Utils.EncryptAES(BraroRa.JSON.JsonEncode(cJson), true);

            string sResult = string.Empty;
            string sErr = string.Empty;
            bool bSuccess = BraroRa.Utils.ReadWebString("galsafen", sData, ref sResult, ref sErr, true, 2, 2000);
            if (bSuccess)
            {
                GalsafenDebug.Log(sResult);

                Hashtable cResponseJson = BraroRa.JSON.JsonDecode(sResult) as Hashtable;

                bool bResult = Convert.ToBoolean(cResponseJson["result"].ToString());
                if (!bResult)
                {
                    string sFailReason = cResponseJson["failreason"].ToString();

                    GalsafenDebug.Log(string.Format("Return failed. {0}", sFailReason));
                    MonoSingleton<Waiting>.inst.Disable();
                    MonoSingleton<NetworkManager>.inst.OpenNetworkFailPopup(new NetworkManager.Callback(RetryGetRankInfo), new NetworkManager.Callback(GoToStoreScene));

                    yield break;
                }

                // Totals and the claimed tier are stored after parsing, because SetMyRank and
                // SetBottomButton below read them.
                ParseRankerInfo(iDayCode, ref cResponseJson);

                int iTotalUser = Convert.ToInt32(cResponseJson["totalusers"].ToString());
                cTotalUserList_[MonoSingleton<LevelManager>.inst.eRankMode][iDayCode] = iTotalUser;

                int iRewardReceived = Convert.ToInt32(cResponseJson["rewardreceived"].ToString());
                SetRewardReceived(iDayCode, iRewardReceived);

                MonoSingleton<DataSave>.inst.InitializeTime(DateTime.ParseExact(cResponseJson["UTC"].ToString(), "yyMMddHHmmss", CultureInfo.InvariantCulture));

                // GPoint is optional; when it is missing, 0 is stored.
                MonoSingleton<DataSave>.inst.iGPoint_ = cResponseJson["GPoint"] != null ? Convert.ToInt32(cResponseJson["GPoint"].ToString()) : 0;
            }
            else
            {
                GalsafenDebug.Log(string.Format("Failed to get ranking info. {0}", sErr));
                MonoSingleton<Waiting>.inst.Disable();
                MonoSingleton<NetworkManager>.inst.OpenNetworkFailPopup(new NetworkManager.Callback(RetryGetRankInfo), new NetworkManager.Callback(GoToStoreScene));

                yield break;
            }
        }

        // Both popups have a RankerList child; here the start popup's list is filled.
        SetMyRank(iDayCode, cStartPopup_);
        SetRankerList(iDayCode, cStartPopup_.transform.Find("RankerList").gameObject);
        SetBottomButton(iDayCode);

        // The overlay stays up for one second after the UI is filled.
        yield return new WaitForSeconds(1.0f);

        MonoSingleton<Waiting>.inst.Disable();

        yield break;
    }

    /// <summary>
    /// Replaces the cached top list only when the reply has "rankingtop"; a reply without it leaves
    /// the cached list as it was. The player's own entry is created once per mode and day, then its
    /// rank and score are set from "myranking" and "myscore" on every call.
    /// </summary>
    private void ParseRankerInfo(int iDayCode, ref Hashtable rJson)
    {
        if (rJson.ContainsKey("rankingtop"))
        {
            if (!cDailyRankInfoList_[MonoSingleton<LevelManager>.inst.eRankMode].ContainsKey(iDayCode))
            {
                cDailyRankInfoList_[MonoSingleton<LevelManager>.inst.eRankMode].Add(iDayCode, new List<RankInfo>());
            }
            
            cDailyRankInfoList_[MonoSingleton<LevelManager>.inst.eRankMode][iDayCode].Clear();

            int iTotalUser = Convert.ToInt32(rJson["totalusers"].ToString());

            ArrayList cRankerList = rJson["rankingtop"] as ArrayList;
            // The foreach casts each array element to Hashtable and passes it to the RankInfo
            // constructor.
            foreach (Hashtable _cRanker in cRankerList)
            {
                RankInfo cInfo = new RankInfo(_cRanker);

                cDailyRankInfoList_[MonoSingleton<LevelManager>.inst.eRankMode][iDayCode].Add(cInfo);
            }
        }

        if (!cMyRankInfoList_[MonoSingleton<LevelManager>.inst.eRankMode].ContainsKey(iDayCode))
        {
            RankInfo cInfo = new RankInfo();

            // The profile name is stored Base64-URL encoded. A value that fails to decode becomes
            // "Unknown".
            string sUserName = PlayerPrefs.GetString("ProfileName", string.Empty);
            if (sUserName != string.Empty)
            {
                try
                {
                    cInfo.sUserName_ = Encoding.UTF8.GetString(BraroRa.Utils.Base64UrlDecode(sUserName));
                }
                catch
                {
                    cInfo.sUserName_ = "Unknown";
                }
            }

            cInfo.sFaceName_ = PlayerPrefs.GetString("ProfileFace", string.Empty);

            cMyRankInfoList_[MonoSingleton<LevelManager>.inst.eRankMode].Add(iDayCode, cInfo);
        }

        // Rank and score are overwritten on every reply, so a new submission updates the cached
        // best that GameEnd compares against.
        cMyRankInfoList_[MonoSingleton<LevelManager>.inst.eRankMode][iDayCode].iRank_ = Convert.ToInt32(rJson["myranking"].ToString());
        cMyRankInfoList_[MonoSingleton<LevelManager>.inst.eRankMode][iDayCode].iScore_ = Convert.ToInt32(rJson["myscore"].ToString());
    }

    /// <summary>
    /// Today shows the start button. A past day shows the reward button instead, which is then
    /// hidden or shown as already claimed depending on the cached score and claimed tier.
    /// </summary>
    private void SetBottomButton(int iDayCode)
    {
        if (iDayCode == BraroRa.Time.GetDayCode(MonoSingleton<DataSave>.inst.GetCurUTCTime()))
        {
            cStartPopupStartButton_.SetActive(true);
            cStartPopupRewardButton_.SetActive(false);
        }
        else
        {
            cStartPopupStartButton_.SetActive(false);
            cStartPopupRewardButton_.SetActive(true);

            // In test mode the reward button always stays clickable.
            if (bTest) return;

            // A score of 0 means the player has no result that day, so both the reward button and
            // the player's own row are hidden.
            if (cMyRankInfoList_[MonoSingleton<LevelManager>.inst.eRankMode][iDayCode].iScore_ == 0)
            {
                cStartPopupRewardButton_.SetActive(false);
                cMyRankObject_.SetActive(false);
            }
            else if (cRewardReceivedList_[MonoSingleton<LevelManager>.inst.eRankMode][iDayCode] > 0)
            {
                // A claimed reward turns off the button's scale tween and click handling and
                // changes its label to the completed text.
                cStartPopupRewardButton_.GetComponent<ScaleTween>().enabled = false;
                cStartPopupRewardButton_.GetComponent<tk2dUIItem>().enabled = false;
                cStartPopupRewardButton_.transform.Find("ButtonTitle/TEXT").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("RECEIVE_COMPLETE");
            }
        }

        // A notification mark on the history button appears when the DataSave flag for the current
        // mode is 1. GetReward sets that flag to 0 after a claim.
        if ((MonoSingleton<LevelManager>.inst.eRankMode == RankMode.eTime && MonoSingleton<DataSave>.inst.iRankTimeModeRewardExist_ == 1) ||
            (MonoSingleton<LevelManager>.inst.eRankMode == RankMode.eTurn && MonoSingleton<DataSave>.inst.iRankTurnModeRewardExist_ == 1))
        {
            cLeftButton_.transform.Find("RewardNotify").gameObject.SetActive(true);
        }
        else
        {
            cLeftButton_.transform.Find("RewardNotify").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Fills the player's row in either popup; cPopup must have a MyRank child. A missing entry
    /// only logs, and the lookup that follows still needs it.
    /// </summary>
    private void SetMyRank(int iDayCode, GameObject cPopup)
    {
        if (!cMyRankInfoList_[MonoSingleton<LevelManager>.inst.eRankMode].ContainsKey(iDayCode))
        {
            GalsafenDebug.Log("Something wrong");
        }

        GameObject cMyRank = cPopup.transform.Find("MyRank").gameObject;
        cMyRank.SetActive(true);

        RankInfo cInfo = cMyRankInfoList_[MonoSingleton<LevelManager>.inst.eRankMode][iDayCode];

        // With no score, the rank field is hidden but the name, face and score 0 are still shown.
        if (cInfo.iScore_ == 0)
        {
            cMyRank.transform.Find("Rank").gameObject.SetActive(false);
        }
        else
        {
            string sRank = cInfo.iRank_.ToString();
            // Ranks above 10 also show the share of all users with one decimal. For example, rank
            // 25 of 200 prints "25" and "(12.5%)" on two lines. This needs a cTotalUserList_ entry
            // for the day.
            if (cInfo.iRank_ > 10)
            {
                float fPercent = (float)cInfo.iRank_ / (float)cTotalUserList_[MonoSingleton<LevelManager>.inst.eRankMode][iDayCode] * 100.0f;
                sRank = string.Format("{0}\n({1:0.0}%)", cInfo.iRank_, fPercent);
            }

            cMyRank.transform.Find("Rank").gameObject.SetActive(true);
            cMyRank.transform.Find("Rank/Text").GetComponent<SysFontText>().Text = sRank;
        }

        tk2dSprite cTargetTK2D = cMyRank.transform.Find("Face").GetComponent<tk2dSprite>();
        // A face name may have a prefix before a slash; the second part is the sprite name. For
        // example, "a/b" uses "b", and a name with no slash is used whole.
        string[] sTokens = cInfo.sFaceName_.Split('/');
        if (sTokens.Length >= 2)
        {
            cMyRank.transform.Find("Face").GetComponent<tk2dSprite>().spriteId = cTargetTK2D.GetSpriteIdByName(sTokens[1]);
        }
        else
        {
            cMyRank.transform.Find("Face").GetComponent<tk2dSprite>().spriteId = cTargetTK2D.GetSpriteIdByName(cInfo.sFaceName_);
        }

        cMyRank.transform.Find("Name/Text").GetComponent<SysFontText>().Text = cInfo.sUserName_;
        cMyRank.transform.Find("Score/Text").GetComponent<SysFontText>().Text = cInfo.iScore_.ToString();
    }

    /// <summary>
    /// Hides every row first so rows from an earlier day never linger. It then shows the row whose
    /// child name equals each ranker's rank; a rank with no matching child is skipped.
    /// </summary>
    private void SetRankerList(int iDayCode, GameObject cRankerContainer)
    {
        foreach (Transform child in cRankerContainer.transform)
        {
            child.gameObject.SetActive(false);
        }

        if (!cDailyRankInfoList_[MonoSingleton<LevelManager>.inst.eRankMode].ContainsKey(iDayCode))
        {
            GalsafenDebug.Log("Something wrong");
            return;
        }

        // The list is put back to its default local position, (0, 8, 0), before it is filled.
        cRankerContainer.transform.localPosition = new Vector3(0, 8, 0);

        List<RankInfo> cRankerList = cDailyRankInfoList_[MonoSingleton<LevelManager>.inst.eRankMode][iDayCode];

        for (int i = 0, cnt = cRankerList.Count; i < cnt; ++i)
        {
            Transform cChild = cRankerContainer.transform.Find(cRankerList[i].iRank_.ToString());
            if (cChild == null) continue;
            GameObject cRanker = cChild.gameObject;

            cRanker.SetActive(true);

            // An empty face name leaves the row's previous sprite in place.
            if (cRankerList[i].sFaceName_ != string.Empty)
            {
                tk2dSprite cTargetTK2D = cRanker.transform.Find("Face").GetComponent<tk2dSprite>();
                string[] sTokens = cRankerList[i].sFaceName_.Split('/');
                if (sTokens.Length >= 2)
                {
                    cRanker.transform.Find("Face").GetComponent<tk2dSprite>().spriteId = cTargetTK2D.GetSpriteIdByName(sTokens[1]);
                }
                else
                {
                    cRanker.transform.Find("Face").GetComponent<tk2dSprite>().spriteId = cTargetTK2D.GetSpriteIdByName(cRankerList[i].sFaceName_);
                }
            }

            cRanker.transform.Find("Rank/Text").GetComponent<SysFontText>().Text = cRankerList[i].iRank_.ToString();
            cRanker.transform.Find("Name/Text").GetComponent<SysFontText>().Text = cRankerList[i].sUserName_;
            cRanker.transform.Find("Score/Text").GetComponent<SysFontText>().Text = cRankerList[i].iScore_.ToString();
        }
    }

    /// <summary>
    /// Used by the retry path in Start: the fee was already paid on the end popup, so the start
    /// popup just closes and the countdown runs.
    /// </summary>
    private void RetryGame()
    {
        cStartPopup_.SetActive(false);
        StartCoroutine("ShowCountDown");
    }

    /// <summary>
    /// Coroutine click handler for the start button. It checks gold against iStartFee_, deducts the
    /// fee, plays a coin animation of one coin per 1000 (5000 gives 5 coins), saves the new play
    /// count and last-play time, and starts the countdown after one second.
    /// </summary>
    private IEnumerator StartPopupStartButtonClicked()
    {
        // Returns before setting bProcess_, so a click during a run is ignored. The flag stays set
        // through the one-second wait.
        if (bProcess_)
        {
            yield break;
        }

        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            MonoSingleton<AdmobManager>.inst.ResetAD();
        }

        bProcess_ = true;

        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        if (MonoSingleton<DataSave>.inst.MoneyNum() >= iStartFee_)
        {
            ItemIcons.transform.position = ItemIcons.transform.position.sZ(40);

            MonoSingleton<MoneyInfo>.inst.MoneyChange(-iStartFee_);
            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(iStartFee_ / 1000, cStartPopupStartButton_.transform.position, MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-20)));

            PlayerPrefs.SetInt(string.Format("{0}PlayCount", MonoSingleton<LevelManager>.inst.eRankMode), ++iPlayCount_);
            // The last-play time is written with DateTime.ToString and read back with
            // DateTime.Parse in Start and InitEndPopup; both use the current culture.
            PlayerPrefs.SetString(string.Format("{0}LastPlay",  MonoSingleton<LevelManager>.inst.eRankMode), MonoSingleton<DataSave>.inst.GetCurUTCTime().ToString());

            // The current item count is zeroed before the game starts.
            MonoSingleton<CurrentITEM>.inst.ItemNumber = 0;

            yield return new WaitForSeconds(1.0f);
            cStartPopup_.SetActive(false);

            StartCoroutine("ShowCountDown");
        }
        else
        {
            // With too little gold, the gold popup opens and no fee is taken.
            MonoSingleton<DataSave>.inst.GoldPopUp();
        }

        bProcess_ = false;
    }

    /// <summary>
    /// Plays the ready clip, then counts down 3, 2, 1 about one second apart, with countdown clips
    /// 2, 1, 0 and a pulsing scale tween on each step. Finally it hides the overlay and starts the
    /// board timer. Audio is skipped while DataSave.b_SBGX is true.
    /// </summary>
    private IEnumerator ShowCountDown()
    {
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            audio.PlayOneShot(ReadyAudio);
        }

        // The wait lasts ReadyAudio.length even when the audio is skipped, so the timing does not
        // depend on the sound setting.
        yield return new WaitForSeconds(ReadyAudio.length);

        SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-3");
        StartCountDownObject.SetActive(true);

        yield return new WaitForSeconds(0.2f);

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            audio.PlayOneShot(CountDownAudio[2]);
        }

        // Ping-pong with repeat 2 scales out to 0.2 and back once, taking about the one second
        // that follows.
        LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f, 0.2f), 0.5f).setLoopPingPong().setRepeat(2);

        yield return new WaitForSeconds(1.0f);

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            audio.PlayOneShot(CountDownAudio[1]);
        }
        LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f, 0.2f), 0.5f).setLoopPingPong().setRepeat(2);

        SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-2");

        yield return new WaitForSeconds(1.0f);

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            audio.PlayOneShot(CountDownAudio[0]);
        }

        LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f, 0.2f), 0.5f).setLoopPingPong().setRepeat(2);

        SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-1");

        yield return new WaitForSeconds(1.0f);

        cStartPopupBack_.SetActive(false);
        StartCountDownObject.SetActive(false);
        cStartPopupBack_.SetActive(false);

        // The board's move check is switched off, then the rank-game timer starts and GameManager1
        // is flagged as being in a rank game.
        MonoSingleton<GameManager1>.inst.gm.isCheckingPossibleMoves = false;
        MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().TimerGameStart();
        MonoSingleton<GameManager1>.inst.RankGameStart = true;
    }

    /// <summary>
    /// Leaves through the general back handler, guarded by bProcess_.
    /// </summary>
    private void StartPopupExitButtonClicked()
    {
        if (bProcess_)
        {
            return;
        }

        bProcess_ = true;

        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        MonoSingleton<Option>.inst.Btn_Back();

        bProcess_ = false;
    }

    /// <summary>
    /// Switches the start popup to yesterday's board. It shows yesterday's date, hides the
    /// remaining time, swaps the left and right buttons, and reloads ranks for iCurDayCode_ - 1.
    /// </summary>
    private void StartPopupLeftClicked()
    {
        if (bProcess_)
        {
            return;
        }

        bProcess_ = true;

        bShowTodayRank_ = false;

        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        DateTime cDateTmp = BraroRa.Time.GetDateFromDayCode(iCurDayCode_ - 1);
        cStartPopupDateTime_.Text = string.Format(@"{0}/{1}/{2}", cDateTmp.Year, cDateTmp.Month, cDateTmp.Day);
        cStartPopupRemainTime_.SetActive(false);

        cRightButton_.SetActive(true);
        cLeftButton_.SetActive(false);

        StopCoroutine("GetRankInfo");
        StartCoroutine("GetRankInfo", iCurDayCode_ - 1);

        bProcess_ = false;
    }

    /// <summary>
    /// Returns the start popup to today, undoing every change made by StartPopupLeftClicked.
    /// </summary>
    private void StartPopupRightClicked()
    {
        if (bProcess_)
        {
            return;
        }

        bProcess_ = true;

        bShowTodayRank_ = true;

        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        DateTime cDateTmp = BraroRa.Time.GetDateFromDayCode(iCurDayCode_);
        cStartPopupDateTime_.Text = string.Format(@"{0}/{1}/{2}", cDateTmp.Year, cDateTmp.Month, cDateTmp.Day);
        cStartPopupRemainTime_.SetActive(true);

        cRightButton_.SetActive(false);
        cLeftButton_.SetActive(true);

        StopCoroutine("GetRankInfo");
        StartCoroutine("GetRankInfo", iCurDayCode_);

        bProcess_ = false;
    }

    /// <summary>
    /// Claims the reward for yesterday, iCurDayCode_ - 1. In test mode it builds a local reply with
    /// the same keys GetReward reads, so the popup can be shown without the server.
    /// </summary>
    private void StartPopupRewardButtonClicked()
    {
        if (bProcess_)
        {
            return;
        }

        bProcess_ = true;

        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        if (bTest)
        {
            Hashtable cTestRuby = new Hashtable();
            cTestRuby["reward"] = "ruby:100";
            cTestRuby["myranking"] = 1;
            cTestRuby["totalusers"] = 1;
            GetReward(iCurDayCode_ - 1, ref cTestRuby);

            bProcess_ = false;

            return;
        }

        // bProcess_ is cleared right after the coroutine starts, so it does not cover the request
        // itself.
        StartCoroutine("ProcessGetReward", iCurDayCode_ - 1);

        bProcess_ = false;
    }

    /// <summary>
    /// Retry callback of the network failure popup for a failed claim.
    /// </summary>
    private void RetryGetReward()
    {
        StartCoroutine("ProcessGetReward", iCurDayCode_ - 1);
    }

    /// <summary>
    /// Sends a "getrankingreward" request for the given day and mode. On success, GetReward pays
    /// and displays the reward and GPoint is updated; on failure, the network failure popup offers
    /// RetryGetReward.
    /// </summary>
    private IEnumerator ProcessGetReward(int iDayCode)
    {
        MonoSingleton<Waiting>.inst.Enable();

        Hashtable cJson = new Hashtable();

        cJson["type"] = "getrankingreward";
        cJson["UDID"] = SystemInfo.deviceUniqueIdentifier;

        cJson["DayCode"] = iDayCode;
        cJson["GameType"] = (int)MonoSingleton<LevelManager>.inst.eRankMode;

        string sData = "data=" + BraroRa.Utils.EncryptAES(BraroRa.JSON.JsonEncode(cJson), true);

        string sResult = string.Empty;
        string sErr = string.Empty;
        bool bSuccess = BraroRa.Utils.ReadWebString("galsafen", sData, ref sResult, ref sErr, true, 2, 2000);
        if (bSuccess)
        {
            GalsafenDebug.Log(sResult);

            Hashtable cResponseJson = BraroRa.JSON.JsonDecode(sResult) as Hashtable;

            bool bResult = Convert.ToBoolean(cResponseJson["result"].ToString());
            if (!bResult)
            {
                string sFailReason = cResponseJson["failreason"].ToString();

                GalsafenDebug.Log(string.Format("Return failed. {0}", sFailReason));
                MonoSingleton<Waiting>.inst.Disable();
                MonoSingleton<NetworkManager>.inst.OpenNetworkFailPopup(new NetworkManager.Callback(RetryGetReward), new NetworkManager.Callback(GoToStoreScene));

                yield break;
            }

            GetReward(iDayCode, ref cResponseJson);

            MonoSingleton<DataSave>.inst.iGPoint_ = cResponseJson["GPoint"] != null ? Convert.ToInt32(cResponseJson["GPoint"].ToString()) : 0;
        }
        else
        {
            GalsafenDebug.Log(string.Format("Failed to get reward. {0}", sErr));
            MonoSingleton<Waiting>.inst.Disable();
            MonoSingleton<NetworkManager>.inst.OpenNetworkFailPopup(new NetworkManager.Callback(RetryGetReward), new NetworkManager.Callback(GoToStoreScene));

            yield break;
        }

        MonoSingleton<Waiting>.inst.Disable();

        yield break;
    }

    /// <summary>
    /// Opens the reward popup with the same scale tween as the other popups.
    /// </summary>
    private void OpenRewardPopup()
    {
        cRewardPopup_.SetActive(true);
        cRewardPopupBack_.SetActive(true);

        LTDescr cDescr = LeanTween.scale(cRewardPopup_, Vector3.one, 0.3f);
        cDescr.setEase(LeanTweenType.easeOutBack);
        cDescr.setUseEstimatedTime(true);
    }

    /// <summary>
    /// Keeps bProcess_ set until the close tween finishes. Only then are the popup and its backdrop
    /// deactivated.
    /// </summary>
    private void CloseRewardPopup()
    {
        if (bProcess_)
        {
            return;
        }

        bProcess_ = true;

        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        LTDescr cDescr = LeanTween.scale(cRewardPopup_, Vector3.zero, 0.3f);
        cDescr.setEase(LeanTweenType.easeInBack);
        cDescr.setUseEstimatedTime(true);
        cDescr.onComplete += () =>
        {
            cRewardPopup_.SetActive(false);
            cRewardPopupBack_.SetActive(false);

            bProcess_ = false;
        };
    }

    /// <summary>
    /// Pays and shows a claimed reward. The reply's "reward" is a comma-separated list of
    /// type:amount pairs, for example "ruby:100". The value "none" means it was already claimed;
    /// this logs and returns without changing any state. Afterwards the reward popup opens, the
    /// notification flag for the mode is cleared and the bottom buttons are refreshed, so the
    /// reward button shows as completed.
    /// </summary>
    private void GetReward(int iDayCode, ref Hashtable rJson)
    {
        string sReward = rJson["reward"].ToString();
        if (sReward == "none")
        {
            GalsafenDebug.Log("already receive reward");
            return;
        }
        int iMyRank = Convert.ToInt32(rJson["myranking"].ToString());
        int iTotalUser = Convert.ToInt32(rJson["totalusers"].ToString());

        // The tier is derived locally from rank and total, stored as claimed, and used to pick the
        // tier icon.
        int iRewardType = GetRewardType(iMyRank, iTotalUser);
        SetRewardReceived(iDayCode, iRewardType);

        string[] sTokens = sReward.Split(',');
        for (int i = 0; i < sTokens.Length; ++i)
        {
            string[] sElements = sTokens[i].Split(':');

            string sType = sElements[0];
            // Each pair must have an amount after the colon; a pair without one makes sElements[1]
            // out of range.
            int iValue = Convert.ToInt32(sElements[1]);

            switch (sType)
            {
                case "ruby":
                    GameObject cRuby = cRewardPopupIcons_.transform.Find("Ruby").gameObject;
                    // Shows the icon child named after the tier number, for example "1" for rank
                    // 1.
                    cRuby.transform.Find(iRewardType.ToString()).gameObject.SetActive(true);

                    cRuby.transform.Find("Count").GetComponent<tk2dTextMesh>().text = iValue.ToString();
                    cRuby.transform.Find("Count/Shadow").GetComponent<tk2dTextMesh>().text = iValue.ToString();

                    // RubyChange adds the full amount. RubyMove only animates, with at most 50
                    // rubies, so 120 rubies show 50 flying icons.
                    MonoSingleton<RubyInfo>.inst.RubyChange(iValue, false);
                    MonoSingleton<RubyInfo>.inst.RubyMove((iValue > 50) ? 50 : iValue, new Vector3(0, 0, -20.0f), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.sZ(-20.0f));
                    break;
                default:
                    break;
            }
        }

        OpenRewardPopup();

        switch (MonoSingleton<LevelManager>.inst.eRankMode)
        {
            case RankMode.eTime:
                MonoSingleton<DataSave>.inst.iRankTimeModeRewardExist_ = 0;
                break;
            case RankMode.eTurn:
                MonoSingleton<DataSave>.inst.iRankTurnModeRewardExist_ = 0;
                break;
            default:
                break;
        }

        // Refreshing the buttons after SetRewardReceived makes the reward button show as
        // completed.
        SetBottomButton(iDayCode);
    }

    /// <summary>
    /// Opens the reward info popup, showing the time left until the next day code begins. That is
    /// the reward time, not the closing time, and it shows hours and minutes only. bProcess_ is
    /// released when the open tween finishes.
    /// </summary>
    private void RewardInfoPopupButtonClicked()
    {
        if (bProcess_)
        {
            return;
        }

        bProcess_ = true;

        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        DateTime cCurTime = MonoSingleton<DataSave>.inst.GetCurUTCTime();
        TimeSpan cRemainTime = BraroRa.Time.GetDateFromDayCode(iCurDayCode_ + 1) - cCurTime;
        cRewardInfoRemainTimeText_.Text = string.Format(BraroRa.Lang.Get("RANKGAME_REWARD_REMAIN"), cRemainTime.Hours, cRemainTime.Minutes);

        cRewardInfoPopup_.SetActive(true);
        cRewardInfoBack_.SetActive(true);

        LTDescr cDescr = LeanTween.scale(cRewardInfoPopup_, Vector3.one, 0.3f);
        cDescr.setEase(LeanTweenType.easeOutBack);
        cDescr.setUseEstimatedTime(true);
        cDescr.onComplete += () =>
        {
            bProcess_ = false;
        };
    }

    /// <summary>
    /// Closes the reward info popup; bProcess_ is held until the close tween completes.
    /// </summary>
    private void RewardInfoPopupCloseButtonClicked()
    {
        if (bProcess_)
        {
            return;
        }

        bProcess_ = true;

        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        LTDescr cDescr = LeanTween.scale(cRewardInfoPopup_, Vector3.zero, 0.3f);
        cDescr.setEase(LeanTweenType.easeInBack);
        cDescr.setUseEstimatedTime(true);
        cDescr.onComplete += () =>
        {
            cRewardInfoPopup_.SetActive(false);
            cRewardInfoBack_.SetActive(false);

            bProcess_ = false;
        };
    }
    #endregion

    #region End Popup Methods
    /// <summary>
    /// Stops the main music and plays the end clip. A new record is flagged when the current score
    /// beats the cached best for today, and the score is then submitted. It needs the player's
    /// entry for today in the cache; without it, it logs and returns without submitting.
    /// </summary>
    public void GameEnd()
    {
        MonoSingleton<CurrentITEM>.inst.EventOff(false);

        MonoSingleton<GameManager1>.inst.audio.Stop();
        audio.PlayOneShot(EndAudio);
        audio.Play();
        
        if (!cMyRankInfoList_[MonoSingleton<LevelManager>.inst.eRankMode].ContainsKey(iCurDayCode_))
        {
            GalsafenDebug.Log("Something wrong");
            return;
        }

        RankInfo cMyRankInfo = cMyRankInfoList_[MonoSingleton<LevelManager>.inst.eRankMode][iCurDayCode_];

        if (cMyRankInfo.iScore_ < MonoSingleton<GameManager1>.inst.gm.score)
        {
            cEndPopupNewRecord_.SetActive(true);
        }

        StartCoroutine("ProcessSendScore", iCurDayCode_);
    }

    /// <summary>
    /// Repeats Start's date, play-count, fee and closing checks for the end popup, recomputing the
    /// day code. cLimitTime_ keeps the value set by Start or Reset.
    /// </summary>
    private void InitEndPopup()
    {
        DateTime CurDate_ = MonoSingleton<DataSave>.inst.GetCurUTCTime();
        iCurDayCode_ = BraroRa.Time.GetDayCode(CurDate_);

        cEndPopupDateTimeText_.Text = string.Format(@"{0}/{1}/{2}", CurDate_.Year, CurDate_.Month, CurDate_.Day);

        iPlayCount_ = PlayerPrefs.GetInt(string.Format("{0}PlayCount", MonoSingleton<LevelManager>.inst.eRankMode), 0);
        string sLastPlay = PlayerPrefs.GetString(string.Format("{0}LastPlay", MonoSingleton<LevelManager>.inst.eRankMode), string.Empty);
        if (sLastPlay != string.Empty)
        {
            DateTime cLastDate = DateTime.Parse(sLastPlay);
            if (CurDate_.DayOfYear != cLastDate.DayOfYear)
            {
                iPlayCount_ = 0;
            }
        }
        // Same fee rule as Start: 2000 plus 1000 per play today, capped at 10000.
        iStartFee_ = 2000 + iPlayCount_ * 1000;
        if (iStartFee_ > 10000)
        {
            iStartFee_ = 10000;
        }
        cEndPopupRetryFeeText_.Text = iStartFee_.ToString();

        TimeSpan cRemainTime = cLimitTime_ - MonoSingleton<DataSave>.inst.GetCurUTCTime();
        if (cRemainTime.TotalSeconds <= 0)
        {
            cEndPopupRetryButton_.SetActive(false);
            cEndPopupRemainTimeText_.Text = BraroRa.Lang.Get("RANKGAME_CLOSED");
        }
        else
        {
            cEndPopupRemainTimeText_.Text = string.Format(BraroRa.Lang.Get("RANKGAME_REMAIN"), cRemainTime.Hours, cRemainTime.Minutes, cRemainTime.Seconds);
        }
    }

    /// <summary>
    /// Fills and opens the end popup. It also marks the rank game as finished and resets the
    /// used-item record, which ProcessSendScore has already sent by the time this runs.
    /// </summary>
    private void EndPopupOpen()
    {
        InitEndPopup();

        cEndPopup_.SetActive(true);
        cEndPopupBack_.SetActive(true);

        MonoSingleton<GameManager1>.inst.RankGameStart = false;
        MonoSingleton<CurrentITEM>.inst.ResetUsedItemInRankGame();

        ItemIcons.transform.position = ItemIcons.transform.position.sZ(-11);

        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            MonoSingleton<AdmobManager>.inst.AdmobInterstitial();
        }

        LTDescr cDescr = LeanTween.scale(cEndPopup_, Vector3.one, 0.3f);
        cDescr.setEase(LeanTweenType.easeOutBack);
        cDescr.setUseEstimatedTime(true);
    }

    /// <summary>
    /// Retry callback of the network failure popup for a failed score submission.
    /// </summary>
    private void RetrySendScore()
    {
        StartCoroutine("ProcessSendScore", iCurDayCode_);
    }

    /// <summary>
    /// Submits the score and the items used for today's day code and mode. The total is stored
    /// before ParseRankerInfo and before SetMyRank, which needs it for ranks above 10. The end
    /// popup lists are filled before the popup opens after a half-second wait.
    /// </summary>
    private IEnumerator ProcessSendScore(int iDayCode)
    {
        MonoSingleton<Waiting>.inst.Enable();

        Hashtable cJson = new Hashtable();

        cJson["type"] = "rankingsubmit";
        cJson["UDID"] = SystemInfo.deviceUniqueIdentifier;

        cJson["DayCode"] = iDayCode;
        cJson["GameType"] = (int)MonoSingleton<LevelManager>.inst.eRankMode;
        cJson["Score"] = MonoSingleton<GameManager1>.inst.gm.score;
        // The used-item record is read here, before EndPopupOpen resets it.
        cJson["UsedItem"] = MonoSingleton<CurrentITEM>.inst.GetUsedItemInRankGame();

        string sData = "data=" + BraroRa.Utils.EncryptAES(BraroRa.JSON.JsonEncode(cJson), true);

        string sResult = string.Empty;
        string sErr = string.Empty;
        bool bSuccess = BraroRa.Utils.ReadWebString("galsafen", sData, ref sResult, ref sErr, true, 2, 2000);
        if (bSuccess)
        {
            Hashtable cResponseJson = BraroRa.JSON.JsonDecode(sResult) as Hashtable;

            bool bResult = Convert.ToBoolean(cResponseJson["result"].ToString());
            if (!bResult)
            {
                string sFailReason = cResponseJson["failreason"].ToString();

                GalsafenDebug.Log(string.Format("Return failed. {0}", sFailReason));
                MonoSingleton<Waiting>.inst.Disable();
                MonoSingleton<NetworkManager>.inst.OpenNetworkFailPopup(new NetworkManager.Callback(RetrySendScore), new NetworkManager.Callback(GoToStoreScene));

                yield break;
            }
            
            int iTotalUser = Convert.ToInt32(cResponseJson["totalusers"].ToString());
            cTotalUserList_[MonoSingleton<LevelManager>.inst.eRankMode][iDayCode] = iTotalUser;

            ParseRankerInfo(iDayCode, ref cResponseJson);

            // The server time from the reply resyncs DataSave, as in the other requests.
            MonoSingleton<DataSave>.inst.InitializeTime(DateTime.ParseExact(cResponseJson["UTC"].ToString(), "yyMMddHHmmss", CultureInfo.InvariantCulture));
        }
        else
        {
            GalsafenDebug.Log(string.Format("Failed to submit score. {0}", sErr));
            MonoSingleton<Waiting>.inst.Disable();
            MonoSingleton<NetworkManager>.inst.OpenNetworkFailPopup(new NetworkManager.Callback(RetrySendScore), new NetworkManager.Callback(GoToStoreScene));

            yield break;
        }

        SetMyRank(iDayCode, cEndPopup_);
        SetRankerList(iDayCode, cEndPopup_.transform.Find("RankerList").gameObject);

        yield return new WaitForSeconds(0.5f);

        EndPopupOpen();

        MonoSingleton<Waiting>.inst.Disable();

        yield break;
    }

    /// <summary>
    /// Pays for a retry the same way the start button does, then sets the static bRetry_ and asks
    /// GameManager1 to restart after one second. The next Start sees the flag and goes straight
    /// into the countdown. The coin animation starts from the start button's position.
    /// </summary>
    private IEnumerator EndPopupRetryButtonClicked()
    {
        if (bProcess_)
        {
            yield break;
        }

        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            MonoSingleton<AdmobManager>.inst.ResetAD();
        }

        bProcess_ = true;

        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        if (MonoSingleton<DataSave>.inst.MoneyNum() >= iStartFee_)
        {
            bRetry_ = true;

            MonoSingleton<MoneyInfo>.inst.MoneyChange(-iStartFee_);
            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(iStartFee_ / 1000, cStartPopupStartButton_.transform.position, MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-20)));

            PlayerPrefs.SetInt(string.Format("{0}PlayCount", MonoSingleton<LevelManager>.inst.eRankMode), ++iPlayCount_);
            PlayerPrefs.SetString(string.Format("{0}LastPlay", MonoSingleton<LevelManager>.inst.eRankMode), MonoSingleton<DataSave>.inst.GetCurUTCTime().ToString());

            yield return new WaitForSeconds(1.0f);

            MonoSingleton<GameManager1>.inst.RetryRankGame();
        }
        else
        {
            // With too little gold, the gold popup opens and bRetry_ stays false.
            MonoSingleton<DataSave>.inst.GoldPopUp();
        }

        bProcess_ = false;
    }

    /// <summary>
    /// Leaves for the store through GameManager1, guarded by bProcess_.
    /// </summary>
    private void EndPopupOkButtonClicked()
    {
        if (bProcess_)
        {
            return;
        }

        bProcess_ = true;

        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        MonoSingleton<GameManager1>.inst.GoStore();

        bProcess_ = false;
    }
    #endregion
}
