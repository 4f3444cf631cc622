using UnityEngine;
using System.Collections;
using System;
using System.Text;

public class TitleManager : MonoBehaviour {
    public GameObject Title;
    public GameObject TitleObject;
    public GameObject Story;
    public GameObject DDUNG;

	public GameObject DDUNG_Dark;
    public GameObject DDUNGTEXT;
    public GameObject Madam;
    public GameObject MadamText;
    public GameObject BanPopup;
    AsyncOperation async;

    public GameObject Loading;
    private int opening;

    public GameObject[] Story1Text;
    public GameObject[] Story2Text;

    public AudioClip TitleBG;
    public AudioClip BGM01;
    public AudioClip MoveAudio;
    public GameObject NEXT_Btn;

    private bool b_Title = false;

    public GameObject TitleBGbtn;
    private int Story1Count = 0;
    private bool b_btn = false; //한번씩만 눌리게 처리해주기

    void Awake()
    {
        GalsafenDebug.Log("* Title start at: " + Time.realtimeSinceStartup);
        Time.timeScale = 1;
        BanPopup.SetActive(false);
    }

    /// <summary>
    /// 아이템 보유상황을 string 으로 변환
    /// item1,item2,item3,item4,item5,item6,item7,item8
    /// with each item having the value of either 0 or 1
    /// where 0 => hasn't in possession and 1 => has already in possession.
    /// </summary>
    /// <returns></returns>
    public string GetItemList()
    {
        StringBuilder sb = new StringBuilder(64);
        for (int i = 0; i < 8; i++)
        {
            if (i < 7)
                sb.Append(string.Format("{0},", PlayerPrefs.GetInt("ITEM" + i, 0)));
            else
                sb.Append(PlayerPrefs.GetInt("ITEM"+i,0)); // last item
        }

        return sb.ToString();
    }

	void Start ()
	{
        Title.transform.FindChild("Global").gameObject.SetActive( true );

	    if (MonoSingleton<DataSave>.inst.b_BGX == false )
	    {
	        audio.clip = TitleBG;
	        audio.Play();
	    }

        IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("Title");
        IgaworksUnityPluginAOS.Adbrix.retention("Title");

        MonoSingleton<GoogleAnalytics>.inst.googleAnalytics.LogScreen("Title");
        MonoSingleton<GoogleAnalytics>.inst.googleAnalytics.LogTiming(new TimingHitBuilder().SetTimingCategory("Title"));
        

        bool banned = Convert.ToBoolean(PlayerPrefs.GetInt("Banned", 0));
        // 서버 관련 처리
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // 계정정보와 버전확인

            Hashtable resultTable = new Hashtable();
            resultTable.Add("type", "login");

            // account information
            string defaultUDID_ = System.String.Empty;
            // UDID는 android,iOS 구분없이 원래 길이가 64자로 동일하다. 
            // tablet PC의 경우 mobile phone과 달리 null 값이 return되기도 한다.
#if UNITY_EDITOR
            defaultUDID_ = "00000000000000000000000000000000000000000000000000000000000000000";
#else
            defaultUDID_ = SystemInfo.deviceUniqueIdentifier;
#endif

            // 재판작 버전에선 단말기가 바뀌었는지 확인할 떄 쓰인다.
            resultTable.Add("UDID", defaultUDID_);
            
            resultTable.Add("Ver", VersionCheck.StaticThisVersion);
            resultTable.Add("Ruby", MonoSingleton<DataSave>.inst.RubyNum());
            resultTable.Add("Gold", MonoSingleton<DataSave>.inst.MoneyNum());
            resultTable.Add("Level", MonoSingleton<DataSave>.inst.ClearLevel);

            int star = MonoSingleton<DataSave>.inst.AllStarCheck();
            resultTable.Add("Star", star);
            resultTable.Add("Items", GetItemList());

            string facebookUserID = PlayerPrefs.GetString("FBUserID", string.Empty);
            resultTable.Add("Facebook", facebookUserID);

            // property(name, face)
            string userName = PlayerPrefs.GetString("ProfileName", BraroRa.Utils.Base64UrlEncode(Encoding.UTF8.GetBytes("Unknown")));
            string userFace = PlayerPrefs.GetString("ProfileFace", "default/fc001");
            resultTable.Add("Property", string.Format("{0},{1}", userName, userFace));

            string body_ = string.Empty, error_ = string.Empty;
            string encString = string.Format("data={0}", BraroRa.Utils.EncryptAES(BraroRa.JSON.JsonEncode(resultTable)));
            bool readResult_ = BraroRa.Utils.ReadWebString("galsafen", encString, ref body_, ref error_, true);

            if (readResult_)
            {
                GalsafenDebug.Log(body_);
                Hashtable output = (Hashtable)BraroRa.JSON.JsonDecode(body_);
                bool result = Convert.ToBoolean(output["result"].ToString());
                if (result == false)
                {
                    readResult_ = false;
                    error_ = "Result is false";
                    banned = true;
                }
                else
                    banned = false;

                int userID = Convert.ToInt32(output["acctid"].ToString());
                GalsafenDebug.Log("* AccountID: " + userID);

                if (output.ContainsKey("RankingRewardExist"))
                {
                    string[] reward_info_ = output["RankingRewardExist"].ToString().Split(',');
                    if (reward_info_.Length == 2)
                    {
                        MonoSingleton<DataSave>.inst.iRankTimeModeRewardExist_ = Convert.ToInt32(reward_info_[(int)RankMode.eTime]);
                        MonoSingleton<DataSave>.inst.iRankTurnModeRewardExist_ = Convert.ToInt32(reward_info_[(int)RankMode.eTurn]);
                    }
                }
            }

            if (MonoSingleton<DataSave>.inst.iDollEventState_ > 0
                && Application.systemLanguage == SystemLanguage.Korean)
            {
                Hashtable resultTable_ = new Hashtable();
                resultTable_.Add("LogType", "DollEvent");
                resultTable_.Add("UDID", defaultUDID_);
                resultTable_.Add("Point", MonoSingleton<DataSave>.inst.iLastSendLogPoint_);
                BraroRa.Utils.SendLog(resultTable_);
            }                
        }

