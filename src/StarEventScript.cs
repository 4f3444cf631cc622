/*
 * Runs a star-event board. Awake reconciles the saved star count with DataSave, caches child
 * objects and hides the panels. Do is the entry point: it logs newly gained stars, awards lottery
 * tickets, then opens the board, shows only a ticket popup, or just reports the score. Tickets
 * live in PlayerPrefs as a JSON record that CheckLotteryTicket fills and UseLotteryTicket drains
 * after a successful email entry. iGainPoint_ and bGainTicket_ carry pending work to the
 * open-tween callback, and bNeedToInput_ gates the OnGUI email field.
 */
using UnityEngine;
using System;
using System.Collections;

public class StarEventScript : MonoBehaviour
{
	/// <summary>
	/// The board's three sub-panels; SetMode keeps exactly one of them active and records it in
	/// eCurMode_.
	/// </summary>
	protected enum ModeType { eMain_, eLottery, eRanking }
	
	/// <summary>
	/// Email text edited through the OnGUI field, limited there to 30 characters and cleared each
	/// time the lottery popup opens.
	/// </summary>
	protected string sInput_ = string.Empty;
	
	protected ModeType eCurMode_;
	protected GameObject cOpenButton_;
	protected GameObject cMainObject_;
	protected GameObject cBackBlack_;
	protected tk2dTextMesh cStarCount_;
	
	/// <summary>
	/// Set when CheckLotteryTicket awards at least one new ticket; it is cleared only after the
	/// ticket popup has been shown, so it can stay true across several CheckLotteryTicket calls.
	/// </summary>
	protected bool bGainTicket_;
	
	protected int iLotteryTicketCount_;
	protected int iStarCount_;
	/// <summary>
	/// Stars gained since the last time they were consumed. It is taken from DataSave in Awake and
	/// is zeroed by IncreasePoint once the count-up starts.
	/// </summary>
	protected int iGainPoint_;
	
	protected GameObject cMainMode_;
	protected GameObject cLotteryMode_;
	protected GameObject cRankingMode_;
	
	protected GameObject cGoogleText_;
	
	protected GameObject cLotteryModeBtn_;
	protected GameObject cRankingModeBtn_;
	
	protected bool bAutoOpen_;
	/// <summary>
	/// DayOfYear on which the player last flipped the auto-open toggle; Awake compares it with
	/// today.
	/// </summary>
	protected int iLastToggleDayCode_;
	
	protected GameObject cToggleFlag_;
	
	protected GameObject cLotteryApplyBtn_;
	protected tk2dTextMesh cLotteryTicketCount_;
	
	protected GameObject cBtnEnableFrame_;
	protected GameObject cBtnDisableFrame_;
	
	protected GameObject cRankingShowBtn_;
	
	protected GameObject cLotteryPopup_;
	protected GameObject cLotteryPopupApplyBtn_;
	protected GameObject cLotteryPopupOkBtn_;
	protected GameObject cLotteryPopupMessage_;
	protected GameObject cLotteryPopupResultMsg_;
	protected SysFontText cLotteryPopupResultMsgText_;
	
	/// <summary>
	/// While true, and while the Waiting overlay is not shown, OnGUI draws the email field.
	/// </summary>
	protected bool bNeedToInput_;
	
	protected GameObject cTicketPopup_;
	
	public float a;
	public float b;
	public float c;
	public float d;
	
	protected int iFontSize_;
	protected Rect cTextRect_;
	
