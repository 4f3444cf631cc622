/*
 * Buys one item stack with rubies. BtnBuy closes the popup and sends a player short of rubies to
 * the in-app board. Otherwise it adds ItemCount to the PlayerPrefs key ITEM plus SelectItem,
 * spends ItemPrice rubies and refreshes both item counters.
 */
using UnityEngine;

// 아이템 하나를 루비로 사는 팝업 (BuyITEM 이 값을 채우고 엶)
public class ItemBuyBoard : MonoBehaviour
{
	public int SelectItem;
	public int ItemCount;
	public int ItemPrice;

	void BtnBuy()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		gameObject.SetActive(false);

		if (MonoSingleton<DataSave>.inst.RubyNum() < ItemPrice)
		{
			MonoSingleton<DataSave>.inst.InAppBoardOn();
			return;
		}
		// Counts are stored per item index, such as ITEM3, and a missing key counts from 0.
		PlayerPrefs.SetInt("ITEM" + SelectItem, PlayerPrefs.GetInt("ITEM" + SelectItem, 0) + ItemCount);
		MonoSingleton<RubyInfo>.inst.FastRubyChange(-ItemPrice, false, string.Empty, string.Empty);
		MonoSingleton<ItemBoardManager>.inst.ChangeCount();
		MonoSingleton<CurrentITEM>.inst.ChangeCount();
	}

	void BtnClose()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		gameObject.SetActive(false);
	}
}
