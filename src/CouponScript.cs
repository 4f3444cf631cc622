/*
 * Runs a coupon-entry popup with four panels: input, success, fail and fix. SetMode shows one of
 * them and hides the other three. Awake caches child objects by path, wires the button clicks and
 * fills the localized labels, and leaves the popup at zero scale. Open shows the backdrop, selects
 * the input panel and scales the popup in; the OnGUI text field appears only once that tween
 * completes. Pressing OK normalizes the typed code and handles a few local codes; otherwise it
 * sends an encrypted request and routes the decoded reply to DoCouponProcess, DoFixProcess or the
 * fail panel.
 */
using System.Collections;
using UnityEngine;

public class CouponScript : MonoBehaviour
{
    #region :: Variables ::

    /// <summary>
    /// The four panels that SetMode switches between.
    /// </summary>
    protected enum ModeType
    {
        eInputMode = 0,
        eSuccessMode = 1,
        eFailMode = 2,
        eFixMode = 3
    }

    /// <summary>
    /// Gates the OnGUI text field. Only the completion of the open tween sets it true; SetMode and
    /// Close both clear it.
    /// </summary>
    protected bool bInputEnable_;

    protected GameObject cInputMode_;
    protected GameObject cSuccessMode_;
    protected GameObject cFailMode_;
    protected GameObject cFixMode_;

    protected GameObject cInputOkBtn_;
    protected SysFontText cInputOkText_;
    protected GameObject cInputCancelBtn_;
    protected SysFontText cInputCancleText_;

    protected GameObject cInputDefault_;
    protected SysFontText cInputDefaultText_;
    protected SysFontText cInputDefaultShadow_;
    protected GameObject cServiceCode_;
    protected SysFontText cServiceCodeText_;

    protected GameObject cSuccessOkBtn_;
    protected SysFontText cSuccessOkText_;
    protected GameObject cSuccessRubyObject_;
    protected GameObject cSuccessGoldObject_;
    protected tk2dTextMesh cSuccessRubyText_;
    protected tk2dTextMesh cSuccessGoldText_;
    protected SysFontText cSuccessMsgText_;
    protected SysFontText cSuccessMsgShadow_;

    protected GameObject cFailOkBtn_;
    protected SysFontText cFailOkText_;
    protected SysFontText cFailMsgText_;
    protected SysFontText cFailMsgShadow_;

    protected SysFontText cFixOkBtnText_;
    protected tk2dTextMesh cFixRubyText_;
    protected tk2dTextMesh cFixGoldText_;
    protected tk2dTextMesh cFixLevelText_;

    /// <summary>
    /// Text typed into the GUI field, which OnInputOkBtnClicked reads. Awake and Close clear it, so
    /// each opening starts empty.
    /// </summary>
    protected string sInput_ = string.Empty;

    /// <summary>
    /// Awake replaces this default with a size derived from the screen width.
    /// </summary>
    protected int iFontSize = 27;

    #endregion
    #region :: Functions ::

