/*
 * Bridges Google in-app billing events to in-game rewards. A successful purchase is consumed
 * first, and only a successful consume grants the item, so unconsumed purchases found by
 * queryAllPurchases pay out the same way. Handlers subscribe in OnEnable and unsubscribe in
 * OnDisable, and the object survives scene loads.
 */
using UnityEngine;
using System.Collections.Generic;

// 인앱 결제 결과로 상품 지급 (씬이 바뀌어도 남음)
public class GoogleIABEventListener : MonoSingleton<GoogleIABEventListener>
{
	/// <summary>
	/// These ids are queried for leftover purchases; the ones without a case in the switch below
	/// reach the shop's SuccessBuyRuby.
	/// </summary>
	private static readonly string[] sProductIDs =
	{
		"com.zenlalix.ddungruby5", "com.zenlalix.ddungruby50", "com.zenlalix.ddungruby100", "com.zenlalix.ddungruby250",
		"com.zenlalix.ddungruby500", "com.zenlalix.ddungruby200", "com.zenlalix.ddungroulette", "com.zenlalix.bonusroulette",
		"com.zenlalix.levelroulette", "com.zenlalix.ddunggoldpin1", "com.zenlalix.ddunggoldpin10", "com.zenlalix.ddunggoldpin30",
		"com.zenlalix.ddunggoldpin50"
	};

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	void OnEnable()
	{
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
	}

	void OnDisable()
	{
		// Unsubscribing keeps a disabled or destroyed listener from receiving the static events.
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
	}

	// 소비 안 된 구매가 남아 있으면 소비해서 지급
	public void queryAllPurchases()
	{
		GoogleIAB.queryInventory(sProductIDs);
	}

	void queryInventorySucceededEvent(List<GooglePurchase> cPurchases)
	{
		foreach (GooglePurchase cPurchase in cPurchases)
		{
			GoogleIAB.consumeProduct(cPurchase.productId);
		}
	}

	// 결제가 되면 소비하고, 소비가 되면 지급함
	void purchaseSucceededEvent(GooglePurchase cPurchase)
	{
		GoogleIAB.consumeProduct(cPurchase.productId);
	}

	void purchaseFailedEvent(string sError)
	{
		Debug.Log("* IAB: purchase failed - " + sError);
	}

	// 상품별 지급 (룰렛 횟수는 그 씬에서만)
	void consumePurchaseSucceededEvent(GooglePurchase cPurchase)
	{
		string sScene = Application.loadedLevelName;
		// Each roulette product pays only while its own scene is loaded, for example the roulette
		// purchase only in the scene named Roulette.
		switch (cPurchase.productId)
		{
			case "com.zenlalix.ddungruby200": MonoSingleton<RubyEventBoard>.inst.GetRuby200(cPurchase.orderId); break;
			case "com.zenlalix.ddungroulette": if (sScene == "Roulette") MonoSingleton<RouletteManager>.inst.GetRoulettePurchased(cPurchase.productId, cPurchase.orderId); break;
			case "com.zenlalix.bonusroulette": if (sScene == "BonusRoullete") MonoSingleton<BounsRouletteManager>.inst.GetRoullet(); break;
			case "com.zenlalix.levelroulette": if (sScene == "LevelRoulette") MonoSingleton<LevelRoulette>.inst.GetRoullet(); break;
			case "com.zenlalix.ddunggoldpin1": MonoSingleton<GoldPinBoard>.inst.GetGoldPin1(); break;
			case "com.zenlalix.ddunggoldpin10": MonoSingleton<GoldPinBoard>.inst.GetGoldPin10(); break;
			case "com.zenlalix.ddunggoldpin30": MonoSingleton<GoldPinBoard>.inst.GetGoldPin30(); break;
			case "com.zenlalix.ddunggoldpin50": MonoSingleton<GoldPinBoard>.inst.GetGoldPin50(); break;
			// Every other id, including the ruby packs, goes to the shop board's SuccessBuyRuby
			// together with its order id.
			default: MonoSingleton<DataSave>.inst.ShopBoard.GetComponent<ShopScript>().SuccessBuyRuby(cPurchase.productId, cPurchase.orderId); break;
		}
	}
}
