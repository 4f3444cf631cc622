/*
 * Runs the in-game options panel and its pause state. It syncs the sound and push toggles with the
 * DataSave flags and PlayerPrefs, and it freezes or resumes play through Time.timeScale.
 * Btn_Option is the main entry point and picks one of three outcomes: open the board and freeze
 * play, stay frozen while a Help or Credit overlay exists, or close and resume. Opening and
 * closing animate the child buttons with LeanTween, and closing hides OptionBoard when the tweens
 * complete. Leaving for the Store shows Loading, which also blocks Btn_Option and Btn_Stop until
 * the scene loads.
 */
using UnityEngine;
using System.Collections;

public class Option : MonoSingleton<Option>
{
	public GameObject Black;
	public GameObject OptionBtn;
	public GameObject OptionBoard;
	public GameObject NewOptionBoard;
	public AudioSource BG;
	public AudioSource tk2dAudio;
	public GameObject PUSH_X;
	public GameObject BG_X;
	public GameObject SBG_X;
	public GameObject NewBG_X;
	public GameObject NewSBG_X;
	public GameObject Loading;
	public GameObject pause;
	public GameObject DDUNG;
	public GameObject INITText;

	public bool bUseNewOption_ = true;
	public float fSubOptionTime_ = 0.2f;
	public float fSubOptionDelay_;

	/// <summary>
	/// Holds the scene load started by StartLoading.
	/// </summary>
	AsyncOperation async;

	/// <summary>
	/// Cleared in OnEnable and set in Btn_Back.
	/// </summary>
	bool backKey;

