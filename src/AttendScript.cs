/*
 * Runs a 30-day attendance board. Awake builds the day tiles and the static reward tables, and
 * Start fetches server UTC time into cUTCTIME. CheckDailyReward then decides whether the streak
 * goes on or restarts, and opens the board with a claim popup. The claim popup shows the next
 * day's rewards from GetDailyRewardList, and its OK handler grants them, advances the count and
 * saves it with the claim time in PlayerPrefs. Tapping any tile opens a separate preview popup for
 * that day. CheckDailyReward reads cUTCTIME, so it depends on CheckTime having run first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class AttendScript : MonoBehaviour
{
  /// <summary>
  /// Board root; the open and close methods tween its scale between zero and one.
  /// </summary>
  protected GameObject cMainObject_;
  protected GameObject cContainer_;
  protected GameObject cRewardPopup_;
  protected GameObject cDailyRewardPopup_;
  protected GameObject cPopupBlack_;
  protected GameObject cTemplate_;
  /// <summary>
  /// Day tiles in board order; index i holds the tile for day i + 1, so index iAttendCount_ - 1 is
  /// the last claimed day.
  /// </summary>
  protected List<GameObject> cDayList_ = new List<GameObject>();
  /// <summary>
  /// Days claimed in the current streak, from 0 to 30; loaded from and saved to PlayerPrefs key
  /// AttendCount.
  /// </summary>
  protected int iAttendCount_;

  protected GameObject cRewardIcons_;
  protected GameObject cDailyRewardIcons_;

  /// <summary>
  /// Static, so the reward maps are filled once per run even if several boards wake.
  /// </summary>
  protected static bool bInitialized_ = false;

  /// <summary>
  /// Server UTC time set by CheckTime; keeps the default DateTime value if the fetch or the parse
  /// fails.
  /// </summary>
  protected DateTime cUTCTIME;

  /// <summary>
  /// Rewards laid out by OnDailyRewardPopupOpenComplete; emptied when the preview popup closes.
  /// </summary>
  protected List<RewardInfo> cDailyRewardInfoList_ = new List<RewardInfo>();

  /// <summary>
  /// Looping backlight rotations started for the claim popup; cancelled and cleared when the reward
  /// is claimed.
  /// </summary>
  protected List<LTDescr> cRotateEventList_ = new List<LTDescr>();

  public AttendScript() : base()
  {
  }

  /// <summary>
  /// Reward table 0: days 1 to 30, each mapped to gold plus one extra item or ruby reward.
  /// </summary>
  protected static Dictionary<int, List<RewardInfo>> cRewardInfoMap_ = new Dictionary<int, List<RewardInfo>>();

  
  /// <summary>
  /// Reward table 1: the same gold per day, with rubies added only on every sixth day.
  /// </summary>
  protected static Dictionary<int, List<RewardInfo>> cNewRewardInfoMap_ = new Dictionary<int, List<RewardInfo>>();
  /// <summary>
  /// Selects the table used by GetDailyRewardList (0 or 1); static and persisted under
  /// DailyRewardType.
  /// </summary>
  static int iRewardType = 0;
  // Animation Element
  // Select Day Popup
  // -> Backlight (Rotate Reward)
  // Move Reward Positions
  void Awake()
  {
    // Initialize
    Initialize();
    MonoSingleton<DataSave>.inst.AttendBoard = gameObject;

    // Defaults to 0 on first run, so every tile starts closed.
    iAttendCount_ = PlayerPrefs.GetInt("AttendCount", 0);
    cMainObject_ = transform.Find ("MainObject").gameObject;
    // The board starts collapsed; the open methods tween this scale up to one.
    cMainObject_.transform.localScale = Vector3.zero;
    cTemplate_ = cMainObject_.transform.Find("Template").gameObject;
    cContainer_ = cMainObject_.transform.Find ("Container").gameObject;
    cPopupBlack_ = transform.Find("BlackBack").gameObject;
    cRewardPopup_ = transform.Find("RewardPopup").gameObject;
    // Starts at zero so OpenRewardPopup can grow it from nothing.
    cRewardPopup_.transform.localScale = Vector3.zero;
    cDailyRewardPopup_ = transform.Find("DailyRewardPopup").gameObject;

    // get reward icons
    cRewardIcons_ = cRewardPopup_.transform.Find("RewardIcons").gameObject;
    cDailyRewardIcons_ = cDailyRewardPopup_.transform.Find("DailyRewardIcons").gameObject;

    // Each label is optional; a missing path leaves that label untouched instead of failing on
    // GetComponent.
    if(cMainObject_.transform.FindChild("DailyTEXT/Text") != null)
    {
      SysFontText _text = cMainObject_.transform.FindChild("DailyTEXT/Text").GetComponent<SysFontText>();
      _text.Text = BraroRa.Lang.Get("DAILYGIFT");
    }

    if(cMainObject_.transform.FindChild("Title/Text") != null)
    {
      SysFontText _text = cMainObject_.transform.FindChild("Title/Text").GetComponent<SysFontText>();
      _text.Text = BraroRa.Lang.Get("ATTEND");
    }
    
    if(cMainObject_.transform.FindChild("OkButton/Message/Text") != null)
    {
      SysFontText _text = cMainObject_.transform.FindChild("OkButton/Message/Text").GetComponent<SysFontText>();
      _text.Text = BraroRa.Lang.Get("OK_BUTTON");
      
    }

    if(cRewardPopup_.transform.FindChild("OkButton/Message/Text") != null)
    {
      SysFontText _text = cRewardPopup_.transform.FindChild("OkButton/Message/Text").GetComponent<SysFontText>();
      _text.Text = BraroRa.Lang.Get("RECEIVE");
    }
    
    if(cDailyRewardPopup_.transform.FindChild("OkButton/Message/Text") != null)
    {
      SysFontText _text = cDailyRewardPopup_.transform.FindChild("OkButton/Message/Text").GetComponent<SysFontText>();
      _text.Text = BraroRa.Lang.Get("OK_BUTTON");
    }

    // Builds 30 tiles from the template, matching days 1 to 30 in the reward maps.
    for (int i = 0; i < 30; ++i)
    {
      GameObject _newObj = Instantiate(cTemplate_) as GameObject;
      // The day number used as the name is what ClickDailyRewardPopup converts back to an int.
      _newObj.name = (i + 1).ToString();
      _newObj.SetActive(true);
      _newObj.transform.Find("DayFrame/Day").GetComponent<tk2dTextMesh>().text = (i + 1).ToString();

      _newObj.AddComponent<tk2dUIItem>();
      tk2dUIItem _button = _newObj.GetComponent<tk2dUIItem>();
      _button.OnClickUIItem += ClickDailyRewardPopup;

      // A 2 x 2.5 collider gives the tile a click area for its tk2dUIItem.
      _newObj.AddComponent<BoxCollider>().size = new Vector3(2.0f, 2.5f, 1.0f);


      // Close 이미지로 교체

      // Opened인건 Day 글씨 색 변경
      if (i < iAttendCount_)
      {
        _newObj.transform.Find("Closed").gameObject.SetActive(false);
        _newObj.transform.Find("Opened").gameObject.SetActive(true);
        _newObj.transform.Find("DayFrame/Day").GetComponent<tk2dTextMesh>().color = new Color(120.0f / 255.0f, 120.0f / 255.0f, 120.0f / 255.0f);
      }
      else
      {
        _newObj.transform.Find("Closed").gameObject.SetActive(true);
        _newObj.transform.Find("Opened").gameObject.SetActive(false);
      }
      
      _newObj.transform.parent = cContainer_.transform;
      _newObj.transform.localScale = Vector3.one;

      // 0 ~ 5 -> 진행방향 +
      // 6 ~ 11 -> 진행방향 -

      int iX = i % 6;
      // Six columns per row; i = 13 gives column 1, row 2.
      int iY = i / 6;

      // 짝수번째 줄은 0~5 로 진행
      if (iY % 2 == 0)
      {
        // Even rows run left to right from x -7.5 in steps of 3: i = 2 sits at (-1.5, 5.5).
        _newObj.transform.localPosition = new Vector3(-7.5f + (iX * 3), 5.5f - (iY * 3), 0);
      }
      else
      {
        // Odd rows run right to left, making a snake path: i = 6 lands at (7.5, 2.5), directly
        // below i = 5.
        _newObj.transform.localPosition = new Vector3(7.5f - (iX * 3), 5.5f - (iY * 3), 0);
      }

      cDayList_.Add(_newObj);
    }
  }

  /// <summary>
  /// Fills both static reward maps for days 1 to 30 and loads the active table type.
  /// </summary>
  void Initialize()
  {
    // The maps are static, so a second pass would call Add with existing keys and throw.
    if(bInitialized_ == true)
    {
      return;
    }
    
    GalsafenDebug.Log("Initialize Attend Reward");

    bInitialized_ = true;

    // Read only here, on the first Initialize; later changes come from CheckDailyReward.
    iRewardType = PlayerPrefs.GetInt("DailyRewardType", 0);

    for (int i = 1; i <= 30; ++i)
    {
      cRewardInfoMap_.Add(i, new List<RewardInfo>());
      //partTime/////
      cNewRewardInfoMap_.Add(i, new List<RewardInfo>());
      // Gold grows by 500 per day, from 3000 on day 1 to 17000 on day 29; day 30 is fixed at
      // 20000.
      int iGoldAmount = (i == 30) ? 20000 : 2500 + (500 * i);
      cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eGold, iGoldAmount));
      cNewRewardInfoMap_[i].Add(new RewardInfo(MinorType.eGold, iGoldAmount)); //partTime/////

      // Table 0 gets one extra entry every day; table 1 only gets rubies on days 6, 12, 18, 24 and
      // 30, so its other days hold gold alone.
      switch (i)
      {
      case 1: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eRuby, 3)); break;
      case 2: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eCheese, 1)); break;
      case 3: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eSpider, 1)); break;
      case 4: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eHScissors, 1)); break;
      case 5: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eVScissors, 1)); break;
      case 6: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eRuby, 10));
        cNewRewardInfoMap_[i].Add(new RewardInfo(MinorType.eRuby, 2)); break; //partTime/////////
      case 7: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eCrossBomb, 1)); break;
      case 8: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eXBomb, 1)); break;
      case 9: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.ePaint, 1)); break;
      case 10: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eCheese, 1)); break;
      case 11: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eSpider, 1)); break;
      case 12: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eRuby, 10));
        cNewRewardInfoMap_[i].Add(new RewardInfo(MinorType.eRuby, 4)); break;//partTime/////////////
      case 13: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eHScissors, 1)); break;
      case 14: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eVScissors, 1)); break;
      case 15: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eCrossBomb, 1)); break;
      case 16: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eXBomb, 1)); break;
      case 17: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.ePaint, 1)); break;
      case 18: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eRuby, 15));
        cNewRewardInfoMap_[i].Add(new RewardInfo(MinorType.eRuby, 6)); break;//partTime///////////////////////
      case 19: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eCheese, 1)); break;
      case 20: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eSpider, 1)); break;
      case 21: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eHScissors, 1)); break;
      case 22: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eVScissors, 1)); break;
      case 23: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eCrossBomb, 1)); break;
      case 24: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eRuby, 10));
        cNewRewardInfoMap_[i].Add(new RewardInfo(MinorType.eRuby, 8)); break; //partTime//////////////
      case 25: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eXBomb, 1)); break;
      case 26: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.ePaint, 1)); break;
      case 27: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eCrossBomb, 1)); break;
      case 28: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eXBomb, 1)); break;
      case 29: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.ePaint, 1)); break;
      case 30: cRewardInfoMap_[i].Add(new RewardInfo(MinorType.eRuby, 30));
        cNewRewardInfoMap_[i].Add(new RewardInfo(MinorType.eRuby, 10)); break;//partTime/////////
      default: break;
      }
    }
  }

  /// <summary>
  /// Returns the stored list for a day from the table chosen by iRewardType, or null for a day
  /// outside 1 to 30 or an unknown type.
  /// </summary>
  protected List<RewardInfo> GetDailyRewardList(int iAttendDay)
  {
    switch (iRewardType)
    {
    case 0:
      {
        if (cRewardInfoMap_.ContainsKey(iAttendDay) == false)
        {
          return null;
        }
        return cRewardInfoMap_[iAttendDay];
      }
      //partTime////////
    case 1:
      {
        if (cNewRewardInfoMap_.ContainsKey(iAttendDay) == false)
        {
          return null;
        }
        return cNewRewardInfoMap_[iAttendDay];
      }
    default:
      {
        return null;
      }
    }
  }
  // Use this for initialization
  void Start()
  {
    // Run for its side effect of setting cUTCTIME; the result and the message stay local.
    string _errMsg = string.Empty;
    CheckTime(ref _errMsg);   
  }

  // Update is called once per frame
  void Update()
  {

  }

  /// <summary>
  /// Fetches the server time as JSON and stores its UTC field in cUTCTIME; returns false only when
  /// the web read fails or decoding throws.
  /// </summary>
  bool CheckTime(ref string rErrMsg)
  {
    string data = string.Empty;

    bool bSuccess = BraroRa.Utils.ReadWebString("time.galsafen", string.Empty, ref data, ref rErrMsg, true, 2, 3000);

    if (bSuccess == true)
    {
      try
      {
        // A reply that is not an object fails the cast or the indexer, and a bad time string fails
        // ParseExact; the catch turns either into false.
        var jsonDict = (System.Collections.Hashtable)BraroRa.JSON.JsonDecode(data);
        // Expects twelve digits: two each for year, month, day, hour, minute and second.
        DateTime _utcTime = DateTime.ParseExact(jsonDict["UTC"].ToString(), "yyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
        cUTCTIME = _utcTime;

        // Returns true early when the time is before the attend expiry and on a different day of
        // year than the last update; any other decoded time still reaches the final return with
        // bSuccess true.
        if (_utcTime.CompareTo(MonoSingleton<DataSave>.inst.tDailyAttendExpire_) < 0 &&
          _utcTime.DayOfYear != MonoSingleton<DataSave>.inst.tDailyAttendUpdate_.DayOfYear)
        {
          return true;
        }
      }
      catch (Exception)
      {
        rErrMsg = string.Format("Json decode failed : {0}", data);
        bSuccess = false;
      }
    }
    

    return bSuccess;
  }

  /// <summary>
  /// Saves attendance info, measures whole days between cUTCTIME and the last claim, restarts the
  /// streak on a gap or a full board, then opens the board with the claim popup.
  /// </summary>
  public void CheckDailyReward()
  {
    // 확인했으니 저장
    MonoSingleton<DataSave>.inst.SaveDailyAttendInfo();
    // 마지막으로 접속한 시간
    string _strTime = PlayerPrefs.GetString("LastAttend", string.Empty);

    DateTime _lastTime = DateTime.Now;

    // No saved claim counts as the earliest possible time.
    if (_strTime == string.Empty)
    {
      _lastTime = DateTime.MinValue;
    }
    else
    {
      // LastAttend is written with ToString in OnRewardPopupClicked, so the current culture is
      // tried first and then the invariant one; if both fail, MinValue is used.
      if (DateTime.TryParse(_strTime, out _lastTime) == false &&
        DateTime.TryParse(_strTime, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out _lastTime) == false)
      {
        _lastTime = DateTime.MinValue;
      }
    }
    
    // 달 넘기는건 상관없음. 중요한건 일(day)임
    int iDayDiff = BraroRa.Utils.GetDayDifference(cUTCTIME, _lastTime);

    // 날짜 차이가 없으면 출석체크를 할 필요가 없다
    if (iDayDiff <= 0)
    {
      // Same day as the last claim, so there is nothing to show.
      return;
    }

    // 이틀 이상 차이가 나는 경우 초기화
    if (iDayDiff > 1 || iAttendCount_ >= 30)
    {
      // A gap of two or more days, or all 30 days claimed, restarts the streak: a diff of 1 with
      // 12 days claimed keeps going, while a diff of 3 sends every claimed tile back to closed and
      // white.
      for (int i = 0; i < iAttendCount_; ++i)
      {
        cDayList_[i].transform.Find("Opened").gameObject.SetActive(false);
        cDayList_[i].transform.Find("Closed").gameObject.SetActive(true);
        cDayList_[i].transform.Find("DayFrame/Day").GetComponent<tk2dTextMesh>().color = Color.white;
      }

      // The reset count is saved only once the next reward is claimed, as AttendCount 1.
      iAttendCount_ = 0;

      //partTime////
      if (iRewardType == 0)
      {
        // After the first restart the board switches to table 1 and saves that choice; nothing
        // here sets it back to 0.
        iRewardType = 1;
        PlayerPrefs.SetInt("DailyRewardType", iRewardType);
      }
    }

    // 출석체크 보여주기

    OpenAttendBoardWithRewardPopup();

    // 출석체크 창을 여는데도 현재 일자 쪽은 아직 받지 않은 상황

    if (iAttendCount_ < 30)
    {
    // 1. 다음날이 와서 날짜가 바뀐 경우
      if (System.DateTime.UtcNow.CompareTo(_lastTime) > 0)
      {
        // 마지막으로 출석한 날자와 다른 경우
        if (System.DateTime.UtcNow.Date != _lastTime.Date)
        {
          // 보상 정보 보여주기
          OpenAttendBoardWithRewardPopup();
        }
      }
    }
  }



  // 출석체크 창을 여는 함수
  void OpenAttendBoard()
  {
    // Opens the board on request: plays the click sound, then shows an alert and stops when there
    // is no network.
    MonoSingleton<DataSave>.inst.ClickaudioPlay();
    if(Application.internetReachability == NetworkReachability.NotReachable)
    {
      EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
      return;
    }


    if(MonoSingleton<StoreManager>.inst.BackBoard != null)
    {
      MonoSingleton<StoreManager>.inst.BackBoard.SetActive(true);
    }
    print("Open attend board");
    cMainObject_.SetActive(true);
    // Grows the board from its collapsed scale in 0.3 s with an overshoot ease.
    LTDescr _scaleTweenEvent = LeanTween.scale(cMainObject_, Vector3.one, 0.3f);
    _scaleTweenEvent.setEase(LeanTweenType.easeOutBack);
    // Uses estimated time, so the tween advances on real time rather than scaled game time.
    _scaleTweenEvent.setUseEstimatedTime(true);
  }

  // 출석체크 창을 닫는 함수
  void CloseAttendBoard()
  {
    // Shrinks the board to zero; the object is deactivated only when the tween ends, so it stays
    // visible while it shrinks.
    MonoSingleton<DataSave>.inst.ClickaudioPlay();
    if (MonoSingleton<StoreManager>.inst.BackBoard != null)
    {
      MonoSingleton<StoreManager>.inst.BackBoard.SetActive(false);
    }
    LTDescr _scaleTweenEvent = LeanTween.scale(cMainObject_, Vector3.zero, 0.3f);
    _scaleTweenEvent.setEase(LeanTweenType.easeInBack);
    _scaleTweenEvent.setUseEstimatedTime(true);
    _scaleTweenEvent.onComplete += delegate ()
      {
        cMainObject_.SetActive(false);
      };
  }
  
  public void BackButtonClicked()
  {
    // While the claim popup is up, back does nothing; the reward has to be taken with the popup's
    // OK button.
    if (cRewardPopup_.activeSelf == true)
    {

    }
    else if (cDailyRewardPopup_.activeSelf == true)
    {
      DailyOkButtonCliced();
    }
    else
    {
      CloseAttendBoard();
    }
  }
  
  /// <summary>
  /// Closes the day preview: hides its icons, clears the preview list and removes the dark
  /// backdrop.
  /// </summary>
  public void DailyOkButtonCliced()
  {
    MonoSingleton<DataSave>.inst.ClickaudioPlay();
    foreach (Transform _transform in cDailyRewardIcons_.transform)
    {
      _transform.gameObject.SetActive(false);
    }

    cDailyRewardInfoList_.Clear();
    cDailyRewardPopup_.SetActive(false);
    cPopupBlack_.SetActive(false);
  }
  /// <summary>
  /// Same opening as OpenAttendBoard, without the sound or the network check, and then chains the
  /// claim popup.
  /// </summary>
  void OpenAttendBoardWithRewardPopup()
  {
    if (MonoSingleton<StoreManager>.inst.BackBoard != null)
    {
      MonoSingleton<StoreManager>.inst.BackBoard.SetActive(true);
    }

    cMainObject_.SetActive(true);
    LTDescr _scaleTweenEvent = LeanTween.scale(cMainObject_, Vector3.one, 0.3f);
    _scaleTweenEvent.setEase(LeanTweenType.easeOutBack);
    _scaleTweenEvent.setUseEstimatedTime(true);

    // The claim popup opens only once the board has finished growing.
    _scaleTweenEvent.onComplete += OpenRewardPopup;
   
  }

  /// <summary>
  /// Shows the rewards for the tapped tile's day, whether that day is claimed or not.
  /// </summary>
  void ClickDailyRewardPopup(tk2dUIItem ItemName)
  {
    int iSelectDay = Convert.ToInt32(ItemName.name);

    List<RewardInfo> _list = GetDailyRewardList(iSelectDay);

    // Tile names run 1 to 30, so null here comes only from an unknown table type.
    if (_list == null)
    {
      GalsafenDebug.Log(string.Format("Can't find RewardInfo list: {0}", iSelectDay));
      return;
    }



    // Hide every icon first so rewards from a previously viewed day do not linger.
    foreach (Transform _transform in cDailyRewardIcons_.transform)
    {
      _transform.gameObject.SetActive(false);
    }

    MonoSingleton<DataSave>.inst.ClickaudioPlay();
    cPopupBlack_.SetActive(true);
    cDailyRewardPopup_.transform.FindChild("SelectDay").GetComponent<tk2dTextMesh>().SetText(iSelectDay.ToString());
    cDailyRewardPopup_.transform.FindChild("SelectDay/SelectDayShadow").GetComponent<tk2dTextMesh>().SetText(iSelectDay.ToString());

    // Kept inactive at full scale while the icons are placed, then reset to zero just before the
    // pop-in.
    cDailyRewardPopup_.SetActive(false);
    cDailyRewardPopup_.transform.localScale = Vector3.one;


    for (int i = 0; i < _list.Count; ++i)
    {
      RewardInfo _info = _list[i];
      string _objectName = string.Empty;      

      switch (_info.eType_)
      {
      case MinorType.eGold:
        _objectName = "GoldIcon";
        break;
      case MinorType.eRuby:
        _objectName = "Ruby";
        break;
      case MinorType.ePin:
        _objectName = "Item0";
        break;
      case MinorType.eCheese:
        _objectName = "Item1";
        break;
      case MinorType.eSpider:
        _objectName = "Item2";
        break;
      case MinorType.eHScissors:
        _objectName = "Item3";
        break;
      case MinorType.eVScissors:
        _objectName = "Item4";
        break;
      case MinorType.eCrossBomb:
        _objectName = "Item5";
        break;
      case MinorType.eXBomb:
        _objectName = "Item6";
        break;
      case MinorType.ePaint:
        _objectName = "Item7";
        break;
      default:
        Debug.Log("Can't find object name");
        continue;
      }

      GameObject _object = cDailyRewardIcons_.transform.Find(_objectName).gameObject;
      _object.transform.localPosition = Vector3.zero;
      _object.SetActive(true);

      _object.transform.Find("Count").GetComponent<tk2dTextMesh>().text = _info.iValue_.ToString();

      // A single reward is centred; otherwise icons sit 6 apart from x -3, so two rewards land at
      // -3 and 3.
      if (_list.Count == 1)
      {
        _object.transform.localPosition = new Vector3(0.0f, 2, -1.0f);
      }
      else
      {
        _object.transform.localPosition = new Vector3(-3 + (i * 6.0f), 2, -1.0f);
      }
    }

    // Pops the preview in over 0.1 s.
    cDailyRewardPopup_.transform.localScale = Vector3.zero;
    cDailyRewardPopup_.SetActive(true);
    LTDescr _scaleTweenEvent = LeanTween.scale(cDailyRewardPopup_, Vector3.one, 0.1f);
    _scaleTweenEvent.setEase(LeanTweenType.easeOutBack);
    _scaleTweenEvent.setUseEstimatedTime(true);
  }
  /// <summary>
  /// Places icons for cDailyRewardInfoList_ in one row, 6 apart starting at x -3, using the same
  /// type-to-icon names as the other popups.
  /// </summary>
  void OnDailyRewardPopupOpenComplete()
  {
    for (int i = 0; i < cDailyRewardInfoList_.Count; ++i)
    {
      RewardInfo _info = cDailyRewardInfoList_[i];
      string _objectName = string.Empty;
      
      switch (_info.eType_)
      {
      case MinorType.eGold:
        _objectName = "GoldIcon";
        break;
      case MinorType.eRuby:
        _objectName = "Ruby";
        break;
      case MinorType.ePin:
        _objectName = "Item0";
        break;
      case MinorType.eCheese:
        _objectName = "Item1";
        break;
      case MinorType.eSpider:
        _objectName = "Item2";
        break;
      case MinorType.eHScissors:
        _objectName = "Item3";
        break;
      case MinorType.eVScissors:
        _objectName = "Item4";
        break;
      case MinorType.eCrossBomb:
        _objectName = "Item5";
        break;
      case MinorType.eXBomb:
        _objectName = "Item6";
        break;
      case MinorType.ePaint:
        _objectName = "Item7";
        break;
      default:
        Debug.Log("Can't find object name");
        continue;
      }
      
      GameObject _object = cDailyRewardIcons_.transform.Find(_objectName).gameObject;
      _object.transform.localPosition = Vector3.zero;
      _object.SetActive(true);
      
      _object.transform.Find("Count").GetComponent<tk2dTextMesh>().text = _info.iValue_.ToString();
      _object.transform.localPosition = new Vector3(-3 + (i * 6.0f), 2, -1.0f);
    }    
  }

  /// <summary>
  /// Shows the claim popup with its icons hidden, then grows it and hands off to
  /// OnRewardPopupOpenComplete.
  /// </summary>
  void OpenRewardPopup()
  {
    // When CheckDailyReward opens the board twice, each opening chains this method; a call that
    // finds the popup already active returns, so the popup is set up once.
    if (cRewardPopup_.activeSelf == true)
    {
      return;
    }

    cPopupBlack_.SetActive(true);
    cRewardPopup_.SetActive(true);

    // Re-enabled in case an earlier claim turned it off.
    cRewardPopup_.transform.Find("OkButton").GetComponent<tk2dUIItem>().enabled = true;

    foreach (Transform _transform in cRewardIcons_.transform)
    {
      _transform.gameObject.SetActive(false);
    }
    
    LTDescr _scaleTweenEvent = LeanTween.scale(cRewardPopup_, Vector3.one, 0.3f);
    _scaleTweenEvent.setEase(LeanTweenType.easeOutBack);
    _scaleTweenEvent.setUseEstimatedTime(true);
    _scaleTweenEvent.onComplete += OnRewardPopupOpenComplete;
  }
  
  /// <summary>
  /// Starts the spinning backlight, then lays out the next unclaimed day's rewards in a grid of up
  /// to three per row.
  /// </summary>
  void OnRewardPopupOpenComplete()
  {
    
    // One full turn every 5 s, repeating until cancelled in OnRewardPopupClicked.
    LTDescr _tween = LeanTween.rotateAround(cRewardPopup_.transform.Find("Backlight").gameObject, new Vector3(0, 0, -0.1f), 360.0f, 5.0f);
    _tween.setLoopClamp();
    _tween.setRepeat(-1);
    cRotateEventList_.Add(_tween);

    MonoSingleton<DataSave>.inst.GiftAudioPlay();


    // The day on offer is one past the claimed count: with 4 days claimed, day 5's rewards show.
    List<RewardInfo> _list = GetDailyRewardList(iAttendCount_ + 1);

    // With all 30 days claimed, day 31 has no list, so only the backlight spins.
    if (_list == null)
    {
      GalsafenDebug.Log(string.Format("Can't find daily reward list: {0}", iAttendCount_ + 1));
      return;
    }

    // Centres up to three per row: 1 reward starts at 0, 2 start at -3 (giving -3 and 3), 3 start
    // at -6 (giving -6, 0 and 6); more than three start at -6.
    int iStartX = _list.Count > 3 ? -6 : ((_list.Count - 1) * -3);
    // Each extra row lifts the start by 2, and later rows drop by 4: 4 rewards give rows at y 14
    // and 10.
    int iStartY = 12 + ((_list.Count - 1) / 3 * 2);

    for (int i = 0; i < _list.Count; ++i)
    {
      RewardInfo _info = _list[i];
      string _objectName = string.Empty;

      switch (_info.eType_)
      {
      case MinorType.eGold:
        _objectName = "GoldIcon";
        break;
      case MinorType.eRuby:
        _objectName = "Ruby";
        break;
      case MinorType.ePin:
        _objectName = "Item0";
        break;
      case MinorType.eCheese:
        _objectName = "Item1";
        break;
      case MinorType.eSpider:
        _objectName = "Item2";
        break;
      case MinorType.eHScissors:
        _objectName = "Item3";
        break;
      case MinorType.eVScissors:
        _objectName = "Item4";
        break;
      case MinorType.eCrossBomb:
        _objectName = "Item5";
        break;
      case MinorType.eXBomb:
        _objectName = "Item6";
        break;
      case MinorType.ePaint:
        _objectName = "Item7";
        break;
      default:
        Debug.Log("Can't find object name");
        continue;
      }

      GameObject _object = cRewardIcons_.transform.Find(_objectName).gameObject;
      _object.transform.localPosition = Vector3.zero;
      _object.SetActive(true);
      _object.transform.Find("Count").GetComponent<tk2dTextMesh>().text = _info.iValue_.ToString();

      // Icons fly from the centre to their slots, in three columns 6 apart.
      LTDescr _moveTweenEvent = LeanTween.moveLocal(_object, new Vector3(iStartX + i % 3 * 6.0f , iStartY - i / 3 * 4.0f, -1), 0.3f);
      // Staggered by 0.1 s per icon.
      _moveTweenEvent.setDelay(i * 0.1f);
      _moveTweenEvent.setEase(LeanTweenType.easeOutQuart);
      _moveTweenEvent.setUseEstimatedTime(true);

      LTDescr _tween2 = LeanTween.rotateAround(_object.transform.Find("Backlight").gameObject, new Vector3(0, 0, -0.1f), 360.0f, 5.0f);
      _tween2.setLoopClamp();
      _tween2.setRepeat(-1);  
      // Each icon's own backlight spin is kept so it can be cancelled too.
      cRotateEventList_.Add(_tween2);    
    }
    
  }
  
  /// <summary>
  /// Shrinks the claim popup, then restores the OK button and hides the popup and the backdrop.
  /// </summary>
  void CloseRewardPopup()
  {
    LTDescr _scaleTweenEvent = LeanTween.scale(cRewardPopup_, Vector3.zero, 0.3f);
    _scaleTweenEvent.setEase(LeanTweenType.easeInBack);
    _scaleTweenEvent.setUseEstimatedTime(true);

    _scaleTweenEvent.onComplete += delegate()
      {
        cRewardPopup_.transform.Find("OkButton").GetComponent<tk2dUIItem>().enabled = true;
        cRewardPopup_.SetActive(false);
        cPopupBlack_.SetActive(false);
      };

  }

  /// <summary>
  /// Claims the day shown in the popup: grants its rewards, saves the new count and claim time,
  /// marks the tile opened, stops the spins and closes the popup.
  /// </summary>
  void OnRewardPopupClicked()
  {
    // Disabled at once so repeated taps during the close tween cannot claim twice;
    // CloseRewardPopup enables it again.
    cRewardPopup_.transform.Find("OkButton").GetComponent<tk2dUIItem>().enabled = false;
    // 접속일자 증가

    ++iAttendCount_;

    print(string.Format("Get Reward [{0}]", iAttendCount_));

    MonoSingleton<DataSave>.inst.ClickaudioPlay();

    // After the increment the count equals the day just shown; 4 claimed becomes 5, and day 5 is
    // granted.
    List<RewardInfo> _list = GetDailyRewardList(iAttendCount_);

    // Nothing is granted or saved when no list exists for that day.
    if (_list == null)
    {
      return;
    }

    foreach(RewardInfo _reward in _list)
    {
      switch (_reward.eType_)
      {
        case MinorType.eGold:
          MonoSingleton<MoneyInfo>.inst.MoneyChange(_reward.iValue_);
          // One flying coin per 1000 gold, by integer division: 3000 gold shows 3 coins, and 2500
          // would show 2.
          StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(_reward.iValue_ / 1000, base.gameObject.transform.position.pZ(-15.0f), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-15.0f)));
          break;
        case MinorType.eRuby:
          MonoSingleton<RubyInfo>.inst.RubyChange(_reward.iValue_);
          MonoSingleton<RubyInfo>.inst.RubyMove(_reward.iValue_, base.gameObject.transform.position.pZ(-15.0f), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-15.0f));
          break;
        case MinorType.ePin:
          // Item rewards go to slots 0 to 7, in the same order as the Item0 to Item7 icons.
          MonoSingleton<CurrentITEM>.inst.AddItem(0, _reward.iValue_);
          break;
        case MinorType.eCheese:
          MonoSingleton<CurrentITEM>.inst.AddItem(1, _reward.iValue_);
          break;
        case MinorType.eSpider:
          MonoSingleton<CurrentITEM>.inst.AddItem(2, _reward.iValue_);
          break;
        case MinorType.eHScissors:
          MonoSingleton<CurrentITEM>.inst.AddItem(3, _reward.iValue_);
          break;
        case MinorType.eVScissors:
          MonoSingleton<CurrentITEM>.inst.AddItem(4, _reward.iValue_);
          break;
        case MinorType.eCrossBomb:
          MonoSingleton<CurrentITEM>.inst.AddItem(5, _reward.iValue_);
          break;
        case MinorType.eXBomb:
          MonoSingleton<CurrentITEM>.inst.AddItem(6, _reward.iValue_);
          break;
        case MinorType.ePaint:
          MonoSingleton<CurrentITEM>.inst.AddItem(7, _reward.iValue_);
          break;
        default:
          break;
      }
    }
    
    // Saved after granting; LastAttend holds the current UTC time as a string, which
    // CheckDailyReward reads back.
    PlayerPrefs.SetInt("AttendCount", iAttendCount_);
    PlayerPrefs.SetString("LastAttend", BraroRa.Time.GetCurrentUTC().ToString());

    // A count of 5 opens tile index 4, which is day 5.
    cDayList_[iAttendCount_ - 1].transform.Find("Closed").gameObject.SetActive(false);
    cDayList_[iAttendCount_ - 1].transform.Find("Opened").gameObject.SetActive(true);
    cDayList_[iAttendCount_ - 1].transform.Find("DayFrame/Day").GetComponent<tk2dTextMesh>().color = new Color(120.0f / 255.0f, 120.0f / 255.0f, 120.0f / 255.0f);

    // Cancels both the popup backlight and every icon backlight before closing.
    foreach (LTDescr _event in cRotateEventList_)
    {
      _event.cancel();
    }

    cRotateEventList_.Clear();
    CloseRewardPopup();
  }
  
  void RefreshBoard()
  {
    for (int i = 0; i < iAttendCount_; ++i)
    {

    }
  }
}
