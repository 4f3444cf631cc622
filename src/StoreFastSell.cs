/*
 * Shows a timed offer panel for the shop indexed by ShopNumber, reading and writing that shop's
 * shared DataSave.ShopInfo entry. OnEnable lays out the offer from ShopOpenCount, Dealings and
 * ShopMoney, then starts FontTimer, which redraws the countdown each second and closes the panel
 * once ShopTime is no longer positive. BtnDealings runs RandMoney to re-roll the offer while
 * Dealings lasts, and each run uses one up. BtnSell spends three rubies to write the offer back
 * into ShopMoney, clear ShopTime and hand off to the shop's ClothSold.
 */
using UnityEngine;
using System.Collections;

public class StoreFastSell : MonoBehaviour
{
    public tk2dTextMesh Timer;
    public tk2dSprite Costomer;

    public int ShopNumber;

    /// <summary>
    /// Digit sprites for the offer: index 0 is the ones place, up to index 5 for the
    /// hundred-thousands place.
    /// </summary>
    public tk2dSprite[] SellMoney;
    public tk2dSprite Count;

    public GameObject RubyImg;

    public GameObject Text1;
    public tk2dTextMesh TextMesh1;

    public GameObject Text2;

    public GameObject HandX;

    public GameObject SellBtn;

    public GameObject DontSellBtn;
    public GameObject DealingsBtn;

    public GameObject BlackBG;

    /// <summary>
    /// The offer as shown: ShopMoney less the offset for ShopOpenCount (0, 1000, 3000 or 5000 for
    /// counts 4 to 7). BtnSell adds the offset back.
    /// </summary>
    int GetMoney;

    public GameObject PlusMoney;
    public tk2dSprite Money1000;