    void Awake()
    {
        MonoSingleton<DataSave>.inst.cStarEventBoard_ = this.gameObject;

        // The font scales with screen width, for example 720 px wide gives 720 / 18 = 40.
        iFontSize_ = Screen.width / 18;
        
        // The field is half the screen wide and one twentieth of the screen tall, centred
        // horizontally with its centre at height / 1.9. For 720x1280 this gives the rect (180,
        // ~641.7, 360, 64).
        float fWidth = Screen.width / 2.0f;
        float fHeight = Screen.height / 20;
        float h = Screen.width / 2 - fWidth/2;
        float v = Screen.height / 1.9f - fHeight/2;
        cTextRect_ = new Rect(h, v, fWidth, fHeight);
        
        iStarCount_ = PlayerPrefs.GetInt("StarEventCount", 0);
        // The gain is read and then zeroed in DataSave, so a later Awake does not pick up the same
        // gain again.
        iGainPoint_ = MonoSingleton<DataSave>.inst.iGainStarEventPoint_;
        MonoSingleton<DataSave>.inst.iGainStarEventPoint_ = 0;
        // In event state 1 the stored count is replaced by the value recomputed by AllStarCheck
        // whenever the two disagree, and the corrected value is saved.
        int iTrueCount = MonoSingleton<DataSave>.inst.AllStarCheck();
        if (MonoSingleton<DataSave>.inst.iStarEventState_ == 1 &&
            iStarCount_ != iTrueCount)
        {
            iStarCount_ = iTrueCount;
            PlayerPrefs.SetInt("StarEventCount", iStarCount_);
        }
        
        cOpenButton_ = transform.Find("OpenButton").gameObject;
        
        cMainObject_ = transform.Find("MainObject").gameObject;
        cBackBlack_ = transform.Find("BlackBack").gameObject;
        cStarCount_ = cMainObject_.transform.Find("Backboard/StarInfo/Count").GetComponent<tk2dTextMesh>();
        // The label starts at the count before the gain so that IncreasePoint can animate it up.
        // For example, 420 stored with 20 gained shows 400.
        cStarCount_.text = (iStarCount_ - iGainPoint_).ToString();
        
        cMainMode_ = cMainObject_.transform.Find("MainMode").gameObject;
        cLotteryMode_ = cMainObject_.transform.Find("LotteryMode").gameObject;
        cRankingMode_ = cMainObject_.transform.Find("RankingMode").gameObject;
        
        cGoogleText_ = cMainMode_.transform.Find("GoogleText").gameObject;
        cToggleFlag_ = cMainMode_.transform.Find("Toggle/Flag").gameObject;
        // Auto-open defaults to on when no value has been saved.
        bAutoOpen_ = Convert.ToBoolean(PlayerPrefs.GetInt("StarEventAuto", 1));
        iLastToggleDayCode_ = PlayerPrefs.GetInt("StarEventToggleDaycode", 0);

        // A toggle choice only holds on the day it was made. On any other day of the year,
        // auto-open is forced back on and saved.
        if (System.DateTime.Now.DayOfYear != iLastToggleDayCode_)
        {
            bAutoOpen_ = true;
            PlayerPrefs.SetInt("StarEventAuto", Convert.ToInt32(bAutoOpen_));
        }
        // The flag is visible when auto-open is off.
        cToggleFlag_.SetActive(!bAutoOpen_);
        
        cLotteryApplyBtn_ = cLotteryMode_.transform.Find("LotteryApplyBtn").gameObject;
        cLotteryTicketCount_ = cLotteryMode_.transform.Find("TicketInfo/Count").GetComponent<tk2dTextMesh>();
        
        cBtnEnableFrame_ = cLotteryApplyBtn_.transform.Find("Frame").gameObject;
        cBtnDisableFrame_ = cLotteryApplyBtn_.transform.Find("DisableFrame").gameObject;
        
        cRankingShowBtn_ = cRankingMode_.transform.Find("RankingShowBtn").gameObject;
        
        cLotteryPopup_ = transform.Find("LotteryPopup").gameObject;
        cLotteryPopupMessage_ = cLotteryPopup_.transform.Find("Message").gameObject;
        cLotteryPopupResultMsg_ = cLotteryPopup_.transform.Find("ResultMsg").gameObject;
        cLotteryPopupResultMsgText_ = cLotteryPopup_.transform.Find("ResultMsg/Text").GetComponent<SysFontText>();
        
        cLotteryPopupApplyBtn_ = cLotteryPopup_.transform.Find("ApplyButton").gameObject;
        cLotteryPopupOkBtn_ = cLotteryPopup_.transform.Find("OkButton").gameObject;
        
        cTicketPopup_ = transform.Find("TicketPopup").gameObject;
        
        // The board and the lottery popup start at zero scale so that their open tweens grow them
        // to full size.
        cMainObject_.transform.localScale = Vector3.zero;
        cMainObject_.SetActive(false);
        cBackBlack_.SetActive(false);
        cLotteryPopup_.transform.localScale = Vector3.zero;
        cLotteryPopup_.SetActive(false);
        
        cOpenButton_.SetActive(false);
        // The apply button is hidden while the event state is 2.
        cLotteryApplyBtn_.SetActive(!(MonoSingleton<DataSave>.inst.iStarEventState_ == 2));
    }
    
