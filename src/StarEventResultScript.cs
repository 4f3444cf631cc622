/*
 * Shows a star event result popup once per run for a ranked player, and a separate notice popup
 * when the stored ticket record holds fewer tickets than its prize keys call for. Awake finds the
 * child objects by path and hides them at zero scale, so Do must run after Awake. Progress
 * persists in PlayerPrefs: one flag switches later popups to two buttons, one stops the popup for
 * good, and one stops the ticket check.
 */
using UnityEngine;
using System.Collections;
using System;

public class StarEventResultScript : MonoBehaviour 
{
    protected GameObject cMainObject_ ;
    protected GameObject cBlackBack_ ;
    protected SysFontText cMessage_ ;
    protected GameObject cButton_ ;
    protected GameObject cButton2_ ;
	/// <summary>
	/// Static, so once Do shows the popup this stays false for the rest of the process, and no
	/// instance shows it again in that run.
	/// </summary>
	protected static bool bFirstTime_ = true ;
    
	protected GameObject cNoticePopup_ ;
	protected GameObject cNoticeBack_ ;
	
	void Awake()
	{
        cMainObject_ = this.transform.Find("MainObject").gameObject ;
        cMainObject_.SetActive(false) ;
        cMainObject_.transform.localScale = Vector3.zero ;
        cBlackBack_ = this.transform.Find("BlackBack").gameObject ;
        cBlackBack_.SetActive(false) ;
        cMessage_ = this.transform.Find("MainObject/Message/Text").GetComponent<SysFontText>() ;
        cButton_ = this.transform.Find("MainObject/Button").gameObject ;
        cButton2_ = this.transform.Find("MainObject/Button2").gameObject ;

		cNoticePopup_ = this.transform.Find("NoticePopup").gameObject ;
		cNoticePopup_.transform.localScale = Vector3.zero ;
		cNoticePopup_.SetActive(false);

		cNoticeBack_ = this.transform.Find("NoticeBlackBack").gameObject ;
		cNoticeBack_.SetActive(false) ;
	}

    public void Do()
    {
		// Runs before the early return, so the ticket notice can appear even when the result popup
		// is skipped.
		CheckUseLotteryTicket() ;

        if( DataSave.inst.iStarEventRank_ == 0 ||
            bFirstTime_ == false || PlayerPrefs.GetInt("StarEventResultComplete", 0) == 1)
        {
            return ;
        }

        // Until StarEventResultClicked is set, only cButton_ shows, centered; afterwards cButton_
        // and cButton2_ sit side by side at x = -4.5 and 4.5.
        if( PlayerPrefs.GetInt("StarEventResultClicked", 0) == 0 )
        {
            cButton_.transform.localPosition = new Vector3(0.0f, -3.5f, -0.5f);
            cButton_.SetActive(true) ;
            cButton2_.SetActive(false) ;
        }
        else
        {
            cButton_.transform.localPosition = new Vector3(-4.5f, -3.5f, -0.5f);
            cButton2_.transform.localPosition = new Vector3(4.5f, -3.5f, -0.5f);
            cButton_.SetActive(true) ;
            cButton2_.SetActive(true) ;
        }        

        bFirstTime_ = false ;
        cMessage_.Text = string.Format("별 상위랭킹 이벤트\n{0} 등을 축하합니다!!\n아래의 버튼을 눌러서\n배송정보를 입력해 주세요.\n(5/25 까지 입력 바랍니다.)", DataSave.inst.iStarEventRank_) ;
        cMainObject_.SetActive(true) ;
        cBlackBack_.SetActive(true) ;
        // setUseEstimatedTime makes the tween run on real time rather than scaled time, so the
        // popup still opens while the time scale is 0.
        LTDescr _iTweener = LeanTween.scale(cMainObject_, Vector3.one, 0.3f) ;
        _iTweener.setEase(LeanTweenType.easeOutBack) ;
        _iTweener.setUseEstimatedTime(true);
    }

