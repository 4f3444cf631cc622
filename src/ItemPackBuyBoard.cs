/*
 * Buys a pack of three items with rubies. Each icon sprite decides which item it grants by
 * matching the icon-name table to an ITEM index. RubyCount rubies are spent after all three counts
 * are added.
 */
using UnityEngine;

// 아이템 묶음을 루비로 사는 팝업 (BuyPackageITEM 이 값과 아이콘을 채우고 엶)
public class ItemPackBuyBoard : MonoBehaviour
{
	public tk2dSprite FirstItem;
	public tk2dSprite SecondItem;
	public tk2dSprite ThirdItem;
	public int FirstItemCount;
	public int SecondItemCount;
	public int ThirdItemCount;
	public int RubyCount;

	// 아이템 n 의 아이콘 이름 (ShopScript 와 같음)
	private static readonly string[] sItemIcons = { "bbb0001", "bbb0004", "bbb0005", "bbb0002", "bbb0003", "bbb0006", "bbb0007", "bbb0008" };

	void BtnBuy()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		gameObject.SetActive(false);

		if (MonoSingleton<DataSave>.inst.RubyNum() < RubyCount)
		{
			MonoSingleton<DataSave>.inst.InAppBoardOn();
			return;
		}
		AddItem(FirstItem, FirstItemCount);
		AddItem(SecondItem, SecondItemCount);
		AddItem(ThirdItem, ThirdItemCount);
		MonoSingleton<RubyInfo>.inst.FastRubyChange(-RubyCount, false, string.Empty, string.Empty);
		MonoSingleton<ItemBoardManager>.inst.ChangeCount();
		MonoSingleton<CurrentITEM>.inst.ChangeCount();
	}

	void BtnClose()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		gameObject.SetActive(false);
	}

	// 아이콘으로 아이템 번호를 찾아 개수를 더함
	void AddItem(tk2dSprite cIcon, int iCount)
	{
		for (int i = 0; i < sItemIcons.Length; ++i)
		{
			// Sprite ids are compared inside the icon's own collection; the first match is used,
			// and an icon that matches nothing adds no count and is only logged.
			if (cIcon.spriteId == cIcon.GetSpriteIdByName(sItemIcons[i]))
			{
				PlayerPrefs.SetInt("ITEM" + i, PlayerPrefs.GetInt("ITEM" + i, 0) + iCount);
				return;
			}
		}
		Debug.Log("* ItemPackBuyBoard: unknown item icon " + cIcon.spriteId);
	}
}