    void Awake()
    {
        transform.Find("Title/Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("COUPON");

        // The font size scales with screen width. For example, a 1080-pixel-wide screen gives 1080
        // / 18 = 60.
        iFontSize = (int)((Screen.width) / 18f);

        // Starts collapsed so the popup stays invisible until Open tweens it to full size.
        transform.localScale = Vector3.zero;
        sInput_ = string.Empty;

        cInputMode_ = transform.Find("InputMode").gameObject;
        cSuccessMode_ = transform.Find("SuccessMode").gameObject;
        cFailMode_ = transform.Find("FailMode").gameObject;
        cFixMode_ = transform.Find("FixMode").gameObject;

        cInputOkBtn_ = cInputMode_.transform.Find("OkButton").gameObject;
        cInputCancelBtn_ = cInputMode_.transform.Find("CancelButton").gameObject;

        cInputDefault_ = cInputMode_.transform.Find("DefaultText").gameObject;
        cInputDefaultText_ = cInputMode_.transform.Find("DefaultText/Text").GetComponent<SysFontText>();
        cInputDefaultShadow_ = cInputMode_.transform.Find("DefaultShadow/Text").GetComponent<SysFontText>();
        cInputDefault_.transform.localPosition = cInputDefault_.transform.localPosition.sY(4f);
        cInputDefaultShadow_.transform.parent.transform.localPosition = cInputDefaultShadow_.transform.parent.transform.localPosition.sY(3.9f);
        cInputDefaultText_.Text = BraroRa.Lang.Get("COUPON_INPUT");
        cInputDefaultShadow_.Text = BraroRa.Lang.Get("COUPON_INPUT");

        cInputOkBtn_.GetComponent<tk2dUIItem>().OnClick += OnInputOkBtnClicked;
        cInputCancelBtn_.GetComponent<tk2dUIItem>().OnClick += OnInputCancelBtnClicked;

        cServiceCode_ = cInputMode_.transform.Find("ServiceCodeText").gameObject;
        cServiceCodeText_ = cInputMode_.transform.Find("ServiceCodeText/Text").GetComponent<SysFontText>();
        // The service code line stays hidden; nothing else here activates it.
        cServiceCode_.SetActive(false);

        cSuccessOkBtn_ = cSuccessMode_.transform.Find("OkButton").gameObject;
        
        cSuccessRubyObject_ = cSuccessMode_.transform.Find("Icons/Ruby").gameObject;
        cSuccessGoldObject_ = cSuccessMode_.transform.Find("Icons/Gold").gameObject;
        cSuccessRubyText_ = cSuccessMode_.transform.Find("Icons/Ruby/Number/Text").GetComponent<tk2dTextMesh>();
        cSuccessGoldText_ = cSuccessMode_.transform.Find("Icons/Gold/Number/Text").GetComponent<tk2dTextMesh>();

        cSuccessMsgText_ = cSuccessMode_.transform.Find("Message/Text/Text").GetComponent<SysFontText>();
        cSuccessMsgShadow_ = cSuccessMode_.transform.Find("Message/Shadow/Text").GetComponent<SysFontText>();

        cSuccessOkBtn_.GetComponent<tk2dUIItem>().OnClick += OnSuccessOkBtnClicked;

        cFailOkBtn_ = cFailMode_.transform.Find("OkButton").gameObject;

        cFailMsgText_ = cFailMode_.transform.Find("Message/Text/Text").GetComponent<SysFontText>();
        cFailMsgShadow_ = cFailMode_.transform.Find("Message/Shadow/Text").GetComponent<SysFontText>();

        cFailOkBtn_.GetComponent<tk2dUIItem>().OnClick += OnFailOkBtnClicked;

        // fix mode
        cFixOkBtnText_ = cFixMode_.transform.Find("OkButton/SYSFONT/TEXT").GetComponent<SysFontText>();
        cFixRubyText_ = cFixMode_.transform.Find("Icons/Ruby/Text").GetComponent<tk2dTextMesh>();
        cFixGoldText_ = cFixMode_.transform.Find("Icons/Gold/Text").GetComponent<tk2dTextMesh>();
        cFixLevelText_ = cFixMode_.transform.Find("Icons/Level/Text").GetComponent<tk2dTextMesh>();

        cInputOkBtn_.transform.FindChild("GameObject").gameObject.SetActive(false);
        cInputCancelBtn_.transform.FindChild("GameObject").gameObject.SetActive(false);
        cSuccessOkBtn_.transform.FindChild("GameObject").gameObject.SetActive(false);
        cFailOkBtn_.transform.FindChild("GameObject").gameObject.SetActive(false);

        cInputOkText_ = cInputOkBtn_.transform.FindChild("SYSFONT/TEXT").GetComponent<SysFontText>();
        cInputCancleText_ = cInputCancelBtn_.transform.FindChild("SYSFONT/TEXT").GetComponent<SysFontText>();
        cSuccessOkText_ = cSuccessOkBtn_.transform.FindChild("SYSFONT/TEXT").GetComponent<SysFontText>();
        cFailOkText_ = cFailOkBtn_.transform.FindChild("SYSFONT/TEXT").GetComponent<SysFontText>();

        cInputOkText_.Text = BraroRa.Lang.Get("OK_BUTTON");
        cInputCancleText_.Text = BraroRa.Lang.Get("CANCLE_BUTTON");
        cSuccessOkText_.Text = BraroRa.Lang.Get("OK_BUTTON");
        cFailOkText_.Text = BraroRa.Lang.Get("OK_BUTTON");

        cFixOkBtnText_.Text = BraroRa.Lang.Get("OK_BUTTON");

    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void SetMode(ModeType eType)
    {
        // Every mode change hides the text field, so the result panels never show it. Only Open's
        // tween completion turns it back on.
        bInputEnable_ = false;
        switch (eType)
        {
            case ModeType.eInputMode:
                cInputMode_.SetActive(true);
                cSuccessMode_.SetActive(false);
                cFailMode_.SetActive(false);
                cFixMode_.SetActive(false);
                break;

            case ModeType.eSuccessMode:
                cInputMode_.SetActive(false);
                cSuccessMode_.SetActive(true);
                cFailMode_.SetActive(false);
                cFixMode_.SetActive(false);
                break;

            case ModeType.eFailMode:
                cInputMode_.SetActive(false);
                cSuccessMode_.SetActive(false);
                cFailMode_.SetActive(true);
                cFixMode_.SetActive(false);
                break;

            case ModeType.eFixMode:
                cInputMode_.SetActive(false);
                cSuccessMode_.SetActive(false);
                cFailMode_.SetActive(false);
                cFixMode_.SetActive(true);
                break;
        }
    }

    public void Open()
    {
        // BoardEvent
        StoreManager.inst.BackBoard.SetActive(true);
        StoreManager.inst.BackBoard.transform.localPosition = StoreManager.inst.BackBoard.transform.localPosition.sZ(-49f);
        
        // Mode
        SetMode(ModeType.eInputMode);
        
        // Open Anim
        LTDescr desc = LeanTween.scale(gameObject, Vector3.one, 0.3f);
        desc.setEase(LeanTweenType.easeOutBack);
        // Estimated time lets the tween advance independently of Time.timeScale.
        desc.setUseEstimatedTime(true);
        // Input stays disabled until the popup has fully scaled in, so the text field never draws
        // over a half-open popup.
        desc.onComplete += () =>
        {
            bInputEnable_ = true;
        };
    }

    public void Close()
    {
        // BoardEvent
        StoreManager.inst.BackBoard.SetActive(false);
        StoreManager.inst.BackBoard.transform.localPosition = StoreManager.inst.BackBoard.transform.localPosition.sZ(60f);
        
        sInput_ = string.Empty;
        // Disabling input here removes the text field at once, before the close animation starts.
        bInputEnable_ = false;
        
        // Close Anim
        LTDescr desc = LeanTween.scale(gameObject, Vector3.zero, 0.3f);
        desc.setEase(LeanTweenType.easeInBack);
        desc.setUseEstimatedTime(true);
    }

    public void CloseButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();

        Close();
    }

    /// <summary>
    /// Unity may call OnGUI several times per frame. GUI.TextField returns the edited string, so
    /// assigning it back to sInput_ keeps the player's typing. The final argument caps the input at
    /// 30 characters.
    /// </summary>
    void OnGUI()
    {
        if (bInputEnable_)
        {
            Input.imeCompositionMode = IMECompositionMode.On;
            GUI.skin.textField.fontSize = iFontSize;

            // Screen.width / 2 is integer division. On a 1080x1920 screen the field is 540 wide
            // and 1920 / 18 = 106 high. It sits at x 540 - 270 = 270, centred, and y 1920 / 1.95 ≈
            // 984.6.
            float width = Screen.width / 2;
            float height = Screen.height / 18;
            sInput_ = GUI.TextField(new Rect(Screen.width / 2 - width / 2, Screen.height / 1.95f, width, height), sInput_, 30);
        }
    }

    void OnInputOkBtnClicked()
    {
        DataSave.inst.ClickaudioPlay();

        // When the device reports no connectivity, the fail panel shows a network message and no
        // request is made.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            cFailMsgText_.Text = "Network Error";
            cFailMsgShadow_.Text = "Network Error";
            SetMode(ModeType.eFailMode);

            return;
        }

        string sCoupon = sInput_;

        // Normalization trims spaces, removes dashes and uppercases. For example, " abcd-ef12 "
        // becomes "ABCDEF12".
        sCoupon = sCoupon.TrimStart().TrimEnd().Replace("-", string.Empty).ToUpper();

        // This one literal code shows "DONE." on the fail panel without contacting the server.
        if (sCoupon == "iloveddung50" || sCoupon == "ILOVEDDUNG50")
        {
            cFailMsgText_.Text = "DONE.";
            cFailMsgShadow_.Text = "DONE.";
            SetMode(ModeType.eFailMode);

            return;
        }


        // 인게임용 cheat code
        if (sCoupon.StartsWith("!"))
        {
            bool bSuccess_ = false; // Cheat Code 입력 성공을 구별하기 위한 변수

            // 언어코드 변경
            if (sCoupon.StartsWith("!LANG") && sCoupon.Length == 6)
            {
                int iLangCode;
                // For "!LANG3" the length is 6 and Substring(5, 1) yields "3", so language code 3
                // is stored and the language is reinitialized. "!LANG7", "!LANGX" and any other
                // "!" code leave bSuccess_ false and fall through to the normal server request.
                if (int.TryParse(sCoupon.Substring(5, 1), out iLangCode) && 1 <= iLangCode && iLangCode <= 6)
                {
                    GalsafenDebug.Log("* Change Lang : " + iLangCode);
                    DataSave.inst.iLangCode = iLangCode;
                    DataSave.inst.InitializeLanguage(/* bJapanPlus = */false);
                    bSuccess_ = true;
                }
            }

            if (bSuccess_ == true)
            {
                cFailMsgText_.Text = "DONE.";
                cFailMsgShadow_.Text = "DONE.";
                SetMode(ModeType.eFailMode);

                return;
            }
        }


        // request
        string resonseText = string.Empty;
        string errMsg = string.Empty;

        // The payload carries the normalized code and the device identifier. It is JSON-encoded,
        // then encrypted, then sent as the form field "data".
        Hashtable rData = new Hashtable();
        rData.Add("coupon", sCoupon);
        rData.Add("udid", SystemInfo.deviceUniqueIdentifier);
        
        string jsonData = BraroRa.Utils.EncryptAES(BraroRa.JSON.JsonEncode(rData), true);
        string data = string.Format("data={0}", jsonData);
        print(data);

        // The reply comes back through the ref arguments by the time this call returns, so the
        // click handler waits for the request. A false return shows a connection-failure message.
        if (BraroRa.Utils.ReadWebString("coupon.galsafen",
                                         data,
                                         ref resonseText,
                                         ref errMsg,
                                         /* bSecureMode = */true,
                                         2,
                                         /* timeout = */5000) == false)
        {
            cFailMsgText_.Text = "Network connection failed";
            cFailMsgShadow_.Text = "Network connection failed";
            SetMode(ModeType.eFailMode);

            return;
        }

        Hashtable rJson = BraroRa.JSON.JsonDecode(resonseText) as Hashtable;

        // Convert.ToBoolean on the string accepts "True" or "true". Any other text throws
        // FormatException.
        bool res = System.Convert.ToBoolean(rJson["result"].ToString());
        if (res == true)
        {
            // A "level" key in a successful reply selects the fix path; otherwise the reply is
            // treated as a currency reward.
            if (rJson.ContainsKey("level"))
            {
                DoFixProcess(ref rJson);
            }
            else
            {
                DoCouponProcess(ref rJson);
            }
        }
        else
        {
            // The server's failreason is used as a localization key for the fail message.
            errMsg = rJson["failreason"].ToString();
            cFailMsgText_.Text = BraroRa.Lang.Get(errMsg);
            cFailMsgShadow_.Text = BraroRa.Lang.Get(errMsg);
            print(string.Format("Request Error : {0}", errMsg));

            SetMode(ModeType.eFailMode);
        }
    }

