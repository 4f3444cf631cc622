/*
 * Runs a weighted prize wheel: each spin spends one of DataSave.inst.RouletteCount, picks a
 * segment by weight, tweens RoulletteObject to land inside it, and Reward then reads the final
 * angle to pay rubies or gold or play a bomb effect. The spin flag blocks a second spin and the
 * exit button while the wheel turns. OnEnable sets the localized texts and shows the remaining
 * count as two digit sprites. When spins run out, a purchase offer appears; a completed purchase
 * through GetRoulettePurchased logs the order and sets the count to 5, after which running out
 * again loads the Store scene.
 */
using UnityEngine;
using System.Collections;
using BraroRa;

/// <summary>
/// 내용 : 루틸이벤트 클래스
/// </summary>
public class RouletteManager : MonoSingleton<RouletteManager> 
{
    public GameObject TextBoard;
    public GameObject Madam;
    public GameObject RoulletteObject, RoulletteObject2, SpinPlus;
    /// <summary>
    /// RCount[0] shows the ones digit and RCount[1] the tens digit, by sprite name digit plus "b";
    /// a count of 12 gives "2b" and "1b".
    /// </summary>
    public tk2dSprite[] RCount;

    /// <summary>
    /// True from the start of a spin until 1.5 s after Reward; RouletteStart and BtnX both return
    /// early while it is set.
    /// </summary>
    bool spin = false;

    public GameObject Loading;
    public AudioClip rouletteSpin;
    public AudioClip rouletteSpinRe;
    public AudioClip rouletteStop;
    public AudioClip rouletteBomb;

    public GameObject[] BonusPanel;
    public GameObject[] BonusPanel2;
    public bool b_first = false;

    public tk2dSprite MoreBuy, SpinBtn;
    public tk2dTextMesh SpinText;

    void Awake()
    {
        // Forces normal time in case the scene is entered while time is scaled.
        Time.timeScale = 1;

        //리뷰이벤트
        if (DataSave.inst.ClearLevel == 10 || DataSave.inst.ClearLevel == 20 || DataSave.inst.ClearLevel == 30 ||
            DataSave.inst.ClearLevel == 50)
        {
            // At clear levels 10, 20, 30 and 50 this raises b_GameClear while the "review" pref is
            // still 0; level 40 instead raises b_ReviewRuby while "ReviewRuby" is 0.
            if (PlayerPrefs.GetInt("review", 0) == 0)
                DataSave.inst.b_GameClear = true;
        }
        else if (DataSave.inst.ClearLevel == 40)
        {
            if (PlayerPrefs.GetInt("ReviewRuby", 0) == 0)
                DataSave.inst.b_ReviewRuby = true;
        }
        // Counts every Awake; a missing key reads as 0, so the first visit stores 1.
        PlayerPrefs.SetInt("RunwayStage", PlayerPrefs.GetInt("RunwayStage") + 1);
    }

    IEnumerator RoulletSpinAudioPlayer()
    {
        // The same b_SBGX flag gates every wheel sound in Reward, so when it is true the wheel
        // plays silently.
        if (DataSave.inst.b_SBGX == true)
            yield break;

        audio.clip = rouletteSpin;
        audio.Play();
        // The follow-up clip starts half a second before the spin clip ends. RouletteStart stops
        // this coroutine by name at fRotateTime - 0.5 s, so if the spin clip is longer than that
        // the follow-up never plays.
        yield return new WaitForSeconds(rouletteSpin.length - 0.5f);
        audio.PlayOneShot(rouletteSpinRe);
    }

    void OnEnable()
    {
        // Each enable starts without a purchase, so running out of spins shows the offer rather
        // than leaving for the store.
        b_SpinPlus = false;

        IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("Roulette");
        IgaworksUnityPluginAOS.Adbrix.retention("Roulette");

        SpinText.transform.FindChild("SYSFONT").gameObject.SetActive(false);
        SpinText.font = DataSave.inst.TextFontData;
        // A language not listed leaves SpinText's existing text, which is still committed below.
        switch(DataSave.inst.LanguageData)
        {
            case "cn" : 
                SpinText.SetText("辛苦了 给你奖励~");
                break;
            case "kor":
                SpinText.SetText("고생했으니 상을 주도록 할게요~");
                break;
            case "jpn":
                SpinText.SetText("お疲れ様。報酬をあげるね..~");
                break;
            case "eng":
                SpinText.LineSpacing = -0.5f;
                SpinText.SetText("I give you prize for your effort.");
                break;
        }
        SpinText.Commit();

        MoreBuy.spriteId = MoreBuy.GetSpriteIdByName(BraroRa.Lang.GetFileName("buy", ""));
        SpinBtn.spriteId = SpinBtn.GetSpriteIdByName(BraroRa.Lang.GetFileName("spin", ""));
        MoreBuy.transform.FindChild("SYSFONT").gameObject.SetActive(false);
        SpinBtn.transform.FindChild("SYSFONT").gameObject.SetActive(false);

        // The tens digit is shown only at 10 or more spins; below that RCount[1] keeps whatever
        // active state it already had.
        if (DataSave.inst.RouletteCount >= 10)
        {
            RCount[0].gameObject.SetActive(true);
            RCount[1].gameObject.SetActive(true);
        }
        else
        {
            RCount[0].gameObject.SetActive(true);
        }

        RCount[0].spriteId = RCount[0].GetSpriteIdByName((DataSave.inst.RouletteCount % 10).ToString() + "b");
        RCount[1].spriteId = RCount[1].GetSpriteIdByName((DataSave.inst.RouletteCount / 10).ToString() + "b");
    }