        PlayerPrefs.SetInt("Banned", Convert.ToInt32(banned));
        if (banned == true)
        {
            GalsafenDebug.Log("This Account is banned");
            BanPopup.SetActive(true);
        }
        else
        {
            Invoke("TitleNext", 0.5f);
        }
	}

    void TitleNext()
    {
        if (b_Title == true)
            return;
        b_Title = true;

        if( MonoSingleton<DataSave>.inst.b_SBGX == false)
        {
            TitleBGbtn.audio.Play();
        }
        opening = PlayerPrefs.GetInt("opening", 0);

        //0이면 스토리아직 안 봄.
        if(opening == 0)
        {
            Title.SetActive(false);
            Story.SetActive(true);
            StartCoroutine("StoryStart");
            audio.clip = BGM01;
            audio.volume = 0.5f;
            audio.loop = true;
            audio.Play();
        }
        else    //1이면 스토리 봤음.
        {
            TitleObject.SetActive(false);
            StartCoroutine("StartLoading"); 
        }
    }



    IEnumerator StartLoading()
    {
        if( Loading.activeSelf == true )
        {
            yield break;
        }

        System.GC.Collect();
        Resources.UnloadUnusedAssets();
        yield return new WaitForSeconds(1f);
        
        Loading.SetActive(true);
        async = Application.LoadLevelAsync("Store");
        yield return async;
    }

    IEnumerator StoryStart()
    {
        yield return new WaitForSeconds(1.5f);
        LeanTween.moveLocalY(Story, 5, 1f);
        yield return new WaitForSeconds(0.5f);

        LeanTween.moveLocalX(DDUNG, 3, 1f).setEase(LeanTweenType.easeInQuint);

		yield return new WaitForSeconds(0.6f);
        if (MonoSingleton<DataSave>.inst.b_SBGX == false)
        {
            audio.PlayOneShot(MoveAudio);
        }
        LeanTween.moveLocalX(DDUNGTEXT, 0, 0.2f).setEase(LeanTweenType.easeSpring).setDelay(0.5f);
        LeanTween.scale(Story1Text[0], Vector3.one, 0.1f).setDelay(0.7f);
        yield return new WaitForSeconds(0.7f);
        NEXT_Btn.SetActive(true);
	}

    void btnOn()
    {
        b_btn = false;
    }

    IEnumerator NextBtn()
    {
        if (b_btn == true)
        {
            yield break;
        }

        b_btn = true;

        if (MonoSingleton<DataSave>.inst.b_SBGX == false)
        {
            NEXT_Btn.audio.Play();
        }

        if (Story1Count == 0)
        {
            LeanTween.scale(Story1Text[0], Vector3.zero, 0.1f);
            LeanTween.scale(Story1Text[1], Vector3.one, 0.1f).setDelay(0.1f).setOnComplete(btnOn);
            Story1Count++;
			DDUNG_Dark.SetActive(true);
        }
        else if (Story1Count == 1)
        {
            LeanTween.scale(Story1Text[1], Vector3.zero, 0.1f);
            LeanTween.scale(Story1Text[2], Vector3.one, 0.1f).setDelay(0.1f).setOnComplete(btnOn);
            Story1Count += 1;
        }
        else if (Story1Count == 2)
        {
            LeanTween.scale(Story1Text[2], Vector3.zero, 0.1f);
            LeanTween.scale(Story1Text[3], Vector3.one, 0.1f).setDelay(0.1f).setOnComplete(btnOn);
            Story1Count += 1;
        }
        else if (Story1Count == 3)
        {
            NEXT_Btn.SetActive(false);
            DDUNGTEXT.SetActive(false);
            LeanTween.moveLocalY(Story, 40, 3f).setEase(LeanTweenType.easeOutSine);
            yield return new WaitForSeconds(2f);

            LeanTween.moveLocalX(Madam, 2, 1f).setEase(LeanTweenType.easeInQuint);
            yield return new WaitForSeconds(0.7f);
            if (MonoSingleton<DataSave>.inst.b_SBGX == false)
            {
                audio.PlayOneShot(MoveAudio);
            }
            LeanTween.moveLocalX(MadamText, 0, 0.2f).setEase(LeanTweenType.easeSpring).setDelay(0.3f);
            LeanTween.scale(Story2Text[0], Vector3.one, 0.1f).setDelay(0.5f).setOnComplete(btnOn);
            NEXT_Btn.SetActive(true);

            Story1Count += 1;
        }
        else if (Story1Count == 4)
        {
            LeanTween.scale(Story2Text[0], Vector3.zero, 0.1f);
            LeanTween.scale(Story2Text[1], Vector3.one, 0.1f).setDelay(0.1f).setOnComplete(btnOn);
            Story1Count += 1;
        }
        else if (Story1Count == 5)
        {
            LeanTween.scale(Story2Text[1], Vector3.zero, 0.1f);
            MadamText.SetActive(false);
            Story1Count++;
            yield return new WaitForSeconds(0.5f);
            PlayerPrefs.SetInt("opening", 1);
            StartCoroutine("StartLoading"); 
        }
    }
}