    /// <summary>
    /// Counts which of "ruby" and "gold" the reply contains. For each positive amount it shows an
    /// icon and credits the currency, then switches to the success panel.
    /// </summary>
    void DoCouponProcess(ref Hashtable rJson)
    {
        int iTypeCount = 0;
        int iCashVal = 0;
        int iGoldVal = 0;

        if (rJson.ContainsKey("ruby"))
        {
            ++iTypeCount;
            iCashVal = System.Convert.ToInt32(rJson["ruby"].ToString());
        }
        if (rJson.ContainsKey("gold"))
        {
            ++iTypeCount;
            iGoldVal = System.Convert.ToInt32(rJson["gold"].ToString());
        }


        if (iCashVal > 0)
        {
            cSuccessRubyObject_.SetActive(true);
            // With both keys present, ruby sits at y 1.5 and gold at y -1. With one key, it is
            // centred at y 0. A key present with value 0 still counts toward iTypeCount, so the
            // single visible icon is then offset.
            cSuccessRubyObject_.transform.localPosition = new Vector3(0f, (iTypeCount == 2 ? 1.5f : 0f), 0f);
            cSuccessRubyText_.text = iCashVal.ToString();

            RubyInfo.inst.RubyChange(iCashVal);
        }
        else
        {
            cSuccessRubyObject_.SetActive(false);
        }

        if (iGoldVal > 0)
        {
            cSuccessGoldObject_.SetActive(true);
            cSuccessGoldObject_.transform.localPosition = new Vector3(0f, (iTypeCount == 2 ? -1f : 0f), 0f);
            cSuccessGoldText_.text = iGoldVal.ToString();

            MoneyInfo.inst.MoneyChange(iGoldVal);
        }
        else
        {
            cSuccessGoldObject_.SetActive(false);
        }

        SetMode(ModeType.eSuccessMode);
    }

