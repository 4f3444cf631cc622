/*
 * Runs a bonus roulette screen that spends saved spins on ruby or money prizes. Awake picks one of
 * two wheels from the star level. OnEnable sets the ruby prize to star level plus one, localizes
 * the labels and shows the remaining spin count as two digit sprites. RouletteStart spends one
 * spin from DataSave.RouletteCount, turns the active wheel to a random angle and, three seconds
 * later, calls Reward or Reward2, which turn the resting angle into one of eight prizes. The spin
 * flag blocks new spins and leaving while a spin runs; when spins run out the screen offers more
 * or loads the store scene through StartLoading.
 */
using System;
using System.Collections;
using TinyJSON;
using UnityEngine;

public class BounsRouletteManager : MonoSingleton<BounsRouletteManager>
{
	public GameObject TextBoard;
	public GameObject Madam;

	public GameObject RoulletteObject;
	public GameObject RoulletteObject2;
	public GameObject SpinPlus;
	/// <summary>
	/// Digit sprites for the remaining spin count: index 0 shows the units digit and index 1 the
	/// tens digit, with sprite names such as "3b".
	/// </summary>
	public tk2dSprite[] RCount;
	/// <summary>
	/// True from the start of a spin until 1.5 s after its reward; RouletteStart and BtnX both
	/// return early while it is set.
	/// </summary>
	bool spin;
	public GameObject Loading;

	/// <summary>
	/// Rubies granted by a ruby sector; OnEnable overwrites this default with star level plus one,
	/// so star level 2 gives 3.
	/// </summary>
	public int BonusStarCount = 1;

	public AudioClip rouletteSpin;
	public AudioClip rouletteSpinRe;
	public AudioClip rouletteStop;
	public AudioClip rouletteBomb;
	/// <summary>
	/// Prize labels pulsed by Reward, one per 45-degree sector; Reward indexes it 0 to 7, so it
	/// needs eight entries, and BonusPanel2 is indexed the same way by Reward2.
	/// </summary>
	public GameObject[] BonusPanel;
	public GameObject[] BonusPanel2;

	public tk2dSprite MoreBuy;

	public tk2dSprite SpinBtn;
	public tk2dTextMesh SpinText;
	/// <summary>
	/// Each one gets the sprite named by BonusStarCount followed by "p", e.g. "3p" when the prize
	/// is three rubies.
	/// </summary>
	public tk2dSprite[] RubyCountSprite;

	/// <summary>
	/// Plays the spin clip, then the follow-up clip half a second before the first ends.
	/// RouletteStart stops this coroutine by name after 2.5 s, so with a spin clip longer than 3 s
	/// the follow-up never plays. Nothing plays when DataSave.b_SBGX is set.
	/// </summary>
	IEnumerator RoulletSpinAudioPlayer()
	{
		if (MonoSingleton<DataSave>.inst.b_SBGX == true)
		{
			yield break;
		}

		audio.clip = rouletteSpin;
		audio.Play();

		yield return new WaitForSeconds(rouletteSpin.length-0.5f);

		audio.PlayOneShot(rouletteSpinRe);
	}


	/// <summary>
	/// Resets timeScale to 1 because every delay here uses WaitForSeconds, which would never finish
	/// at 0. Star level 4 shows the second wheel, whose money prizes are larger; any other level
	/// shows the first.
	/// </summary>
	void Awake()
	{
		Time.timeScale = 1f;

		if (MonoSingleton<LevelManager>.inst.GetStarLevel() == 4)
		{
			Roulette1.SetActive(false);
			Roulette2.SetActive(true);
		}
		else
		{
			Roulette1.SetActive(true);
			Roulette2.SetActive(false);
		}
	}

	/// <summary>
	/// Set by GetRoullet when extra spins are granted; the next time spins run out, the player goes
	/// to the store instead of being offered more. Cleared each time the screen is enabled.
	/// </summary>
	bool b_SpinPlus;