    /// <summary>
    /// True while the board, the lottery popup or the ticket popup is active.
    /// </summary>
    public bool IsActive()
    {
        return cMainObject_.activeSelf || cLotteryPopup_.activeSelf || cTicketPopup_.activeSelf;
    }
    
    void SetMode(ModeType eType)
    {
        eCurMode_ = eType;
        
        cMainMode_.SetActive(false);
        cLotteryMode_.SetActive(false);
        cRankingMode_.SetActive(false);
        
        switch(eType)
        {
        	case ModeType.eMain_: { cMainMode_.SetActive(true); } break;
        	case ModeType.eLottery: { cLotteryMode_.SetActive(true); } break;
        	case ModeType.eRanking: { cRankingMode_.SetActive(true); } break;
        	
        	default:
        	{
        	    GalsafenDebug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!Invalid ModeType!!!!!!!!!!!!!!!!!!!!!!!!!!!");
        	} break;
        }
    }
    
    /// <summary>
    /// Flips auto-open and stores today's DayOfYear with it, so Awake keeps this choice only for
    /// the rest of today.
    /// </summary>
    void CheckToggle()
    {
        bAutoOpen_ = !bAutoOpen_;
        PlayerPrefs.SetInt("StarEventAuto", Convert.ToInt32(bAutoOpen_));
        PlayerPrefs.SetInt("StarEventToggleDaycode", System.DateTime.Now.DayOfYear);
        
        cToggleFlag_.SetActive(!bAutoOpen_);
    }
    
    /// <summary>
    /// Consumes one ticket after a successful entry, and only in event state 1. It re-reads the
    /// count from the stored JSON rather than trusting the field. With no stored record it logs and
    /// changes nothing.
    /// </summary>
    void UseLotteryTicket()
    {
        if (MonoSingleton<DataSave>.inst.iStarEventState_ != 1)
            return;
            
        string sTicketInfo = PlayerPrefs.GetString("StarTicketInfo", string.Empty);
        
        if (sTicketInfo == string.Empty)
        {
            GalsafenDebug.Log("Something wrong with ticket info");
            return;
        }
        
        Hashtable cInfo = BraroRa.JSON.JsonDecode(sTicketInfo) as Hashtable;
        iLotteryTicketCount_ = Convert.ToInt32(cInfo["Count"].ToString());
        
        iLotteryTicketCount_--;
        cLotteryTicketCount_.text = iLotteryTicketCount_.ToString();
        // At zero tickets the tk2dUIItem is disabled, so clicks on the apply button are ignored,
        // and the disabled frame replaces the normal one.
        if (iLotteryTicketCount_ == 0)
        {
            cLotteryApplyBtn_.GetComponent<tk2dUIItem>().enabled = false;
            cBtnEnableFrame_.SetActive(false);
            cBtnDisableFrame_.SetActive(true);
        }
        else
        {
            cLotteryApplyBtn_.GetComponent<tk2dUIItem>().enabled = true;
            cBtnEnableFrame_.SetActive(true);
            cBtnDisableFrame_.SetActive(false);
        }
        cInfo["Count"] = iLotteryTicketCount_;
        
        PlayerPrefs.SetString("StarTicketInfo", BraroRa.JSON.JsonEncode(cInfo));
    }
    