    IEnumerator StartLoading(string SceneName)
    {
        // Saves before leaving, shows the loading overlay, frees memory, then waits a second
        // before starting the async scene load kept in async.
        AdmobManager.inst.BannerClose();

        DataSave.inst.GameSave();
        Loading.SetActive(true);

        System.GC.Collect();
        Resources.UnloadUnusedAssets();

        yield return new WaitForSeconds(1f);

        async = Application.LoadLevelAsync(SceneName);
        yield return async;
    }

    public void BtnX()
    {
        // Leaving is refused mid-spin so a spin already paid for is not lost before Reward runs.
        if (spin == true)
            return;
        StartCoroutine("GoStore");
    }

    IEnumerator GoStore()
    {
        yield return new WaitForSeconds(0.1f);
        StartCoroutine("StartLoading", "Store");
    }

    IEnumerator RouletteStart()
    {
        // No spin happens when the count is 0 or below, when a spin is running, or when Roullette1
        // is inactive.
        if (DataSave.inst.RouletteCount <= 0)
            yield break;

        if (spin == false)
        {
            if (Roullette1.activeSelf == true)
            {
                StartCoroutine("RoulletSpinAudioPlayer");
                spin = true;

                // The spin is paid for before the wheel turns, and the tens sprite hides as soon
                // as the count drops below 10.
                --DataSave.inst.RouletteCount;
                if (DataSave.inst.RouletteCount < 10 && RCount[1].gameObject.activeSelf == true)
                    RCount[1].gameObject.SetActive(false);

                int[] iProbability;

                // One weight per segment 0 to 7, in the same order as Reward's branches; both sets
                // sum to 10000, and ClearLevel 100 or more uses the first.
                if( DataSave.inst.ClearLevel >= 100)
                    iProbability = new int[] { 600, 2000, 1800, 500, 500, 1800, 1000, 1800 };
                else
                    iProbability = new int[] { 1000, 1500, 1500, 1000, 1000, 1500, 1000, 1500 };

                int iTotalProbability = 0;

                foreach (int iProb in iProbability)
                {
                    iTotalProbability += iProb;
                }

                // Weighted pick: iTarget falls in a cumulative band. With the lower-level weights
                // and iTarget 2700, the running sums 1000 and 2500 are passed and 4000 stops the
                // loop, so iIndex is 2.
                int iTarget = Random.Range(0, iTotalProbability);

                int iIndex = 0;

                iTotalProbability = 0;

                foreach (int iProb in iProbability)
                {
                    iTotalProbability += iProb;

                    if (iTarget < iTotalProbability)
                        break;
                    iIndex++;
                }
                Debug.Log("* Roulette, iTarget " + iTarget + ", Index " + iIndex);
                // Turns 7 to 14 full backward turns, then offsets to segment iIndex at iIndex *
                // 45, with a random shift from -22.5 to 16.5 degrees that stays inside that
                // 45-degree segment. For iIndex 1 and shift 20: angle is -360k + 42.5, which
                // Reward maps to segment 1.
                float fTargetAngle = -(360 * Random.Range(7, 15)) + (iIndex * 45) + Random.Range(0f, 39f) - 22.5f;
                float fRotateTime = Random.Range(2.5f, 4.0f);

                LeanTween.rotateZ(RoulletteObject, fTargetAngle, fRotateTime).setEase(LeanTweenType.easeOutExpo);

                for (int i = 0; i < RCount.Length; i++)
                {
                    LeanTween.scale(RCount[i].gameObject, new Vector3(2, 2, 1), 0.2f).setLoopPingPong().setRepeat(2);
                }

                RCount[0].spriteId = RCount[0].GetSpriteIdByName((DataSave.inst.RouletteCount % 10).ToString() + "b");
                RCount[1].spriteId = RCount[1].GetSpriteIdByName((DataSave.inst.RouletteCount / 10).ToString() + "b");

                // The spin sound is stopped half a second before the tween ends, and Reward runs
                // once the full fRotateTime has passed and the wheel has stopped.
                yield return new WaitForSeconds(fRotateTime - 0.5f);
                StopCoroutine("RoulletSpinAudioPlayer");
                yield return new WaitForSeconds(0.5f);

                Reward();

                yield return new WaitForSeconds(1.5f);

                spin = false;

                // Out of spins: after a purchase during this enable the scene goes to the store;
                // otherwise the purchase offer is shown.
                if (DataSave.inst.RouletteCount <= 0)
                {
                    if (b_SpinPlus == true)
                        StartCoroutine("GoStore");
                    else
                        SpinPlus.SetActive(true);
                }
            }
        }
    }