	void OnEnable()
	{
		b_SpinPlus = false;

		BonusStarCount = MonoSingleton<LevelManager>.inst.GetStarLevel()+1;

		SpinText.font = MonoSingleton<DataSave>.inst.TextFontData;

		for (int i = 0; i < RubyCountSprite.Length; i++)
		{
			RubyCountSprite[i].spriteId = RubyCountSprite[i].GetSpriteIdByName(BonusStarCount + "p");
		}


		// Swaps the buy and spin button sprites and the message for the saved language; any other
		// language code leaves the sprites and text unchanged.
		switch (MonoSingleton<DataSave>.inst.LanguageData)
		{
			case "cn":
			MoreBuy.spriteId = MoreBuy.GetSpriteIdByName("buy-cn");
			SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-cn");
			SpinText.SetText("辛苦了 给你奖励~");
			break;

			case "kor":
			MoreBuy.spriteId = MoreBuy.GetSpriteIdByName("buy-kor");
			SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-kor");
			SpinText.SetText("고생했으니 상을 주도록 할게요~");
			break;


			case "jpn":
			MoreBuy.spriteId = MoreBuy.GetSpriteIdByName("buy-jpn");
			SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-jpn");
			SpinText.SetText("お疲れ様。報酬をあげるね..~");
			break;

			case "eng":
			SpinText.LineSpacing=-0.5f;
			MoreBuy.spriteId = MoreBuy.GetSpriteIdByName("buy-eng");
			SpinBtn.spriteId = SpinBtn.GetSpriteIdByName("spin-eng");
			SpinText.SetText("I give you prize for your effort.");
			break;
		}

		// Commit applies the font, spacing and text changes to the tk2d mesh.
		SpinText.Commit();


		// The tens digit is switched on only at exactly 10; at other counts it keeps whatever
		// active state it had. E.g. a count of 10 shows units "0b" and tens "1b", and a count of 7
		// shows "7b" and "0b".
		if (MonoSingleton<DataSave>.inst.RouletteCount == 10)
		{
			RCount[0].gameObject.SetActive(true);
			RCount[1].gameObject.SetActive(true);
		}
		else
		{
			RCount[0].gameObject.SetActive(true);
		}

		RCount[0].spriteId =  RCount[0].GetSpriteIdByName(MonoSingleton<DataSave>.inst.RouletteCount%10 + "b");
		RCount[1].spriteId =  RCount[1].GetSpriteIdByName(MonoSingleton<DataSave>.inst.RouletteCount/10 + "b");
	}


	/// <summary>
	/// Saves the game, shows the loading panel, runs a garbage collection and unloads unused
	/// assets, waits one second, then loads the scene asynchronously. It is started by name with
	/// the scene name as its one argument.
	/// </summary>
	IEnumerator StartLoading(string SceneName)
	{
		MonoSingleton<DataSave>.inst.GameSave();


		Loading.SetActive(true);

		System.GC.Collect();
		Resources.UnloadUnusedAssets ();
		yield return new WaitForSeconds(1.0f);
		
		async = Application.LoadLevelAsync (SceneName);
		yield return async;
	}

	AsyncOperation async;

	/// <summary>
	/// Leave button, ignored during a spin so the player cannot leave before the prize is granted.
	/// </summary>
	public void BtnX()
	{
		if (spin == true)
			return;
		StartCoroutine("GoStore");
	}

	/// <summary>
	/// Waits 0.1 s, then loads the store scene.
	/// </summary>
	IEnumerator GoStore()
	{
		yield return new WaitForSeconds(0.1f);
		StartCoroutine("StartLoading", "Store");
	}

	public GameObject Roulette1;
	public GameObject Roulette2;