    /// <summary>
    /// Loads the ticket record, or starts an empty one with Count 0. It then refreshes the count
    /// label and the apply button. Runs only in event state 1.
    /// </summary>
    void CheckLotteryTicket()
    {
        if (MonoSingleton<DataSave>.inst.iStarEventState_ != 1)
            return;
        
        string sTicketInfo = PlayerPrefs.GetString("StarTicketInfo", string.Empty);
        
        Hashtable cInfo = null;
        if (sTicketInfo != string.Empty)
        {
            cInfo = BraroRa.JSON.JsonDecode(sTicketInfo) as Hashtable;
            iLotteryTicketCount_ = Convert.ToInt32(cInfo["Count"].ToString());
        }
        else
        {
            cInfo = new Hashtable();
            iLotteryTicketCount_ = 0;
            cInfo.Add("Count", iLotteryTicketCount_);
        }
        
        // Each threshold (400, 600, 800, 1000, 1200 stars) grants one ticket, and its key marks it
        // as granted so it is never given twice. For example, a fresh record at 650 stars adds
        // 400P and 600P for Count 2, and a second call at 650 adds nothing.
        if (iStarCount_ >= 400 && !cInfo.ContainsKey("400P"))
        {
            iLotteryTicketCount_++;
            cInfo.Add("400P", true);
            bGainTicket_ = true;
        }
        if (iStarCount_ >= 600 && !cInfo.ContainsKey("600P"))
        {
            iLotteryTicketCount_++;
            cInfo.Add("600P", true);
            bGainTicket_ = true;
        }
        if (iStarCount_ >= 800 && !cInfo.ContainsKey("800P"))
        {
            iLotteryTicketCount_++;
            cInfo.Add("800P", true);
            bGainTicket_ = true;
        }
        if (iStarCount_ >= 1000 && !cInfo.ContainsKey("1000P"))
        {
            iLotteryTicketCount_++;
            cInfo.Add("1000P", true);
            bGainTicket_ = true;
        }
        if (iStarCount_ >= 1200 && !cInfo.ContainsKey("1200P"))
        {
            iLotteryTicketCount_++;
            cInfo.Add("1200P", true);
            bGainTicket_ = true;
        }
        
        // The record is written back only when bGainTicket_ is set, which can also be left over
        // from an earlier call.
        if (bGainTicket_)
        {
            cInfo["Count"] = iLotteryTicketCount_;
            PlayerPrefs.SetString("StarTicketInfo", BraroRa.JSON.JsonEncode(cInfo));
        }
        
        // A negative stored count is clamped to zero and saved.
        if (iLotteryTicketCount_ < 0)
        {
            iLotteryTicketCount_ = 0;
            cInfo["Count"] = iLotteryTicketCount_;
            PlayerPrefs.SetString("StarTicketInfo", BraroRa.JSON.JsonEncode(cInfo));
        }
        
        cLotteryTicketCount_.text = iLotteryTicketCount_.ToString();
        if (iLotteryTicketCount_ == 0)
        {
            cLotteryApplyBtn_.GetComponent<tk2dUIItem>().enabled = false;
            cBtnEnableFrame_.SetActive(false);
            cBtnDisableFrame_.SetActive(true);
        }
        else
        {
            cLotteryApplyBtn_.GetComponent<tk2dUIItem>().enabled = true;
            cBtnEnableFrame_.SetActive(true);
            cBtnDisableFrame_.SetActive(false);
        }
    }
    
    /// <summary>
    /// Does nothing unless the event state is 1, the system language is Korean or iLangCode is 2,
    /// and the local user is authenticated.
    /// </summary>
    public void Do()
    {
        if (MonoSingleton<DataSave>.inst.iStarEventState_ != 1 ||
        (Application.systemLanguage != SystemLanguage.Korean && MonoSingleton<DataSave>.inst.iLangCode != 2)) // Language is not Korean
        {
            return;
        }

        if (!Social.localUser.authenticated)
        {
            return;
        }
        
        //Do Log
        if (iGainPoint_ > 0)
        {
            // Gains are logged with the device id, the user id, the gain and the new total. The
            // user name is sent as Base64Url-encoded UTF-8.
            Hashtable cLogPacket = new Hashtable();
            cLogPacket.Add("LogType", "StarEvent");
            cLogPacket.Add("UDID", SystemInfo.deviceUniqueIdentifier);
            cLogPacket.Add("Name", BraroRa.Utils.Base64UrlEncode(System.Text.Encoding.UTF8.GetBytes(Social.localUser.userName)));
            cLogPacket.Add("ID", Social.localUser.id);
            cLogPacket.Add("GainPoint", iGainPoint_);
            cLogPacket.Add("CurPoint", iStarCount_);
            
            BraroRa.Utils.SendLog(cLogPacket);
        }
        
        // Runs before the branch below so that bGainTicket_ reflects any threshold reached with
        // this gain.
        CheckLotteryTicket();
        
        if (iGainPoint_ > 0)
        {
            // With auto-open on, Open(true) hands both the count-up and any pending ticket popup
            // to OnFinishOpenBoard once the board has finished scaling in.
            if (bAutoOpen_)
            {
                Open(true);
            }
            else
            {
                // Without the board there is no animation, so the label jumps straight to the full
                // total.
                cStarCount_.text = iStarCount_.ToString();
                if (Social.localUser.authenticated && MonoSingleton<DataSave>.inst.iStarEventState_ == 1)
                {
                    Social.ReportScore (iStarCount_, "YOUR_STAR_EVENT_LEADERBOARD_ID", (bool success) => {});
                }
            }
        }
        else if (bGainTicket_)
        {
            OpenTicketPopup();
            bGainTicket_ = false;
        }
    }
    
