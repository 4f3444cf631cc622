/*
 * Runs a weighted prize wheel. Each spin spends one of DataSave.inst.RouletteCount and picks one
 * of eight segments by weight. It then tweens RoulletteObject so it stops inside that segment, and
 * Reward reads the final angle back to grant rubies or coins through RubyInfo and MoneyInfo.
 * RouletteStart and BtnX share the spin flag, so no second spin or store visit starts while a
 * wheel turns or its reward plays. When the count runs out, or on BtnX, GoStore saves the game and
 * loads the Store scene asynchronously.
 */
using UnityEngine;
using System.Collections;

public class SpecialRouletteManager : MonoSingleton<SpecialRouletteManager>
{

    public GameObject TextBoard;//마메
    public GameObject Madam; //마담

    public GameObject RoulletteObject; //룰렛

    public GameObject RoulletteObject2; //미션

    public GameObject SpinPlus; //스핀 

    /// <summary>
    /// Digit sprites for the remaining count. Index 0 shows the ones digit and index 1 the tens
    /// digit, each chosen by a sprite name such as "7b".
    /// </summary>
    public tk2dSprite[] RCount; //스핀 남은 횟수

    /// <summary>
    /// Set when RouletteStart begins a spin and cleared 1.5 seconds after Reward, so RouletteStart
    /// and BtnX both ignore input during that whole window.
    /// </summary>
    bool spin = false; //돌아가는 중복처리방지
    public GameObject Loading; //로딩창

    public AudioClip rouletteSpin; //스핀처리음
    public AudioClip rouletteSpinRe; //스핀 재스핀음
    public AudioClip rouletteStop; //스핀 처리음
    public AudioClip rouletteBomb; //폭탄


    /// <summary>
    /// Indexed by wheel segment 0 to 7 in Reward; only the panel of the won segment pulses.
    /// </summary>
    public GameObject[] BonusPanel;    //돈으로 보상주는 판넬

    public GameObject[] BonusPanel2;   //게임 횟수 보상 판넬

    public tk2dSprite MoreBuy;
    public tk2dSprite SpinBtn;
    public tk2dTextMesh SpinText;


    private bool b_SpinPlus = false;//+버튼 눌렀을때 true

    public GameObject Roullette1; //리뉴얼 후



    public tk2dSprite[] RubyCountSprite;

    private int BonusStarCount;

    /// <summary>
    /// Holds the scene load started by StartLoading, which yields on it until loading finishes.
    /// </summary>
    AsyncOperation async; //씬 이동을 위한

    void Awake()
    {
        // The coroutines here wait with WaitForSeconds, which follows the time scale, so a scale
        // left at 0 from an earlier scene would stall every spin.
        Time.timeScale = 1;
    }

    /// <summary>
    /// Plays the spin clip, then the re-spin clip as a one-shot half a second before the first clip
    /// ends. RouletteStart stops this coroutine by name as the wheel slows, which cancels the
    /// second clip if it has not fired yet. Nothing plays when DataSave.inst.b_SBGX is true.
    /// </summary>
    IEnumerator RoulletSpinAudioPlayer()
    {
        if (DataSave.inst.b_SBGX == true)
            yield break;
        audio.clip = rouletteSpin;
        audio.Play();
        yield return new WaitForSeconds(rouletteSpin.length - 0.5f);
        audio.PlayOneShot(rouletteSpinRe);
    }