    /// <summary>
    /// Only the first loop test uses the argument. Each pass rereads ShopTime, so the loop ends
    /// when that shared value reaches zero, and a zero argument closes the panel at once.
    /// </summary>
    IEnumerator FontTimer(int m_iTime)
    {
        while (m_iTime > 0)
        {
            m_iTime = MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopTime;

            // ShopTime is in whole seconds and is drawn as HH:MM:SS one digit at a time. For
            // example, 3725 gives 0,1 : 0,2 : 0,5, which reads 01:02:05.
            Timer.text = (m_iTime / 36000) + "" + (m_iTime / 3600 % 10) + ":" +
                         (m_iTime / 600 % 6) + "" + (m_iTime / 60 % 10) + ":" +
                          (m_iTime / 10 % 6) + "" + (m_iTime % 10);

            Timer.Commit();
            yield return new WaitForSeconds(1f);
        }

        // Deactivating the object also stops every coroutine running on it.
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Runs each time the panel opens, so everything shown is rebuilt here from ShopInfo.
    /// </summary>
    void OnEnable()
    {
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            audio.Play();
        }

        BlackBG.SetActive(true);

        Text2.SetActive(false);

        // For counts 5 to 7, PlusMoney shows the fixed extra (sprites 1y, 3y, 5y) that is split
        // off ShopMoney further down. Count 4 has no extra, so PlusMoney is hidden.
        if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopOpenCount == 4)
        {
            PlusMoney.SetActive(false);
        }
        else if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopOpenCount == 5)
        {
            Money1000.spriteId = Money1000.GetSpriteIdByName("1y");
            PlusMoney.SetActive(true);
        }
        else if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopOpenCount == 6)
        {
            Money1000.spriteId = Money1000.GetSpriteIdByName("3y");
            PlusMoney.SetActive(true);
        }
        else if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopOpenCount == 7)
        {
            Money1000.spriteId = Money1000.GetSpriteIdByName("5y");
            PlusMoney.SetActive(true);
        }

        // The font is taken from DataSave before any text is set. A LanguageData value outside the
        // four cases leaves the earlier text in place.
        TextMesh1.font = MonoSingleton<DataSave>.inst.TextFontData;
        TextMesh1.gameObject.SetActive(true);
        

        switch (MonoSingleton<DataSave>.inst.LanguageData)
        {
            case "cn":
                 TextMesh1.SetText("客人来了.招呼一下.");
                 break;
            case "kor":
                 TextMesh1.SetText("서두르세요! 손님이 왔어요!!");
                 break;
            case "jpn":
                 TextMesh1.SetText("お客様が来たわ。\n早速、交渉してみて。");
                 break;
            case "eng":
                TextMesh1.scale = Vector3.one.sXY(1.4f, 1.4f);
                TextMesh1.SetText("Customer came. Let’s haggle !");
                 break;
        }
        TextMesh1.Commit();

        HandX.SetActive(false);

        Costomer.gameObject.SetActive(true);

        // Dealings counts the haggles left, and 3 means none have been used yet, so the counter,
        // the no-sell button and the deal button show. Any other value hides the customer, shows
        // the walked-out message, and leaves only the sell button.
        if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].Dealings == 3)
        {
            Count.spriteId = Count.GetSpriteIdByName("s8-008");
            SellBtn.SetActive(false);
            DontSellBtn.SetActive(true);
            DealingsBtn.SetActive(true);
            // SellBtn is hidden here but still gets its pulsing tween, so it is already pulsing
            // when RandMoney re-enables it.
            LeanTween.scale(SellBtn, Vector3.one * 0.95f, 0.5f).setEase(LeanTweenType.easeSpring).setLoopPingPong();
            LeanTween.scale(DealingsBtn, Vector3.one * 0.95f, 0.5f).setEase(LeanTweenType.easeSpring).setLoopPingPong();
        }
        else
        {
            Costomer.gameObject.SetActive(false);
            
             switch (MonoSingleton<DataSave>.inst.LanguageData)
            {
                case "cn":
                     TextMesh1.SetText("好客人走掉啦~");
                     break;
                case "kor":
                     TextMesh1.SetText("이런... 손님이 나갔어요!!");
                     break;
                case "jpn":
                    TextMesh1.SetText("あら、お客様が出て行ったわ～");
                     break;
                case "eng":
                    TextMesh1.scale = Vector3.one.sXY(1.3f, 1.3f);
                    TextMesh1.SetText("Oh~NO! The customer went out!!");
                     break;

            }

            TextMesh1.Commit();

            LeanTween.scale(SellBtn, Vector3.one * 0.95f, 0.5f).setEase(LeanTweenType.easeSpring).setLoopPingPong();
            DealingsBtn.SetActive(false);
            SellBtn.SetActive(true);
        }

        // Uses the same offsets as PlusMoney above. A count outside 4 to 7 keeps GetMoney from the
        // previous opening.
        if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopOpenCount == 4)
        {
            GetMoney = MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopMoney;
        }
        else if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopOpenCount == 5)
        {
            GetMoney = MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopMoney - 1000;
        }
        else if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopOpenCount == 6)
        {
            GetMoney = MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopMoney - 3000;
        }
        else if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopOpenCount == 7)
        {
            GetMoney = MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopMoney - 5000;
        }

        // Enables one digit sprite per decimal digit of GetMoney, lowest place first. For example,
        // 12345 has five characters, so SellMoney[0] to [4] show.
        for (int i = 0; i < GetMoney.ToString().Length; i++)
            SellMoney[i].gameObject.SetActive(true);

        // Each slot takes the digit for its place, with the sprite named as the digit plus y. For
        // 12345, slot 0 gets 5y, slot 4 gets 1y, and slot 5 gets 0y but stays hidden.
        SellMoney[0].spriteId = SellMoney[0].GetSpriteIdByName((GetMoney % 10) + "y");
        SellMoney[1].spriteId = SellMoney[1].GetSpriteIdByName((GetMoney / 10 % 10) + "y");
        SellMoney[2].spriteId = SellMoney[2].GetSpriteIdByName((GetMoney / 100 % 10) + "y");
        SellMoney[3].spriteId = SellMoney[3].GetSpriteIdByName((GetMoney / 1000 % 10) + "y");
        SellMoney[4].spriteId = SellMoney[4].GetSpriteIdByName((GetMoney / 10000 % 10) + "y");
        SellMoney[5].spriteId = SellMoney[5].GetSpriteIdByName((GetMoney / 100000 % 10) + "y");

        // Random.Range with int bounds excludes the upper bound, so the customer sprite is one of
        // wo0001 to wo0004.
        Costomer.spriteId = Costomer.GetSpriteIdByName("wo000" + Random.Range(1, 5));

        // Started by name so that OnApplicationPause and BtnSell can stop it by the same name.
        StartCoroutine("FontTimer", MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopTime);
    }

    /// <summary>
    /// Uses the current GetMoney to decide how many digits to hide. It then cancels the button
    /// tweens and restores SellBtn's scale to 1 so the next opening starts clean.
    /// </summary>
    void OnDisable()
    {
        for (int i = 0; i < GetMoney.ToString().Length; i++)
            SellMoney[i].gameObject.SetActive(false);

        DontSellBtn.SetActive(false);
        SellBtn.SetActive(false);
        LeanTween.cancel(SellBtn);
        LeanTween.cancel(DealingsBtn);
        SellBtn.transform.localScale = Vector3.one;
        StopCoroutine("RandMoney");

        BlackBG.SetActive(false);
    }

    /// <summary>
    /// Stops the countdown on pause and restarts it on resume from whatever ShopTime holds at that
    /// moment.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (pause) StopCoroutine("FontTimer");
        else StartCoroutine("FontTimer", MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopTime);

    }

    /// <summary>
    /// After any haggle (Dealings not 3), also hides every customer object of the matching
    /// StoreManager shop, then closes this panel.
    /// </summary>
    public void BoardClose()
    {
        if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].Dealings != 3)
        {
            for (int i = 0; i < MonoSingleton<StoreManager>.inst.Shop[ShopNumber].Customer.Length; i++)
            {
                MonoSingleton<StoreManager>.inst.Shop[ShopNumber].Customer[i].SetActive(false);
            }
        }
        gameObject.SetActive(false);
    }


    /// <summary>
    /// Text2 is active only during the two-second wait below, so a press during that wait returns
    /// at once instead of starting a second haggle.
    /// </summary>
    IEnumerator RandMoney()
    {
        
        if (Text2.activeSelf)
            yield break;

        TextMesh1.gameObject.SetActive(false);
        Text2.SetActive(true);

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            DealingsBtn.audio.Play();
        }
        DontSellBtn.SetActive(true);
        SellBtn.SetActive(false);

        // During the wait, the no-sell button replaces the sell button; afterwards the two swap
        // back.
        yield return new WaitForSeconds(2f);

        if (DontSellBtn.activeSelf)
        {
            DontSellBtn.SetActive(false);
            SellBtn.SetActive(true);
        }

        // A haggle is used up only after the wait, so a BtnDealings press during the wait still
        // sees the old count.
        MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].Dealings -= 1;


        // Hides all six slots first, because the new offer may have fewer digits than the old one.
        int MoneyLength = 0;
        while (MoneyLength < SellMoney.Length)
        {
            SellMoney[MoneyLength].gameObject.SetActive(false);
            MoneyLength += 1;
        }

        // The new offer adds 500 to 3900 in steps of 100 (Range(5, 40) excludes 40), then
        // subtracts the count's offset. For example, ShopMoney 8000 at count 5 with a roll of 12
        // gives 8000 + 1200 - 1000 = 8200.
        if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopOpenCount == 4)
        {
            GetMoney = MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopMoney + (Random.Range(5, 40) * 100);
        }
        else if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopOpenCount == 5)
        {
            GetMoney = MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopMoney + (Random.Range(5, 40) * 100) - 1000;
        }
        else if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopOpenCount == 6)
        {
            GetMoney = MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopMoney + (Random.Range(5, 40) * 100) - 3000;
        }
        else if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopOpenCount == 7)
        {
            GetMoney = MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopMoney + (Random.Range(5, 40) * 100) - 5000;
        }


        // How many slots show depends on the offer's size, with at least three. For example, 850
        // shows as 850 and 50 as 050. Each shown slot shrinks from 3x to 1x with an elastic ease.
        if (GetMoney >= 100000)
        {
            for (int i = 0; i < 6; i++)
            {
                SellMoney[i].gameObject.SetActive(true);
                LeanTween.scale(SellMoney[i].gameObject, Vector3.one, 0.5f).setFrom(Vector3.one * 3f).setEase(LeanTweenType.easeOutElastic);
            }
        }
        if (GetMoney >= 10000)
        {
            for (int i = 0; i < 5; i++)
            {
                SellMoney[i].gameObject.SetActive(true);
                LeanTween.scale(SellMoney[i].gameObject, Vector3.one, 0.5f).setFrom(Vector3.one * 3f).setEase(LeanTweenType.easeOutElastic);
            }
        }
        else if (GetMoney >= 1000)
        {
            for (int i = 0; i < 4; i++)
            {
                SellMoney[i].gameObject.SetActive(true);
                LeanTween.scale(SellMoney[i].gameObject, Vector3.one, 0.5f).setFrom(Vector3.one * 3f).setEase(LeanTweenType.easeOutElastic);
            }
        }
        else
        {
            for (int i = 0; i < 3; i++)
            {
                SellMoney[i].gameObject.SetActive(true);
                LeanTween.scale(SellMoney[i].gameObject, Vector3.one, 0.5f).setFrom(Vector3.one * 3f).setEase(LeanTweenType.easeOutElastic);
            }
        }

        // Digit sprites are set exactly as in OnEnable, from the new offer.
        SellMoney[0].spriteId = SellMoney[0].GetSpriteIdByName((GetMoney % 10) + "y");
        SellMoney[1].spriteId = SellMoney[1].GetSpriteIdByName((GetMoney / 10 % 10) + "y");
        SellMoney[2].spriteId = SellMoney[2].GetSpriteIdByName((GetMoney / 100 % 10) + "y");
        SellMoney[3].spriteId = SellMoney[3].GetSpriteIdByName((GetMoney / 1000 % 10) + "y");
        SellMoney[4].spriteId = SellMoney[4].GetSpriteIdByName((GetMoney / 10000 % 10) + "y");
        SellMoney[5].spriteId = SellMoney[5].GetSpriteIdByName((GetMoney / 100000 % 10) + "y");

      
        TextMesh1.gameObject.SetActive(true);
        Text2.SetActive(false);
    }

    /// <summary>
    /// Does nothing when no haggles are left. The counter sprite is set for the next value right
    /// away, while RandMoney lowers Dealings two seconds later. On the last haggle the crossed hand
    /// shows and the message text hides.
    /// </summary>
    void BtnDealings()
    {
        if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].Dealings == 0)
            return;

        if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].Dealings == 3)
        {
            StartCoroutine("RandMoney");
            Count.spriteId = Count.GetSpriteIdByName("s8-007");
        }
        else if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].Dealings == 2)
        {

            StartCoroutine("RandMoney");
            Count.spriteId = Count.GetSpriteIdByName("s8-006");

        }
        else if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].Dealings == 1)
        {
            StartCoroutine("RandMoney");
            HandX.SetActive(true);
            TextMesh1.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// This is an iterator, so it only takes effect when run through StartCoroutine.
    /// </summary>
    public IEnumerator BtnSell()
    {
        // A zero ShopTime means the sale is already finished, so nothing is spent.
        if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopTime == 0)
            yield break;

        // Needs at least three rubies and takes exactly three. Otherwise it opens the in-app board
        // and changes nothing.
        if (MonoSingleton<DataSave>.inst.RubyNum() > 2)
        {
            StopCoroutine("FontTimer");
            IgaworksUnityPluginAOS.Adbrix.buy("FastSell");
            MonoSingleton<RubyInfo>.inst.RubyChange(-3, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(3, MonoSingleton<RubyInfo>.inst.transform.position, SellBtn.transform.position + Vector3.back);

            // Adds back the offset that OnEnable and RandMoney took off, so ShopMoney holds the
            // full amount. For example, a shown offer of 8200 at count 5 stores 9200.
            if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopOpenCount == 4)
            {
                MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopMoney = GetMoney;
            }
            else if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopOpenCount == 5)
            {
                MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopMoney = GetMoney + 1000;
            }
            else if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopOpenCount == 6)
            {
                MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopMoney = GetMoney + 3000;
            }
            else if (MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopOpenCount == 7)
            {
                MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopMoney = GetMoney + 5000;
            }

            // Stops the shop's own FontTimer and clears ShopTime before ClothSold runs.
            MonoSingleton<StoreManager>.inst.Shop[ShopNumber].StopCoroutine("FontTimer");
            MonoSingleton<DataSave>.inst.ShopInfo[ShopNumber].ShopTime = 0;
            MonoSingleton<StoreManager>.inst.Shop[ShopNumber].ClothSold();

            // Keeps the panel open for half a second after the sale, then deactivates it, which
            // also ends this coroutine.
            yield return new WaitForSeconds(0.5f);

            gameObject.SetActive(false);
        }
        else
        {
            MonoSingleton<DataSave>.inst.InAppBoardOn();
        }
    }
}
