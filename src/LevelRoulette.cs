/*
 * Runs a bonus roulette screen. When enabled, it localizes the dealer text and buttons and shows
 * the remaining spin count as sprite digits. Each spin then spends one count, tweens the wheel for
 * three seconds and pays out rubies or coins based on the sector the wheel stops in. Spin count,
 * language, sound setting and message index all live on DataSave.inst, and payouts go through the
 * RubyInfo and MoneyInfo singletons. A spin flag blocks a second spin and BtnX while the wheel
 * turns; when the count runs out, the screen offers extra spins through SpinPlus once and, after
 * those are spent, loads the Store scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;

public class LevelRoulette : MonoSingleton<LevelRoulette>
{
    public GameObject TextBoard;
    public GameObject Madam;
    public GameObject RoulletteObject;
    public GameObject SpinPlus;
    /// <summary>
    /// Counter digits: index 0 shows the ones digit and index 1 the tens digit, each using a sprite
    /// named after the digit plus "b".
    /// </summary>
    public tk2dSprite[] RCount;

    /// <summary>
    /// True from the start of a spin until 1.5 s after its reward is paid; while set, new spins and
    /// BtnX are ignored.
    /// </summary>
    bool spin;

    public GameObject Loading;

    /// <summary>
    /// OnEnable sets this back to 3 every time the screen is enabled, so an Inspector value is
    /// replaced. It is both the ruby payout for even sectors and the number drawn by
    /// RubyCountSprite.
    /// </summary>
    public int BonusStarCount = 3;

    public AudioClip rouletteSpin;
    public AudioClip rouletteSpinRe;
    public AudioClip rouletteStop;
    public AudioClip rouletteBomb;

    /// <summary>
    /// Indexed by wheel sector 0 to 7 as computed in Reward; the panel of the winning sector is
    /// pulsed.
    /// </summary>
    public GameObject[] BonusPanel;

    public tk2dSprite MoreBuy;
    public tk2dSprite SpinBtn;
    public tk2dTextMesh SpinText;

    /// <summary>
    /// Holds the scene load started in StartLoading while that coroutine waits on it.
    /// </summary>
    private AsyncOperation async;

    /// <summary>
    /// Shows BonusStarCount through sprites named after the count plus "p".
    /// </summary>
    public tk2dSprite[] RubyCountSprite;

    /// <summary>
    /// Set by GetRoullet and cleared in OnEnable; once set, running out of spins sends the player
    /// to the store instead of showing SpinPlus again.
    /// </summary>
    bool b_SpinPlus = false;

    void Awake()
    {
		DataSave.inst.b_BonusChance = false;
		// Forced back to 1 because the WaitForSeconds delays in the coroutines here count scaled
		// time and would never finish at a time scale of 0.
		Time.timeScale = 1.0f;
    }

    /// <summary>
    /// Plays the spin clip, then overlays rouletteSpinRe half a second before that clip ends.
    /// RouletteStart stops this coroutine by name after 2.5 s, so the overlay is skipped if it has
    /// not fired by then.
    /// </summary>
    IEnumerator RoulletSpinAudioPlayer()
    {
        // When b_SBGX is true, no spin sound is played; Reward checks the same flag for the stop
        // sound.
        if (DataSave.inst.b_SBGX == true)
            yield break;

        audio.clip = rouletteSpin;
        audio.Play();

        yield return new WaitForSeconds(rouletteSpin.length - 0.5f);
        audio.PlayOneShot(rouletteSpinRe);
    }

    void OnEnable()
    {
        // A fresh enable means the extra-spin offer has not been used yet.
        b_SpinPlus = false;

        BonusStarCount = 3;
        for (int i = 0; i < RubyCountSprite.Length ; i++)
        {
            // With BonusStarCount at 3, each sprite becomes "3p".
            RubyCountSprite[i].spriteId = RubyCountSprite[i].GetSpriteIdByName(BonusStarCount + "p");
        }

        SpinText.font = DataSave.inst.TextFontData;

        // Each listed language code swaps the button sprites to that language and picks one of
        // seven dealer lines by BonusText 0 to 6. An unlisted code leaves the sprites and text
        // untouched, and a BonusText outside 0 to 6 leaves the text untouched.
        switch (DataSave.inst.LanguageData)
        {
            case "cn":
                MoreBuy.spriteId = MoreBuy.GetSpriteIdByName("buy-cn");
                SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-cn");
			
                if (DataSave.inst.BonusText == 0)
                {
                    SpinText.SetText("原来是有实力的玩家啊。。\n看着不需要特别的补偿嘛\n但是游戏开发者让给补偿... 祈祷能拿到吧");
                }
                else if (DataSave.inst.BonusText == 1)
                {
                    SpinText.SetText("哇~  比我想象的更有实力嘛\n那就给你补偿吧  ^^ \n看运气了~");
                }
                else if (DataSave.inst.BonusText == 2)
                {
                    SpinText.SetText("还在作业中啊？\n嗯...这样的话我有点不好意思了\n嗯... 应该需要红宝石了吧\n这次也看运气了~^^");
                }
                else if (DataSave.inst.BonusText == 3)
                {
                    SpinText.SetText("真的很认真嘛... 这....\n照一下镜子吧 都有黑眼圈了...\n为了纪念黑眼圈 给你一次好运的机会~");
                }
                else if (DataSave.inst.BonusText == 4)
                {
                    SpinText.SetText("嗯... 我看人 挺准的嘛...\n祈祷会有好运吧~");
                }
                else if (DataSave.inst.BonusText == 5)
                {
                    SpinText.SetText("感觉您真的可以成为顶尖的玩家\n偶尔去确认下排名吧\n这次也祈祷好运吧~");
                }
                else if (DataSave.inst.BonusText == 6)
                {
                    SpinText.SetText("哎呀..黄金缝纫机不足啊...\n祈祷好运吧~");
                }
			
                break;
            case "kor":
                MoreBuy.spriteId = MoreBuy.GetSpriteIdByName("buy-kor");
                SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-kor");
                // Korean and Japanese set line spacing to 0.2; Chinese keeps the mesh's existing
                // spacing.
                SpinText.LineSpacing = 0.2f;
                if (DataSave.inst.BonusText == 0)
                {
                    SpinText.SetText("헐…. 알고 보니 실력자였군요..\n특별히 보상을 안줘도 되겠지만…\n개발자가 주라고 하니… 행운을 빌어요~");
                }
                else if (DataSave.inst.BonusText == 1)
                {
                    SpinText.SetText("오호~\n생각보단 쓸만한 실력을 가지고 있군요.\n보상을 주도록 하지요~ ^^\n자 운에 맡겨 보자구~");
                }
                else if (DataSave.inst.BonusText == 2)
                {
                    SpinText.SetText("뭐야 아직까지 작업중인가요?\n음 이러면 내가 미안하잖아~\n음… 루비가 필요하겠군..\n이번에도 운에 맡겨보지.~ ㅎ");
                }
                else if (DataSave.inst.BonusText == 3)
                {
                    SpinText.SetText("진짜 열심히 하시는군요…이런 어째..\n거울을 보세요 다크서클이….\n다크서클 기념으로 행운의 기회를~!!!");
                }
                else if (DataSave.inst.BonusText == 4)
                {
                    SpinText.SetText("음~ 역시 내가 사람보는 눈은 있군요.\n행운을 빌어요~");
                }
                else if (DataSave.inst.BonusText == 5)
                {
                    SpinText.SetText("당신은 정말 최고가 될 수 있겠는데요?\n가끔 랭킹을 확인해봐요.\n이번에도 행운을 빌어요~");
                }
                else if (DataSave.inst.BonusText == 6)
                {
                    SpinText.SetText("잘하면 다음 스테이지도 갈수 있겠는데요?\n에구 황금 재봉틀이 부족한 듯한데..\n행운을 빌어요~");
                }
                break;
            case "jpn":
                MoreBuy.spriteId = MoreBuy.GetSpriteIdByName("buy-jpn");
                SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-jpn");
                SpinText.LineSpacing = 0.2f;
                if (DataSave.inst.BonusText == 0)
                {
                    SpinText.SetText("うわっ…. 実力者だったのね..\n特別な報酬はあげたくないけど…\n開発者があげなさいって言ってるからね…\n幸運を祈るわ～");
                }
                else if (DataSave.inst.BonusText == 1)
                {
                    SpinText.SetText("さすが～\n 思ったよりいい実力じゃないの。\n報酬をあげるわ~ ^^\nじゃ、運を試してみてね~");
                }
                else if (DataSave.inst.BonusText == 2)
                {
                    SpinText.SetText("何？まだ作業中だったの?\nう～ん、何か悪いわね~ う～ん…\nルビーが必要そうだね..\n今回も運試しだね～ ");
                }
                else if (DataSave.inst.BonusText == 3)
                {
                    SpinText.SetText("本当に頑張ってるわね…あら、いやだ.. \n鏡見てみなさい。目の下にクマが….\nダークサークルの記念に幸運のチャンスを～!!!");
                }
                else if (DataSave.inst.BonusText == 4)
                {
                    SpinText.SetText("うわ～やっぱり私は人を見る目があるわ。\n幸運を祈るわね~");
                }
                else if (DataSave.inst.BonusText == 5)
                {
                    SpinText.SetText("あなたは本当に最高になれるわ。\n時々、ランキングも確認してみてね。\n今回も幸運を祈るわね～");
                }
                else if (DataSave.inst.BonusText == 6)
                {
                    SpinText.SetText("もう少しで次のステージにも行けそうね?\nあら、黄金のミシンが足りないみたいわね..\n幸運を祈るわ～");
                }
            break;
            case "eng":
                // English also resets the text scale and moves the text mesh to a fixed local
                // position.
                SpinText.LineSpacing = -0.5f;
                SpinText.scale = Vector3.one;
                SpinText.transform.localPosition = new Vector3(-8f, 2.2f, -1f);

                MoreBuy.spriteId = MoreBuy.GetSpriteIdByName("buy-eng");
                SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-eng");
                if (DataSave.inst.BonusText == 0)
                {
                    SpinText.SetText("Wow ~ You are so strong ~~ !!\nYou may not need the reward but\ndeveloper wants me to give you it.\nGood luck ~~ !!! ");
                }
                else if (DataSave.inst.BonusText == 1)
                {
                    SpinText.SetText("Wow ~ You are well skilled player.\nTake the reward ~ Let’s leave to luck.");
                }
                else if (DataSave.inst.BonusText == 2)
                {
                    SpinText.SetText("What is it? Are you still working on it?\nHmmm ~ Is it too difficult for you?\nI feel sorry,  you seem to need ruby.\nOnce again, leave to luck.");
                }
                else if (DataSave.inst.BonusText == 3)
                {
                    SpinText.SetText("You are doing so heartily.\nLook at you, \nyou have dark circles under your eyes.\nIn token of your dark circles,\nI give you lucky chance.");
                }
                else if (DataSave.inst.BonusText == 4)
                {
                    SpinText.SetText("Wow ~~ \nIt is indeed as I have seen.\nGood Luck ~~~ !!!");
                }
                else if (DataSave.inst.BonusText == 5)
                {
                    SpinText.SetText("Wow ~~ \nYou are quite one of the best players.\nCheck your ranking sometimes.\nGood Luck ~~ this time too.");
                }
                else if (DataSave.inst.BonusText == 6)
                {
                    SpinText.SetText("Wow ~~ You can seem to go next stage.\nOops~ You seem to need more\ngolden sewing machine.\nGood Luck ~~ ");
                }
                break;
        }
        // Pushes the font, text and layout changes made above to the mesh.
        SpinText.Commit();

        // Only a count of exactly 10 turns on the tens digit. Any other value turns on just the
        // ones digit and leaves RCount[1] in whatever state it already has.
        if (DataSave.inst.RouletteCount == 10)
        {
            RCount[0].gameObject.SetActive(true);
            RCount[1].gameObject.SetActive(true);
        }
        else
        {
            RCount[0].gameObject.SetActive(true);
        }
        // Example: RouletteCount 10 gives "0b" on RCount[0] and "1b" on RCount[1]; a count of 7
        // gives "7b" and "0b".
        RCount[0].spriteId = RCount[0].GetSpriteIdByName((DataSave.inst.RouletteCount % 10) + "b");
        RCount[1].spriteId = RCount[1].GetSpriteIdByName((DataSave.inst.RouletteCount / 10) + "b");
    }

    IEnumerator StartLoading(string SceneName)
    {
		AdmobManager.inst.BannerClose ();
        // Game data is saved before the scene is replaced.
        DataSave.inst.GameSave();

        Loading.SetActive(true);

        // A garbage collection is forced and unreferenced assets are freed while the loading
        // screen is visible, then a one-second wait runs before the async load starts.
        GC.Collect();
        Resources.UnloadUnusedAssets();

        yield return new WaitForSeconds(1f);

        async = Application.LoadLevelAsync(SceneName);

        // Yielding the AsyncOperation resumes this coroutine only after the requested scene has
        // finished loading.
        yield return async;
    }

    public void BtnX()
    {
        // Ignored mid-spin so the scene cannot change before Reward pays out.
        if (spin)
            return;
        StartCoroutine("GoStore");
    }

    /// <summary>
    /// Both BtnX and the end of RouletteStart reach the Store scene through this coroutine.
    /// </summary>
    IEnumerator GoStore()
    {
        yield return new WaitForSeconds(0.1f);
        StartCoroutine("StartLoading", "Store");
    }

    /// <summary>
    /// Runs one spin: it spends a count, turns the wheel, pays the landed sector at 3 s and unlocks
    /// spinning at 4.5 s.
    /// </summary>
    IEnumerator RouletteStart()
    {
        // With no spins left or a spin already running, this returns before any sound or state
        // change, so a refused tap does nothing.
        if (DataSave.inst.RouletteCount <= 0)
            yield break;
        if (spin)
            yield break;

        // Started by name because StopCoroutine with a string only stops coroutines that were
        // started with a string.
        StartCoroutine("RoulletSpinAudioPlayer");

        spin = true;
        DataSave.inst.RouletteCount--;
        // Dropping from 10 to 9 hides the tens digit, since the count now fits in one sprite.
        if (DataSave.inst.RouletteCount < 10 && RCount[1].gameObject.activeSelf)
        {
            RCount[1].gameObject.SetActive(false);
        }
        // Rotates the wheel by a random 2000 to 3999 degrees in the negative Z direction over 3 s,
        // with easeOutExpo slowing it sharply at the end. Reward reads the final angle, so this
        // random amount decides the prize.
        LeanTween.rotateZ(RoulletteObject, -UnityEngine.Random.Range(2000, 4000), 3f).setEase(LeanTweenType.easeOutExpo);

        for (int i = 0; i < RCount.Length ; i++)
        {
            // Each digit grows to double size and back, repeated, to draw attention to the changed
            // count.
            LeanTween.scale(RCount[i].gameObject, new Vector3(2f, 2f, 1f), 0.2f).setLoopPingPong().setRepeat(2);
        }

        RCount[0].spriteId = RCount[0].GetSpriteIdByName((DataSave.inst.RouletteCount % 10) + "b");
        RCount[1].spriteId = RCount[1].GetSpriteIdByName((DataSave.inst.RouletteCount / 10) + "b");

        // The 2.5 s here plus 0.5 s below add up to the 3 s tween, so Reward runs once the wheel
        // has stopped.
        yield return new WaitForSeconds(2.5f);

        StopCoroutine("RoulletSpinAudioPlayer");

        yield return new WaitForSeconds(0.5f);
        Reward();


        // Keeps the lock during 1.5 s of payout animation before another spin is accepted.
        yield return new WaitForSeconds(1.5f);
        spin = false;
        // When spins are used up: if GetRoullet has already granted extra spins, go to the store;
        // otherwise offer them by showing SpinPlus.
        if (DataSave.inst.RouletteCount <= 0)
        {
            if (b_SpinPlus == true)
            {
                StartCoroutine("GoStore");
            }
            else
            {
                SpinPlus.SetActive(true);
            }
        }
    }

    void BuySpinCount()
    {
        // With no network, an alert built from the localized NETWORK_ERROR and CONFIRM strings is
        // shown and no purchase is started.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
			EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
            return;
        }
        GoogleIAB.purchaseProduct("com.zenlalix.levelroulette");
    }
	
    /// <summary>
    /// Grants extra spins: the count is set to 5 rather than added to, the offer is marked as used
    /// and the SpinPlus panel is hidden.
    /// </summary>
    public void GetRoullet()
    {
        b_SpinPlus = true;

        DataSave.inst.RouletteCount = 5;
        // Only the ones digit is refreshed here; a count of 5 gives "5b".
        RCount[0].spriteId = RCount[0].GetSpriteIdByName((DataSave.inst.RouletteCount % 10) + "b");
        SpinPlus.SetActive(false);
    }

    void Reward()
    {
        // Splits the wheel into eight 45-degree sectors, shifted by 22.5 degrees so sector 0 spans
        // -22.5 to 22.5 degrees. Example: z 100 gives (122.5 % 360) / 45 = 2.72, which is sector 2
        // (rubies); z 350 gives 372.5 % 360 = 12.5, and 12.5 / 45 = 0.28, which is sector 0.
        // Because localEulerAngles.z lies in 0 to 360, the result stays below 8.
        float rotationRadier = ((RoulletteObject.transform.localEulerAngles.z + 22.5f)) % 360 / 45f;

        // Even sectors (0, 2, 4, 6) pay BonusStarCount rubies. Odd sectors 1, 3, 5 and 7 pay 7000,
        // 5000, 3000 and 10000 coins, flying 40, 30, 20 and 50 coin sprites to the counter. Every
        // branch also plays the stop sound unless b_SBGX is set, pulses its own BonusPanel entry
        // and spawns the "paper" prefab at the wheel.
        if (rotationRadier < 1f)
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);

            MonoSingleton<RubyInfo>.inst.RubyChange(BonusStarCount, false);
            // Ruby and coin flights start 5 units above the wheel and 5 units further in -Z.
            MonoSingleton<RubyInfo>.inst.RubyMove(BonusStarCount, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position);
            LeanTween.scale(BonusPanel[0], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else if (rotationRadier < 2)
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);

            MonoSingleton<MoneyInfo>.inst.MoneyChange(7000);
            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(40, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position));
            LeanTween.scale(BonusPanel[1], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else if (rotationRadier < 3)
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);

            MonoSingleton<RubyInfo>.inst.RubyChange(BonusStarCount, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(BonusStarCount, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position);
            LeanTween.scale(BonusPanel[2], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else if (rotationRadier < 4)
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);

            MonoSingleton<MoneyInfo>.inst.MoneyChange(5000);
            // Flights for sectors 3, 4, 5 and 7 end 2 units further in -Z than the counter;
            // sectors 0, 1, 2 and 6 end at the counter's own position.
            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(30, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back * 2));
            LeanTween.scale(BonusPanel[3], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else if (rotationRadier < 5)
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);

            MonoSingleton<RubyInfo>.inst.RubyChange(BonusStarCount, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(BonusStarCount, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position + Vector3.back * 2);
            LeanTween.scale(BonusPanel[4], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else if (rotationRadier < 6)
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);

            MonoSingleton<MoneyInfo>.inst.MoneyChange(3000);
            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(20, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back * 2));
            LeanTween.scale(BonusPanel[5], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else if (rotationRadier < 7)
        {
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);

            MonoSingleton<RubyInfo>.inst.RubyChange(BonusStarCount, false);
            MonoSingleton<RubyInfo>.inst.RubyMove(BonusStarCount, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position);
            LeanTween.scale(BonusPanel[6], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
        else
        {
            // Catches values from 7 up to 8, the last sector before the angle wraps back to sector
            // 0.
            if (DataSave.inst.b_SBGX == false)
                audio.PlayOneShot(rouletteStop);

            MonoSingleton<MoneyInfo>.inst.MoneyChange(10000);
            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(50, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back * 2));
            LeanTween.scale(BonusPanel[7], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
            Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
        }
    }
}
