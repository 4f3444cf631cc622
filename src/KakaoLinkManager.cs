/*
 * Runs a modal pop-up that offers a download link. Start registers the board on DataSave, caches
 * the panel and black backdrop, wires the EXIT and Downlink buttons, and hides both objects.
 * OpenPopup shows them and scales the panel in. ClosePopup scales it out and hides both once the
 * tween ends.
 */
using UnityEngine;

public class KakaoLinkManager : MonoBehaviour
{
    //멤버필드
    private GameObject _MainObject;
    private GameObject _BlackBack;

    private tk2dUIItem _EXITButton;
    private tk2dUIItem _DownLink;
    
    /// <summary>
    /// Static, so all instances share one flag. Only OpenPopup writes it, and once it is true,
    /// OpenPopup returns at once.
    /// </summary>
    protected static bool _bShow = false;

    void Start()
    {
        MonoSingleton<DataSave>.inst.KakaoLinkBoard = this.gameObject;
         
        _MainObject = transform.FindChild("MainObject").gameObject;
        _BlackBack = transform.FindChild("BlackBack").gameObject;
        
        _EXITButton = _MainObject.transform.FindChild("EXIT").GetComponent<tk2dUIItem>();
        _EXITButton.OnClick += ClosePopup;

        _DownLink = _MainObject.transform.FindChild("Downlink").GetComponent<tk2dUIItem>();
        _DownLink.OnClick += Go_DownLoad;

        _MainObject.SetActive(false);
        _BlackBack.SetActive(false);
    }

    private void Go_DownLoad()
    {
        // Opens a fixed external store page.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.zenlalix.manukabee");
    }

    public void ClosePopup()
    {
        var cTween = LeanTween.scale(_MainObject, Vector3.zero, 0.3f);
        cTween.setEase(LeanTweenType.easeInBack);
        cTween.setUseEstimatedTime(true);

        System.Action cCallback = () =>
        {
            _BlackBack.SetActive(false);
            _MainObject.SetActive(false);
        };

        cTween.onComplete += cCallback;

       
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
    }

    public void OpenPopup()
    {
        if (_bShow)
        {
            return;
        }

        
        // Reset to zero so the scale-up starts from nothing on each open.
        _MainObject.transform.localScale = Vector3.zero;

        _MainObject.SetActive(true);
        _BlackBack.SetActive(true);
        _bShow = true;

        var cTween = LeanTween.scale(_MainObject, Vector3.one, 0.3f);
        cTween.setEase(LeanTweenType.easeOutBack);
        cTween.setUseEstimatedTime(true);

        MonoSingleton<DataSave>.inst.ClickaudioPlay();
    }


}
