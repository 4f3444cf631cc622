/*
 * Runs a memory card-matching round. Start deals pairs of random images onto the cards and
 * shuffles their positions, and OnEnable hooks each card's click to Select. Btn_Start previews all
 * cards, hides them and starts the CardTime countdown. Select fills two slots and Match compares
 * the two open cards, either closing them or paying coins; eight matched pairs lead to CardClear,
 * while a timeout leads to CardFail. The Click flag blocks input during previews and comparisons,
 * GameOver blocks it after the round ends, and both endings close the banner and leave through
 * Option.Btn_Back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CardManager : MonoSingleton<CardManager>
{
    public CardTime CardTimer;
    public GameObject StartBtn;
    public Card[] CardObject;   
    public Card SpriteNum_A;
    public Card SpriteNum_B;
    /// <summary>
    /// True while card input is locked: from enable until the preview ends, and while two cards are
    /// compared.
    /// </summary>
    bool Click;
    public GameObject pf_Coin;
    ObjectRecycler rc_Coin;
    public Option m_Option;
    public AudioClip[] SuccessClip;
    public AudioClip MissClip;
    public AudioClip ClearClip;
    public tk2dSprite StartBtnSprite;
    public bool GameOver=false;
    public tk2dSpriteCollectionData CollectionData;

    string CollectionName;
    /// <summary>
    /// Count of matched pairs. Reaching 8 ends the round as cleared.
    /// </summary>
    int SuccessCount = 0;

    void Awake()
    {
        StartBtnSprite.transform.FindChild("SYSFONT").gameObject.SetActive(false);
        GameOver = false;
        Time.timeScale = 1.0f;

        IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("CardScene");
        IgaworksUnityPluginAOS.Adbrix.retention("CardScene");
        MonoSingleton<GoogleAnalytics>.inst.googleAnalytics.LogScreen("CardScene");
        MonoSingleton<GoogleAnalytics>.inst.googleAnalytics.LogTiming(new TimingHitBuilder().SetTimingCategory("CardScene"));
    }

    void Start()
    {
        List<int> Count_ = new List<int>();
        int Length = MonoSingleton<DataSave>.inst.ClearLevel;

        // The pool of image indices grows with the cleared level but is clamped to 60..340. A
        // ClearLevel of 12 still draws from 60 images, and 500 draws from 340.
        if (Length < 60)
            Length = 60;
        else if (Length > 340)
            Length = 340;
        
        for (int i = 0; i < Length; i++)
            Count_.Add(i);
        
        for (int i = 0; i < CardObject.Length / 2; i++)
        {
            // Each drawn index is removed from the pool, so every pair gets a different image.
            int SpriteCount = Count_[Random.Range(0, Count_.Count)];
            Count_.Remove(SpriteCount);          

            // Each collection holds ten images. Index 137 gives collection "DDUNG14" and sprite 7;
            // index 5 gives "DDUNG01" and sprite 5.
            if (SpriteCount / 10 + 1 < 10)
                CollectionName = "DDUNG0" + (SpriteCount / 10 + 1);
            else
                CollectionName = "DDUNG" + (SpriteCount / 10 + 1);
            
            // Cards i*2 and i*2+1 get the same sprite, forming a pair before positions are
            // shuffled.
            for (int j = 0; j < 2; j++)
            {
                CollectionData = Resources.Load(CollectionName, typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;

                CardObject[i * 2 + j].D_Img.SetSprite(CollectionData, SpriteCount % 10);
            }
        }

        // Pool of 20 coins. Each match starts two Btn_GetGold runs of 10 coins each.
        rc_Coin = new ObjectRecycler(pf_Coin, 20, null);               
        CardPosChange();
    }

    void OnEnable() //클립 로드
    {
        StartBtnSprite.spriteId = StartBtnSprite.GetSpriteIdByName(BraroRa.Lang.GetFileName("start"));
        MissClip = Resources.Load("miss") as AudioClip;
        ClearClip = Resources.Load("success") as AudioClip;
        // Input stays locked until Btn_Start finishes its preview.
        Click = true;

        for (int i = 0; i < CardObject.Length; i++)
            CardObject[i].GetComponent<tk2dUIItem>().OnClickUIItem += Select;
        
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            MonoSingleton<AdmobManager>.inst.AdmobInterstitial();
            // The start button is shown either way; only an online device gets a chance at an
            // interstitial.
            StartBtn.SetActive(true);
        }
        else
            StartBtn.SetActive(true);
    }

    void OnDisable() //클립 언로드
    {
        MissClip = null;
        ClearClip = null;

        MonoSingleton<AdmobManager>.inst.ResetAD();
    }

    void Select(tk2dUIItem Btn)
    {
        // Ignores clicks while locked, after the round has ended, and on cards already open.
        if (Click || GameOver) return;

        if (!Btn.GetComponent<Card>().Open)
        {
            if (SpriteNum_A == null)
            {
                SpriteNum_A = Btn.GetComponent<Card>();
                SpriteNum_A.CardOpen();
            }
            else if (SpriteNum_B == null)
            {
                SpriteNum_B = Btn.GetComponent<Card>();
                SpriteNum_B.CardOpen();
                Click = true;
            }
            // Match runs after every pick but acts only once both slots are filled.
            StartCoroutine("Match");
        }
        else
            return;
    }

    IEnumerator Match()
    {
        if (SpriteNum_A != null && SpriteNum_B != null)
        {
            // Two cards match only if they share both collection and sprite id. A mismatch plays
            // the miss sound and closes both cards after 0.6 s.
            if (SpriteNum_A.D_Img.Collection.name == SpriteNum_B.D_Img.Collection.name)
            {
                if (SpriteNum_A.D_Img.spriteId != SpriteNum_B.D_Img.spriteId)
                {
                    if(!MonoSingleton<DataSave>.inst.b_SBGX) audio.PlayOneShot(MissClip);
                    yield return new WaitForSeconds(0.6f);
                    SpriteNum_A.CardClose();
                    SpriteNum_B.CardClose();
                }
                else
                {
                    if(!MonoSingleton<DataSave>.inst.b_SBGX) audio.PlayOneShot(SuccessClip[Random.Range(0, 4)]);
                    SuccessCount++;

                    StartCoroutine(Btn_GetGold(SpriteNum_A.transform.position));
                    StartCoroutine(Btn_GetGold(SpriteNum_B.transform.position));
                }
            }
            else 
            {
                if (!MonoSingleton<DataSave>.inst.b_SBGX) audio.PlayOneShot(MissClip);
                yield return new WaitForSeconds(0.6f);
                SpriteNum_A.CardClose();
                SpriteNum_B.CardClose();
            }

            // Slots are cleared and input unlocked whatever the result, so the next pair can be
            // picked.
            SpriteNum_A = null;
            SpriteNum_B = null;
            Click = false;

            if (SuccessCount == 8)
            {
                StartCoroutine("CardClear");
            }
        }
    }

    void CardPosChange()
    {
        List<Card> CardCount_ = new List<Card>();

        for (int i = 0; i < CardObject.Length; i++)
            CardCount_.Add(CardObject[i]);
        

        // Removes two cards per pass and swaps their positions, so it relies on an even card
        // count.
        while (CardCount_.Count > 0)
        {
            Card SelectCard1 = CardCount_[Random.Range(0, CardCount_.Count)];
            CardCount_.Remove(SelectCard1);
            Card SelectCard2 = CardCount_[Random.Range(0, CardCount_.Count)];
            CardCount_.Remove(SelectCard2);

            DoSwapCard(SelectCard1, SelectCard2);
        }
    }

    void DoSwapCard(Card a, Card b)
    {
        Vector3 tmpPosition = a.transform.position;
        a.transform.position = b.transform.position;
        b.transform.position = tmpPosition;

        // Card names must parse as valid CardObject indices. Each name's slot is given the card
        // that moved into that card's old position.
        CardObject[int.Parse(a.name)] = b;
        CardObject[int.Parse(b.name)] = a;
    }

    IEnumerator Btn_Start()
    {
        // Cards stay locked through the 5 s preview, the close pass and a further 1 s, and then
        // the countdown starts.
        Click = true;
        StartBtn.SetActive(false);
        MonoSingleton<AdmobManager>.inst.ResetAD();
        MonoSingleton<AdmobManager>.inst.BannerOn();

        StartCoroutine("CardOpen");
        yield return new WaitForSeconds(5.0f);
        StartCoroutine("CardClose");
        yield return new WaitForSeconds(1.0f);
        Click = false;
        CardTimer.StartCoroutine("CountDown");
    }

    IEnumerator Btn_GetGold(Vector3 SuccessPos)
    {
        GameObject[] DropCoin = new GameObject[10];
        for (int i = 0; i < DropCoin.Length; i++)
        {
            DropCoin[i] = rc_Coin.nextFree.gameObject;
            DropCoin[i].transform.position = SuccessPos + Vector3.back * 5.0f;

            // Integer division trims the middle path points: Xpos -5 gives -2 at the first and -1
            // at the second. These points are world coordinates, not offsets from the card.
            int UpPos = Random.Range(5, 10);
            int Xpos = Random.Range(-5, 5);
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
                DropCoin[i].audio.Play();

            LeanTween.move(DropCoin[i], new Vector3[]
                                        { 
                                           SuccessPos + Vector3.back * 5.0f,
                                           new Vector3(Xpos / 2, UpPos / 2, 0),
                                           new Vector3(Xpos / 3, UpPos, 0),
                                           MonoSingleton<MoneyInfo>.inst.transform.position + Vector3.back * 5.0f
                                        }, 1.0f).setOrientToPath(false).setEase(LeanTweenType.easeInSine);
            yield return new WaitForSeconds(0.05f);
        }
        // After the ten launches, staggered 0.05 s apart, and 0.8 s more, 50 money is credited and
        // all ten coins are deactivated.
        yield return new WaitForSeconds(0.8f);

        MonoSingleton<MoneyInfo>.inst.MoneyChange(50);

        for (int i = 0; i < DropCoin.Length; i++)
            DropCoin[i].SetActive(false);
    }   

    IEnumerator CardOpen()
    {
        for (int i = 0; i < CardObject.Length; i++)
        {
            // Cards open one at a time, 0.1 s apart, in CardObject order.
            yield return new WaitForSeconds(0.1f);
            CardObject[i].CardOpen();
        }
    }

    IEnumerator CardClose()
    {
        for (int i = 0; i < CardObject.Length; i++)
        {
            yield return new WaitForSeconds(0.1f);
            CardObject[i].CardClose();
        }
    }

    IEnumerator CardClear()
    {
        yield return new WaitForSeconds(2.0f);
        // After 2 s, this sets DataSave.CardTimer to 10800, awards 2000 money and the event
        // points, ends the round and stops the countdown.
        MonoSingleton<DataSave>.inst.CardTimer = 10800;
        MonoSingleton<MoneyInfo>.inst.MoneyChange(2000);

        StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(30, new Vector3(0, 0, 0), new Vector3(-7, 19, 0)));
        MonoSingleton<DataSave>.inst.iGainDollEventPoint_ = 10;
        GameOver = true;

        CardTimer.StopCoroutine("CountDown");
        if (!MonoSingleton<DataSave>.inst.b_SBGX) audio.PlayOneShot(ClearClip);

        yield return new WaitForSeconds(3.0f);
        MonoSingleton<AdmobManager>.inst.BannerClose();
        MonoSingleton<AdmobManager>.inst.AdmobInterstitial();
        m_Option.Btn_Back();
    }

    /// <summary>
    /// Started by CardTime when its countdown passes zero. It locks play, waits 3 s, may show an
    /// interstitial and leaves the scene.
    /// </summary>
    public IEnumerator CardFail()
    {
        GameOver = true;
        Click = false;

        yield return new WaitForSeconds(3.0f);

        MonoSingleton<AdmobManager>.inst.AdmobInterstitial();
        MonoSingleton<AdmobManager>.inst.BannerClose();
        m_Option.Btn_Back();
    }
}
