/*
 * Runs the points-event popup. Awake restores the saved points, the auto flag and any claimed
 * address from PlayerPrefs and caches the panel children. Do turns pending points from DataSave
 * into event points, and Open, OpenWithGainPoint and Close tween the popup in and out. SetMode
 * keeps exactly one of six panels visible, and the button handlers move the player through the
 * event, send, confirm and result panels. Points, the auto setting and the claimed address are all
 * persisted, so once an address is claimed no more points are gained and every later Open shows
 * the applied panel.
 */
using UnityEngine;
using System.Collections;

public class DollEventScript : MonoBehaviour 
{
	/// <summary>
	/// Goal and cap: GainPoint clamps to it, and the send-mode button appears only once the points
	/// reach it.
	/// </summary>
	protected int iMaxPoint_ = 2015;
	protected int iCurrentPoint_;
	/// <summary>
	/// True means gained points are shown by opening the popup; saved as 1 or 0 under
	/// DollEventAuto, with a default of 1.
	/// </summary>
	protected bool bAutomatic_ = true;
	protected bool bSendMode_ = false;
	protected bool bEventApplied_ = false;
	/// <summary>
	/// Empty until a claim succeeds; any other value means an address was submitted, and then Do
	/// adds no more points.
	/// </summary>
	protected string sAppliedEmail_ = string.Empty;
	/// <summary>
	/// Text typed into the OnGUI field in send mode, capped at 30 characters and cleared by Close.
	/// </summary>
	protected string sInput_ = string.Empty;
	
	protected GameObject cEventMode_;
	protected GameObject cSendMode_;
	protected GameObject cConfirmMode_;
	protected GameObject cResultMode_;
	protected GameObject cAppliedMode_;
	protected GameObject cCloseMode_;
	
	protected GameObject cEventText_;
	
	protected GameObject cSendModeButton_;
	protected GameObject cOkButton_;
	protected tk2dTextMesh cCurrentPoint_;
	protected GameObject cPlusPoint_;
	protected tk2dTextMesh cPlusNumber_;
	protected GameObject cGaugeMask_;
	protected GameObject cAutoFlag_;
	
	protected GameObject cSendButton_;
	protected GameObject cSendCancelButton_;
	
	protected SysFontText cEmailText_;
	protected SysFontText cEmailTextShadow_;
	
	protected GameObject cConfirmOkBtn_;
	protected GameObject cConfirmCancelBtn_;
	
	protected tk2dTextMesh cResultMessageText_;
	protected tk2dTextMesh cResultMessageShadow_;
	protected GameObject cResultOkBtn_;
	private string sResultDefaultText_ = string.Empty;
	private string sResultDefaultShadow_ = string.Empty;
	
	protected SysFontText cAppliedEmailText_;
	protected SysFontText cAppliedEmailShadow_;
	protected GameObject cAppliedOkBtn_;
	
	protected GameObject cCloseOkBtn_;
	
	/// <summary>
	/// Values passed to SetMode, one per child panel.
	/// </summary>
	protected enum ModeType
	{
		eEvent = 0,
		eSend,
		eConfirm,
		eResult,
		eApplied,
		eClose
	}
	
