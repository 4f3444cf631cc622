/*
 * Shows a coin balance as up to eight digit sprites and animates coins flying toward a counter.
 * OnEnable reads the saved balance from DataSave into GetMoney and draws it at once through
 * NewMoney. MoneyChange records the old and target balances, restarts the CMoneyChange coroutine
 * to count the display toward the target, and then adds the amount in DataSave. CoinMoving takes
 * coins from a pooled ObjectRecycler and tweens each along a path; CoinOff hides each coin when it
 * lands and pulses CoinObject. CoinMoving also rewrites DelayTime, which sets the pauses between
 * counting steps in CMoneyChange.
 */
using System;
using System.Collections;
using UnityEngine;

public class MoneyInfo : MonoSingleton<MoneyInfo>
{
	/// <summary>
	/// Digit sprites, with index 0 as the ones digit up to index 7 for ten-millions; every redraw
	/// writes indices 0 to 7, so at least eight entries are needed.
	/// </summary>
	public tk2dSprite[] MoneySprite;

	/// <summary>
	/// Value shown while the count animation runs; it moves step by step toward GetMoney.
	/// </summary>
	public int CurrentMoney;

	/// <summary>
	/// Target value the display settles on, and the value NewMoney draws.
	/// </summary>
	public int GetMoney;

	public GameObject pf_Money;

	/// <summary>
	/// Created once, on first enable, from pf_Money and parented to this transform; CoinMoving
	/// draws coins from it.
	/// </summary>
	private ObjectRecycler rc_Money;

	/// <summary>
	/// Set true for the whole of CoinMoving, including its final wait for the last coin to land.
	/// </summary>
	public bool b_CoinMove;

	public GameObject CoinObject;

	/// <summary>
	/// CoinMoving recomputes this as 0.05 / (Count / 10), so 20 coins give 0.025s; CMoneyChange
	/// waits half of it in its middle step bands.
	/// </summary>
	private float DelayTime = 0.05f;

	private void Awake()
	{
		base.GetComponent<tk2dUISoundItem>().enabled = false;
	}

	private void OnEnable()
	{
		// Falls back to the "Coin" resource when no prefab was assigned.
		if (pf_Money == null)
		{
			pf_Money = (Resources.Load("Coin") as GameObject);
		}
		if (this.rc_Money == null)
		{
			this.rc_Money = new ObjectRecycler(this.pf_Money, 10, base.transform);
		}
		// Shows the saved balance at once, with no count animation.
		this.GetMoney = MonoSingleton<DataSave>.inst.MoneyNum();
		this.NewMoney();
		// Keeps each digit's x position and zeroes its y and z.
		this.MoneySprite[1].transform.localPosition = new Vector3(this.MoneySprite[1].transform.localPosition.x, 0f, 0f);
		this.MoneySprite[2].transform.localPosition = new Vector3(this.MoneySprite[2].transform.localPosition.x, 0f, 0f);
	}

	public void MoneyChange(int GetMoneyNumber)
	{
		// Both values are read before GainMoney runs, so the count starts from the old saved
		// balance; for example, a saved 1200 and a gain of 300 count up from 1200 to 1500.
		this.CurrentMoney = MonoSingleton<DataSave>.inst.MoneyNum();
		this.GetMoney = MonoSingleton<DataSave>.inst.MoneyNum() + GetMoneyNumber;
		// Stopping by name first makes a new change restart the count from the fresh values
		// instead of running two counts at once.
		base.StopCoroutine("CMoneyChange");
		base.StartCoroutine("CMoneyChange");
		MonoSingleton<DataSave>.inst.GainMoney(GetMoneyNumber);
	}

