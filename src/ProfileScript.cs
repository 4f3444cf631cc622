/*
 * Drives a profile panel and its child popups under one Unity object. Awake caches children by
 * hierarchy path, hides or zero-scales each panel, and loads the saved face and name. Panels grow
 * in and shrink out with LeanTween, and they are deactivated only in the tween's completion
 * callback, so state changes wait for the animation. A shared popup takes typed text from an
 * immediate-mode field in OnGUI and checks it before it reaches the name label; the profile OK
 * button stores face and name in PlayerPrefs and posts them encrypted. An address popup, reached
 * through a terms popup, edits six fields kept AES-encrypted in PlayerPrefs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using BraroRa;

public class ProfileScript : MonoBehaviour
{
    /// <summary>
    /// Sprite collection set in the inspector. InitFaceIcons points each face entry at it, so
    /// SetFace resolves sprite ids by name inside this collection.
    /// </summary>
    public tk2dSpriteCollectionData DefaultSpriteCollectionData;

    /// <summary>
    /// Picks the prompt shown by OpenPopup and the validation in PopupOkButtonClicked. Only eName
    /// changes profile data, and eBloodType stops OnGUI from drawing the typed text field.
    /// </summary>
    protected enum PopupType
    {
        eNone,
        eID,
        eName,
        eBirthday,
        eAge,
        eBloodType,
    }

    /// <summary>
    /// One selectable face: the collection to draw from, plus the collection and sprite names that
    /// SetFace joins as "collection/sprite" when saving.
    /// </summary>
    protected struct FaceInfo
    {
        public tk2dSpriteCollectionData cCollection_;
        public string sCollectionName_;
        public string sSpriteName_;
    }

    /// <summary>
    /// Type of the popup opened last. OnGUI and PopupOkButtonClicked read it, and closing the popup
    /// does not reset it.
    /// </summary>
    protected PopupType eCurPopupType_ = PopupType.eNone;

    protected GameObject cBlackBack_;
    protected GameObject cNoticeMessage_;
    protected GameObject cOpenButtonObject_;
    protected GameObject cMainObject_;
    protected GameObject cPopupObject_;
    protected GameObject cFaceSelectPopupObject_;

    protected GameObject cButtonFace_;
    protected SysFontText cOkButtonText_;
    protected GameObject cProfileFace_;
    protected SysFontText cNameText_;
    protected string sSelectedFaceCollection_ = "default";
    protected string sSelectedFaceSprite_ = "fc001";
    /// <summary>
    /// Index into cFaceInfoList_ of the face being shown; the left and right buttons wrap it around
    /// the ends of the list.
    /// </summary>
    protected int iSelectedIndex_;
    protected List<FaceInfo> cFaceInfoList_ = new List<FaceInfo>();

    protected GameObject cPopupBlack_;
    protected SysFontText cPopupMessageText_;
    protected TouchScreenKeyboard cKeyboard_;
    /// <summary>
    /// Text buffer shared by the OnGUI text field and BloodTypeSelected. OpenPopup clears it and
    /// PopupOkButtonClicked reads it.
    /// </summary>
    protected string sPopupInput_ = string.Empty;
    protected GameObject cPopupOkButton_;
    protected GameObject cBloodSelector_;
    protected GameObject cMarkerObject_;
    protected GameObject cSelectedFace_;
    /// <summary>
    /// Together with sLastCheckName_, remembers the last name rejected by the curse check, so
    /// resubmitting the same text is refused without calling Lang.CheckCurse again.
    /// </summary>
    protected bool bEnableName_ = true;
    protected string sLastCheckName_ = string.Empty;

    protected GameObject cAddressPopup_;
    protected GameObject cAddressPopupOkBtn_;
    protected GameObject cAddressPopupModifyBtn_;
    /// <summary>
    /// True while the address popup is in edit mode. OnGUI then draws the six text fields, and the
    /// label group cTexts_ is hidden.
    /// </summary>
    protected bool bTextEnable_ = false;
    /// <summary>
    /// Screen rectangles for the address text fields, computed once in Awake from the BoxCollider2D
    /// markers under Rects.
    /// </summary>
    protected Rect cEmailRect_, cNameRect_, cPhoneRect_, cAddress1Rect_, cAddress2Rect_, cPostRect_;
    protected GameObject cTexts_;
    protected SysFontText cAddressEmailText_, cAddressNameText_, cAddressPhoneText_, cAddress1Text_, cAddress2Text_, cAddressPostText_;

    protected string sAddressEmail_ = string.Empty;
    protected string sAddressName_ = string.Empty;
    protected string sAddressPhone_ = string.Empty;
    protected string sAddress1_ = string.Empty;
    protected string sAddress2_ = string.Empty;
    protected string sAddressPost_ = string.Empty;

    protected GameObject cTermsPopup_;

    /// <summary>
    /// Rect and font size for the single popup text field, both derived from the screen size in
    /// Awake.
    /// </summary>
    protected Rect cTextRect_;
    protected int iFontSize_;


    void Awake()
    {
        DataSave.inst.ProfileBoard = gameObject;
        Input.imeCompositionMode = IMECompositionMode.On;

        // The font scales with width and integer division truncates: a 1080-pixel-wide screen
        // gives 1080 / 18 = 60.
        iFontSize_ = Screen.width / 18;

        // The field is half the screen wide and one eighteenth high, centred horizontally, with
        // its top at mid-height. For 1080x1920: fX = 540, fY = 1920 / 18 = 106 after integer
        // division, and the rect starts at x = 540 - 270 = 270, y = 960.
        float fX = Screen.width / 2;
        float fY = Screen.height / 18;

        cTextRect_ = new Rect((Screen.width / 2) - (fX / 2), Screen.height / 2, fX, fY);

        cBlackBack_ = transform.Find("BlackBack").gameObject;
        cBlackBack_.SetActive(false);
        cOpenButtonObject_ = transform.Find("OpenButton").gameObject;
        cMainObject_ = transform.Find("MainObject").gameObject;
        // The address button is shown only when the device language is Korean.
        if(Application.systemLanguage == SystemLanguage.Korean)
        {
            cMainObject_.transform.Find("AddrButton").gameObject.SetActive(true);
        }
        else
        {
            cMainObject_.transform.Find("AddrButton").gameObject.SetActive(false);
        }
        cPopupObject_ = transform.Find("Popup").gameObject;
        cFaceSelectPopupObject_ = transform.Find("FaceSelectPopup").gameObject;

        cMainObject_.transform.Find("Title/Text").GetComponent<SysFontText>().Text = Lang.Get("PROFILE");
        cOkButtonText_ = cMainObject_.transform.Find("OkButton/Message/Text").GetComponent<SysFontText>();
        cOkButtonText_.Text = Lang.Get("OK_BUTTON");
        cNoticeMessage_ = cMainObject_.transform.Find("NoticeMessage").gameObject;
        cNoticeMessage_.transform.Find("Text").GetComponent<SysFontText>().Text = Lang.Get("PROFILE_WARNING");

        cMainObject_.transform.Find("Name/Title/Text").GetComponent<SysFontText>().Text = Lang.Get("PROFILE_NAME");

        cButtonFace_ = transform.Find("OpenButton/FaceImage").gameObject;
        cProfileFace_ = cMainObject_.transform.Find("Picture/Image").gameObject;
        cNameText_ = cMainObject_.transform.Find("Name/Name/Text").GetComponent<SysFontText>();

        cPopupBlack_ = transform.Find("PopupBlack").gameObject;
        cPopupMessageText_ = cPopupObject_.transform.Find("Message/Text").GetComponent<SysFontText>();
        cPopupOkButton_ = cPopupObject_.transform.Find("OkButton").gameObject;
        cBloodSelector_ = cPopupObject_.transform.Find("BloodSelector").gameObject;
        cMarkerObject_ = cPopupObject_.transform.Find("BloodSelector/Marker").gameObject;

        // Panels start at zero scale so the open tweens can grow them to Vector3.one.
        cMainObject_.transform.localScale = Vector3.zero;
        cPopupObject_.transform.localScale = Vector3.zero;
        cFaceSelectPopupObject_.transform.localScale = Vector3.zero;

        // Outside the Store scene the open button's tween is disabled, and
        // ProfileOpenButtonClicked ignores clicks there too.
        if (Application.loadedLevelName != "Store")
        {
            cOpenButtonObject_.GetComponent<tk2dUITweenItem>().enabled = false;
        }

        cAddressPopup_ = transform.Find("AddressPopup").gameObject;
        cAddressPopupModifyBtn_ = cAddressPopup_.transform.Find("ModifyButton").gameObject;
        cAddressPopupOkBtn_ = cAddressPopup_.transform.Find("OkButton").gameObject;

        // Each address field's collider becomes a screen rect, so OnGUI can lay its text field
        // over the matching art.
        cEmailRect_ = Utils.GetScreenRenderRect(cAddressPopup_.transform.Find("Rects/EmailRect").GetComponent<BoxCollider2D>());
        cNameRect_ = Utils.GetScreenRenderRect(cAddressPopup_.transform.Find("Rects/NameRect").GetComponent<BoxCollider2D>());
        cPhoneRect_ = Utils.GetScreenRenderRect(cAddressPopup_.transform.Find("Rects/PhoneRect").GetComponent<BoxCollider2D>());
        cAddress1Rect_ = Utils.GetScreenRenderRect(cAddressPopup_.transform.Find("Rects/Address1Rect").GetComponent<BoxCollider2D>());
        cAddress2Rect_ = Utils.GetScreenRenderRect(cAddressPopup_.transform.Find("Rects/Address2Rect").GetComponent<BoxCollider2D>());
        cPostRect_ = Utils.GetScreenRenderRect(cAddressPopup_.transform.Find("Rects/PostRect").GetComponent<BoxCollider2D>());

        cTexts_ = cAddressPopup_.transform.Find("Texts").gameObject;

        cAddressEmailText_ = cTexts_.transform.Find("EmailText/Text").GetComponent<SysFontText>();
        cAddressNameText_ = cTexts_.transform.Find("NameText/Text").GetComponent<SysFontText>();
        cAddressPhoneText_ = cTexts_.transform.Find("PhoneText/Text").GetComponent<SysFontText>();
        cAddress1Text_ = cTexts_.transform.Find("Address1Text/Text").GetComponent<SysFontText>();
        cAddress2Text_ = cTexts_.transform.Find("Address2Text/Text").GetComponent<SysFontText>();
        cAddressPostText_ = cTexts_.transform.Find("PostText/Text").GetComponent<SysFontText>();

        // The address popup starts closed and in view mode, with Modify shown and OK hidden.
        cAddressPopup_.SetActive(false);
        cAddressPopup_.transform.localScale = Vector3.zero;
        cAddressPopupModifyBtn_.SetActive(true);
        cAddressPopupOkBtn_.SetActive(false);

        cTermsPopup_ = transform.Find("TermsPopup").gameObject;
        cTermsPopup_.SetActive(false);
        cTermsPopup_.transform.localScale = Vector3.zero;

        // Face first, then name, so the open button shows the stored face before the panel is ever
        // opened.
        InitFaceIcons();
        InitProfileInfo();
    }

    /// <summary>
    /// Runs on every GUI event, and at most one branch draws. Both branches are suppressed while
    /// the Option pause object is active. The name popup is checked first, so it wins when both
    /// popups are active.
    /// </summary>
    void OnGUI()
    {
        if (cPopupObject_.activeSelf == true &&
            eCurPopupType_ != PopupType.eBloodType &&
            MonoSingleton<Option>.inst.pause.activeSelf == false)
        {
            GUI.skin.textField.fontSize = iFontSize_;
            // The cap of 10 limits typed names; the OK checks also require at least 3 characters.
            sPopupInput_ = GUI.TextField(cTextRect_, sPopupInput_, 10);
        }
        else if (cAddressPopup_.activeSelf == true &&
            bTextEnable_ == true &&
            MonoSingleton<Option>.inst.pause.activeSelf == false)
        {
            GUI.skin.textField.fontSize = iFontSize_;
            // Per-field caps are 40 for email and both address lines, and 20 for name, phone and
            // post code. The fields write straight into the strings that SaveAddressInfo stores.
            sAddressEmail_ = GUI.TextField(cEmailRect_, sAddressEmail_, 40);
            sAddressName_ = GUI.TextField(cNameRect_, sAddressName_, 20);
            sAddressPhone_ = GUI.TextField(cPhoneRect_, sAddressPhone_, 20);
            sAddress1_ = GUI.TextField(cAddress1Rect_, sAddress1_, 40);
            sAddress2_ = GUI.TextField(cAddress2Rect_, sAddress2_, 40);
            sAddressPost_ = GUI.TextField(cPostRect_, sAddressPost_, 20);
        }
    }

    #region Profile Main
    /// <summary>
    /// Opening is allowed only in the Store scene, and only while the store's mission board is
    /// hidden.
    /// </summary>
    void ProfileOpenButtonClicked()
    {
        if (Application.loadedLevelName != "Store" || MonoSingleton<StoreManager>.inst.MissionBoard.activeSelf == true)
        {
            return;
        }

        DataSave.inst.ClickaudioPlay();
        OpenProfile();
    }

    void ProfileOkButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();
        if (cNameText_.Text.Length < 3)
        {
            // Popup 이름을 입력해주세요.
            OpenPopup(PopupType.eName);
            return;
        }

        // Saving writes PlayerPrefs and sends the update before the close tween starts.
        SaveProfileInfo();
        CloseProfile();
    }

    void ProfileCloseButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();
        CloseProfile();
    }

    /// <summary>
    /// Closes one layer per call, checked in this order: name popup, address popup, terms popup,
    /// then the profile panel itself.
    /// </summary>
    public void BackButtonClicked()
    {
        if (cPopupObject_.activeSelf == true)
        {
            PopupCloseButtonClicked();
        }
        else if(cAddressPopup_.activeSelf == true)
        {
            AddressPopupCloseButtonClicked();
        }
        else if(cTermsPopup_.activeSelf == true)
        {
            TermsPopupCancelButtonClicked();
        }
        else
        {
            ProfileCloseButtonClicked();
        }
    }

    /// <summary>
    /// Reloads the saved face and, when one is stored, the saved name, so changes closed without OK
    /// are replaced on reopen.
    /// </summary>
    public void OpenProfile()
    {
        InitFaceIcons();
        InitProfileInfo();

        // Once a face has been saved the arrow buttons are hidden. Likewise, a saved name disables
        // the name item's tk2dUIItem so the name popup can't be opened from it.
        if (PlayerPrefs.GetInt("ProfileFaceSet") == 1)
        {
            cMainObject_.transform.Find("Picture/LBUTTON").gameObject.SetActive(false);
            cMainObject_.transform.Find("Picture/RBUTTON").gameObject.SetActive(false);
        }
        else
        {
            cMainObject_.transform.Find("Picture/LBUTTON").gameObject.SetActive(true);
            cMainObject_.transform.Find("Picture/RBUTTON").gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("ProfileNameSet") == 1)
        {
            cMainObject_.transform.Find("Name").GetComponent<tk2dUIItem>().enabled = false;
        }
        else
        {
            cMainObject_.transform.Find("Name").GetComponent<tk2dUIItem>().enabled = true;
        }

        cBlackBack_.SetActive(true);
        cMainObject_.SetActive(true);

        // setUseEstimatedTime runs the tween on real time, so it still plays while the time scale
        // is zero.
        LTDescr detail = LeanTween.scale(cMainObject_, Vector3.one, 0.3f);
        detail.setEase(LeanTweenType.easeOutBack);
        detail.setUseEstimatedTime(true);
    }

    /// <summary>
    /// The backdrop goes off at once, but the panel is deactivated only in onComplete, after it has
    /// shrunk to zero.
    /// </summary>
    void CloseProfile()
    {
        cBlackBack_.SetActive(false);

        LTDescr detail = LeanTween.scale(cMainObject_, Vector3.zero, 0.3f);
        detail.setEase(LeanTweenType.easeInBack);
        detail.setUseEstimatedTime(true);
        detail.onComplete += () =>
        {
            cMainObject_.SetActive(false);
        };
    }

    /// <summary>
    /// The stored name is Base64Url text of UTF-8 bytes, and a value that fails to decode shows
    /// "Unknown". With nothing stored, the label keeps its current text.
    /// </summary>
    void InitProfileInfo()
    {
        string sName = PlayerPrefs.GetString("ProfileName");
        if( sName != string.Empty )
        {
            try
            {
                cNameText_.Text = System.Text.Encoding.UTF8.GetString(Utils.Base64UrlDecode(sName));
            }
            catch
            {
                cNameText_.Text = "Unknown";
            }
        }
    }

    void SaveProfileInfo()
    {
        // These writes come first so the two PlayerPrefs reads below see the new values; their
        // defaults apply only when nothing is stored.
        SetFace(true);
        SetName();

        Hashtable sendTable = new Hashtable();
        sendTable["type"] = "updateproperty";
        sendTable["UDID"] = SystemInfo.deviceUniqueIdentifier;

        string sName = PlayerPrefs.GetString("ProfileName", Utils.Base64UrlEncode(Encoding.UTF8.GetBytes("Unknown")));
        string sFace = PlayerPrefs.GetString("ProfileFace", "default/fc001");
        // Property joins the encoded name and the face code with a comma. Base64Url text has no
        // comma, so the first comma separates them. For example, "abc" encodes to "YWJj", giving
        // "YWJj,default/fc003".
        sendTable.Add("Property", string.Format("{0},{1}", sName, sFace));

        // The JSON table is AES-encrypted and sent as the form value data. No callback is passed,
        // so the result is not checked here.
        string postString = string.Format("data={0}", Utils.EncryptAES(JSON.JsonEncode(sendTable), true));
        Utils.PostAsync("galsafen", postString, true, 2000, null);
    }

    /// <summary>
    /// Returns without change while cSelectedFace_ is null. Otherwise it copies that object's
    /// collection and sprite id to the panel picture and to the open-button face.
    /// </summary>
    void SetProfileFace()
    {
        if(cSelectedFace_ == null)
        {
            return;
        }

        tk2dSprite sprite = cSelectedFace_.GetComponent<tk2dSprite>();
        cProfileFace_.GetComponent<tk2dSprite>().SetSprite(sprite.Collection, sprite.spriteId);
        cButtonFace_.GetComponent<tk2dClippedSprite>().SetSprite(sprite.Collection, sprite.spriteId);
    }

    /// <summary>
    /// Wraps around: at index 0 it moves to Count - 1, so with 10 entries it goes from 0 to 9.
    /// </summary>
    void FaceLeftButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();
        if (iSelectedIndex_ <= 0)
        {
            iSelectedIndex_ = cFaceInfoList_.Count - 1;
        }
        else
        {
            iSelectedIndex_--;
        }
        SetFace();
    }

    /// <summary>
    /// At the last index it wraps back to 0; with 10 entries, 9 goes to 0.
    /// </summary>
    void FaceRightButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();
        if (iSelectedIndex_ >= (cFaceInfoList_.Count - 1))
        {
            iSelectedIndex_ = 0;
        }
        else
        {
            iSelectedIndex_++;
        }
        SetFace();
    }

    /// <summary>
    /// Shows the selected entry on both face images, resolving the sprite id by name. Only with
    /// bUpdate does it save the choice as "collection/sprite" and set ProfileFaceSet, which hides
    /// the arrows the next time the panel opens.
    /// </summary>
    void SetFace(bool bUpdate = false)
    {
        FaceInfo sFaceInfo = cFaceInfoList_[iSelectedIndex_];

        cProfileFace_.GetComponent<tk2dSprite>().SetSprite(sFaceInfo.cCollection_, sFaceInfo.cCollection_.GetSpriteIdByName(sFaceInfo.sSpriteName_));
        cButtonFace_.GetComponent<tk2dClippedSprite>().SetSprite(sFaceInfo.cCollection_, sFaceInfo.cCollection_.GetSpriteIdByName(sFaceInfo.sSpriteName_));

        if(bUpdate == true)
        {
            string sCode = string.Format("{0}/{1}", sFaceInfo.sCollectionName_, sFaceInfo.sSpriteName_);
            PlayerPrefs.SetString("ProfileFace", sCode);
            PlayerPrefs.SetInt("ProfileFaceSet", 1);
        }
    }

    /// <summary>
    /// Stored as Base64Url of the UTF-8 bytes, the form InitProfileInfo decodes. Setting
    /// ProfileNameSet disables the name item on later opens.
    /// </summary>
    void SetName()
    {
        string sEncoded = Utils.Base64UrlEncode(Encoding.UTF8.GetBytes(cNameText_.Text));
        PlayerPrefs.SetString("ProfileName", sEncoded);
        PlayerPrefs.SetInt("ProfileNameSet", 1);
    }

    #endregion

    #region Popup

    void IDPopupButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();
        OpenPopup(PopupType.eID);
    }

    void NamePopupButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();
        OpenPopup(PopupType.eName);
    }

    void BirthdayPopupButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();
        OpenPopup(PopupType.eBirthday);
    }

    void AgePopupButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();
        OpenPopup(PopupType.eAge);
    }

    void BloodTypeButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();
        OpenPopup(PopupType.eBloodType);
    }

    /// <summary>
    /// The tapped item's object name becomes the popup input, and the marker moves to that item's
    /// local position passed through pXZ(2.5f, -2f).
    /// </summary>
    void BloodTypeSelected(tk2dUIItem cObject)
    {
        DataSave.inst.ClickaudioPlay();
        cMarkerObject_.SetActive(true);
        cMarkerObject_.transform.localPosition = cObject.transform.localPosition.pXZ(2.5f, -2f);

        sPopupInput_ = cObject.name;
    }

    /// <summary>
    /// Resets the blood selector, the marker and the input buffer before choosing the prompt, so
    /// each opening starts empty.
    /// </summary>
    void OpenPopup(PopupType eType)
    {
        cPopupBlack_.SetActive(true);
        cPopupObject_.SetActive(true);
        cBloodSelector_.SetActive(false);
        cMarkerObject_.SetActive(false);

        eCurPopupType_ = eType;
        sPopupInput_ = string.Empty;

        switch (eType)
        {
            case PopupType.eID:
                cPopupMessageText_.Text = "请输入ID";
                break;
            case PopupType.eName:
                cPopupMessageText_.Text = Lang.Get("PROFILE_ENTER_NAME");
                break;
            case PopupType.eBirthday:
                cPopupMessageText_.Text = "请输入生日";
                break;
            case PopupType.eAge:
                cPopupMessageText_.Text = "请输入年龄";
                break;
            case PopupType.eBloodType:
                cPopupMessageText_.Text = "请进入血型";
                cBloodSelector_.SetActive(true);

                string sBloodType = string.Empty;
                if (sBloodType != string.Empty)
                {
                    sPopupInput_ = sBloodType;

                    Transform markTransform = cBloodSelector_.transform.Find(sBloodType);

                    cMarkerObject_.SetActive(true);
                    cMarkerObject_.transform.localPosition = markTransform.localPosition.pXZ(2.5f, -2f);
                }
                break;
            default:
                Debug.Log("Invalid PopupType");
                return;
        }

        // The scale-in starts only after the prompt text and selector state are set.
        LTDescr descr = LeanTween.scale(cPopupObject_, Vector3.one, 0.3f);
        descr.setEase(LeanTweenType.easeOutBack);
        descr.setUseEstimatedTime(true);
    }

    /// <summary>
    /// The backdrop and popup are switched off only once the scale-out completes; eCurPopupType_
    /// keeps its value.
    /// </summary>
    void ClosePopup()
    {
        LTDescr descr = LeanTween.scale(cPopupObject_, Vector3.zero, 0.3f);
        descr.setEase(LeanTweenType.easeInBack);
        descr.setUseEstimatedTime(true);
        descr.onComplete += () =>
        {
            cPopupObject_.SetActive(false);
            cPopupBlack_.SetActive(false);
        };
    }

    /// <summary>
    /// Only eName validates and applies input; the other types just close. For eName the checks run
    /// in order: fewer than three characters, the same text that last failed the curse check, then
    /// Lang.CheckCurse, which takes the input by ref. A name that passes goes only to the label and
    /// is saved when the profile OK button is pressed.
    /// </summary>
    void PopupOkButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();
        switch (eCurPopupType_)
        {
            case PopupType.eID:

                break;
            case PopupType.eName:
                if (sPopupInput_.Length < 3)
                {
                    cPopupMessageText_.Text = Lang.Get("PROFILE_SHORT_NAME");
                    return;
                }
                else if (bEnableName_ == false && sLastCheckName_ == sPopupInput_)
                {
                    cPopupMessageText_.Text = Lang.Get("PROFILE_INVALID_NAME");
                    return;
                }
                else if (Lang.CheckCurse(ref sPopupInput_) == true)
                {
                    // Stores the text as it is after CheckCurse, since the call received it by
                    // ref.
                    bEnableName_ = false;
                    sLastCheckName_ = sPopupInput_;
                    cPopupMessageText_.Text = Lang.Get("PROFILE_INVALID_NAME");
                    return;
                }
                cNameText_.Text = sPopupInput_;

                break;
            case PopupType.eBirthday:

                break;
            case PopupType.eAge:

                break;
            case PopupType.eBloodType:

                break;
            default:
                break;
        }
        ClosePopup();
    }

    void PopupCloseButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();
        ClosePopup();
    }
    #endregion

    #region Address_Popup

    /// <summary>
    /// Reads the saved "collection/sprite" code; a missing code, or one without "fc", falls back to
    /// default/fc001. It then builds entries fc001 to fc010 in the default collection and selects
    /// the one matching the saved code. For example, "default/fc007" selects i = 6.
    /// </summary>
    void InitFaceIcons()
    {
        int i = 0;
        string sCollectionName = string.Empty;
        string sSpriteName = string.Empty;

        string sCode = PlayerPrefs.GetString("ProfileFace");
        if(sCode == string.Empty || sCode.Contains("fc") == false)
        {
            sCollectionName = "default";
            sSpriteName = "fc001";
        }
        else
        {
            string[] sCodes = sCode.Split('/');
            sCollectionName = sCodes[0];
            sSpriteName = sCodes[1];
        }

        for (int iSprite = 0; iSprite < 10; iSprite++)
        {
            // The format pads to three digits: iSprite 0 gives fc001 and 9 gives fc010.
            string sSprite = string.Format("fc{0:000}", iSprite + 1);

            FaceInfo sInfo = new FaceInfo();
            sInfo.cCollection_ = DefaultSpriteCollectionData;
            sInfo.sCollectionName_ = "default";
            sInfo.sSpriteName_ = sSprite;
            cFaceInfoList_.Add(sInfo);
            // The index is set only for a default-collection match; otherwise iSelectedIndex_
            // keeps its previous value.
            if (sCollectionName == "default" && sSpriteName == sSprite)
            {
                iSelectedIndex_ = i;
            }
            i++;
        }

        SetFace();
    }

    /// <summary>
    /// On Korean-language devices, loads the stored address. Each address line longer than 15
    /// characters is cut to its first 15 plus "...", so a 20-character line becomes 15 characters
    /// followed by "...".
    /// </summary>
    void InitAddressInfo()
    {
        if (Application.systemLanguage == SystemLanguage.Korean)
        {
            LoadAddressInfo();

            string sAddress1 = sAddress1_.Length > 15 ? string.Format("{0}...", sAddress1_.Substring(0, 15)) : sAddress1_;
            string sAddress2 = sAddress2_.Length > 15 ? string.Format("{0}...", sAddress2_.Substring(0, 15)) : sAddress2_;
        }
    }

    /// <summary>
    /// The stored value is AES-encrypted JSON with six string keys. When nothing is stored, all six
    /// fields are cleared. Either way the labels are refreshed afterwards.
    /// </summary>
    void LoadAddressInfo()
    {
        string sEncrypted = PlayerPrefs.GetString("AddressInfo");
        if (sEncrypted != string.Empty)
        {
            string sDecrypted = Utils.DecryptAES(sEncrypted);
            Hashtable cTable = JSON.JsonDecode(sDecrypted) as Hashtable;

            sAddressEmail_ = cTable["email"].ToString();
            sAddressName_ = cTable["name"].ToString();
            sAddressPhone_ = cTable["phone"].ToString();
            sAddress1_ = cTable["address1"].ToString();
            sAddress2_ = cTable["address2"].ToString();
            sAddressPost_ = cTable["post"].ToString();
        }
        else
        {
            sAddressEmail_ = string.Empty;
            sAddressName_ = string.Empty;
            sAddressPhone_ = string.Empty;
            sAddress1_ = string.Empty;
            sAddress2_ = string.Empty;
            sAddressPost_ = string.Empty;
        }

        ApplyAddressTexts();
    }

    /// <summary>
    /// Inverse of LoadAddressInfo: packs the six fields under the same keys, encrypts the JSON,
    /// stores it under AddressInfo, then refreshes the labels.
    /// </summary>
    void SaveAddressInfo()
    {
        Hashtable cTable = new Hashtable();
        cTable["email"] = sAddressEmail_;
        cTable["name"] = sAddressName_;
        cTable["phone"] = sAddressPhone_;
        cTable["address1"] = sAddress1_;
        cTable["address2"] = sAddress2_;
        cTable["post"] = sAddressPost_;

        PlayerPrefs.SetString("AddressInfo", Utils.EncryptAES(JSON.JsonEncode(cTable), true));

        ApplyAddressTexts();
    }

    void ApplyAddressTexts()
    {
        cAddressEmailText_.Text = sAddressEmail_;
        cAddressNameText_.Text = sAddressName_;
        cAddressPhoneText_.Text = sAddressPhone_;
        cAddress1Text_.Text = sAddress1_;
        cAddress2Text_.Text = sAddress2_;
        cAddressPostText_.Text = sAddressPost_;
    }

    /// <summary>
    /// Until the terms have been accepted, the terms popup opens instead. Accepting them opens the
    /// address popup from CloseTermsPopup's completion callback.
    /// </summary>
    void AddressPopupButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();
        if(PlayerPrefs.GetInt("AgreeWithTerms") == 0)
        {
            OpenTermsPopup();
            return;
        }

        LoadAddressInfo();

        OpenAddressPopup();
    }

    /// <summary>
    /// One button toggles the mode. In view mode it enters edit mode, hiding the labels so OnGUI's
    /// fields take their place. In edit mode it saves and returns to view mode.
    /// </summary>
    void AddressPopupOkButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();
        if (bTextEnable_ == true)
        {
            bTextEnable_ = false;
            cTexts_.SetActive(true);
            SaveAddressInfo();

            cAddressPopupModifyBtn_.SetActive(true);
            cAddressPopupOkBtn_.SetActive(false);
        }
        else
        {
            bTextEnable_ = true;
            cTexts_.SetActive(false);

            cAddressPopupModifyBtn_.SetActive(false);
            cAddressPopupOkBtn_.SetActive(true);
        }
    }

    void AddressPopupCloseButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();
        CloseAddressPopup();
    }

    /// <summary>
    /// Always opens in view mode, showing the stored labels rather than the edit fields.
    /// </summary>
    void OpenAddressPopup()
    {
        bTextEnable_ = false;
        cTexts_.SetActive(true);

        cAddressPopupModifyBtn_.SetActive(true);
        cAddressPopupOkBtn_.SetActive(false);

        cPopupBlack_.SetActive(true);
        cAddressPopup_.SetActive(true);

        LTDescr descr = LeanTween.scale(cAddressPopup_, Vector3.one, 0.3f);
        descr.setEase(LeanTweenType.easeOutBack);
        descr.setUseEstimatedTime(true);
        descr.onComplete += () =>
        {

        };
    }

    void CloseAddressPopup()
    {
        // Leaving edit mode at once stops OnGUI from drawing the fields during the scale-out.
        // Unsaved edits stay in the fields until the next LoadAddressInfo.
        bTextEnable_ = false;
        LTDescr descr = LeanTween.scale(cAddressPopup_, Vector3.zero, 0.3f);
        descr.setEase(LeanTweenType.easeInBack);
        descr.setUseEstimatedTime(true);
        descr.onComplete += () =>
        {
            cAddressPopup_.SetActive(false);
            cPopupBlack_.SetActive(false);
        };
    }
    #endregion

    #region Terms_Popup
    void OpenTermsPopup()
    {
        // Resets the scroll to the top on every opening, without firing scroll events.
        cTermsPopup_.transform.Find("ScrollArea").GetComponent<tk2dUIScrollableArea>().SetScrollPercentWithoutEvent(0f);
        cPopupBlack_.SetActive(true);
        cTermsPopup_.SetActive(true);

        LTDescr descr = LeanTween.scale(cTermsPopup_, Vector3.one, 0.3f);
        descr.setEase(LeanTweenType.easeOutBack);
        descr.setUseEstimatedTime(true);
    }

    /// <summary>
    /// When bOpenAddressPopup is set, the address popup opens only after the terms popup has
    /// finished shrinking. The shared backdrop goes off in the callback and OpenAddressPopup turns
    /// it back on.
    /// </summary>
    void CloseTermsPopup(bool bOpenAddressPopup)
    {
        LTDescr descr = LeanTween.scale(cTermsPopup_, Vector3.zero, 0.3f);
        descr.setEase(LeanTweenType.easeInBack);
        descr.setUseEstimatedTime(true);
        descr.onComplete += () =>
        {
            cTermsPopup_.SetActive(false);
            cPopupBlack_.SetActive(false);

            if(bOpenAddressPopup == true)
            {
                OpenAddressPopup();
            }
        };
    }

    void TermsPopupOkButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();
        // Acceptance is stored before closing, so later address clicks skip the terms.
        PlayerPrefs.SetInt("AgreeWithTerms", 1);

        CloseTermsPopup(true);
    }

    /// <summary>
    /// Cancel leaves AgreeWithTerms unset, so the terms appear again the next time the address
    /// button is pressed.
    /// </summary>
    void TermsPopupCancelButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();

        CloseTermsPopup(false);
    }
    #endregion
}