	// Use this for initialization
	void Awake () 
	{
		// Starts at zero scale so the popup is invisible until Open tweens it to full size.
		transform.localScale = Vector3.zero;
		
		iCurrentPoint_ = PlayerPrefs.GetInt("DollEventPoint", 0);
		bAutomatic_ = System.Convert.ToBoolean(PlayerPrefs.GetInt("DollEventAuto", 1));
		sAppliedEmail_ = PlayerPrefs.GetString("DollEventAppliedID", string.Empty);
		
		// Every lookup below uses a fixed child path; if one is missing, .gameObject or
		// GetComponent on the null result throws during Awake.
		cEventMode_ = transform.Find("EventMode").gameObject;
		cSendMode_ = transform.Find("SendMode").gameObject;
		cConfirmMode_ = transform.Find("ConfirmMode").gameObject;
		cResultMode_ = transform.Find("ResultMode").gameObject;
		cAppliedMode_ = transform.Find("AppliedMode").gameObject;
		cCloseMode_ = transform.Find("CloseMode").gameObject;
		
		cEventText_ = transform.Find("EventText").gameObject;
		
		cSendModeButton_ = cEventMode_.transform.Find("SendModeButton").gameObject;
		cOkButton_ = cEventMode_.transform.Find("OkButton").gameObject;
		cCurrentPoint_ = cEventMode_.transform.Find("GaugeBar/CurrentPoint").GetComponent<tk2dTextMesh>();
		cGaugeMask_ = cEventMode_.transform.Find("GaugeBar/Mask").gameObject;
		cPlusPoint_ = cEventMode_.transform.Find("PlusPoint").gameObject;
		cPlusNumber_ = cEventMode_.transform.Find("PlusPoint/Number").gameObject.GetComponent<tk2dTextMesh>();
		cAutoFlag_ = cEventMode_.transform.Find("Check/Flag").gameObject;
		
		// Filled fraction: 1000 of 2015 points gives about 0.496, so the mask is passed about
		// 0.504.
		float fPercent = (float)iCurrentPoint_ / iMaxPoint_;
		
		cGaugeMask_.transform.localScale = cGaugeMask_.transform.localScale.sX(1f - fPercent);
		cCurrentPoint_.text = iCurrentPoint_.ToString();
		// The flag is visible when automatic mode is off.
		cAutoFlag_.SetActive(!bAutomatic_);	
		
		cSendButton_ = cSendMode_.transform.Find("SendButton").gameObject;
		cSendCancelButton_ = cSendMode_.transform.Find("CancelButton").gameObject;
		
		cSendButton_.GetComponent<tk2dUIItem>().OnClick += OnSendButtonClicked;
		cSendCancelButton_.GetComponent<tk2dUIItem>().OnClick += OnSendCancelButtonClicked;
				
		cEmailText_ = cConfirmMode_.transform.Find("Email/Text").GetComponent<SysFontText>();
		cEmailTextShadow_ = cConfirmMode_.transform.Find("EmailShadow/Text").GetComponent<SysFontText>();
		
		cConfirmOkBtn_ = cConfirmMode_.transform.Find("OkButton").gameObject;
		cConfirmCancelBtn_ = cConfirmMode_.transform.Find("CancelButton").gameObject;
		
		cConfirmOkBtn_.GetComponent<tk2dUIItem>().OnClick += OnConfirmOkBtnClicked;
		cConfirmCancelBtn_.GetComponent<tk2dUIItem>().OnClick += OnConfirmCancelBtnClicked;
		
		cResultMessageText_ = cResultMode_.transform.Find("Message/Text").GetComponent<tk2dTextMesh>();
		cResultMessageShadow_ = cResultMode_.transform.Find("Message/Shadow").GetComponent<tk2dTextMesh>();
		sResultDefaultText_ = cResultMessageText_.text;
		sResultDefaultShadow_ = cResultMessageShadow_.text;
		cResultOkBtn_ = cResultMode_.transform.Find("OkButton").gameObject;
		
		cResultOkBtn_.GetComponent<tk2dUIItem>().OnClick += OnResultOkBtnClicked;
		
		cAppliedEmailText_ = cAppliedMode_.transform.Find("Email/Text").GetComponent<SysFontText>();
		cAppliedEmailShadow_ = cAppliedMode_.transform.Find("EmailShadow/Text").GetComponent<SysFontText>();
		cAppliedOkBtn_ = cAppliedMode_.transform.Find("OkButton").gameObject;
		
		cAppliedOkBtn_.GetComponent<tk2dUIItem>().OnClick += OnAppliedOkBtnClicked;
		
		cCloseOkBtn_ = cCloseMode_.transform.Find("OkButton").gameObject;
		
		cCloseOkBtn_.GetComponent<tk2dUIItem>().OnClick += OnCloseOkBtnClicked;
	}
	