	/// <summary>
	/// Step size depends on the gap left. On the way up, a gap of at most 500 moves 10 every
	/// 0.005s, at most 1000 moves 150, and at most 10000 moves 550. A larger gap moves 1550 with no
	/// yield, so it shrinks within one frame. For example, a gap of 1200 takes one 550 step, then
	/// 150 steps.
	/// </summary>
	public IEnumerator CMoneyChange()
	{
		if (this.CurrentMoney < this.GetMoney)
		{
			while (this.CurrentMoney < this.GetMoney)
			{
				if (this.GetMoney - this.CurrentMoney <= 500)
				{
					yield return new WaitForSeconds(0.005f);
					this.CurrentMoney += 10;
				}
				else if (this.GetMoney - this.CurrentMoney <= 1000)
				{
					yield return new WaitForSeconds(this.DelayTime / 2f);
					this.CurrentMoney += 150;
				}
				else if (this.GetMoney - this.CurrentMoney <= 10000)
				{
					yield return new WaitForSeconds(this.DelayTime / 2f);
					this.CurrentMoney += 550;
				}
				else
				{
					// No yield in this branch, so the loop keeps stepping in the same frame until
					// the gap is 10000 or less.
					this.CurrentMoney += 1550;
				}
				// Digit i is CurrentMoney / 10^i % 10, looked up by sprite name digit + "y"; for
				// 4072, index 1 gets "7y".
				this.MoneySprite[0].spriteId = this.MoneySprite[0].GetSpriteIdByName(this.CurrentMoney % 10 + "y");
				this.MoneySprite[1].spriteId = this.MoneySprite[1].GetSpriteIdByName(this.CurrentMoney / 10 % 10 + "y");
				this.MoneySprite[2].spriteId = this.MoneySprite[2].GetSpriteIdByName(this.CurrentMoney / 100 % 10 + "y");
				this.MoneySprite[3].spriteId = this.MoneySprite[3].GetSpriteIdByName(this.CurrentMoney / 1000 % 10 + "y");
				this.MoneySprite[4].spriteId = this.MoneySprite[4].GetSpriteIdByName(this.CurrentMoney / 10000 % 10 + "y");
				this.MoneySprite[5].spriteId = this.MoneySprite[5].GetSpriteIdByName(this.CurrentMoney / 100000 % 10 + "y");
				this.MoneySprite[6].spriteId = this.MoneySprite[6].GetSpriteIdByName(this.CurrentMoney / 1000000 % 10 + "y");
				this.MoneySprite[7].spriteId = this.MoneySprite[7].GetSpriteIdByName(this.CurrentMoney / 10000000 % 10 + "y");
				// Turns on one sprite per decimal digit of CurrentMoney and scales the
				// "GameObject" child to 0.85 for seven digits and 0.75 for eight or more. Sprites
				// are only switched on here; NewMoney hides extras at the end.
				for (int i = 0; i < this.CurrentMoney.ToString().Length; i++)
				{
					if (this.CurrentMoney.ToString().Length == 7)
					{
						base.transform.FindChild("GameObject").localScale = Vector3.one * 0.85f;
					}
					else if (this.CurrentMoney.ToString().Length >= 8)
					{
						base.transform.FindChild("GameObject").localScale = Vector3.one * 0.75f;
					}
					else
					{
						base.transform.FindChild("GameObject").localScale = Vector3.one;
					}
					this.MoneySprite[i].gameObject.SetActive(true);
				}
			}
			// Resets the vertical offsets of digits 1 to 7 once counting ends.
			this.MoneySprite[1].transform.localPosition = new Vector3(this.MoneySprite[1].transform.localPosition.x, 0f, 0f);
			this.MoneySprite[2].transform.localPosition = new Vector3(this.MoneySprite[2].transform.localPosition.x, 0f, 0f);
			this.MoneySprite[3].transform.localPosition = new Vector3(this.MoneySprite[3].transform.localPosition.x, 0f, 0f);
			this.MoneySprite[4].transform.localPosition = new Vector3(this.MoneySprite[4].transform.localPosition.x, 0f, 0f);
			this.MoneySprite[5].transform.localPosition = new Vector3(this.MoneySprite[5].transform.localPosition.x, 0f, 0f);
			this.MoneySprite[6].transform.localPosition = new Vector3(this.MoneySprite[6].transform.localPosition.x, 0f, 0f);
			this.MoneySprite[7].transform.localPosition = new Vector3(this.MoneySprite[7].transform.localPosition.x, 0f, 0f);
		}
		else if (this.CurrentMoney > this.GetMoney)
		{
			// On the way down, every step waits DelayTime / 2, even for gaps above 10000.
			while (this.CurrentMoney > this.GetMoney)
			{
				yield return new WaitForSeconds(this.DelayTime / 2f);
				if (this.CurrentMoney - this.GetMoney <= 500)
				{
					this.CurrentMoney -= 10;
				}
				else if (this.CurrentMoney - this.GetMoney <= 1000)
				{
					this.CurrentMoney -= 150;
				}
				else if (this.CurrentMoney - this.GetMoney <= 10000)
				{
					this.CurrentMoney -= 550;
				}
				else
				{
					this.CurrentMoney -= 1550;
				}
				this.MoneySprite[0].spriteId = this.MoneySprite[0].GetSpriteIdByName(this.CurrentMoney % 10 + "y");
				this.MoneySprite[1].spriteId = this.MoneySprite[1].GetSpriteIdByName(this.CurrentMoney / 10 % 10 + "y");
				this.MoneySprite[2].spriteId = this.MoneySprite[2].GetSpriteIdByName(this.CurrentMoney / 100 % 10 + "y");
				this.MoneySprite[3].spriteId = this.MoneySprite[3].GetSpriteIdByName(this.CurrentMoney / 1000 % 10 + "y");
				this.MoneySprite[4].spriteId = this.MoneySprite[4].GetSpriteIdByName(this.CurrentMoney / 10000 % 10 + "y");
				this.MoneySprite[5].spriteId = this.MoneySprite[5].GetSpriteIdByName(this.CurrentMoney / 100000 % 10 + "y");
				this.MoneySprite[6].spriteId = this.MoneySprite[6].GetSpriteIdByName(this.CurrentMoney / 1000000 % 10 + "y");
				this.MoneySprite[7].spriteId = this.MoneySprite[7].GetSpriteIdByName(this.CurrentMoney / 10000000 % 10 + "y");
				// The bound uses the digit count of GetMoney, not CurrentMoney, so only as many
				// sprites as the target has digits are switched on here.
				for (int j = 0; j < this.GetMoney.ToString().Length; j++)
				{
					if (this.CurrentMoney.ToString().Length == 7)
					{
						base.transform.FindChild("GameObject").localScale = Vector3.one * 0.85f;
					}
					else if (this.CurrentMoney.ToString().Length >= 8)
					{
						base.transform.FindChild("GameObject").localScale = Vector3.one * 0.75f;
					}
					else
					{
						base.transform.FindChild("GameObject").localScale = Vector3.one;
					}
					this.MoneySprite[j].gameObject.SetActive(true);
				}
			}
			this.MoneySprite[1].transform.localPosition = new Vector3(this.MoneySprite[1].transform.localPosition.x, 0f, 0f);
			this.MoneySprite[2].transform.localPosition = new Vector3(this.MoneySprite[2].transform.localPosition.x, 0f, 0f);
			this.MoneySprite[3].transform.localPosition = new Vector3(this.MoneySprite[3].transform.localPosition.x, 0f, 0f);
			this.MoneySprite[4].transform.localPosition = new Vector3(this.MoneySprite[4].transform.localPosition.x, 0f, 0f);
			this.MoneySprite[5].transform.localPosition = new Vector3(this.MoneySprite[5].transform.localPosition.x, 0f, 0f);
			this.MoneySprite[6].transform.localPosition = new Vector3(this.MoneySprite[6].transform.localPosition.x, 0f, 0f);
			this.MoneySprite[7].transform.localPosition = new Vector3(this.MoneySprite[7].transform.localPosition.x, 0f, 0f);
		}
		// Pulses each digit to 1.4 scale twice; a digit that is already tweening gets its pulse
		// delayed by 0.2s.
		for (int k = 0; k < this.MoneySprite.Length; k++)
		{
			if (!LeanTween.isTweening(this.MoneySprite[k].gameObject))
			{
				LeanTween.scale(this.MoneySprite[k].gameObject, Vector3.one * 1.4f, 0.1f).setLoopPingPong().setRepeat(2);
			}
			else
			{
				LeanTween.scale(this.MoneySprite[k].gameObject, Vector3.one * 1.4f, 0.1f).setLoopPingPong().setRepeat(2).setDelay(0.2f);
			}
		}
		// Steps are not clamped, so CurrentMoney can end past the target; this redraw sets every
		// digit from GetMoney.
		this.NewMoney();
		yield break;
	}