	void Awake()
	{
        MonoSingleton<AdmobManager>.inst.BannerReset();

		//iOS・Android 언어 텍스트에 문제 있어서 임시 처리
		if (INITText == null && transform.FindChild("SysFontObject") != null)
		{
			INITText = transform.FindChild("SysFontObject").gameObject;		
		}

		if (INITText != null)
		{
			SysFontText sysFont = INITText.transform.FindChild("Text").GetComponent<SysFontText>();
			sysFont.Text = BraroRa.Lang.Get("INITIALIZE");
			INITText.transform.localPosition = new Vector3(0,-26,0);
		}
        	//임시 처리 끝

		if(Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
		{
			// In the two game scenes, the Replay button inside DDUNG is wired to
			// GameManager1.ResetBoardOn.
			DDUNG.transform.FindChild("ReplayBtn").GetComponent<tk2dUIItem>().OnClick += MonoSingleton<GameManager1>.inst.ResetBoardOn;
		}
	}
	
	void OnEnable ()
	{
        backKey = false;
		
		System.GC.Collect();
		
		// Each DataSave flag set to true means muted or off: the X icons are shown and the volume
		// is 0. When the flags are false, the volumes are restored to 1.
		if (MonoSingleton<DataSave>.inst.b_SBGX == true) {
			SBG_X.SetActive (true);
			NewSBG_X.SetActive(true);
			tk2dAudio.volume = 0f;
		} else {
			SBG_X.SetActive (false);
			NewSBG_X.SetActive(false);
			tk2dAudio.volume = 1f;
		}

		if (MonoSingleton<DataSave>.inst.b_BGX == true) {
			BG_X.SetActive (true);
			NewBG_X.SetActive(true);
			BG.volume = 0f;
		} else {
			BG_X.SetActive (false);
			NewBG_X.SetActive(false);
			BG.volume = 1f;
			// Background music is started only when it is not muted.
			BG.audio.Play ();
		}

		if (MonoSingleton<DataSave>.inst.b_PUSHX == true) {
			PUSH_X.SetActive (true);
		} else {
			PUSH_X.SetActive (false);
		}
    }
    
	public void Btn_Option()
	{
		if(Loading.activeSelf)
		{
			return;
		}
	
		// Opens only when the board and pause are both hidden and play is running. After Btn_Stop
		// in a non-game scene, pause is active and timeScale is 0, so a press falls through to the
		// last branch and resumes play.
		if (!OptionBoard.activeSelf && !pause.activeSelf && Time.timeScale == 1f) {
			Black.SetActive (true);
			OptionBoard.SetActive (true);
			// The button's local position goes through sZ with -2 while open, and 40 is restored
			// on close.
			OptionBtn.transform.localPosition = OptionBtn.transform.localPosition.sZ (-2f);

			//임시 처리
			if (INITText != null && (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2"))
			{
				INITText.SetActive(false);
			}
			else if (INITText != null)
			{
				INITText.SetActive(true);
			}

			if(Application.loadedLevelName != "Store")
			{
				NewOptionBoard.transform.Find("007").gameObject.SetActive(false);
			}
			// 임시 처리 끝 

			SubOptionOpen();
			MonoSingleton<AdmobManager>.inst.BannerOn();
            
			if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2") {
				MonoSingleton<DDungAnim>.inst.audioMisingSource.Stop ();

				if (MonoSingleton<LevelManager>.inst.Level () == 1)
				{
					DDUNG.SetActive (false);
				} else {
					DDUNG.SetActive (true);
				}						
			}

			if(Application.loadedLevelName == "RankGame"){
				MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().TimerOff();
				MonoSingleton<GameManager1>.inst.RankGameManager.SetPieceBlockActive(true);
			}

			if(Application.loadedLevelName == "TimeGame"){
				if(MonoSingleton<TimeGameManager>.inst.StartTimer.gameObject.activeInHierarchy)
				{
					MonoSingleton<TimeGameManager>.inst.StartTimer.StopTimer();
				}

				if(MonoSingleton<TimeGameManager>.inst.EndTimer.gameObject.activeInHierarchy)
				{
					MonoSingleton<TimeGameManager>.inst.EndTimer.StopTimer();
				}
			}
				
			Time.timeScale = 0f;
		} else if(GameObject.Find("HELP(Clone)") != null || GameObject.Find("Credit(Clone)") != null){
			Time.timeScale = 0f;

			if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2") {
				DDUNG.SetActive(false);
			}

			if(Application.loadedLevelName == "TimeGame"){
				if(MonoSingleton<TimeGameManager>.inst.StartTimer.gameObject.activeInHierarchy)
				{
					// Turning the timer component off and on runs its OnDisable and then its
					// OnEnable, without calling StopTimer.
					MonoSingleton<TimeGameManager>.inst.StartTimer.enabled = false;
					MonoSingleton<TimeGameManager>.inst.StartTimer.enabled = true;
				}
				
				if(MonoSingleton<TimeGameManager>.inst.EndTimer.gameObject.activeInHierarchy)
				{
					MonoSingleton<TimeGameManager>.inst.EndTimer.enabled = false;
					MonoSingleton<TimeGameManager>.inst.EndTimer.enabled = true;
				}
			}
			
		} else {
			// Closing path: resumes time, hides the banner and overlays, restarts the RankGame
			// timer, and animates the buttons away.
			Time.timeScale = 1f;
			MonoSingleton<AdmobManager>.inst.BannerClose();
			if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2") {
				DDUNG.SetActive(false);
			}
			if(Application.loadedLevelName == "RankGame"){
				MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().TimerOn();
				MonoSingleton<GameManager1>.inst.RankGameManager.SetPieceBlockActive(false);
			}
			if(Application.loadedLevelName == "TimeGame"){
				if(MonoSingleton<TimeGameManager>.inst.StartTimer.gameObject.activeInHierarchy)
				{
					MonoSingleton<TimeGameManager>.inst.StartTimer.enabled = false;
					MonoSingleton<TimeGameManager>.inst.StartTimer.enabled = true;
				}
				if(MonoSingleton<TimeGameManager>.inst.EndTimer.gameObject.activeInHierarchy)
				{
					MonoSingleton<TimeGameManager>.inst.EndTimer.enabled = false;
					MonoSingleton<TimeGameManager>.inst.EndTimer.enabled = true;
				}
			}
			OptionBtn.transform.localPosition = OptionBtn.transform.localPosition.sZ (40f);
			Black.SetActive (false);
			SubOptionClose();
			if (INITText != null) INITText.SetActive(false);
			pause.SetActive(false);
		}
	}