	public void Do() 
	{
		// Does nothing unless the event state is 1 and either the system language is Korean or
		// iLangCode is 2.
		if (MonoSingleton<DataSave>.inst.iDollEventState_ != 1 ||
		    (Application.systemLanguage != SystemLanguage.Korean && MonoSingleton<DataSave>.inst.iLangCode != 2))
			return;
		
		// Points build up only while no address has been claimed and DataSave holds pending
		// points.
		if (sAppliedEmail_ == string.Empty && MonoSingleton<DataSave>.inst.iGainDollEventPoint_ > 0) 
		{
			// Pending points are scaled by the multiplier, e.g. 5 pending times 3 gives 15.
			int iGainPoint = MonoSingleton<DataSave>.inst.iGainDollEventPoint_ * MonoSingleton<DataSave>.inst.iDollEventMultiplier_;
			
			// In automatic mode the popup opens and the gain is animated after the open tween;
			// otherwise the points are added while the popup stays at zero scale.
			if (bAutomatic_)
				OpenWithGainPoint(iGainPoint);
			else
				GainPoint(iGainPoint);
			
			// Clearing the pending count keeps the same points from being added again on the next
			// Do.
			MonoSingleton<DataSave>.inst.iGainDollEventPoint_ = 0;
		}
	}
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	/// <summary>
	/// Draws the e-mail text field with IMGUI only while the send panel is active.
	/// </summary>
	void OnGUI()
	{
		if (cSendMode_.activeSelf == true)
		{
			// Turns IME composition on so text that needs composed input can be typed.
			Input.imeCompositionMode = IMECompositionMode.On;
			GUI.skin.textField.fontSize = (int)(Screen.width / 18f);
			
			// Sizes follow the screen: on 1080x1920 the font is 60 and the field is 540 by 106
			// (integer division), spanning x from 270 and y from 1264 to 1370.
			var fWidth = Screen.width / 2;
			var fHeight = Screen.height / 18;
			
			// The field returns the edited string every frame, capped at 30 characters.
			sInput_ = GUI.TextField(new Rect(Screen.width / 2 - fWidth / 2f, Screen.height / 7 * 5 - fHeight, fWidth, fHeight), sInput_, 30);
		}
	}
	
	// Set Mode
	private void SetMode(ModeType eType) 
	{
		// All panels are hidden first so only the requested one stays active.
		cEventMode_.SetActive(false);
		cSendMode_.SetActive(false);
		cConfirmMode_.SetActive(false);
		cResultMode_.SetActive(false);
		cAppliedMode_.SetActive(false);
		cCloseMode_.SetActive(false);
		
		cEventText_.SetActive(true);
		
		switch (eType) 
		{
		case ModeType.eEvent:
			cEventMode_.SetActive(true);
		
			// At or above the goal the send-mode button replaces the OK button.
			if (iCurrentPoint_ >= iMaxPoint_) 
			{
				cSendModeButton_.SetActive(true);
				cOkButton_.SetActive(false);
			}
			else 
			{
				cSendModeButton_.SetActive(false);
				cOkButton_.SetActive(true);
			}
			break;
			
		case ModeType.eSend:
			cSendMode_.SetActive(true);
			break;
			
		case ModeType.eConfirm:
			cConfirmMode_.SetActive(true);
			break;
			
		case ModeType.eResult:
			cResultMode_.SetActive(true);
			break;
			
		case ModeType.eApplied:
			cAppliedMode_.SetActive(true);
			// Shows the stored claimed address in both the text and its shadow.
			cAppliedEmailText_.Text = sAppliedEmail_;
			cAppliedEmailShadow_.Text = sAppliedEmail_;
			break;
			
		case ModeType.eClose:
			cCloseMode_.SetActive(true);
			// The closed-event panel is the only mode that hides EventText.
			cEventText_.SetActive(false);
			break;
		}
	}
	
	// Open and Close
	public void Open() 
	{
		MonoSingleton<StoreManager>.inst.BackBoard.SetActive(true);
		
		// A claimed address takes priority over the event state; state 2 shows the closed panel.
		if (sAppliedEmail_ != string.Empty)
			SetMode(ModeType.eApplied);
		else if (MonoSingleton<DataSave>.inst.iDollEventState_ == 2)
			SetMode(ModeType.eClose);
		else
			SetMode(ModeType.eEvent);
		
		LTDescr tweenDescriptor = LeanTween.scale(gameObject, Vector3.one, 0.3f);
		
		tweenDescriptor.setEase(LeanTweenType.easeOutBack);
		// Scales from zero to full over 0.3 seconds with overshoot, running on real time instead
		// of Time.timeScale.
		tweenDescriptor.setUseEstimatedTime(true);
	}
	