	/// <summary>
	/// Hides all digits, then shows one per decimal digit of GetMoney under the same scale rule,
	/// and sets digits 0 to 7. A balance of 0 shows a single "0y" sprite.
	/// </summary>
	private void NewMoney()
	{
		for (int i = 0; i < this.MoneySprite.Length; i++)
		{
			this.MoneySprite[i].gameObject.SetActive(false);
		}
		for (int j = 0; j < this.GetMoney.ToString().Length; j++)
		{
			if (this.GetMoney.ToString().Length == 7)
			{
				base.transform.FindChild("GameObject").localScale = Vector3.one * 0.85f;
			}
			else if (this.GetMoney.ToString().Length >= 8)
			{
				base.transform.FindChild("GameObject").localScale = Vector3.one * 0.75f;
			}
			else
			{
				base.transform.FindChild("GameObject").localScale = Vector3.one;
			}
			this.MoneySprite[j].gameObject.SetActive(true);
		}
		this.MoneySprite[0].spriteId = this.MoneySprite[0].GetSpriteIdByName(this.GetMoney % 10 + "y");
		this.MoneySprite[1].spriteId = this.MoneySprite[1].GetSpriteIdByName(this.GetMoney / 10 % 10 + "y");
		this.MoneySprite[2].spriteId = this.MoneySprite[2].GetSpriteIdByName(this.GetMoney / 100 % 10 + "y");
		this.MoneySprite[3].spriteId = this.MoneySprite[3].GetSpriteIdByName(this.GetMoney / 1000 % 10 + "y");
		this.MoneySprite[4].spriteId = this.MoneySprite[4].GetSpriteIdByName(this.GetMoney / 10000 % 10 + "y");
		this.MoneySprite[5].spriteId = this.MoneySprite[5].GetSpriteIdByName(this.GetMoney / 100000 % 10 + "y");
		this.MoneySprite[6].spriteId = this.MoneySprite[6].GetSpriteIdByName(this.GetMoney / 1000000 % 10 + "y");
		this.MoneySprite[7].spriteId = this.MoneySprite[7].GetSpriteIdByName(this.GetMoney / 10000000 % 10 + "y");
	}

