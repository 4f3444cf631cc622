// Stand-in for the Google Play billing plugin (GoogleIAB): every purchase fails unpaid unless a test sets Paid.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GoogleIAB {

	// set only by tests: purchases then go through
	public static bool Paid;

	public static void purchaseProduct(string sku) {
		Debug.Log("[GoogleIAB] purchase " + sku);
		if (Paid) GoogleIABManager.PurchaseSucceeded(new GooglePurchase(sku));
		else GoogleIABManager.PurchaseFailed("purchase of " + sku + " not paid");
	}

	// nothing stays owned: an unpaid purchase never is, a paid one is consumed by the game
	public static void queryInventory(string[] skus) {
		Debug.Log("[GoogleIAB] query inventory " + string.Join(",", skus ?? new string[0]));
		GoogleIABManager.QueryInventorySucceeded(new List<GooglePurchase>());
	}

	public static void consumeProduct(string sku) {
		Debug.Log("[GoogleIAB] consume " + sku);
		if (Paid) GoogleIABManager.ConsumeSucceeded(new GooglePurchase(sku));
		else GoogleIABManager.ConsumeFailed(sku + " is not owned");
	}
}

public class GooglePurchase {

	public string productId;
	public string orderId;

	public GooglePurchase(string productId) {
		this.productId = productId;
		orderId = "GPA." + Guid.NewGuid().ToString("N").Substring(0, 16);
	}

	public override string ToString() { return productId + " " + orderId; }
}

public class GoogleIABManager : MonoBehaviour {

	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>> queryInventorySucceededEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void PurchaseSucceeded(GooglePurchase p) {
		Debug.Log("[GoogleIAB] purchase succeeded " + p);
		if (purchaseSucceededEvent != null) purchaseSucceededEvent(p);
	}

	internal static void PurchaseFailed(string error) {
		Debug.Log("[GoogleIAB] purchase failed: " + error);
		if (purchaseFailedEvent != null) purchaseFailedEvent(error);
	}

	internal static void QueryInventorySucceeded(List<GooglePurchase> purchases) {
		if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases);
	}

	internal static void ConsumeSucceeded(GooglePurchase p) {
		Debug.Log("[GoogleIAB] consumed " + p);
		if (consumePurchaseSucceededEvent != null) consumePurchaseSucceededEvent(p);
	}

	internal static void ConsumeFailed(string error) {
		Debug.Log("[GoogleIAB] consume failed: " + error);
		if (consumePurchaseFailedEvent != null) consumePurchaseFailedEvent(error);
	}
}