    void OnInputCancelBtnClicked()
    {
        DataSave.inst.ClickaudioPlay();

        Close();
    }

    void OnSuccessOkBtnClicked()
    {
        DataSave.inst.ClickaudioPlay();

        Close();
    }

    void OnFailOkBtnClicked()
    {
        DataSave.inst.ClickaudioPlay();

        Close();
    }
    
    /// <summary>
    /// Expects "ruby", "gold" and "level" in the reply. It sets the fix flag, shows all three
    /// values, raises saved progress to the given level, credits both currencies and shows the fix
    /// panel.
    /// </summary>
    void DoFixProcess(ref Hashtable rJson)
    {
        DataSave.inst.bFixStuffUsed_ = true;

        int iCashVal = System.Convert.ToInt32(rJson["ruby"].ToString());
        int iGoldVal = System.Convert.ToInt32(rJson["gold"].ToString());
        int iLevelVal = System.Convert.ToInt32(rJson["level"].ToString());

        cFixRubyText_.text = iCashVal.ToString();
        cFixGoldText_.text = iGoldVal.ToString();
        cFixLevelText_.text = iLevelVal.ToString();

        // Progress is only ever raised. If the stored clear level is already at or above
        // iLevelVal, progress is untouched, but rubies and gold are still credited.
        if (DataSave.inst.ClearLevel < iLevelVal)
        {
            DataSave.inst.ClearLevel = iLevelVal;
            PlayerPrefs.SetInt("ClearLevel", iLevelVal);

            // Calls StarAddData(1) once per missing level. For example, with 12 entries and level
            // 15 the loop runs for 13, 14 and 15.
            for (int i = DataSave.inst.StarCount.Count + 1 ; i <= iLevelVal; ++i)
            {
                DataSave.inst.StarAddData(1);
            }


            DataSave.inst.SaveData();


            // Integer division groups levels in tens. Level 25 gives iCount 2, so LockCount is 3
            // and RunwayStage is 2.
            int iCount = iLevelVal / 10;

            UnityEngine.PlayerPrefs.SetInt("LockCount", iCount + 1);
            UnityEngine.PlayerPrefs.SetInt("RunwayStage", iCount);
            UnityEngine.PlayerPrefs.Save();
        }

        RubyInfo.inst.RubyChange(iCashVal);
        MoneyInfo.inst.MoneyChange(iGoldVal);

        SetMode(ModeType.eFixMode);
    }

    /// <summary>
    /// Ends the application instead of closing the popup.
    /// </summary>
    void OnFixOkButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();

        Application.Quit();
        return;
    }

    #endregion
}