	/// <summary>
	/// Makes the same mode choice as Open, then adds the points once the open tween finishes, so
	/// the gauge and plus animation play on a visible popup.
	/// </summary>
	public void OpenWithGainPoint(int iPoint) 
	{
		MonoSingleton<StoreManager>.inst.BackBoard.SetActive(true);
		
		if (sAppliedEmail_ != string.Empty)
			SetMode(ModeType.eApplied);
		else if (MonoSingleton<DataSave>.inst.iDollEventState_ == 2)
			SetMode(ModeType.eClose);
		else
			SetMode(ModeType.eEvent);
		
		LTDescr tweenDescriptor = LeanTween.scale(gameObject, Vector3.one, 0.3f);
		
		tweenDescriptor.setEase(LeanTweenType.easeOutBack);
		tweenDescriptor.setUseEstimatedTime(true);
		tweenDescriptor.onComplete += delegate()
		{
			GainPoint(iPoint);
		};
	}
	
	public void Close() 
	{
		MonoSingleton<StoreManager>.inst.BackBoard.SetActive(false);
		
		// Clears the typed text so the next send panel starts empty.
		sInput_ = string.Empty;
		
		LTDescr tweenDescriptor = LeanTween.scale(gameObject, Vector3.zero, 0.3f);
		
		tweenDescriptor.setEase(LeanTweenType.easeInBack);
		tweenDescriptor.setUseEstimatedTime(true);
		// After the shrink the popup returns to event mode, which also deactivates the send panel
		// so OnGUI stops drawing the field.
		tweenDescriptor.onComplete += delegate() { SetMode(ModeType.eEvent); };
	}
	
