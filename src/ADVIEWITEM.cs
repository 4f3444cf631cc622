/*
 * Runs an offer to watch an ad in exchange for an in-game item. The first click on the main board
 * opens a sub board that asks for the ad, and a successful ad lights the star. A later click with
 * the star lit turns the item hint on and sets the item flag on GameManager1. Cancelling or
 * failing the ad hides the offer. Each step reports an event name through Adbrix.buy.
 */
using System;
using UnityEngine;
using BraroRa;

public class ADVIEWITEM : MonoBehaviour
{
	private tk2dUIItem MainBoard;

	public GameObject SubBoard;

	public GameObject Star;

	private void OnEnable()
	{
		// The click handler is attached only when the child exists, so OnDisable checks MainBoard
		// for null before detaching.
		if (base.transform.FindChild("MainBoard") != null)
		{
			MainBoard = base.transform.FindChild("MainBoard").GetComponent<tk2dUIItem>();
			MainBoard.OnClick += new Action(PlayAds);
		}
		IgaworksUnityPluginAOS.Adbrix.buy("ADITEM_BUTTON_OPEN");
	}

	private void OnDisable()
	{
		if (MainBoard != null)
		{
			// A board that is still visible with no star means the offer was shown but the item
			// was never taken.
			if (MainBoard.gameObject.activeSelf && !Star.activeSelf)
			{
				IgaworksUnityPluginAOS.Adbrix.buy("ADITEM_NOT_USED");
			}
			// Delegate equality compares target and method, so this new Action removes the handler
			// added in OnEnable.
			MainBoard.OnClick -= new Action(PlayAds);
		}
	}

	private void Start()
	{
	}

	private void PlayAds()
	{
		// Star becomes active only in OnFinishAd on success, so only a click after a watched ad
		// grants the item.
		if (Star.activeSelf)
		{
			ITEMON();
			IgaworksUnityPluginAOS.Adbrix.buy("ADITEM_SUCCED_USED");
		}
		else
		{
			MonoSingleton<DataSave>.inst.ClickaudioPlay();
			SubBoard.SetActive(true);
			MonoSingleton<CurrentITEM>.inst.EventOff(true);
			MonoSingleton<CurrentITEM>.inst.ItemBG.SetActive(false);
		}
	}

	private void PlayAdButton()
	{
		IgaworksUnityPluginAOS.Adbrix.buy("ADITEM_SUCCED_VIEW");
		// The sub board closes right away, and the result arrives later through the callback.
		AdHelper.Show(OnFinishAd);
		SubBoard.SetActive(false);
	}

	private void OnFinishAd(bool bSuccess)
	{
		if (bSuccess)
		{
			Star.SetActive(true);
			return;
		}
		IgaworksUnityPluginAOS.Adbrix.buy("ADITEM_AD_CANCEL");
		// Hiding the board on failure removes the offer, so it cannot be retried.
		MainBoard.gameObject.SetActive(false);
	}

	private void ITEMON()
	{
		MonoSingleton<CurrentITEM>.inst.ItemBG.SetActive(true);
		MonoSingleton<CurrentITEM>.inst.ITEM_InfoText.gameObject.SetActive(true);
		MonoSingleton<CurrentITEM>.inst.ITEM_InfoText.transform.position = MonoSingleton<CurrentITEM>.inst.ITEM_InfoText.transform.position.sZ(-10f);
		MonoSingleton<CurrentITEM>.inst.ITEM_InfoText.SetText(Lang.Get("ITEMINFO_1"));
		MonoSingleton<CurrentITEM>.inst.Help_ITEM[1].SetActive(true);
		MonoSingleton<GameManager1>.inst.ADViewITEM = true;
		MainBoard.gameObject.SetActive(false);
	}

	public void CancleButton()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		SubBoard.SetActive(false);
		IgaworksUnityPluginAOS.Adbrix.buy("ADITEM_AD_CANCEL");
		MainBoard.gameObject.SetActive(false);
	}
}