    /// <summary>
    /// Refreshes the screen each time it is enabled. It clears b_SpinPlus, sends two analytics
    /// events, swaps the SYSFONT children for the bitmap font in DataSave, writes the localized
    /// prompt and button sprites, and shows the remaining count.
    /// </summary>
    void OnEnable()
    {
        b_SpinPlus = false;


        IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("SpecialRoulette");
        IgaworksUnityPluginAOS.Adbrix.retention("SpecialRoulette");

        SpinText.transform.FindChild("SYSFONT").gameObject.SetActive(false);
        SpinText.font = DataSave.inst.TextFontData;
        // A language not listed leaves the previous text in place; Commit still rebuilds the mesh.
        switch (DataSave.inst.LanguageData)
        {
            case "cn":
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

        MoreBuy.transform.FindChild("SYSFONT").gameObject.SetActive(false);
        SpinBtn.transform.FindChild("SYSFONT").gameObject.SetActive(false);
        // Button images come from sprite names resolved per language by BraroRa.Lang.GetFileName.
        MoreBuy.spriteId = MoreBuy.GetSpriteIdByName(BraroRa.Lang.GetFileName("buy", string.Empty));
        SpinBtn.spriteId = SpinBtn.GetSpriteIdByName(BraroRa.Lang.GetFileName("spin", string.Empty));


        // The tens digit is only switched on from 10 upward; for a count of 12, RCount[0] gets
        // "2b" and RCount[1] gets "1b".
        if( DataSave.inst.RouletteCount >= 10 ) {
            RCount[0].gameObject.SetActive(true);
            RCount[1].gameObject.SetActive(true);
        }else {
            RCount[0].gameObject.SetActive(true);
        }
        RCount[0].spriteId = RCount[0].GetSpriteIdByName(DataSave.inst.RouletteCount % 10 + "b");
        RCount[1].spriteId = RCount[1].GetSpriteIdByName(DataSave.inst.RouletteCount / 10 + "b");
    }

    /// <summary>
    /// Saves the game and shows the loading screen, then frees memory. It waits one second so the
    /// loading screen is visible before the asynchronous scene load starts.
    /// </summary>
    IEnumerator StartLoading(string SceneName)
    {
        AdmobManager.inst.BannerClose();
        DataSave.inst.GameSave();
        Loading.SetActive(true);

        System.GC.Collect();
        Resources.UnloadUnusedAssets();

        yield return new WaitForSeconds(1f);


        async = Application.LoadLevelAsync(SceneName);
        yield return async;
    }

    /// <summary>
    /// Leaves for the store only when no spin is running, since a running spin still has a reward
    /// to grant.
    /// </summary>
    public void BtnX()
    {
        if (spin == true)
            return;
        StartCoroutine("GoStore");
    }

    /// <summary>
    /// Started by name from BtnX and from RouletteStart once the count reaches 0; after 0.1 seconds
    /// it starts StartLoading by name for the Store scene.
    /// </summary>
    IEnumerator GoStore()
    {
        yield return new WaitForSeconds(0.1f);
        StartCoroutine("StartLoading", "Store");
    }

    /// <summary>
    /// Does nothing when no spins are left or a spin is already running, and only spins while
    /// Roullette1 is active. The count is decremented before the wheel moves, so the digits show
    /// the new value during the spin.
    /// </summary>
    IEnumerator RouletteStart()
    {
        if (DataSave.inst.RouletteCount <= 0)
            yield break;

        if (spin == true)
            yield break;


        if (Roullette1.activeSelf == true)
        {
            StartCoroutine("RoulletSpinAudioPlayer");
            spin = true;

            DataSave.inst.RouletteCount--;

            // Hides the tens digit once the count falls below 10, e.g. going from 10 to 9.
            if (DataSave.inst.RouletteCount < 10 && RCount[1].gameObject.activeSelf)
            {
                RCount[1].gameObject.SetActive(false);
            }

            // Weights per segment, in segment order. Both tables add up to 10000, so each value is
            // a chance in ten thousand. From level 100, each ruby segment loses 100 and each coin
            // segment gains 100.
            int[] iProbability;//확률
            if (DataSave.inst.ClearLevel >= 100)
                iProbability = new int[] { 700, 2500, 300, 2500, 600, 1500, 400, 1500 };
            else
                iProbability = new int[] { 800, 2400, 400, 2400, 700, 1400, 500, 1400 };

            int iTotalProbability = 0;
            foreach (int iProb in iProbability)
                iTotalProbability += iProb;

            int iTarget = UnityEngine.Random.Range(0, iTotalProbability);
            int iIndex = 0;

            // Weighted pick: the running total grows until it passes the random target, which lies
            // in 0..9999. With the level 100 table and iTarget 3000, the totals are 700 then 3200,
            // so the loop stops at index 1, the 5000 coin segment.
            iTotalProbability = 0;
            foreach (int iProb in iProbability)
            {
                iTotalProbability += iProb;
                if (iTarget < iTotalProbability)
                    break;
                iIndex++;
            }

            Debug.Log("* Roulette, iTarget " + iTarget + ", Index " + iIndex);

            // Ends 7 to 14 full turns backwards, plus iIndex*45, plus an offset between -22.5 and
            // 16.5 degrees, which keeps the stop inside segment iIndex. For iIndex 3 and an offset
            // draw of 10, the resting angle is 122.5 degrees modulo 360, which Reward maps back to
            // segment 3.
            float fTargetAngle = -(360f * UnityEngine.Random.Range(7, 15)) + iIndex * 45 + UnityEngine.Random.Range(0f, 39f) - 22.5f;
            float fRotateTime = UnityEngine.Random.Range(2.5f, 4.0f);
            LeanTween.rotateZ(RoulletteObject, fTargetAngle, fRotateTime).setEase(LeanTweenType.easeOutExpo);

            for (int i = 0; i < RCount.Length; i++)
            {
                // Pulses both count digits while their sprites change to the new count.
                LeanTween.scale(RCount[i].gameObject, new Vector3(2f, 2f, 1f), 0.2f).setLoopPingPong().setRepeat(2);
            }
            RCount[0].spriteId = RCount[0].GetSpriteIdByName(((int)(DataSave.inst.RouletteCount % 10)).ToString() + "b");
            RCount[1].spriteId = RCount[1].GetSpriteIdByName(((int)(DataSave.inst.RouletteCount / 10)).ToString() + "b");


            // The two waits add up to fRotateTime, so the tween has finished before Reward reads
            // the wheel's angle. Reading it earlier would pay out the segment the wheel is only
            // passing.
            yield return new WaitForSeconds(fRotateTime - 0.5f);
            StopCoroutine("RoulletSpinAudioPlayer");


            yield return new WaitForSeconds(0.5f);


            Reward();

            // Keeps spin set while the reward animations play, then frees the wheel and sends the
            // player to the store if no spins remain.
            yield return new WaitForSeconds(1.5f);
            spin = false;

            if (DataSave.inst.RouletteCount <= 0)//횟수 다 되면 상점으로 보내기
            {
                StartCoroutine("GoStore");
            }

        }
    }

    /// <summary>
    /// Shows a network error alert and stops when the device has no connection; otherwise it starts
    /// the in-app purchase of the spin product.
    /// </summary>
    void BuySpinCount()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
            return;
        }
        GoogleIAB.purchaseProduct("com.zenlalix.ddungroulette");
    }


  

   
    void Reward()
    {
        // Maps the resting angle to a segment: adding 22.5 moves segment edges to multiples of 45,
        // so up is the segment number plus a fraction. For a resting angle of 122.5, (122.5 +
        // 22.5) % 360 / 45 = 3.22, which takes the 10000 coin branch.
        float up = (RoulletteObject.transform.localEulerAngles.z + 22.5f) % 360 / 45; //보정

        // Each branch plays the stop sound unless DataSave.inst.b_SBGX is true and grants the
        // prize. It flies matching icons from above the wheel to the ruby or coin counter, pulses
        // the BonusPanel at the segment's index, and spawns the paper effect from Resources.
        if (up < 1) //루비 4
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);

            MonoSingleton<RubyInfo>.inst.RubyChange(4, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(4, RoulletteObject.transform.position + new Vector3(0, 5, -5),
                                          MonoSingleton<RubyInfo>.inst.RubyObject.transform.position);

            LeanTween.scale(BonusPanel[0], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else if (up < 2) //코인 5000
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);

            MonoSingleton<MoneyInfo>.inst.MoneyChange(5000);
            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10, RoulletteObject.transform.position + new Vector3(0, 5, -5),
                                          MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position));

            LeanTween.scale(BonusPanel[1], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else if (up < 3) //루비 10
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);

            MonoSingleton<RubyInfo>.inst.RubyChange(10, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(10, RoulletteObject.transform.position + new Vector3(0, 5, -5),
                                          MonoSingleton<RubyInfo>.inst.RubyObject.transform.position);

            LeanTween.scale(BonusPanel[2], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else if (up < 4)//코인 10000
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);

            MonoSingleton<MoneyInfo>.inst.MoneyChange(10000);

            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(15, RoulletteObject.transform.position + new Vector3(0, 5, -5),
                                          MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back*2));


            LeanTween.scale(BonusPanel[3], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else if (up < 5)//루비 6
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);

            MonoSingleton<RubyInfo>.inst.RubyChange(6, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(6, RoulletteObject.transform.position + new Vector3(0, 5, -5),
                                          MonoSingleton<RubyInfo>.inst.RubyObject.transform.position + Vector3.back* 2);

            LeanTween.scale(BonusPanel[4], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else if (up < 6)//코인 20000
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);

            MonoSingleton<MoneyInfo>.inst.MoneyChange(20000);
            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(20, RoulletteObject.transform.position + new Vector3(0, 5, -5),
                                          MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back*2));


            LeanTween.scale(BonusPanel[5], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else if (up < 7)//루비 8
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);

            MonoSingleton<RubyInfo>.inst.RubyChange(8, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(8, RoulletteObject.transform.position + new Vector3(0, 5, -5),
                                          MonoSingleton<RubyInfo>.inst.RubyObject.transform.position + Vector3.back* 2);

            LeanTween.scale(BonusPanel[6], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else//코인 15000
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);

            MonoSingleton<MoneyInfo>.inst.MoneyChange(15000);
            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(30, RoulletteObject.transform.position + new Vector3(0, 5, -5),
                                          MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back * 2));

            LeanTween.scale(BonusPanel[7], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);

        }
    }

}