	protected void SubOptionOpen()
	{
		if (bUseNewOption_) {
			// Only active children are counted. The nth one moves to local Y -5 - 3n (-8, -11,
			// -14, and so on), with a delay of n * fSubOptionDelay_, so the buttons cascade in
			// order.
			int siblingOption = 0;
			foreach(Transform children in NewOptionBoard.transform)
			{
				if(!children.gameObject.activeSelf)
					continue;
				siblingOption++;

				LTDescr ltDescr = LeanTween.moveLocalY(children.gameObject, -5 + siblingOption * (-3), fSubOptionTime_);
				ltDescr.setDelay(siblingOption * fSubOptionDelay_);
				ltDescr.setEase(LeanTweenType.easeOutElastic);
				ltDescr.setUseEstimatedTime(true);
			}
		} else {
			LeanTween.scale (OptionBoard, Vector3.one, 0.2f).setUseEstimatedTime (true).setEase (LeanTweenType.easeOutElastic);
		}
	}
	
	protected void SubOptionClose()
	{
		if (bUseNewOption_) {
			int siblingOption = 0;
			// Unlike opening, this counts every child, active or not. All children move to Y 5,
			// and each tween calls OptionOff, so the board is hidden when the first tween
			// finishes.
			foreach(Transform children in NewOptionBoard.transform)
			{
				siblingOption++;
				
				LTDescr ltDescr = LeanTween.moveLocalY(children.gameObject, 5, fSubOptionTime_);
				ltDescr.setDelay(siblingOption * fSubOptionDelay_);
				ltDescr.setEase(LeanTweenType.easeOutElastic);
				ltDescr.setUseEstimatedTime(true);
				ltDescr.setOnComplete(OptionOff);
			}
		} else {
			LeanTween.scale (OptionBoard, Vector3.back, 0.2f).setOnComplete (OptionOff);			
		}
	}

	public void Btn_Play()
	{		
		// Resumes directly without Btn_Option's checks, so a Help or Credit overlay does not keep
		// the game frozen here.
		Time.timeScale = 1f;
		OptionBtn.transform.localPosition = OptionBtn.transform.localPosition.sZ (40f);
		Black.SetActive (false);
		if (INITText != null) INITText.SetActive(false);
		SubOptionClose();
		pause.SetActive(false);
	}

