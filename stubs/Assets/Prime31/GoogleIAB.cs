// Stand-in for the Google Play billing plugin (GoogleIAB): no purchase is ever paid, so nothing is owned or consumed.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GoogleIAB {

	public static void purchaseProduct(string sku) {
		Debug.Log("[GoogleIAB] purchase " + sku);
		GoogleIABManager.PurchaseFailed("purchase of " + sku + " not paid");
	}

	public static void queryInventory(string[] skus) {
		Debug.Log("[GoogleIAB] query inventory " + string.Join(",", skus ?? new string[0]));
		GoogleIABManager.QueryInventorySucceeded(new List<GooglePurchase>());
	}

	public static void consumeProduct(string sku) {
		Debug.Log("[GoogleIAB] consume " + sku + " failed: not owned");
	}
}

public class GooglePurchase {

	public string productId;
	public string orderId;
}

public class GoogleIABManager : MonoBehaviour {

	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>> queryInventorySucceededEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;

	// listeners of a destroyed object (one left from an earlier start of the app) are not called
	static void Raise<T>(Action<T> handlers, T arg) {
		if (handlers == null) return;
		foreach (Action<T> h in handlers.GetInvocationList())
			if (!(h.Target is UnityEngine.Object o) || o) h(arg);
	}

	internal static void PurchaseFailed(string error) {
		Debug.Log("[GoogleIAB] purchase failed: " + error);
		Raise(purchaseFailedEvent, error);
	}

	internal static void QueryInventorySucceeded(List<GooglePurchase> purchases) {
		Raise(queryInventorySucceededEvent, purchases);
	}
}