	private void CheckUseLotteryTicket()
	{
        if (PlayerPrefs.GetInt("StarEventResultNotice", 0) == 1)
            return ;

		string _strTicketInfo = PlayerPrefs.GetString("StarTicketInfo", string.Empty);
		if( _strTicketInfo == string.Empty )
			return ;

		Hashtable _kTicketHash = BraroRa.JSON.JsonDecode(_strTicketInfo) as Hashtable ;
		
		// Counts the prize keys present in the stored JSON and compares that with its Count value.
		// With 400P, 600P and 800P present and Count 2, 2 < 3 and the notice opens.
		int _iRequeryTicket = 0 ;
		if (_kTicketHash.ContainsKey("400P"))
			_iRequeryTicket++ ;
		if (_kTicketHash.ContainsKey("600P"))
			_iRequeryTicket++ ;
		if (_kTicketHash.ContainsKey("800P"))
			_iRequeryTicket++ ;
		if (_kTicketHash.ContainsKey("1000P"))
			_iRequeryTicket++ ;
		if (_kTicketHash.ContainsKey("1200P"))
			_iRequeryTicket++ ;
		
		int _iCurrentTicket = Convert.ToInt32(_kTicketHash["Count"].ToString());
		
		GalsafenDebug.Log(string.Format("GainTicket {0} , Cur Ticket {1}", _iRequeryTicket, _iCurrentTicket));

		if ( _iCurrentTicket < _iRequeryTicket )
		{
			cBlackBack_.SetActive(true);
			cNoticePopup_.SetActive(true);			
			LTDescr _iTweener = LeanTween.scale(cNoticePopup_, Vector3.one, 0.3f) ;
			_iTweener.setEase(LeanTweenType.easeOutBack) ;
			_iTweener.setUseEstimatedTime(true);
		}
	}
    /// <summary>
    /// Records the click so the next Do shows both buttons, then opens the event page with the
    /// player's event code.
    /// </summary>
    private void OnClickLinkButton()
    {
        DataSave.inst.ClickaudioPlay();

        PlayerPrefs.SetInt("StarEventResultClicked", 1) ;
        string _strLink = string.Format("http://event.example/event1503.aspx?code={0}", DataSave.inst.sStartEventCode_) ;
        Application.OpenURL(_strLink);
    }

    private void OnCompleteButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();

        // Persisting this flag makes every later Do return before showing the popup.
        PlayerPrefs.SetInt("StarEventResultComplete", 1) ;
        cBlackBack_.SetActive(false) ;
        LTDescr _iTweener = LeanTween.scale(cMainObject_, Vector3.zero, 0.3f) ;
        _iTweener.setEase(LeanTweenType.easeInBack) ;
        _iTweener.setUseEstimatedTime(true);
        _iTweener.onComplete = () => { cMainObject_.SetActive(false) ; };
    }

    /// <summary>
    /// Hides the popup without saving any flag; only the static bFirstTime_ keeps it from
    /// reappearing in this run.
    /// </summary>
    private void CloseButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();

        cBlackBack_.SetActive(false) ;
        LTDescr _iTweener = LeanTween.scale(cMainObject_, Vector3.zero, 0.3f) ;
        _iTweener.setEase(LeanTweenType.easeInBack);
        _iTweener.setUseEstimatedTime(true);
        _iTweener.onComplete = () => { cMainObject_.SetActive(false) ; };
    }

	private void NoticePopupOKButtonClicked()
	{
        DataSave.inst.ClickaudioPlay();

        PlayerPrefs.SetInt("StarEventResultNotice", 1) ;
        // The black back is shared with the result popup, so it is only hidden when that popup is
        // not showing.
        if (cMainObject_.activeSelf == false)
		    cBlackBack_.SetActive(false);

		LTDescr _iTweener = LeanTween.scale(cNoticePopup_, Vector3.zero, 0.3f) ;
		_iTweener.setEase(LeanTweenType.easeInBack);
		_iTweener.setUseEstimatedTime(true);

		_iTweener.onComplete = () => { 
			cNoticePopup_.SetActive(false);
			cNoticeBack_.SetActive(false);
		};
	}
}
