using UnityEngine;
using System.Collections;
#if UNITY_ANDROID
using tApps;
#endif

public class OneAdayManager : MonoSingleton<OneAdayManager>
{
    public GameObject RoulletteObject;

    public AudioClip rouletteSpin;
    public AudioClip rouletteSpinRe;
    public AudioClip rouletteStop;
    public AudioClip rouletteBomb;

    public GameObject[] BonusPanel;

    public tk2dSprite SpinBtn;
    public tk2dSprite[] RubyCountSprite;
    public int BonusStarCount = 1;

    AsyncOperation async;

    public bool NewYearReward = false;
    public GameObject NewYearEventObject;
    public tk2dTextMesh NewYearEventText;

    IEnumerator RoulletSpinAudioPlayer()
    {
        if (MonoSingleton<DataSave>.inst.b_SBGX)
            yield break;

        audio.clip = rouletteSpin;
        audio.Play();

        yield return new WaitForSeconds(rouletteSpin.length - 0.5f);
        audio.PlayOneShot(rouletteSpinRe);
    }

    void OnEnable()
    {
        NewYearEventText.font = MonoSingleton<DataSave>.inst.TextFontData;

        if (MonoSingleton<DataSave>.inst.iNewYearEventState_ > 0)
        {
            NewYearEventText.SetText(BraroRa.Lang.Get("NEY_YEAREVENT_TEXT"));
            NewYearReward = true;
            NewYearEventObject.SetActive(true);
        }
        else
        {
            NewYearReward = false;
            NewYearEventObject.SetActive(false);
        }

        BonusStarCount = MonoSingleton<LevelManager>.inst.GetStarLevel() + 1;

        for (int i = 0; i < RubyCountSprite.Length; ++i)
        {
            RubyCountSprite[i].spriteId = RubyCountSprite[i].GetSpriteIdByName(BonusStarCount.ToString() + "p");
        }

        switch (MonoSingleton<DataSave>.inst.LanguageData)
        {
            case "cn": SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-cn"); break;
            case "kor": SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-kor"); break;
            case "jpn": SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-jpn"); break;
            case "eng": SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-eng"); break;
        }
    }

    public void BtnX()
    {
        CarManager.inst.StartCoroutine(CarManager.inst.CarRunaway());
        gameObject.SetActive(false);
    }

    void RouletteStart()
    {
        if (0 < DataSave.inst.XmasOneAdayTimer)
        {
            DataSave.inst.FailaudioPlay();
            return;
        }

        DataSave.inst.ClickaudioPlay();
        DataSave.inst.XmasOneAdayTimer = 24 * 60 * 60;

        StartCoroutine("RoulletSpinAudioPlayer");

        int[] v = new int[] {
            (MonoSingleton<DataSave>.inst.ClearLevel >= 200) ? 800 : 1250, (MonoSingleton<DataSave>.inst.ClearLevel >= 200) ? 1700 : 1250,
            (MonoSingleton<DataSave>.inst.ClearLevel >= 200) ? 800 : 1250, (MonoSingleton<DataSave>.inst.ClearLevel >= 200) ? 1700 : 1250,
            (MonoSingleton<DataSave>.inst.ClearLevel >= 200) ? 800 : 1250, (MonoSingleton<DataSave>.inst.ClearLevel >= 200) ? 1700 : 1250,
            (MonoSingleton<DataSave>.inst.ClearLevel >= 200) ? 800 : 1250, (MonoSingleton<DataSave>.inst.ClearLevel >= 200) ? 1700 : 1250
        };

        int sum = 0;
        foreach (int vv in v) sum += vv;

        int iTarget = UnityEngine.Random.Range(0, sum);
        int iResult = 0;

        sum = 0;
        foreach (int vv in v)
        {
            sum += vv;

            if (iTarget < sum)
                break;

            iResult++;
        }

        Debug.Log("* Roulette, iTarget " + iTarget + ", Index " + iResult);

        float toAngle = -360.0f * UnityEngine.Random.Range(7, 15) + iResult * 45.0f + UnityEngine.Random.Range(0.0f, 39.0f) - 22.5f;
        float animDur = UnityEngine.Random.Range(3.0f, 4.0f);

        LeanTween.rotateZ(RoulletteObject, toAngle, animDur).setEase(LeanTweenType.easeOutExpo).setOnComplete(Reward);
    }

