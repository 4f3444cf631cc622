/*
 * Drives the rank-mode board. Awake caches its child objects, localizes labels and hides every
 * panel at zero scale. OpenButtonClicked lets the player in only after a version check and a
 * profile check, then starts the GetRankModeMapInfo coroutine. That coroutine posts an encrypted
 * request, stores the returned time-mode and turn-mode map numbers in a static dictionary keyed by
 * day code, updates the gift-point texts and then tweens the board open. The two mode buttons
 * later read that dictionary for the current day code to pick a level, and the shared bProcess_
 * flag makes clicks during a 0.3 second tween be ignored until its completion callback clears the
 * flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class RankModeScript : MonoBehaviour
{
    /// <summary>
    /// Root of the board panel; kept inactive at zero scale while closed and scaled to one by Open.
    /// </summary>
    protected GameObject cMainObject_;
    protected GameObject cBlackBack_;

    protected SysFontText cInfoText_;

    /// <summary>
    /// Busy flag shared by the close and button handlers; each guarded handler returns early while
    /// it is true, and tween completion callbacks reset it to false.
    /// </summary>
    protected bool bProcess_;

    /// <summary>
    /// Pair of map numbers parsed from the reply's MapInfo field, a comma-separated string whose
    /// first entry is the time-mode map and second the turn-mode map, e.g. "12,34" gives 12 and 34.
    /// </summary>
    protected class MapInfo
    {
        public int iTimeModeMap_;
        public int iTurnModeMap_;

        /// <summary>
        /// A missing MapInfo key, fewer than two entries or a non-numeric entry makes this
        /// constructor throw.
        /// </summary>
        public MapInfo(ref Hashtable rJson)
        {
            string[] sInfo = rJson["MapInfo"].ToString().Split(',');
            iTimeModeMap_ = Convert.ToInt32(sInfo[0]);
            iTurnModeMap_ = Convert.ToInt32(sInfo[1]);
        }
    }

    /// <summary>
    /// Static, so it is shared by every instance; keyed by the day code computed from the current
    /// UTC time, it holds one entry per day.
    /// </summary>
    protected static Dictionary<int, MapInfo> cMapInfoList_ = new Dictionary<int, MapInfo>();

    protected GameObject cProfileNoticePopup_;
    protected GameObject cPopupBlack_;

    protected GameObject cRankModeNoticePopup_;
    protected GameObject cVersionPopup_;

    /// <summary>
    /// Gift-point shop section inside the board, with the point count and an info message that
    /// GetRankModeMapInfo fills in.
    /// </summary>
    protected GameObject cGPShopObject_;
    protected SysFontText cGPointText_;
    protected SysFontText cGPointInfoText_;

    private void Awake()
    {
        // Registers this object as the rank-mode board in DataSave, where other scripts can reach
        // it.
        MonoSingleton<DataSave>.inst.RankModeBoard = gameObject;

        cMainObject_ = transform.Find("MainObject").gameObject;
        // Starts at zero scale so the scale tween in Open grows it from nothing.
        cMainObject_.transform.localScale = Vector3.zero;
        cMainObject_.SetActive(false);

        cBlackBack_ = transform.Find("BlackBack").gameObject;
        cBlackBack_.SetActive(false);

        cInfoText_ = transform.Find("MainObject/InfoBoard/Message/Text").GetComponent<SysFontText>();
        cMainObject_.transform.Find("TimeModeBtn/Deco/Title/Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("TIME_MODE");
        cMainObject_.transform.Find("TurnModeBtn/Deco/Title/Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("TURN_MODE");

        // Each reward badge is shown only when DataSave holds exactly 1 for the matching mode.
        cMainObject_.transform.Find("TimeModeBtn/RewardNotify").gameObject.SetActive(MonoSingleton<DataSave>.inst.iRankTimeModeRewardExist_ == 1);
        cMainObject_.transform.Find("TurnModeBtn/RewardNotify").gameObject.SetActive(MonoSingleton<DataSave>.inst.iRankTurnModeRewardExist_ == 1);

        cProfileNoticePopup_ = transform.Find("ProfileNoticePopup").gameObject;
        cProfileNoticePopup_.SetActive(false);
        cProfileNoticePopup_.transform.localScale = Vector3.zero;
        cProfileNoticePopup_.transform.Find("Message/Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("PROFILE_NOTICE");
        tk2dSprite cProfileNoticePopup_BtnTEXT = cProfileNoticePopup_.transform.Find("BtnPinkmini/BtnTEXT").GetComponent<tk2dSprite>();

        tk2dSprite cBtnStartTEXT1 = cMainObject_.transform.Find("TimeModeBtn/Start").GetComponent<tk2dSprite>();
        tk2dSprite cBtnStartTEXT2 = cMainObject_.transform.Find("TurnModeBtn/Start").GetComponent<tk2dSprite>();

        // Any language code other than 2 or 3 uses the English sprites, the same as code 1.
        switch (MonoSingleton<DataSave>.inst.iLangCode)
        {
            case 1: // English
                cProfileNoticePopup_BtnTEXT.spriteId = cProfileNoticePopup_BtnTEXT.GetSpriteIdByName("next-eng");
                cBtnStartTEXT1.spriteId = cBtnStartTEXT1.GetSpriteIdByName("start-eng");
                cBtnStartTEXT2.spriteId = cBtnStartTEXT2.GetSpriteIdByName("start-eng");
                break;

            case 2: // Korean
                cProfileNoticePopup_BtnTEXT.spriteId = cProfileNoticePopup_BtnTEXT.GetSpriteIdByName("next-kor");
                cBtnStartTEXT1.spriteId = cBtnStartTEXT1.GetSpriteIdByName("start-kor");
                cBtnStartTEXT2.spriteId = cBtnStartTEXT2.GetSpriteIdByName("start-kor");
                break;

            case 3: // Japanese
                cProfileNoticePopup_BtnTEXT.spriteId = cProfileNoticePopup_BtnTEXT.GetSpriteIdByName("next-jpn");
                cBtnStartTEXT1.spriteId = cBtnStartTEXT1.GetSpriteIdByName("start-jpn");
                cBtnStartTEXT2.spriteId = cBtnStartTEXT2.GetSpriteIdByName("start-jpn");
                break;

            default:
                cProfileNoticePopup_BtnTEXT.spriteId = cProfileNoticePopup_BtnTEXT.GetSpriteIdByName("next-eng");
                cBtnStartTEXT1.spriteId = cBtnStartTEXT1.GetSpriteIdByName("start-eng");
                cBtnStartTEXT2.spriteId = cBtnStartTEXT2.GetSpriteIdByName("start-eng");
                break;
        }

        cPopupBlack_ = transform.Find("PopupBlack").gameObject;
        cPopupBlack_.SetActive(false);

        cRankModeNoticePopup_ = transform.Find("RankModeNoticePopup").gameObject;
        cRankModeNoticePopup_.SetActive(false);
        cRankModeNoticePopup_.transform.localScale = Vector3.zero;
        cRankModeNoticePopup_.transform.Find("Message/Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("RANKGAME_NEW_NOTICE");

        cVersionPopup_ = transform.Find("VersionPopup").gameObject;
        cVersionPopup_.SetActive(false);
        cVersionPopup_.transform.localScale = Vector3.zero;
        cVersionPopup_.transform.Find("Message/Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("RANKGAME_VERSION_LOW");

        cGPShopObject_ = cMainObject_.transform.Find("ShopObject").gameObject;
        // Shop visibility follows the device system language, not the in-game iLangCode used
        // above.
        cGPShopObject_.SetActive(Application.systemLanguage == SystemLanguage.Korean);
        cGPointText_ = cMainObject_.transform.Find("ShopObject/MyCount/Text").GetComponent<SysFontText>();
        cGPointInfoText_ = cMainObject_.transform.Find("ShopObject/Message/Text").GetComponent<SysFontText>();
    }

    public void CheckRankModeNotice()
    {
    }

    /// <summary>
    /// Entry point for the open button. A client version lower than the current version opens the
    /// version popup, and an incomplete profile opens the profile notice. Only when both checks
    /// pass is the map info requested, and the board opens only after that request succeeds.
    /// </summary>
    public void OpenButtonClicked()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        if (VersionCheck.StaticThisVersion < VersionCheck.StaticCurVersion)
        {
            OpenVersionPopup();
            return;
        }
        if (!CheckProfileSetting())
        {
            OpenProfileNoticePopup();
            return;
        }

        StartCoroutine("GetRankModeMapInfo");
    }

    /// <summary>
    /// Reads two PlayerPrefs flags that default to 0 when never saved, so a fresh install counts as
    /// not set up.
    /// </summary>
    private bool CheckProfileSetting()
    {
        int iProfileFaceSet = PlayerPrefs.GetInt("ProfileFaceSet", 0);
        int iProfileNameSet = PlayerPrefs.GetInt("ProfileNameSet", 0);
        
        return ((iProfileFaceSet != 0) && (iProfileNameSet != 0)); // 둘 중에 하나라도 미 설정시 false
    }

    /// <summary>
    /// Retry callback handed to the network fail popup and also used on a day-code mismatch; it
    /// starts the coroutine by name, as OpenButtonClicked does.
    /// </summary>
    private void RetryGetRankModeMapInfo()
    {
        StartCoroutine("GetRankModeMapInfo");
    }

    /// <summary>
    /// Shows the waiting indicator and asks the server for today's rank info. On success it caches
    /// the map pair, resyncs the clock from the reply and updates the gift-point texts before
    /// calling Open. Transport and server failures hide the indicator and offer a retry through the
    /// network fail popup.
    /// </summary>
    private IEnumerator GetRankModeMapInfo()
    {
        MonoSingleton<Waiting>.inst.Enable();

        // Get map info data from server
        int iDayCode = BraroRa.Time.GetDayCode(MonoSingleton<DataSave>.inst.GetCurUTCTime());

        Hashtable cJson = new Hashtable();

        // The request body carries the request type, the device identifier and the day code; it is
        // JSON-encoded, AES-encrypted and sent as the single data form field.
        cJson["type"] = "rankingrewardinfo";
        cJson["UDID"] = SystemInfo.deviceUniqueIdentifier;
        cJson["DayCode"] = iDayCode;

        string sData = string.Format("data={0}", BraroRa.Utils.EncryptAES(BraroRa.JSON.JsonEncode(cJson), true));

        string sResult = string.Empty;
        string sErr = string.Empty;
        // ReadWebString returns its outcome directly, so the coroutine does not yield while it
        // runs; the reply or error text comes back through the ref strings.
        bool bSuccess = BraroRa.Utils.ReadWebString("galsafen", sData, ref sResult, ref sErr, true, 2, 2000);

        if (bSuccess)
        {
            GalsafenDebug.Log(sResult);

            Hashtable cResponseJson = BraroRa.JSON.JsonDecode(sResult) as Hashtable;

            // The result field is parsed from its string form; false means the server rejected the
            // request, and failreason is only logged.
            bool bResult = Convert.ToBoolean(cResponseJson["result"].ToString());
            if (!bResult)
            {
                string sFailReason = cResponseJson["failreason"].ToString();
                GalsafenDebug.Log(string.Format("Return failed. {0}", sFailReason));
                MonoSingleton<Waiting>.inst.Disable();
                MonoSingleton<NetworkManager>.inst.OpenNetworkFailPopup(new NetworkManager.Callback(RetryGetRankModeMapInfo), null);
                yield break;
            }

            MapInfo cMapInfo = new MapInfo(ref cResponseJson);

            // Removing before adding keeps a repeated fetch for the same day from throwing on a
            // duplicate key.
            if (cMapInfoList_.ContainsKey(iDayCode))
            {
                cMapInfoList_.Remove(iDayCode);
            }

            cMapInfoList_.Add(iDayCode, cMapInfo);

            // The server's UTC field, a yyMMddHHmmss string, resets DataSave's clock, so
            // GetCurUTCTime below and later day codes follow server time.
            MonoSingleton<DataSave>.inst.InitializeTime(DateTime.ParseExact(cResponseJson["UTC"].ToString(), "yyMMddHHmmss", CultureInfo.InvariantCulture));

            DateTime cCurUTCTime = MonoSingleton<DataSave>.inst.GetCurUTCTime();
            // Fixed event end time; once the resynced clock is later than it, the info text
            // switches to the event-ended message.
            DateTime cEventLastTime = new DateTime(2015, 10, 11, 15, 59, 59);

            if (DateTime.Compare(cCurUTCTime, cEventLastTime) > 0)
            {
                cGPointInfoText_.Text = string.Format("선물 포인트 이벤트는 종료 되었습니다.\n남은 포인트만 사용 가능합니다.");
            }
            else
            {
                cGPointInfoText_.Text = string.Format("선물 포인트로 다양한 물품과 교환할 수 있습니다.\n선물 포인트는 랭킹게임 보상에서 얻을 수 있습니다.");
            }

            // A missing GPoint field counts as 0 points; the value is stored in DataSave and shown
            // in the count text.
            MonoSingleton<DataSave>.inst.iGPoint_ = (cResponseJson["GPoint"] != null) ? Convert.ToInt32(cResponseJson["GPoint"].ToString()) : 0;
            cGPointText_.Text = string.Format("소지 : {0}P", MonoSingleton<DataSave>.inst.iGPoint_);

            // If the reply is for a different day than the request, e.g. the day rolled over
            // between building the request and the reply, the coroutine restarts with a day code
            // from the resynced clock instead of opening.
            int iResponseDayCode = Convert.ToInt32(cResponseJson["DayCode"].ToString());
            if (iResponseDayCode != iDayCode)
            {
                GalsafenDebug.Log("DayCode is not matched. Retry get rank mode map info");
                RetryGetRankModeMapInfo();
                yield break;
            }
        }
        else
        {
            GalsafenDebug.Log(string.Format("Failed to get map info. {0}", sErr));
            MonoSingleton<Waiting>.inst.Disable();
            MonoSingleton<NetworkManager>.inst.OpenNetworkFailPopup(new NetworkManager.Callback(RetryGetRankModeMapInfo), null);
            yield break;
        }

        // Reached only when the reply succeeded and its day code matched.
        MonoSingleton<Waiting>.inst.Disable();
        
        Open();
    }

    public void CloseButtonClicked()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        Close();
    }

    /// <summary>
    /// Fills the info text with the hours and minutes left until the next day code begins, then
    /// shows the backdrop and tweens the board to full scale. For example, a current time 5 h 20 m
    /// before the next day starts gives Hours 5 and Minutes 20.
    /// </summary>
    private void Open()
    {
        DateTime cCurTime = MonoSingleton<DataSave>.inst.GetCurUTCTime();
        int iCodayCode = BraroRa.Time.GetDayCode(cCurTime);
        DateTime cTomorrow = BraroRa.Time.GetDateFromDayCode(iCodayCode + 1);

        TimeSpan cLeftTime = cTomorrow - cCurTime;
        cInfoText_.Text = string.Format(BraroRa.Lang.Get("RANKGAME_INFO"), cLeftTime.Hours, cLeftTime.Minutes);

        cBlackBack_.SetActive(true);

        cMainObject_.SetActive(true);
        LTDescr cEffect = LeanTween.scale(cMainObject_, Vector3.one, 0.3f);
        cEffect.setEase(LeanTweenType.easeOutBack);
        // Estimated time keeps the tween on real time, so it still plays when the game time scale
        // is slowed or zero.
        cEffect.setUseEstimatedTime(true);
    }

    /// <summary>
    /// Ignored while bProcess_ is set; it hides the backdrop at once, then shrinks the board and
    /// deactivates it in the completion callback, which also clears bProcess_.
    /// </summary>
    private void Close()
    {
        if (bProcess_)
            return;

        bProcess_ = true;

        cBlackBack_.SetActive(false);

        LTDescr cEffect = LeanTween.scale(cMainObject_, Vector3.zero, 0.3f);
        cEffect.setEase(LeanTweenType.easeInBack);
        cEffect.setUseEstimatedTime(true);
        cEffect.onComplete += () =>
        {
            cMainObject_.SetActive(false);
            bProcess_ = false;
        };
    }

    /// <summary>
    /// Looks up today's map pair in the static cache; with no entry for the current day code it
    /// logs, clears the flag and returns, leaving the board open. Otherwise it loads the time-mode
    /// map, sets the rank mode to time and hands off to StoreManager.RankGame.
    /// </summary>
    private void TimeModeButtonClicked()
    {
        if (bProcess_)
            return;

        bProcess_ = true;

        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        int iDayCode = BraroRa.Time.GetDayCode(MonoSingleton<DataSave>.inst.GetCurUTCTime());

        if (!cMapInfoList_.ContainsKey(iDayCode))
        {
            GalsafenDebug.Log("Can't find map info");
            bProcess_ = false;
            return;
        }

        MapInfo cMapInfo = cMapInfoList_[iDayCode];

        MonoSingleton<LevelManager>.inst.SetLevel(cMapInfo.iTimeModeMap_, true);
        MonoSingleton<LevelManager>.inst.SetRankMode(RankMode.eTime);
        MonoSingleton<StoreManager>.inst.RankGame();

        bProcess_ = false;
    }

    /// <summary>
    /// Same flow as the time-mode handler, using the turn-mode map and RankMode.eTurn.
    /// </summary>
    private void TurnModeButtonClicked()
    {
        if (bProcess_)
            return;

        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        int iDayCode = BraroRa.Time.GetDayCode(MonoSingleton<DataSave>.inst.GetCurUTCTime());

        if (!cMapInfoList_.ContainsKey(iDayCode))
        {
            GalsafenDebug.Log("Can't find map info");
            bProcess_ = false;
            return;
        }

        MapInfo cMapInfo = cMapInfoList_[iDayCode];

        MonoSingleton<LevelManager>.inst.SetLevel(cMapInfo.iTurnModeMap_, true);
        MonoSingleton<LevelManager>.inst.SetRankMode(RankMode.eTurn);
        MonoSingleton<StoreManager>.inst.RankGame();

        bProcess_ = false;
    }

    /// <summary>
    /// The text is set again on each open, then the popup backdrop is shown and the popup grows
    /// from zero scale.
    /// </summary>
    private void OpenProfileNoticePopup()
    {
        cProfileNoticePopup_.transform.Find("Message/Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("PROFILE_NOTICE");

        cPopupBlack_.SetActive(true);

        cProfileNoticePopup_.SetActive(true);
        LTDescr cEffect = LeanTween.scale(cProfileNoticePopup_, Vector3.one, 0.3f);
        cEffect.setEase(LeanTweenType.easeOutBack);
        cEffect.setUseEstimatedTime(true);
    }

    /// <summary>
    /// Shrinks the profile notice, then hides it and its backdrop when the tween completes, without
    /// opening the profile board.
    /// </summary>
    public void CloseProfileNoticePopup()
    {
        if (bProcess_)
            return;

        bProcess_ = true;

        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        LTDescr cEffect = LeanTween.scale(cProfileNoticePopup_, Vector3.zero, 0.3f);
        cEffect.setEase(LeanTweenType.easeInBack);
        cEffect.setUseEstimatedTime(true);
        cEffect.onComplete += () =>
        {
            cProfileNoticePopup_.SetActive(false);
            cPopupBlack_.SetActive(false);

            bProcess_ = false;
        };
    }

    /// <summary>
    /// Like CloseProfileNoticePopup, but once the popup is gone it opens the profile board if
    /// DataSave holds one; with a null board nothing further opens.
    /// </summary>
    private void ProfileNoticePopupOkButtonClicked()
    {
        if (bProcess_)
            return;

        bProcess_ = true;

        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        LTDescr cEffect = LeanTween.scale(cProfileNoticePopup_, Vector3.zero, 0.3f);
        cEffect.setEase(LeanTweenType.easeInBack);
        cEffect.setUseEstimatedTime(true);
        cEffect.onComplete += () =>
        {
            cProfileNoticePopup_.SetActive(false);
            cPopupBlack_.SetActive(false);

            if (MonoSingleton<DataSave>.inst.ProfileBoard != null)
                MonoSingleton<DataSave>.inst.ProfileBoard.GetComponent<ProfileScript>().OpenProfile();

            bProcess_ = false;
        };
    }

    /// <summary>
    /// Closes the main board and its backdrop, then opens the profile board. It neither reads nor
    /// sets bProcess_, so it runs even while another tween holds the flag.
    /// </summary>
    public void CloseRankModeBoardWithOpenProfileBoard()
    {
        LTDescr cEffect = LeanTween.scale(cMainObject_, Vector3.zero, 0.3f);
        cEffect.setEase(LeanTweenType.easeInBack);
        cEffect.setUseEstimatedTime(true);
        cEffect.onComplete += () =>
        {
            cMainObject_.SetActive(false);
            cBlackBack_.SetActive(false);

            if (MonoSingleton<DataSave>.inst.ProfileBoard != null)
                MonoSingleton<DataSave>.inst.ProfileBoard.GetComponent<ProfileScript>().OpenProfile();
        };
    }

    /// <summary>
    /// Stores 1 under RankModeNoticeView in PlayerPrefs to record that the notice was seen, then
    /// shrinks and hides the notice and the popup backdrop.
    /// </summary>
    private void RankModeNoticePopupClicked()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        PlayerPrefs.SetInt("RankModeNoticeView", 1);

        LTDescr cEffect = LeanTween.scale(cRankModeNoticePopup_, Vector3.zero, 0.3f);
        cEffect.setEase(LeanTweenType.easeInBack);
        cEffect.setUseEstimatedTime(true);
        cEffect.onComplete += () =>
        {
            cPopupBlack_.SetActive(false);
            cRankModeNoticePopup_.SetActive(false);
        };
    }

    /// <summary>
    /// Same open sequence as the profile notice, for the low-version message.
    /// </summary>
    private void OpenVersionPopup()
    {
        cVersionPopup_.transform.Find("Message/Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("RANKGAME_VERSION_LOW");

        cPopupBlack_.SetActive(true);

        cVersionPopup_.SetActive(true);
        LTDescr cEffect = LeanTween.scale(cVersionPopup_, Vector3.one, 0.3f);
        cEffect.setEase(LeanTweenType.easeOutBack);
        cEffect.setUseEstimatedTime(true);
    }

    /// <summary>
    /// Guarded by bProcess_; it closes the version popup and its backdrop, leaving the board itself
    /// closed.
    /// </summary>
    public void VersionPopupClicked()
    {
        if (bProcess_)
            return;

        bProcess_ = true;

        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        LTDescr cEffect = LeanTween.scale(cVersionPopup_, Vector3.zero, 0.3f);
        cEffect.setEase(LeanTweenType.easeInBack);
        cEffect.setUseEstimatedTime(true);
        cEffect.onComplete += () =>
        {
            cPopupBlack_.SetActive(false);
            cVersionPopup_.SetActive(false);

            bProcess_ = false;
        };
    }
}