    void BuySpinCount()
    {
        // Offline, only an alert is shown and no purchase is started.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            //안드로이드 인터넷 연결 상태 점검
            EtceteraAndroid.showAlert("", StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
            return;
        }

        GoogleIAB.purchaseProduct("com.zenlalix.ddungroulette");
    }

    public void GetRoulettePurchased(string sProductID, string sOrderID)
    {
        // Logs the purchase with device id, order id, product id and clear level before granting
        // the spins.
        Hashtable table = new Hashtable();
        table.Add("LogType", "BuyRoulette");
        table.Add("UDID", SystemInfo.deviceUniqueIdentifier);
        table.Add("OrderID", sOrderID);
        table.Add("ProductID", sProductID);
        table.Add("Level", DataSave.inst.ClearLevel);

        Utils.SendLog(table);

        GetRoullet();
    }

    bool b_SpinPlus = false;

    /// <summary>
    /// Sets the count to 5 rather than adding to it, and marks a purchase so the next time spins
    /// run out the store loads. Only the ones digit sprite is refreshed because 5 is below 10.
    /// </summary>
    public void GetRoullet()
    {
        b_SpinPlus = true;
        DataSave.inst.RouletteCount = 5;
        RCount[0].spriteId = RCount[0].GetSpriteIdByName((DataSave.inst.RouletteCount % 10).ToString() + "b");

        SpinPlus.SetActive(false);
    }

    public GameObject Roullette1;
    public GameObject Roullette2;
    public tk2dSprite[] RubyCountSprite;

    void Reward()
    {
        // Maps the wheel's final angle to a segment: localEulerAngles.z lies in [0, 360), +22.5
        // centres each 45-degree segment. A rest angle of 42.5 gives (65 % 360) / 45 = 1.44, so
        // segment 1. Segments pay 3 rubies, 1000 gold, bomb, 5000 gold, 5 rubies, 3000 gold, 1
        // ruby and bomb, each pulsing BonusPanel of the same index.
        float iValue = (((RoulletteObject.transform.localEulerAngles.z + 22.5f) % 360) / 45f);
        if (iValue < 1f)
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);
            RubyInfo.inst.RubyChange(3, false);
            RubyInfo.inst.RubyMove(3, RoulletteObject.transform.position + new Vector3(0f, 5f, -5f), RubyInfo.inst.RubyObject.transform.position);
            LeanTween.scale(BonusPanel[0], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else if (iValue < 2f)
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);
            MoneyInfo.inst.MoneyChange(1000);
            StartCoroutine(MoneyInfo.inst.CoinMoving(10, RoulletteObject.transform.position + new Vector3(0f, 5f, -5f), MoneyInfo.inst.CoinObject.transform.position));
            LeanTween.scale(BonusPanel[1], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else if (iValue < 3f)
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteBomb);
            LeanTween.scale(BonusPanel[2], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            // The bomb segments grant nothing; they only play the bomb sound and spawn the cloud
            // effect.
            Instantiate(Resources.Load("poocloud"), RoulletteObject.transform.position.sZ(-10), Quaternion.identity);
        }
        else if (iValue < 4f)
        { 
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);
            MoneyInfo.inst.MoneyChange(5000);
            StartCoroutine(MoneyInfo.inst.CoinMoving(30, RoulletteObject.transform.position + new Vector3(0f, 5f, -5f), MoneyInfo.inst.CoinObject.transform.position + Vector3.back * 2));
            LeanTween.scale(BonusPanel[3], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else if (iValue < 5f)
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);
            RubyInfo.inst.RubyChange(5, false);
            RubyInfo.inst.RubyMove(5, RoulletteObject.transform.position + new Vector3(0f, 5f, -5f), RubyInfo.inst.RubyObject.transform.position + Vector3.back * 2);
            LeanTween.scale(BonusPanel[4], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else if (iValue < 6f)
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);
            MoneyInfo.inst.MoneyChange(3000);
            StartCoroutine(MoneyInfo.inst.CoinMoving(20, RoulletteObject.transform.position + new Vector3(0f, 5f, -5f), MoneyInfo.inst.CoinObject.transform.position + Vector3.back * 2));
            LeanTween.scale(BonusPanel[5], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else if (iValue < 7f)
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);
            RubyInfo.inst.RubyChange(1, false);
            RubyInfo.inst.RubyMove(1, RoulletteObject.transform.position + new Vector3(0f, 5f, -5f), RubyInfo.inst.RubyObject.transform.position + Vector3.back * 2);
            LeanTween.scale(BonusPanel[6], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteBomb);
            LeanTween.scale(BonusPanel[7], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("poocloud"), RoulletteObject.transform.position.sZ(-10), Quaternion.identity);
        }
    }

    int BonusStarCount;

    AsyncOperation async = null;
}