	public void Btn_Stop()
	{
		if(Loading.activeSelf)
		{
			return;
		}

		Black.SetActive(true);
		pause.SetActive(true);

		// In the game scenes, pause is hidden again, so only the Black overlay remains and the
		// miss sound is stopped.
		if(Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
		{
			pause.SetActive(false);
			MonoSingleton<DDungAnim>.inst.audioMisingSource.Stop ();
		}
		Time.timeScale = 0f;
	}

	void OptionOff()
	{
		OptionBoard.SetActive(false);
	}
	
	void BGSound()
	{
		// Toggles the mute flag and saves it as 1 or 0 under "b_BGX" so it lasts across sessions.
		// Unmuting only raises the volume.
		if (MonoSingleton<DataSave>.inst.b_BGX == false)
		{
			BG_X.SetActive(true);
			NewBG_X.SetActive(true);
			BG.volume = 0f;
			MonoSingleton<DataSave>.inst.b_BGX = true;
			PlayerPrefs.SetInt ("b_BGX", 1);
		}
		else
		{
			BG_X.SetActive(false);
			NewBG_X.SetActive(false);
			BG.volume = 1f;
			MonoSingleton<DataSave>.inst.b_BGX = false;
			PlayerPrefs.SetInt ("b_BGX", 0);
		}
	}
	
	void SBGSound()
	{
		// Same toggle for the tk2d sound source, saved under "b_SBGX".
		if (MonoSingleton<DataSave>.inst.b_SBGX == false)
		{
			SBG_X.SetActive(true);	
			NewSBG_X.SetActive(true);			
			tk2dAudio.volume = 0f;
			MonoSingleton<DataSave>.inst.b_SBGX = true;
			PlayerPrefs.SetInt ("b_SBGX", 1);
		}
		else
		{
			SBG_X.SetActive(false);
			NewSBG_X.SetActive(false);
			tk2dAudio.volume = 1f;
			MonoSingleton<DataSave>.inst.b_SBGX = false;
			PlayerPrefs.SetInt ("b_SBGX", 0);
		}
	}
	
	void PushOn()
	{
		// Setting the flag disables the LiveOps service and clearing it enables it again, so a
		// flag of true means push is turned off.
		if (MonoSingleton<DataSave>.inst.b_PUSHX == false)
		{
			PUSH_X.SetActive(true);
			PlayerPrefs.SetInt ("b_PUSHX", 1);
			MonoSingleton<DataSave>.inst.b_PUSHX = true;
			IgaworksUnityPluginAOS.LiveOps.enableService(false);
		}
		else
		{
			PUSH_X.SetActive(false);
			PlayerPrefs.SetInt ("b_PUSHX", 0);
			MonoSingleton<DataSave>.inst.b_PUSHX = false;
			IgaworksUnityPluginAOS.LiveOps.enableService(true);
		}
	}
	
	void HelpBoardOn()
	{
		// Help and Credit are kept mutually exclusive, so the second one cannot open while the
		// first is present.
		if(GameObject.Find("Credit(Clone)") != null) return;
		
		if (GameObject.Find("HELP(Clone)") == null) {
			// Instantiate names the copy "HELP(Clone)", which is the name that Btn_Option and the
			// checks here search for.
			GameObject temp = Instantiate (Resources.Load ("HELP")) as GameObject;
			temp.transform.parent = transform.parent;
			temp.transform.localPosition = temp.transform.localPosition.sY (-2f);
			// The board is still open at this point, so Btn_Option takes its overlay branch and
			// time stays frozen.
			Btn_Option ();
		} else {
			Btn_Option ();
		}
	}

	void CreditOn()
	{
		if(GameObject.Find("HELP(Clone)") != null) return;

		if (GameObject.Find("Credit(Clone)") == null) {
			GameObject temp = Instantiate (Resources.Load ("Credit")) as GameObject;
			temp.transform.parent = transform.parent;
			temp.transform.localPosition = temp.transform.localPosition.sY (-2f);
			Btn_Option ();
		} else {
			Btn_Option ();
		}
	}

	void LanguageClicked(){
		print("Language clicked");
	}

	IEnumerator StartLoading(string Scene)
	{
        // Loading being active makes Btn_Option and Btn_Stop return early while the scene is
        // changing.
        Loading.SetActive(true);
        System.GC.Collect();
        Resources.UnloadUnusedAssets();
		// WaitForSeconds uses scaled time, so this relies on the caller having set timeScale back
		// to 1. Btn_Back does this.
		yield return new WaitForSeconds(1f);
		async = Application.LoadLevelAsync (Scene);
		yield return async;
	}
	
	public void Btn_Back()
	{
        MonoSingleton<AdmobManager>.inst.BannerClose();
        if (INITText != null) INITText.SetActive(false);
        backKey = true;
        // Outside the Store, back resets the saved current level to 0 and loads the Store. Inside
        // the Store, it exits the game.
        if (Application.loadedLevelName != "Store")
        {
			if(Application.loadedLevelName == "RankGame"){
				MonoSingleton<GameManager1>.inst.gm.GetComponent<WinningConditions>().TimerOff();
			}
			print("Option back");
			PlayerPrefs.SetInt ("CurPlayLevel", 0);
			Time.timeScale = 1f;
	        Black.SetActive (false);
	        SubOptionClose();
			StartCoroutine("StartLoading", "Store");
		} else {
			MonoSingleton<DataSave>.inst.GameExit ();	
		}
	}

	void Coupon()
	{
		// Opens the coupon popup owned by StoreManager.
		MonoSingleton<StoreManager>.inst.CouponPopup.GetComponent<CouponScript>().Open();
	}

	void OnDisable()
	{
		// Ensures the banner is closed whenever this panel is disabled, whichever path was used to
		// leave it.
		MonoSingleton<AdmobManager>.inst.BannerClose();
	}
}