	public IEnumerator CoinMoving(int Count, Vector3 StartPos, Vector3 EndPos)
	{
		this.b_CoinMove = true;
		// With Count 10 the delay stays 0.05; with Count 5 it becomes 0.1.
		this.DelayTime = 0.05f / ((float)Count / 10f);
		GameObject[] Coin = new GameObject[Count];
		for (int i = 0; i < Count; i++)
		{
			Coin[i] = this.rc_Money.nextFree.gameObject;
			// Vector3.back moves the coin one unit toward negative z from the start point.
			Coin[i].transform.position = StartPos + Vector3.back;
			// In "BoxGameScene" all coins launch in the same frame with a fixed 0.7s flight.
			// Elsewhere coin i flies for 0.2 + DelayTime * i and launches are DelayTime apart;
			// with Count 10, coin 3 flies 0.35s.
			if (Application.loadedLevelName == "BoxGameScene")
			{
				// Plays only if the coin has an AudioSource and the b_SBGX flag is false.
				if (Coin[i].audio != null && !MonoSingleton<DataSave>.inst.b_SBGX)
				{
					Coin[i].audio.Play();
				}
				LeanTween.scale(Coin[i], Vector3.one * 1.5f, (0.2f + this.DelayTime * (float)i) / 2f).setLoopPingPong().setRepeat(2);
				float RndX = UnityEngine.Random.Range(-10f, 10f);
				// The path has four points. The two middle points use RndX as an absolute x and
				// fractions of the vertical distance as y, not offsets from StartPos.
				LeanTween.move(Coin[i], new Vector3[]
				{
					new Vector3(StartPos.x, StartPos.y, EndPos.z - 1f),
					new Vector3(RndX / 2f, (EndPos.y - StartPos.y) / 3f, EndPos.z - 1f),
					new Vector3(RndX, (EndPos.y - StartPos.y) / 2f, EndPos.z),
					EndPos
				}, 0.7f).setOrientToPath(false).setEase(LeanTweenType.easeInSine);
				base.StartCoroutine(this.CoinOff(Coin[i], 0.7f));
			}
			else
			{
				if (Coin[i].audio != null && !MonoSingleton<DataSave>.inst.b_SBGX)
				{
					Coin[i].audio.Play();
				}
				LeanTween.scale(Coin[i], Vector3.one * 1.5f, (0.2f + this.DelayTime * (float)i) / 2f).setLoopPingPong().setRepeat(2);
				float RndX = UnityEngine.Random.Range(-10f, 10f);
				LeanTween.move(Coin[i], new Vector3[]
				{
					new Vector3(StartPos.x, StartPos.y, EndPos.z - 1f),
					new Vector3(RndX / 2f, (EndPos.y - StartPos.y) / 3f, EndPos.z - 1f),
					new Vector3(RndX, (EndPos.y - StartPos.y) / 2f, EndPos.z),
					EndPos
				}, 0.2f + this.DelayTime * (float)i).setOrientToPath(false).setEase(LeanTweenType.easeInSine);
				base.StartCoroutine(this.CoinOff(Coin[i], 0.2f + this.DelayTime * (float)i));
				yield return new WaitForSeconds(this.DelayTime);
			}
		}
		// 0.2 + DelayTime * Count is longer than the last coin's flight of 0.2 + DelayTime *
		// (Count - 1), so b_CoinMove clears only after every coin has landed.
		yield return new WaitForSeconds(0.2f + this.DelayTime * (float)Count);
		this.b_CoinMove = false;
		yield break;
	}

	/// <summary>
	/// Runs once per coin after its flight. CoinObject is pulsed only when it is not already
	/// tweening, so coins that land together give a single pulse. The coin's tweens are then
	/// cancelled, its rotation is reset, and it is deactivated.
	/// </summary>
	private IEnumerator CoinOff(GameObject coin, float Delay)
	{
		yield return new WaitForSeconds(Delay);
		if (!LeanTween.isTweening(this.CoinObject))
		{
			// On completion CoinObjectOriScale restores CoinObject to unit scale after the
			// ping-pong.
			LeanTween.scale(this.CoinObject, Vector3.one * 1.4f, 0.1f).setRepeat(2).setLoopPingPong().setOnComplete(new Action(this.CoinObjectOriScale));
		}
		LeanTween.cancel(coin);
		coin.transform.localRotation = Quaternion.identity;
		coin.SetActive(false);
		yield break;
	}

	public void CoinObjectOriScale()
	{
		this.CoinObject.transform.localScale = Vector3.one;
	}

	private void OnDisable()
	{
		// Stops the count; the next OnEnable redraws straight from the saved balance.
		base.StopCoroutine("CMoneyChange");
	}
}