    void BuySpinCount()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
            return;
        }

        GoogleIAB.purchaseProduct("com.zenlalix.bonusroulette");
    }

    void Reward()
    {
        float angle = ((RoulletteObject.transform.localEulerAngles.z + 22.5f) % 360.0f) / 45.0f;

        if (angle < 1)
        {
            if (!DataSave.inst.b_SBGX)
                audio.PlayOneShot(rouletteStop);

            if (NewYearReward)
                RubyInfo.inst.RubyChange(BonusStarCount * 2, false);
            else
                RubyInfo.inst.RubyChange(BonusStarCount, false);

            RubyInfo.inst.RubyMove(BonusStarCount, RoulletteObject.transform.position + new Vector3(0, 5, -5), RubyInfo.inst.RubyObject.transform.position);
            LeanTween.scale(BonusPanel[0], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();

            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(+10, -10), Quaternion.identity);
        }
        else if (angle < 2)
        {
            if (!DataSave.inst.b_SBGX)
                audio.PlayOneShot(rouletteStop);

            if (NewYearReward)
                MonoSingleton<MoneyInfo>.inst.MoneyChange(7000 * 2);
            else
                MonoSingleton<MoneyInfo>.inst.MoneyChange(7000);

            StartCoroutine(MoneyInfo.inst.CoinMoving(40, RoulletteObject.transform.position + new Vector3(0, 5, -5), MoneyInfo.inst.CoinObject.transform.position));
            LeanTween.scale(BonusPanel[1], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();

            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(+10, -10), Quaternion.identity);
        }
        else if (angle < 3)
        {
            if (!DataSave.inst.b_SBGX)
                audio.PlayOneShot(rouletteStop);

            if (NewYearReward)
                RubyInfo.inst.RubyChange(BonusStarCount * 2, false);
            else
                RubyInfo.inst.RubyChange(BonusStarCount, false);

            RubyInfo.inst.RubyMove(BonusStarCount, RoulletteObject.transform.position + new Vector3(0, 5, -5), RubyInfo.inst.RubyObject.transform.position + (Vector3.back * 2));
            LeanTween.scale(BonusPanel[2], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();

            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(+10, -10), Quaternion.identity);
        }
        else if (angle < 4)
        {
            if (!DataSave.inst.b_SBGX)
                audio.PlayOneShot(rouletteStop);

            if (NewYearReward)
                MonoSingleton<MoneyInfo>.inst.MoneyChange(5000 * 2);
            else
                MonoSingleton<MoneyInfo>.inst.MoneyChange(5000);

            StartCoroutine(MoneyInfo.inst.CoinMoving(30, RoulletteObject.transform.position + new Vector3(0, 5, -5), MoneyInfo.inst.CoinObject.transform.position + (Vector3.back * 2)));
            LeanTween.scale(BonusPanel[3], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();

            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(+10, -10), Quaternion.identity);
        }
        else if (angle < 5)
        {
            if (!DataSave.inst.b_SBGX)
                audio.PlayOneShot(rouletteStop);

            if (NewYearReward)
                RubyInfo.inst.RubyChange(BonusStarCount * 2, false);
            else
                RubyInfo.inst.RubyChange(BonusStarCount, false);

            RubyInfo.inst.RubyMove(BonusStarCount, RoulletteObject.transform.position + new Vector3(0, 5, -5), RubyInfo.inst.RubyObject.transform.position + (Vector3.back * 2));
            LeanTween.scale(BonusPanel[4], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();

            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(+10, -10), Quaternion.identity);
        }
        else if (angle < 6)
        {
            if (!DataSave.inst.b_SBGX)
                audio.PlayOneShot(rouletteStop);

            if (NewYearReward)
                MonoSingleton<MoneyInfo>.inst.MoneyChange(3000 * 2);
            else
                MonoSingleton<MoneyInfo>.inst.MoneyChange(3000);

            StartCoroutine(MoneyInfo.inst.CoinMoving(20, RoulletteObject.transform.position + new Vector3(0, 5, -5), MoneyInfo.inst.CoinObject.transform.position + (Vector3.back * 2)));
            LeanTween.scale(BonusPanel[5], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();

            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(+10, -10), Quaternion.identity);
        }
        else if (angle < 7)
        {
            if (!DataSave.inst.b_SBGX)
                audio.PlayOneShot(rouletteStop);

            if (NewYearReward)
                RubyInfo.inst.RubyChange(BonusStarCount * 2, false);
            else
                RubyInfo.inst.RubyChange(BonusStarCount, false);

            RubyInfo.inst.RubyMove(BonusStarCount, RoulletteObject.transform.position + new Vector3(0, 5, -5), RubyInfo.inst.RubyObject.transform.position + (Vector3.back * 2));
            LeanTween.scale(BonusPanel[6], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();

            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(+10, -10), Quaternion.identity);
        }
        else
        {
            if (!DataSave.inst.b_SBGX)
                audio.PlayOneShot(rouletteStop);

            if (NewYearReward)
                MonoSingleton<MoneyInfo>.inst.MoneyChange(10000 * 2);
            else
                MonoSingleton<MoneyInfo>.inst.MoneyChange(10000);

            StartCoroutine(MoneyInfo.inst.CoinMoving(50, RoulletteObject.transform.position + new Vector3(0, 5, -5), MoneyInfo.inst.CoinObject.transform.position + (Vector3.back * 2)));
            LeanTween.scale(BonusPanel[7], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();

            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(+10, -10), Quaternion.identity);
        }

        Invoke("BtnX", 1.0f);
    }
}