	/// <summary>
	/// Spins once, returning at once when no spins are left or a spin is already running. The two
	/// branches differ only in the wheel, the reward method and the prize panels they use, chosen
	/// by whether Roulette1 is active.
	/// </summary>
	IEnumerator RouletteStart()
	{
		if (MonoSingleton<DataSave>.inst.RouletteCount <= 0)
		{
			yield break;
		}


		if (spin == true)
		{
			yield break;
		}

		if (Roulette1.activeSelf == true)
		{
			StartCoroutine("RoulletSpinAudioPlayer");

			// Set before the first yield, so a second call made in the same frame is rejected.
			spin = true;

			// The spin is spent before the wheel turns, and the digits updated below already show
			// the new count.
			MonoSingleton<DataSave>.inst.RouletteCount--;

			// Hides the tens digit when the count drops from 10 to 9.
			if (MonoSingleton<DataSave>.inst.RouletteCount < 10 && RCount[1].gameObject.activeSelf == true)
			{
				RCount[1].gameObject.SetActive(false);
			}

			// Rotates to a random angle from -1000 to -2999 degrees over 3 s, easing out so the
			// wheel slows near the end; Random.Range with ints excludes the upper bound. Only the
			// resting angle modulo 360 decides the prize.
			LeanTween.rotateZ(RoulletteObject, -(float)UnityEngine.Random.Range(1000, 3000), 3.0f).setEase(LeanTweenType.easeOutExpo);

			for (int i = 0; i < RCount.Length; i++)
			{
				// Pulses each digit to double size and back while the count changes.
				LeanTween.scale(RCount[i].gameObject, new Vector3(2, 2, 1), 0.2f).setLoopPingPong().setRepeat(2);
			}

			RCount[0].spriteId =  RCount[0].GetSpriteIdByName(MonoSingleton<DataSave>.inst.RouletteCount%10 + "b");
			RCount[1].spriteId =  RCount[1].GetSpriteIdByName(MonoSingleton<DataSave>.inst.RouletteCount/10 + "b");


			// 2.5 s plus the 0.5 s below matches the 3 s tween, so Reward reads the wheel after it
			// has stopped.
			yield return new WaitForSeconds(2.5f);


			StopCoroutine("RoulletSpinAudioPlayer");
			yield return new WaitForSeconds(0.5f);

			Reward();
			// Lets the prize animation play before spin is cleared and a new spin or exit is
			// allowed.
			yield return new WaitForSeconds(1.5f);
			spin = false;

			// Out of spins: if extra spins were already granted, go to the store; otherwise show
			// the offer for more.
			if (MonoSingleton<DataSave>.inst.RouletteCount <= 0)
			{
				if (b_SpinPlus)
				{
					StartCoroutine("GoStore");
				}
				else
				{
					SpinPlus.SetActive(true);
				}
			}
		}
		else
		{
			StartCoroutine("RoulletSpinAudioPlayer");

			spin = true;
			
			MonoSingleton<DataSave>.inst.RouletteCount--;
			
			if (MonoSingleton<DataSave>.inst.RouletteCount < 10 && RCount[1].gameObject.activeSelf == true)
			{
				RCount[1].gameObject.SetActive(false);
			}
			
			LeanTween.rotateZ(RoulletteObject2, -(float)UnityEngine.Random.Range(1000, 3000), 3.0f).setEase(LeanTweenType.easeOutExpo);
			
			for (int i = 0; i < RCount.Length; i++)
			{
				LeanTween.scale(RCount[i].gameObject, new Vector3(2, 2, 1), 0.2f).setLoopPingPong().setRepeat(2);
			}
			
			RCount[0].spriteId =  RCount[0].GetSpriteIdByName(MonoSingleton<DataSave>.inst.RouletteCount%10 + "b");
			RCount[1].spriteId =  RCount[1].GetSpriteIdByName(MonoSingleton<DataSave>.inst.RouletteCount/10 + "b");
			
			
			yield return new WaitForSeconds(2.5f);
			
			
			StopCoroutine("RoulletSpinAudioPlayer");
			yield return new WaitForSeconds(0.5f);
			
			Reward2();
			yield return new WaitForSeconds(1.5f);
			spin = false;
			
			if (MonoSingleton<DataSave>.inst.RouletteCount <= 0)
			{
				if (b_SpinPlus)
				{
					StartCoroutine("GoStore");
				}
				else
				{
					SpinPlus.SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// When offline, shows a network error alert and stops; otherwise starts a Google Play in-app
	/// purchase of the bonus roulette product.
	/// </summary>
	void BuySpinCount()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			//네트워크 에러창
			EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
			return;
		}
		
		GoogleIAB.purchaseProduct("com.zenlalix.bonusroulette");
	}

	/// <summary>
	/// Grants spins after the extra-spin offer: sets the count to 5 rather than adding to it,
	/// updates only the units digit, hides the offer and sets b_SpinPlus so the next run-out leads
	/// to the store.
	/// </summary>
	public void GetRoullet()
	{
		b_SpinPlus = true;

		MonoSingleton<DataSave>.inst.RouletteCount = 5;
		RCount[0].spriteId =  RCount[0].GetSpriteIdByName(MonoSingleton<DataSave>.inst.RouletteCount%10 + "b");
		SpinPlus.SetActive(false);
	}


	/// <summary>
	/// Maps the first wheel's resting angle to one of eight 45-degree sectors, and adding 22.5
	/// centres sector 0 on angle 0. E.g. 350 degrees gives (372.5 % 360) / 45 = 0.28, sector 0, and
	/// 100 degrees gives 122.5 / 45 = 2.72, sector 2. Even sectors add BonusStarCount rubies;
	/// sectors 1, 3, 5 and 7 add 7000, 5000, 3000 and 10000 money. Each prize also gets a fly
	/// animation, a pulsing panel and a paper effect.
	/// </summary>
	void Reward()
	{                                              // 마지막 결과값
		// localEulerAngles.z lies from 0 to 360, so rewardRate lies from 0 to 8, and the final
		// else takes 7 up to 8.
		float rewardRate = ((RoulletteObject.transform.localEulerAngles.z + 22.5f) % 360) / 45.0f;
		
		if (rewardRate < 1f)
		{

			if (MonoSingleton<DataSave>.inst.b_SBGX == false)
			{
				audio.PlayOneShot(rouletteStop);
			}

			MonoSingleton<RubyInfo>.inst.RubyChange(BonusStarCount);
			// Rubies fly from just above the wheel to the ruby counter; the amount has already
			// been added on the line above.
			MonoSingleton<RubyInfo>.inst.RubyMove(BonusStarCount, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position);
			
			LeanTween.scale(BonusPanel[0], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
			
		}
		else if (rewardRate < 2f)
		{
			if (MonoSingleton<DataSave>.inst.b_SBGX == false)
			{
				audio.PlayOneShot(rouletteStop);
			}

			MonoSingleton<MoneyInfo>.inst.MoneyChange(7000);
			// The coin animation runs as a coroutine owned by this component, so deactivating this
			// screen stops it.
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(40, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position));
			
			LeanTween.scale(BonusPanel[1], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
			
		}
		else if (rewardRate < 3f)
		{
			if (MonoSingleton<DataSave>.inst.b_SBGX == false)
			{
				audio.PlayOneShot(rouletteStop);
			}

			MonoSingleton<RubyInfo>.inst.RubyChange(BonusStarCount);
			MonoSingleton<RubyInfo>.inst.RubyMove(BonusStarCount, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position + Vector3.back*2);
			
			LeanTween.scale(BonusPanel[2], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
			
		}
		else if (rewardRate < 4f)
		{
			if (MonoSingleton<DataSave>.inst.b_SBGX == false)
			{
				audio.PlayOneShot(rouletteStop);
			}

			MonoSingleton<MoneyInfo>.inst.MoneyChange(5000);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(30, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back*2));
			
			LeanTween.scale(BonusPanel[3], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
		}
		else if (rewardRate < 5f)
		{
			if (MonoSingleton<DataSave>.inst.b_SBGX == false)
			{
				audio.PlayOneShot(rouletteStop);
			}

			MonoSingleton<RubyInfo>.inst.RubyChange(BonusStarCount);
			MonoSingleton<RubyInfo>.inst.RubyMove(BonusStarCount, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position + Vector3.back*2);
			
			LeanTween.scale(BonusPanel[4], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
			
		}
		else if (rewardRate < 6f)
		{
			if (MonoSingleton<DataSave>.inst.b_SBGX == false)
			{
				audio.PlayOneShot(rouletteStop);
			}

			MonoSingleton<MoneyInfo>.inst.MoneyChange(3000);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(20, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back*2));
			
			LeanTween.scale(BonusPanel[5], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
			
		}
		else if (rewardRate < 7f)
		{
			if (MonoSingleton<DataSave>.inst.b_SBGX == false)
			{
				audio.PlayOneShot(rouletteStop);
			}

			MonoSingleton<RubyInfo>.inst.RubyChange(BonusStarCount);
			MonoSingleton<RubyInfo>.inst.RubyMove(BonusStarCount, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position + Vector3.back*2);
			
			LeanTween.scale(BonusPanel[6], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
			
		}
		else
		{
			if (MonoSingleton<DataSave>.inst.b_SBGX == false)
			{
				audio.PlayOneShot(rouletteStop);
			}

			MonoSingleton<MoneyInfo>.inst.MoneyChange(10000);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(50, RoulletteObject.transform.position + new Vector3(0, 5, -5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back*2));
			
			LeanTween.scale(BonusPanel[7], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), RoulletteObject.transform.position.sYZ(10, -10), Quaternion.identity);
		}
	}

	/// <summary>
	/// Same sector mapping as Reward, applied to the second wheel. Sectors 0 and 4 add
	/// BonusStarCount rubies, and sectors 1, 2, 3, 5, 6 and 7 add 50000, 200000, 100000, 150000,
	/// 70000 and 250000 money.
	/// </summary>
	void Reward2()
	{                                              // 마지막 결과값
		// E.g. a resting angle of 200 gives 222.5 / 45 = 4.94, sector 4, a ruby prize.
		float rewardRate = ((RoulletteObject2.transform.localEulerAngles.z + 22.5f) % 360) / 45.0f;
		
		if (rewardRate < 1f)
		{
			if (MonoSingleton<DataSave>.inst.b_SBGX == false)
			{
				audio.PlayOneShot(rouletteStop);
			}

			MonoSingleton<RubyInfo>.inst.RubyChange(BonusStarCount);
			MonoSingleton<RubyInfo>.inst.RubyMove(BonusStarCount, RoulletteObject2.transform.position + new Vector3(0, 5, -5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position);
			
			LeanTween.scale(BonusPanel2[0], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), RoulletteObject2.transform.position.sYZ(10, -10), Quaternion.identity);
			
		}
		else if (rewardRate < 2f)
		{
			if (MonoSingleton<DataSave>.inst.b_SBGX == false)
			{
				audio.PlayOneShot(rouletteStop);
			}

			MonoSingleton<MoneyInfo>.inst.MoneyChange(50000);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10, RoulletteObject2.transform.position + new Vector3(0, 5, -5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position));
			
			LeanTween.scale(BonusPanel2[1], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), RoulletteObject2.transform.position.sYZ(10, -10), Quaternion.identity);
			
		}
		else if (rewardRate < 3f)
		{
			if (MonoSingleton<DataSave>.inst.b_SBGX == false)
			{
				audio.PlayOneShot(rouletteStop);
			}

			MonoSingleton<MoneyInfo>.inst.MoneyChange(200000);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(40, RoulletteObject2.transform.position + new Vector3(0, 5, -5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position));
			
			LeanTween.scale(BonusPanel2[2], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), RoulletteObject2.transform.position.sYZ(10, -10), Quaternion.identity);
		}
		else if (rewardRate < 4f)
		{
			if (MonoSingleton<DataSave>.inst.b_SBGX == false)
			{
				audio.PlayOneShot(rouletteStop);
			}

			MonoSingleton<MoneyInfo>.inst.MoneyChange(100000);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(20, RoulletteObject2.transform.position + new Vector3(0, 5, -5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back*2));
			
			LeanTween.scale(BonusPanel2[3], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), RoulletteObject2.transform.position.sYZ(10, -10), Quaternion.identity);
		}
		else if (rewardRate < 5f)
		{
			if (MonoSingleton<DataSave>.inst.b_SBGX == false)
			{
				audio.PlayOneShot(rouletteStop);
			}

			MonoSingleton<RubyInfo>.inst.RubyChange(BonusStarCount);
			MonoSingleton<RubyInfo>.inst.RubyMove(BonusStarCount, RoulletteObject2.transform.position + new Vector3(0, 5, -5), MonoSingleton<RubyInfo>.inst.RubyObject.transform.position + Vector3.back*2);
			
			LeanTween.scale(BonusPanel2[4], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), RoulletteObject2.transform.position.sYZ(10, -10), Quaternion.identity);
			
		}
		else if (rewardRate < 6f)
		{
			if (MonoSingleton<DataSave>.inst.b_SBGX == false)
			{
				audio.PlayOneShot(rouletteStop);
			}

			MonoSingleton<MoneyInfo>.inst.MoneyChange(150000);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(30, RoulletteObject2.transform.position + new Vector3(0, 5, -5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back*2));
			
			LeanTween.scale(BonusPanel2[5], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), RoulletteObject2.transform.position.sYZ(10, -10), Quaternion.identity);
			
		}
		else if (rewardRate < 7f)
		{
			if (MonoSingleton<DataSave>.inst.b_SBGX == false)
			{
				audio.PlayOneShot(rouletteStop);
			}

			MonoSingleton<MoneyInfo>.inst.MoneyChange(70000);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(14, RoulletteObject2.transform.position + new Vector3(0, 5, -5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position));
			
			LeanTween.scale(BonusPanel2[6], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), RoulletteObject2.transform.position.sYZ(10, -10), Quaternion.identity);
			
		}
		else
		{
			if (MonoSingleton<DataSave>.inst.b_SBGX == false)
			{
				audio.PlayOneShot(rouletteStop);
			}

			MonoSingleton<MoneyInfo>.inst.MoneyChange(250000);
			StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(50, RoulletteObject2.transform.position + new Vector3(0, 5, -5), MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position + Vector3.back*2));
			
			LeanTween.scale(BonusPanel2[7], new Vector3(1.5f, 1.5f, 1f), 0.4f).setRepeat(2).setLoopPingPong();
			Instantiate(Resources.Load("paper"), RoulletteObject2.transform.position.sYZ(10, -10), Quaternion.identity);
		}
	}
}