	private void CloseButtonClicked() 
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		Close();
	}
	
	private void SendModeButtonClicked() 
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		SetMode(ModeType.eSend);
	}
	
	private void OkButtonClicked() 
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		Close();
	}
	
	private void OnCheckerClicked() 
	{
		// Toggles automatic mode, saves it as 1 or 0, and shows the flag only when automatic is
		// off.
		bAutomatic_ = !bAutomatic_;
		
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		PlayerPrefs.SetInt("DollEventAuto", System.Convert.ToInt32(bAutomatic_));
		cAutoFlag_.SetActive(!bAutomatic_);
	}
	
	// Gain Point
	private void GainPoint(int iPoint) 
	{
		// Already at the goal: no points, no animation and no log.
		if (iCurrentPoint_ == iMaxPoint_)
			return;
		
		int iPrevTotal = iCurrentPoint_;
		iCurrentPoint_ += iPoint;
		
		// Clamps to the goal, e.g. 2000 plus 30 stores 2015.
		if (iCurrentPoint_ > iMaxPoint_)
			iCurrentPoint_ = iMaxPoint_;
		
		PlayerPrefs.SetInt("DollEventPoint", iCurrentPoint_);
		
		// The count-up animates the label toward the new total while the gauge below jumps
		// straight to it.
		StartCoroutine(IncreasePoint(iCurrentPoint_ - iPrevTotal));
		
		float fPercent = (float)iCurrentPoint_ / iMaxPoint_;
		
		cGaugeMask_.transform.localScale = cGaugeMask_.transform.localScale.sX(1f - fPercent);
		
		// The plus label shows iPoint as passed in, before clamping.
		cPlusNumber_.text = iPoint.ToString();
		
		// Only switches to the send button here; SetMode handles the reverse.
		if (iCurrentPoint_ >= iMaxPoint_) 
		{
			cSendModeButton_.SetActive(true);
			cOkButton_.SetActive(false);
		}
		
		cPlusPoint_.SetActive(true);
		
		// Floats the plus label 2 units up over 1.5 seconds, then hides it.
		LTDescr tweenDescriptor = LeanTween.moveLocalY(cPlusPoint_, cPlusPoint_.transform.localPosition.y + 2f, 1.5f);
		
		tweenDescriptor.setEase(LeanTweenType.easeOutCubic);
		tweenDescriptor.setUseEstimatedTime(true);
		tweenDescriptor.onComplete += delegate() {
			cPlusPoint_.SetActive(false);
			cPlusPoint_.transform.localPosition = cPlusPoint_.transform.localPosition.pY(-2f);
		};
	
		// Log!!
		if (MonoSingleton<DataSave>.inst.iLastSendLogPoint_ + 100 <= iCurrentPoint_) 
		{
			System.Collections.Hashtable header = new System.Collections.Hashtable();
			
			header.Add("LogType", "DollEvent");
			header.Add("UDID", SystemInfo.deviceUniqueIdentifier);
			header.Add("Point", iCurrentPoint_);
			
			BraroRa.Utils.SendLog(header);
			
			MonoSingleton<DataSave>.inst.iLastSendLogPoint_ = iCurrentPoint_;
		}
	}
	
	/// <summary>
	/// Counts the label up one step every 1/iPoint seconds, so a full count takes about one second,
	/// e.g. 20 points at 0.05 seconds each; unlike the tweens, this wait follows Time.timeScale.
	/// </summary>
	IEnumerator IncreasePoint(int iPoint) 
	{
		// Starts from the total before this gain.
		int iPrevPoint = iCurrentPoint_ - iPoint;
		
		while (iPrevPoint < iCurrentPoint_) 
		{
			cCurrentPoint_.text = ++iPrevPoint + string.Empty;
			
			yield return new WaitForSeconds(1f / iPoint);
		}
	}
	
	private void OnSendButtonClicked() 
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
	
		// Copies the typed address into the confirm labels; OnConfirmOkBtnClicked later submits
		// the text from cEmailText_.
		cEmailText_.Text = sInput_;
		cEmailTextShadow_.Text = sInput_;
		
		SetMode(ModeType.eConfirm);
	}
	
	private void OnSendCancelButtonClicked() 
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		Close();
	}
	
	private void OnConfirmOkBtnClicked() 
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		
		
		
		// 인터넷 연결 유무 체크
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			// 현재 인터넷 연결이 되어 있지 않습니다. .
			EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
			// Without a connection an Android alert appears and the popup stays on the confirm
			// panel for another try.
			return;
		}
		
		
		
		string sResultMessage = string.Empty;
		string sErrorMessage = string.Empty;
		
		// The address and device id are JSON-encoded, encrypted and sent as a form field named
		// data.
		System.Collections.Hashtable hashJson = new System.Collections.Hashtable();
		
		hashJson.Add("email", cEmailText_.Text);
		hashJson.Add("udid", SystemInfo.deviceUniqueIdentifier);
		
		string sHashStream = BraroRa.Utils.EncryptAES(BraroRa.JSON.JsonEncode(hashJson), true);
		
		string sSendData = string.Format("data={0}", sHashStream);
		
		print (sSendData);
		
		// The call returns success and fills the reply or error text through ref parameters before
		// it returns, so this handler waits for the request.
		bool bResult = BraroRa.Utils.ReadWebString("event1502.galsafen", sSendData, ref sResultMessage, ref sErrorMessage, true, 2, 5000);
		
		if (bResult == true) 
		{
			System.Collections.Hashtable hashJsonResult = BraroRa.JSON.JsonDecode(sResultMessage) as System.Collections.Hashtable;
			
			// A reply whose Result field reads false counts as a failure, just like a failed
			// request.
			bool bJsonResult = System.Convert.ToBoolean(hashJsonResult["Result"].ToString());
			
			if (!bJsonResult) 
			{
				bResult = false;
				sErrorMessage = "Result is false";
			}
		}
		
		if (bResult == true) 
		{
			bEventApplied_ = true;
			
			// Storing the address makes later Open calls show the applied panel and stops Do from
			// adding points, also after a restart.
			sAppliedEmail_ = cEmailText_.Text;
			
			PlayerPrefs.SetString("DollEventAppliedID", sAppliedEmail_);
			
			cResultMessageText_.text = sResultDefaultText_;
			cResultMessageShadow_.text = sResultDefaultShadow_;
			
			print(string.Format("Email : {0}", cEmailText_.Text));
		}
		else
		{
			// Failure text for the result panel, written to both the text and its shadow.
			cResultMessageText_.text = "신청에 실패 했습니다.\r\n다시 시도해 주세요.";
			cResultMessageShadow_.text = "신청에 실패 했습니다.\r\n다시 시도해 주세요.";
			
			print(string.Format("Request Error : {0}", sErrorMessage));
		}
		
		// The result panel is shown after success and failure alike; its OK button closes the
		// popup.
		SetMode(ModeType.eResult);
	}
	
	private void OnConfirmCancelBtnClicked() 
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		Close();
	}
	
	private void OnResultOkBtnClicked() 
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		Close();
	}
	
	private void OnAppliedOkBtnClicked() 
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		Close();
	}
	
	private void OnCloseOkBtnClicked() 
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		Close();
	}
}
