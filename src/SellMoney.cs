/*
 * Shows the money amount selected in DataSave as up to six digit sprites. CountDown then rolls it
 * to zero over about one second, hiding leading digits as the value shrinks.
 */
using System.Collections;
using UnityEngine;

public class SellMoney : MonoBehaviour
{
	/// <summary>
	/// Index 0 is the ones digit and index 5 the hundred-thousands; each sprite is looked up by its
	/// digit followed by "y".
	/// </summary>
	public tk2dSprite[] Money;

	private int GetMoney;

	private void Start()
	{
	}

	private void OnEnable()
	{
		GetMoney = MonoSingleton<DataSave>.inst.SelectMoney;
		if (GetMoney >= 10)
		{
			Money[1].gameObject.SetActive(true);
		}
		if (GetMoney >= 100)
		{
			Money[2].gameObject.SetActive(true);
		}
		// For 345, Money[0] shows 5, Money[1] shows 4 and Money[2] shows 3.
		Money[0].spriteId = Money[0].GetSpriteIdByName(GetMoney % 10 + "y");
		Money[1].spriteId = Money[1].GetSpriteIdByName(GetMoney / 10 % 10 + "y");
		Money[2].spriteId = Money[2].GetSpriteIdByName(GetMoney / 100 % 10 + "y");
		if (GetMoney >= 1000)
		{
			Money[3].gameObject.SetActive(true);
			Money[3].spriteId = Money[3].GetSpriteIdByName(GetMoney / 1000 % 10 + "y");
		}
		if (GetMoney >= 10000)
		{
			Money[4].gameObject.SetActive(true);
			Money[4].spriteId = Money[4].GetSpriteIdByName(GetMoney / 10000 % 10 + "y");
		}
		if (GetMoney >= 100000)
		{
			Money[5].gameObject.SetActive(true);
			Money[5].spriteId = Money[5].GetSpriteIdByName(GetMoney / 100000 % 10 + "y");
		}
	}

	public void CountDown()
	{
		StartCoroutine("CoinDown");
	}

	private void OnDisable()
	{
		StopCoroutine("CoinDown");
	}

	private IEnumerator CoinDown()
	{
		// The step is one twentieth of the amount, at least 1: 345 drops by 17 every 0.05 s,
		// reaches 5 after 20 steps and clamps to 0 on the 21st.
		int Persent = GetMoney / 20;
		if (Persent < 1)
		{
			Persent = 1;
		}
		while (GetMoney > 0)
		{
			GetMoney -= Persent;
			if (GetMoney < 0)
			{
				GetMoney = 0;
			}
			yield return new WaitForSeconds(0.05f);
			// Digits are hidden by the decimal length of the remaining value, so 99 keeps only
			// Money[0] and Money[1] visible.
			if (GetMoney.ToString().Length < 6)
			{
				Money[5].gameObject.SetActive(false);
			}
			if (GetMoney.ToString().Length < 5)
			{
				Money[4].gameObject.SetActive(false);
			}
			if (GetMoney.ToString().Length < 4)
			{
				Money[3].gameObject.SetActive(false);
			}
			if (GetMoney.ToString().Length < 3)
			{
				Money[2].gameObject.SetActive(false);
			}
			if (GetMoney.ToString().Length < 2)
			{
				Money[1].gameObject.SetActive(false);
			}
			// With a single digit left, every sprite except the ones digit is hidden.
			if (GetMoney.ToString().Length == 1)
			{
				for (int i = 1; i < Money.Length; i++)
				{
					Money[i].gameObject.SetActive(false);
				}
			}
			Money[0].spriteId = Money[0].GetSpriteIdByName(GetMoney % 10 + "y");
			Money[1].spriteId = Money[1].GetSpriteIdByName(GetMoney / 10 % 10 + "y");
			Money[2].spriteId = Money[2].GetSpriteIdByName(GetMoney / 100 % 10 + "y");
			Money[3].spriteId = Money[3].GetSpriteIdByName(GetMoney / 1000 % 10 + "y");
			Money[4].spriteId = Money[4].GetSpriteIdByName(GetMoney / 10000 % 10 + "y");
			Money[5].spriteId = Money[5].GetSpriteIdByName(GetMoney / 100000 % 10 + "y");
		}
	}
}
