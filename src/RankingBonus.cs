/*
 * Shows the end-of-ranking reward panel and pays the reward out. When enabled, it reads the saved
 * rank and high score from DataSave and draws them with digit sprites, with the ones digit in slot
 * 0. It then shows the single ruby or gold reward group that matches the rank. BonusGetBtn credits
 * the score and the reward at once, starts fly-to-counter effects and countdown coroutines that
 * tick the digit sprites down, then resets the saved rank to 10 and the score to 0 and saves. The
 * countdowns hide digit slots as they go, so OnEnable must reactivate every slot before the next
 * showing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RankingBonus : MonoBehaviour
{
    // 여러개 획득시 - 각 길이에 맞춰 카운터 갯수 조절해서 배치하삼
    public GameObject Gold, GoldPin, ruby, BtnBonus;
    /// <summary>
    /// In each array, index 0 is the ones digit, index 1 the tens, and so on. The code indexes
    /// GoldCount and ScoreGold up to 4, rubyCount up to 2, and GoldPinCount and RankingNum up to 1,
    /// so the arrays need at least those lengths.
    /// </summary>
    public tk2dSprite[] GoldCount, GoldPinCount, rubyCount, RankingNum, ScoreGold;
    public tk2dSprite RankText;
    public GameObject RankNum;
    /// <summary>
    /// Design-time position of the units digit, captured once in Awake. A two-digit rank restores
    /// it after a one-digit rank has moved that digit to the origin.
    /// </summary>
    private Vector3 rankNumPos0;
    private void Awake()
    {
        rankNumPos0 = RankingNum[0].transform.localPosition;
    }
    private void OnEnable()
    {
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
            audio.Play();
        RankText.transform.FindChild("SYSFONT").gameObject.SetActive(false);
        RankText.spriteId = RankText.GetSpriteIdByName(BraroRa.Lang.GetFileName("rank-b", string.Empty)); // 랭크 텍스트 랭크 스프라이트 한글로 변경
        // m_Ranking is zero-based, so 0 shows as rank 1. After a reward is claimed it is set to
        // 10, which gives 11 here.
        int num = MonoSingleton<DataSave>.inst.m_Ranking + 1; // 랭크 번호
        // Rank 10 needs two digits: the units sprite returns to its saved position and the tens
        // sprite shows 1. The shared line below then sets units to 10 % 10 = 0.
        if (num == 10)
        {
            RankNum.SetActive(true);
            RankingNum[0].transform.localPosition = rankNumPos0;
            RankingNum[1].gameObject.SetActive(true);
            RankingNum[0].spriteId = RankingNum[0].GetSpriteIdByName("0g"); // 랭크 숫자 0
            RankingNum[1].spriteId = RankingNum[1].GetSpriteIdByName("1g"); // 랭크 숫자 10
        }
        else if (num == 11)
            RankNum.SetActive(false);
        else
        {
            // Ranks 1 to 9 use one digit at the local origin with the tens sprite hidden; for
            // example, m_Ranking 2 shows a single 3.
            RankNum.SetActive(true);
            RankingNum[0].transform.localPosition = Vector3.zero;
            RankingNum[1].gameObject.SetActive(false); // 랭크 숫자 10
        }
        // Runs in every case, including 11, where it sets a 1 on the hidden digit. The sprite name
        // is the digit plus the "g" suffix, so num 7 gives "7g".
        RankingNum[0].spriteId = RankingNum[0].GetSpriteIdByName(num % 10 + "g"); // 랭크 숫자
        
        // Re-arms the claim button that BonusGetBtn disables, so each showing of the panel allows
        // one claim.
        BtnBonus.collider.enabled = true;

        // All three reward groups start hidden and every digit slot is reactivated, because the
        // countdowns and the switch below deactivate slots. The switch then turns on only the
        // group that matches the rank.
        ruby.SetActive(false); // 보상으로 루비 획득시 온
        GoldPin.SetActive(false); // 보상으로 골드핀 획득시 온
        Gold.SetActive(false); // 보상으로 골드 획득시 온
        for (int i = 0; i < rubyCount.Length; i++) // 루비 보상시 보상 갯수 표시
            rubyCount[i].gameObject.SetActive(true);
        for (int i = 0; i < GoldCount.Length; i++) // 골드 보상시 보상 갯수 표시
            GoldCount[i].gameObject.SetActive(true);
        for (int i = 0; i < GoldPinCount.Length; i++) // 골드핀 보상시 보상 갯수 표시
            GoldPinCount[i].gameObject.SetActive(true);

        for (int i = 0; i < ScoreGold.Length; i++) // 최고점수
             ScoreGold[i].gameObject.SetActive(true);

        // Hides slots beyond the number of decimal digits in highScore. For example, 3478 has four
        // digits, so slot 4 is hidden and slots 0 to 3 stay on.
        for (int i = MonoSingleton<DataSave>.inst.highScore.ToString().Length; i < ScoreGold.Length; i++) // 최고점수
            ScoreGold[i].gameObject.SetActive(false);
             
        // Writes each digit with divide-and-modulo, ones first: 3478 gives 8, 7, 4, 3 and 0 in
        // slots 0 to 4. Only the five lowest digits are drawn, and slots 0 to 4 are written even
        // when hidden.
        ScoreGold[0].spriteId = ScoreGold[0].GetSpriteIdByName(MonoSingleton<DataSave>.inst.highScore % 10 + "y");
        ScoreGold[1].spriteId = ScoreGold[1].GetSpriteIdByName(MonoSingleton<DataSave>.inst.highScore / 10 % 10 + "y");
        ScoreGold[2].spriteId = ScoreGold[2].GetSpriteIdByName(MonoSingleton<DataSave>.inst.highScore / 100 % 10 + "y");
        ScoreGold[3].spriteId = ScoreGold[3].GetSpriteIdByName(MonoSingleton<DataSave>.inst.highScore / 1000 % 10 + "y");
        ScoreGold[4].spriteId = ScoreGold[4].GetSpriteIdByName(MonoSingleton<DataSave>.inst.highScore / 10000 % 10 + "y");


        // These digits must match the amounts paid in BonusGetBtn. Ranks 0 to 6 show 100, 50, 25,
        // 12, 6, 4 and 2 rubies, and ranks 7 to 9 show 5000, 3000 and 1000 gold. Any other value,
        // such as 10 after a claim, leaves every reward group hidden.
        switch (MonoSingleton<DataSave>.inst.m_Ranking)
        {
            case 0: // 루비 보상
                ruby.SetActive(true);
                // Slots are written ones first, so 0, 0, 1 reads as 100.
                rubyCount[0].spriteId = rubyCount[0].GetSpriteIdByName("0p");
                rubyCount[1].spriteId = rubyCount[1].GetSpriteIdByName("0p");
                rubyCount[2].spriteId = rubyCount[2].GetSpriteIdByName("1p");
                break;
            case 1: // 루비 보상
                ruby.SetActive(true);
                rubyCount[0].spriteId = rubyCount[0].GetSpriteIdByName("0p");
                rubyCount[1].spriteId = rubyCount[1].GetSpriteIdByName("5p");
                // Two-digit amounts hide the hundreds slot, which the loop above has just
                // reactivated.
                rubyCount[2].gameObject.SetActive(false);
                break;
            case 2: // 루비 보상
                ruby.SetActive(true);
                rubyCount[0].spriteId = rubyCount[0].GetSpriteIdByName("5p");
                rubyCount[1].spriteId = rubyCount[1].GetSpriteIdByName("2p");
                rubyCount[2].gameObject.SetActive(false);
                break;
            case 3: // 루비 보상
                ruby.SetActive(true);
                rubyCount[0].spriteId = rubyCount[0].GetSpriteIdByName("2p");
                rubyCount[1].spriteId = rubyCount[1].GetSpriteIdByName("1p");
                rubyCount[2].gameObject.SetActive(false);
                break;
            case 4: // 루비 보상
                ruby.SetActive(true);
                rubyCount[0].spriteId = rubyCount[0].GetSpriteIdByName("6p");
                // One-digit amounts keep only the ones slot.
                rubyCount[1].gameObject.SetActive(false);
                rubyCount[2].gameObject.SetActive(false);
                break;
            case 5: // 루비 보상
                ruby.SetActive(true);
                rubyCount[0].spriteId = rubyCount[0].GetSpriteIdByName("4p");
                rubyCount[1].gameObject.SetActive(false);
                rubyCount[2].gameObject.SetActive(false);
                break;
            case 6: // 루비 보상
                ruby.SetActive(true);
                rubyCount[0].spriteId = rubyCount[0].GetSpriteIdByName("2p");
                rubyCount[1].gameObject.SetActive(false);
                rubyCount[2].gameObject.SetActive(false);
                break;
            case 7: // 골드 보상
                Gold.SetActive(true);
                // 0, 0, 0, 5 reads as 5000, and the ten-thousands slot is hidden.
                GoldCount[0].spriteId = GoldCount[0].GetSpriteIdByName("0y");
                GoldCount[1].spriteId = GoldCount[1].GetSpriteIdByName("0y");
                GoldCount[2].spriteId = GoldCount[2].GetSpriteIdByName("0y");
                GoldCount[3].spriteId = GoldCount[3].GetSpriteIdByName("5y");
                GoldCount[4].gameObject.SetActive(false);
                break;
            case 8: // 골드 보상
                Gold.SetActive(true);
                GoldCount[0].spriteId = GoldCount[0].GetSpriteIdByName("0y");
                GoldCount[1].spriteId = GoldCount[1].GetSpriteIdByName("0y");
                GoldCount[2].spriteId = GoldCount[2].GetSpriteIdByName("0y");
                GoldCount[3].spriteId = GoldCount[3].GetSpriteIdByName("3y");
                GoldCount[4].gameObject.SetActive(false);
                break;
            case 9: // 골드 보상
                Gold.SetActive(true);
                GoldCount[0].spriteId = GoldCount[0].GetSpriteIdByName("0y");
                GoldCount[1].spriteId = GoldCount[1].GetSpriteIdByName("0y");
                GoldCount[2].spriteId = GoldCount[2].GetSpriteIdByName("0y");
                GoldCount[3].spriteId = GoldCount[3].GetSpriteIdByName("1y");
                GoldCount[4].gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Ticks the ruby digits down from RubyCount in steps of 2, waiting 0.5 / RubyCount seconds per
    /// step. For example, 100 rubies waits 0.005 s over 50 steps, though each WaitForSeconds
    /// resumes no sooner than a later frame. Only the display changes; the rubies were credited
    /// before this starts.
    /// </summary>
    IEnumerator RubyCountDown(int RubyCount)
    {
        float timer = 0.5f / RubyCount;
        while (RubyCount > 0)
        {
            RubyCount -= 2;

            // Slots are hidden as soon as the new value gets shorter, before the wait; for
            // example, going from 100 to 98 hides the hundreds slot. The sprites change only after
            // the wait.
            if (RubyCount.ToString().Length <= 2 && rubyCount[2].gameObject.activeSelf == true)
                rubyCount[2].gameObject.SetActive(false);
            if (RubyCount.ToString().Length <= 1 && rubyCount[1].gameObject.activeSelf == true)
                rubyCount[1].gameObject.SetActive(false);
            yield return new WaitForSeconds(timer);
            rubyCount[0].spriteId = rubyCount[0].GetSpriteIdByName(RubyCount % 10 + "p");
            rubyCount[1].spriteId = rubyCount[1].GetSpriteIdByName(RubyCount / 10 % 10 + "p");
            rubyCount[2].spriteId = rubyCount[2].GetSpriteIdByName(RubyCount / 100 % 10 + "p");
        }
        // Leaves just the ones slot showing 0 once the loop ends.
        if (RubyCount <= 0)
        {
            rubyCount[2].gameObject.SetActive(false);
            rubyCount[1].gameObject.SetActive(false);
            rubyCount[0].spriteId = rubyCount[0].GetSpriteIdByName("0p");
        }
    }
    /// <summary>
    /// Counts the gold digits down, with a step size that grows with the amount. Below 10000 the
    /// wait is 0.5 / (count * 0.02): 5000 gives 0.005 s and 1000 gives 0.025 s. From 10000 up it is
    /// 0.5 / (count * 0.05), which drops under 0.001 only above 10000; for example, 20000 gives
    /// 0.0005 s.
    /// </summary>
    IEnumerator MoneyCountDown(int MoneyCount)
    {
        float timer = 0;
        if (MoneyCount < 10000)
            timer = 0.5f / (MoneyCount * 0.02f);
        else
            timer = 0.5f / (MoneyCount * 0.05f);
        while (MoneyCount > 0)
        {
            // A wait under 0.001 s switches to steps of 500, otherwise steps of 200. The rank
            // rewards of 5000, 3000 and 1000 are multiples of 200 and land exactly on 0; 5000
            // takes 25 steps.
            if (timer < 0.001f)
                MoneyCount -= 500;
            else
                MoneyCount -= 200;

            // Hides the leading slot once the value loses a digit; for example, going from 1000 to
            // 800 hides slot 3.
            if (MoneyCount.ToString().Length <= 4 && GoldCount[4].gameObject.activeSelf == true)
                GoldCount[4].gameObject.SetActive(false);
            if (MoneyCount.ToString().Length <= 3 && GoldCount[3].gameObject.activeSelf == true)
                GoldCount[3].gameObject.SetActive(false);
            if (MoneyCount.ToString().Length <= 2 && GoldCount[2].gameObject.activeSelf == true)
                GoldCount[2].gameObject.SetActive(false);
            if (MoneyCount.ToString().Length <= 1 && GoldCount[1].gameObject.activeSelf == true)
                GoldCount[1].gameObject.SetActive(false);

            yield return new WaitForSeconds(timer);
            GoldCount[0].spriteId = GoldCount[0].GetSpriteIdByName(MoneyCount % 10 + "y");
            GoldCount[1].spriteId = GoldCount[1].GetSpriteIdByName(MoneyCount / 10 % 10 + "y");
            GoldCount[2].spriteId = GoldCount[2].GetSpriteIdByName(MoneyCount / 100 % 10 + "y");
            GoldCount[3].spriteId = GoldCount[3].GetSpriteIdByName(MoneyCount / 1000 % 10 + "y");
            GoldCount[4].spriteId = GoldCount[4].GetSpriteIdByName(MoneyCount / 10000 % 10 + "y");
        }
        // The final state shows only 0 in the ones slot.
        if (MoneyCount <= 0)
        {
            GoldCount[4].gameObject.SetActive(false);
            GoldCount[3].gameObject.SetActive(false);
            GoldCount[2].gameObject.SetActive(false);
            GoldCount[1].gameObject.SetActive(false);
            GoldCount[0].spriteId = GoldCount[0].GetSpriteIdByName("0y");
        }
    }
    /// <summary>
    /// Counts the two gold-pin digits down by one per step, waiting 0.5 / GoldPinNumber seconds
    /// each time. The tens slot is hidden once the value is a single digit, as when 10 becomes 9.
    /// </summary>
    IEnumerator GoldPinCountDown(int GoldPinNumber)
    {
        float timer = 0.5f / GoldPinNumber;
        while (GoldPinNumber > 0)
        {
            GoldPinNumber--;

            if (GoldPinNumber.ToString().Length <= 1 && GoldPinCount[1].gameObject.activeSelf == true)
                GoldPinCount[1].gameObject.SetActive(false);
            yield return new WaitForSeconds(timer);

            GoldPinCount[0].spriteId = rubyCount[0].GetSpriteIdByName(GoldPinNumber % 10 + "y");
            GoldPinCount[1].spriteId = rubyCount[1].GetSpriteIdByName(GoldPinNumber / 10 % 10 + "y");
        }
    }
    /// <summary>
    /// Same timing and step rules as MoneyCountDown, applied to the high-score digits in ScoreGold.
    /// BonusGetBtn starts it with the score it has just credited. For 3478 the wait is 0.5 / 69.56,
    /// about 0.0072 s, so it steps by 200.
    /// </summary>
    IEnumerator ScoreMoneyCountDown(int MoneyCount)
    {
        float timer = 0;
        if (MoneyCount < 10000)
            timer = 0.5f / (MoneyCount * 0.02f);
        else
            timer = 0.5f / (MoneyCount * 0.05f);
        while (MoneyCount > 0)
        {
            if (timer < 0.001f)
                MoneyCount -= 500;
            else
                MoneyCount -= 200;

            if (MoneyCount.ToString().Length <= 4 && ScoreGold[4].gameObject.activeSelf == true)
                ScoreGold[4].gameObject.SetActive(false);
            if (MoneyCount.ToString().Length <= 3 && ScoreGold[3].gameObject.activeSelf == true)
                ScoreGold[3].gameObject.SetActive(false);
            if (MoneyCount.ToString().Length <= 2 && ScoreGold[2].gameObject.activeSelf == true)
                ScoreGold[2].gameObject.SetActive(false);
            if (MoneyCount.ToString().Length <= 1 && ScoreGold[1].gameObject.activeSelf == true)
                ScoreGold[1].gameObject.SetActive(false);

            yield return new WaitForSeconds(timer);
            ScoreGold[0].spriteId = ScoreGold[0].GetSpriteIdByName(MoneyCount % 10 + "y");
            ScoreGold[1].spriteId = ScoreGold[1].GetSpriteIdByName(MoneyCount / 10 % 10 + "y");
            ScoreGold[2].spriteId = ScoreGold[2].GetSpriteIdByName(MoneyCount / 100 % 10 + "y");
            ScoreGold[3].spriteId = ScoreGold[3].GetSpriteIdByName(MoneyCount / 1000 % 10 + "y");
            ScoreGold[4].spriteId = ScoreGold[4].GetSpriteIdByName(MoneyCount / 10000 % 10 + "y");
        }
        if (MoneyCount <= 0)
        {
            ScoreGold[4].gameObject.SetActive(false);
            ScoreGold[3].gameObject.SetActive(false);
            ScoreGold[2].gameObject.SetActive(false);
            ScoreGold[1].gameObject.SetActive(false);
            ScoreGold[0].spriteId = ScoreGold[0].GetSpriteIdByName("0y");
        }
    }
    /// <summary>
    /// Handler for the claim button. Disabling its collider first blocks a second claim until
    /// OnEnable re-arms it. The high score is credited as money, then the rank reward follows, each
    /// with a fly-to-counter effect whose piece count shrinks with the amount and a countdown on
    /// the panel digits.
    /// </summary>
    public void BonusGetBtn()
    {
        BtnBonus.collider.enabled = false;
        // Credits are applied immediately; the coroutines started next to them only animate the
        // display.
        MonoSingleton<MoneyInfo>.inst.MoneyChange(MonoSingleton<DataSave>.inst.highScore); // 점수 보상
        StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10, ScoreGold[2].transform.position.pZ(-5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-15)));
        StartCoroutine(ScoreMoneyCountDown(MonoSingleton<DataSave>.inst.highScore));

        // The amounts in this chain must match the digits OnEnable drew for the same rank.
        if (MonoSingleton<DataSave>.inst.m_Ranking == 0) // 루비 보상
        {
            MonoSingleton<RubyInfo>.inst.RubyChange(100, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(30, ruby.transform.position.pZ(-5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-15));
            StartCoroutine(RubyCountDown(100));
        }
        else if (MonoSingleton<DataSave>.inst.m_Ranking == 1) // 루비 보상
        {
            MonoSingleton<RubyInfo>.inst.RubyChange(50, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(25, ruby.transform.position.pZ(-5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-15));
            StartCoroutine(RubyCountDown(50));
        }
        else if (MonoSingleton<DataSave>.inst.m_Ranking == 2) // 루비 보상
        {
            MonoSingleton<RubyInfo>.inst.RubyChange(25, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(20, ruby.transform.position.pZ(-5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-15));
            StartCoroutine(RubyCountDown(25));
        }
        else if (MonoSingleton<DataSave>.inst.m_Ranking == 3) // 루비 보상
        {
            MonoSingleton<RubyInfo>.inst.RubyChange(12, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(15, ruby.transform.position.pZ(-5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-15));
            StartCoroutine(RubyCountDown(12));
        }
        else if (MonoSingleton<DataSave>.inst.m_Ranking == 4) // 루비 보상
        {
            MonoSingleton<RubyInfo>.inst.RubyChange(6, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(10, ruby.transform.position.pZ(-5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-15));
            StartCoroutine(RubyCountDown(6));
        }
        else if (MonoSingleton<DataSave>.inst.m_Ranking == 5) // 루비 보상
        {
            MonoSingleton<RubyInfo>.inst.RubyChange(4, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(8, ruby.transform.position.pZ(-5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-15));
            StartCoroutine(RubyCountDown(4));
        }
        else if (MonoSingleton<DataSave>.inst.m_Ranking == 6) // 루비 보상
        {
            MonoSingleton<RubyInfo>.inst.RubyChange(2, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(5, ruby.transform.position.pZ(-5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-15));
            StartCoroutine(RubyCountDown(2));
        }
        else if (MonoSingleton<DataSave>.inst.m_Ranking == 7) // 골드 보상
        {
            MonoSingleton<MoneyInfo>.inst.MoneyChange(5000);
            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(30, Gold.transform.position.pZ(-5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-15)));
            StartCoroutine(MoneyCountDown(5000));
        }
        else if (MonoSingleton<DataSave>.inst.m_Ranking == 8) // 골드 보상
        {
            MonoSingleton<MoneyInfo>.inst.MoneyChange(3000);
            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(20, Gold.transform.position.pZ(-5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-15)));
            StartCoroutine(MoneyCountDown(3000));
        }
        else if (MonoSingleton<DataSave>.inst.m_Ranking == 9) // 골드 보상
        {
            MonoSingleton<MoneyInfo>.inst.MoneyChange(1000);
            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10, Gold.transform.position.pZ(-5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-15)));
            StartCoroutine(MoneyCountDown(1000));
        }
        // Reports the claim to the analytics plugin as a purchase named after the zero-based rank,
        // such as "Ranking_0" for first place. It must run before m_Ranking is reset below.
        IgaworksUnityPluginAOS.Adbrix.buy("Ranking_" + MonoSingleton<DataSave>.inst.m_Ranking);

        // Keeps the claimed rank, because the next lines overwrite m_Ranking.
        int rankingData = MonoSingleton<DataSave>.inst.m_Ranking;

        //점수, 랭킹, 루비 세이브
        MonoSingleton<DataSave>.inst.highScore = 0; // 보상 받은 최고 점수값 0으로 초기화
        // A rank of 10 marks the reward as claimed: OnEnable then computes 11, hides the rank
        // number and matches no reward case.
        MonoSingleton<DataSave>.inst.m_Ranking = 10; // 보상 받은 랭킹 10으로 초기화
        // Saving after the reset makes the claimed state persist.
        MonoSingleton<DataSave>.inst.GameSave();

        // Only ranks 1 to 4 (rankingData 0 to 3) send a log. Rank is one-based, and Ruby is read
        // after the RubyChange above.
        if (rankingData < 4)
        {
            Hashtable hash = new Hashtable();
            hash.Add("LogType", "RankingGame");
            hash.Add("UDID", SystemInfo.deviceUniqueIdentifier);
            hash.Add("Rank", rankingData + 1);
            hash.Add("Ruby", MonoSingleton<DataSave>.inst.RubyNum());

            BraroRa.Utils.SendLog(hash);
        }
    }
    /// <summary>
    /// Coroutine form of the reset in BonusGetBtn, with GameSave called before the fields change
    /// and a 1.5 s wait at the end.
    /// </summary>
    IEnumerator GetBonus()
    {
        //점수, 랭킹, 루비 세이브
        MonoSingleton<DataSave>.inst.GameSave();
        MonoSingleton<DataSave>.inst.highScore = 0; // 보상 받은 최고 점수값 0으로 초기화
        MonoSingleton<DataSave>.inst.m_Ranking = 10; // 보상 받은 랭킹 10으로 초기화 

        yield return new WaitForSeconds(1.5f);
    }
}