    void OnGUI()
    {
        if (bNeedToInput_ && !Waiting.inst.IsActive())
        {
            // The font size is set on the shared GUI skin on every pass, before the field is
            // drawn.
            GUI.skin.textField.fontSize = iFontSize_;
            sInput_ = GUI.TextField(cTextRect_, sInput_, 30);
        }
    }
	
	void OpenButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		// Tickets are refreshed first so that Open gets its callback only when a new ticket popup
		// is pending.
		CheckLotteryTicket();
		
		Open(bGainTicket_);
	}
	
	void CloseButtonClicked()
	{
	    MonoSingleton<DataSave>.inst.ClickaudioPlay();
	    
	    // Outside the main panel, closing returns to the main panel; only from the main panel does
	    // the board actually close.
	    if (eCurMode_ != ModeType.eMain_)
	    {
	        SetMode(ModeType.eMain_);
	    }
	    else
	    {
		    Close();
		}
	}
	
	/// <summary>
	/// Closes only the topmost layer: the ticket popup, then the lottery popup, then the board.
	/// </summary>
	public void CloseByBackButton()
	{
	    if (cTicketPopup_.activeSelf)
	    {
	        CloseTicketPopup();
	    }
	    else if (cLotteryPopup_.activeSelf)
	    {
	        CloseLotteryPopup();
	    }
	    else if (cMainObject_.activeSelf)
	    {
	        CloseButtonClicked();
	    }
	}
	
	/// <summary>
	/// When signed in, it hides the sign-in text, shows the count and reports the score in state 1.
	/// Otherwise it shows the text and starts authentication, whose success callback does the same.
	/// Either way the board opens in main mode at once.
	/// </summary>
	void Open(bool bWithCallback = false)
	{
        if (Social.localUser.authenticated)
        {
            Debug.Log("GooglePlay already login");
            cGoogleText_.SetActive(false);
            cStarCount_.gameObject.SetActive(true);

            if (MonoSingleton<DataSave>.inst.iStarEventState_ == 1)
            {
                Social.ReportScore (iStarCount_, "YOUR_STAR_EVENT_LEADERBOARD_ID", (bool success) => {});
            }
        }
        else
        {
            Debug.Log("Google Play is not login");
            cGoogleText_.SetActive(true);
            cStarCount_.gameObject.SetActive(false);
            
            Social.localUser.Authenticate((bool success) => {
                Debug.Log(string.Format("GooglePlay auth result {0}",success));

                if (success)
                {
                    cGoogleText_.SetActive(false);
                    cStarCount_.gameObject.SetActive(true);

                    if (MonoSingleton<DataSave>.inst.iStarEventState_ == 1)
                    {
                        Social.ReportScore (iStarCount_, "YOUR_STAR_EVENT_LEADERBOARD_ID", (bool success2) => {});
                    }
                }
            });
        }

		cMainObject_.SetActive(true);
		cBackBlack_.SetActive(true);
        SetMode(ModeType.eMain_);

		// The board grows from zero to full scale in 0.3 s with an overshoot ease, on LeanTween's
		// estimated (real) time.
		LTDescr descr = LeanTween.scale(cMainObject_, Vector3.one, 0.3f);
		descr.setEase(LeanTweenType.easeOutBack);
		descr.setUseEstimatedTime(true);
		if (bWithCallback)
		{
		    // The completion callback is attached only on request, so a plain open runs no
		    // count-up or ticket popup.
		    descr.onComplete += OnFinishOpenBoard;
		}
	}
	
	/// <summary>
	/// Runs after the open tween. It starts the count-up if a gain is still pending, then shows any
	/// pending ticket popup and clears its flag.
	/// </summary>
	void OnFinishOpenBoard()
	{
	    if (iGainPoint_ > 0)
	    {
	        StartCoroutine("IncreasePoint");
	    }
	    
	    if (bGainTicket_)
	    {
	        OpenTicketPopup();
	        bGainTicket_ = false;
	    }
	}
	
	/// <summary>
	/// Counts the label up from the pre-gain value to iStarCount_ in steps spaced so the run lasts
	/// about one second. For example, a gain of 20 gives 0.05 s per step.
	/// </summary>
	IEnumerator IncreasePoint()
	{
	    int iPrevPoint = iStarCount_ - iGainPoint_;
	    float fDelay = 1.0f / iGainPoint_;
	    // The gain is zeroed immediately so later opens do not replay the animation. Callers start
	    // this only when the gain is above zero, so the division above never sees zero.
	    iGainPoint_ = 0;
	    
	    yield return new WaitForSeconds(0.3f);
	    while(iPrevPoint < iStarCount_)
	    {
	        cStarCount_.text = (++iPrevPoint).ToString();
	        yield return new WaitForSeconds(fDelay);
        }
	}
	
	/// <summary>
	/// Shrinks the board to zero, and only when the tween completes deactivates the board and the
	/// backdrop, so the shrink stays visible.
	/// </summary>
	void Close()
	{
		LTDescr descr = LeanTween.scale(cMainObject_, Vector3.zero, 0.3f);
		descr.setEase(LeanTweenType.easeInBack);
		descr.setUseEstimatedTime(true);
		descr.onComplete += () => {
        cMainObject_.SetActive(false);
        cBackBlack_.SetActive(false);};
	}
	
	void StarTutoClicked()
	{
        cMainObject_.SetActive(false);
        cBackBlack_.SetActive(false);
        
        // The tutorial board is looked up by object name. Only when it exists is its tutorial
        // opened and the close tween run.
        GameObject cEventBoard = GameObject.Find("StarTutoBoard");
        if (cEventBoard != null)
        {
            GameObject.Find("StarTutoBoard").GetComponent<StarTutoScript>().OpenFromEventBoard();
            Close();
        }
	}
	
	void LotteryModeButtonClicked()
	{
	    MonoSingleton<DataSave>.inst.ClickaudioPlay();
	    
	    SetMode(ModeType.eLottery);
	}
	
	void RankingModeButtonClicked()
	{
	    MonoSingleton<DataSave>.inst.ClickaudioPlay();
	    
	    SetMode(ModeType.eRanking);
	}
	
	void RankingShowBtnClicked()
	{
	    GalsafenDebug.Log("Ranking Show button clicked");
	    
		((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI("YOUR_STAR_EVENT_LEADERBOARD_ID");  // show starevent leaderboard
	}
	
	void LotteryApplyBtnClicked()
	{
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
	    
	    OpenLotteryPopup();
	}
	
	void PopupOkButtonClicked()
	{
	    CloseLotteryPopup();
	}
	
	void PopupApplyButtonClicked()
	{
        MonoSingleton<DataSave>.inst.ClickaudioPlay();

        // Only checks that both '@' and '.' appear somewhere in the input. For example, "a@b" is
        // rejected while "a.b@c" passes.
        if (!sInput_.Contains("@") ||
            !sInput_.Contains("."))
        {
            OnFailApplyEventByInvalidMail();
            return;
        }
        
        StartCoroutine("ProcessApplyEvent");
	}
	
	IEnumerator ProcessApplyEvent()
	{
	    Waiting.inst.Enable();
	    
	    // Yields one frame so the Waiting overlay can be drawn before the request. The request
	    // returns its result directly, so it runs within the next frame.
	    yield return null;
	    
	    string sResult = string.Empty;
	    string sErr = string.Empty;
	    // The email and device id are JSON-encoded, encrypted with EncryptAES, and posted as the
	    // form field "data".
	    Hashtable cPostJson = new Hashtable();
	    cPostJson.Add("email", sInput_);
	    cPostJson.Add("udid", SystemInfo.deviceUniqueIdentifier);
	    
	    string sJson = BraroRa.Utils.EncryptAES(BraroRa.JSON.JsonEncode(cPostJson), true);
	    string sData = string.Format("data={0}", sJson);
	    
	    bool bSuccess = BraroRa.Utils.ReadWebString("event1503.galsafen", sData, ref sResult, ref sErr, true, 2, 3000);
        
        Waiting.inst.Disable ();
        
        OnFinishApplyEvent(bSuccess, sResult);
        
        yield return true;
	}
	
	/// <summary>
	/// Ends input and turns the popup into a result view: the apply button becomes OK and a fixed
	/// message replaces the prompt.
	/// </summary>
	void OnFailApplyEventByInvalidMail()
	{
        bNeedToInput_ = false;
	    cLotteryPopupApplyBtn_.SetActive(false);
	    cLotteryPopupOkBtn_.SetActive(true);
	    cLotteryPopupResultMsgText_.Text = "잘못 된 메일 형식입니다.";
	    cLotteryPopupMessage_.gameObject.SetActive(false);
	    cLotteryPopupResultMsg_.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Shows the outcome in the same result view. Only a successful request consumes a ticket; a
	/// failure leaves the count unchanged.
	/// </summary>
	void OnFinishApplyEvent(bool bSuccess, string sResult)
	{
        bNeedToInput_ = false;
	    cLotteryPopupApplyBtn_.SetActive(false);
	    cLotteryPopupOkBtn_.SetActive(true);
	    
	    if (bSuccess)
	    {
	        cLotteryPopupResultMsgText_.Text = "성공적으로 참가하였습니다.";
	        
	        UseLotteryTicket();
	    }
	    else
	    {
	        cLotteryPopupResultMsgText_.Text = "네트워크 연결에 실패하였습니다.";
	    }
	    
	    cLotteryPopupMessage_.gameObject.SetActive(false);
	    cLotteryPopupResultMsg_.gameObject.SetActive(true);
	}

	/// <summary>
	/// Resets the popup to its input state with an empty email. It moves the backdrop relative to
	/// the popup before growing the popup from zero in 0.3 s.
	/// </summary>
	void OpenLotteryPopup()
	{
        bNeedToInput_ = true;
        sInput_ = string.Empty;
	    cLotteryPopupApplyBtn_.SetActive(true);
	    cLotteryPopupOkBtn_.SetActive(false);
	    cLotteryPopupMessage_.gameObject.SetActive(true);
	    cLotteryPopupResultMsg_.gameObject.SetActive(false);
	    
        cBackBlack_.transform.localPosition = cLotteryPopup_.transform.localPosition.pZ(0.3f);
	    cLotteryPopup_.SetActive(true);
	    LTDescr descr = LeanTween.scale(cLotteryPopup_, Vector3.one, 0.3f);
		descr.setEase(LeanTweenType.easeOutBack);
		descr.setUseEstimatedTime(true);
	}
	
	/// <summary>
	/// Input stops at once so the field disappears while the popup shrinks. The backdrop goes back
	/// relative to the board, and the popup is deactivated when the tween completes.
	/// </summary>
	void CloseLotteryPopup()
	{
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
	    
        bNeedToInput_ = false;
        cBackBlack_.transform.localPosition = cMainObject_.transform.localPosition.pZ(0.3f);
	    LTDescr descr = LeanTween.scale(cLotteryPopup_, Vector3.zero, 0.3f);
		descr.setEase(LeanTweenType.easeInBack);
		descr.setUseEstimatedTime(true);
		descr.onComplete += () => {
		    cLotteryPopup_.SetActive(false);};
	}
	
	/// <summary>
	/// Positions the backdrop relative to the lottery popup's position, then grows the ticket popup
	/// to full scale.
	/// </summary>
	void OpenTicketPopup()
	{
        cBackBlack_.transform.localPosition = cLotteryPopup_.transform.localPosition.pZ(0.3f);
	    cTicketPopup_.SetActive(true);
	    LTDescr descr = LeanTween.scale(cTicketPopup_, Vector3.one, 0.3f);
		descr.setEase(LeanTweenType.easeOutBack);
		descr.setUseEstimatedTime(true);
	}
	
	/// <summary>
	/// Moves the backdrop back relative to the board and shrinks the ticket popup, deactivating it
	/// when the tween completes.
	/// </summary>
	void CloseTicketPopup()
	{
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        
        cBackBlack_.transform.localPosition = cMainObject_.transform.localPosition.pZ(0.3f);
	    LTDescr descr = LeanTween.scale(cTicketPopup_, Vector3.zero, 0.3f);
		descr.setEase(LeanTweenType.easeInBack);
		descr.setUseEstimatedTime(true);
		descr.onComplete += () => {
		    cTicketPopup_.SetActive(false);};
	}
}
