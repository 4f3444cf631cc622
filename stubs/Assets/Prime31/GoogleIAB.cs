// Stand-in for the Google Play billing plugin (GoogleIAB): every purchase fails unpaid unless a test sets Paid.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GoogleIAB {

	// set only by tests: purchases then go through
	public static bool Paid;

	// paid purchases not yet consumed, by product
	static readonly Dictionary<string, GooglePurchase> owned = new Dictionary<string, GooglePurchase>();

	public static void purchaseProduct(string sku) {
		Debug.Log("[GoogleIAB] purchase " + sku);
		if (Paid) GoogleIABManager.PurchaseSucceeded(owned[sku] = new GooglePurchase(sku));
		else GoogleIABManager.PurchaseFailed("purchase of " + sku + " not paid");
	}

	public static void queryInventory(string[] skus) {
		Debug.Log("[GoogleIAB] query inventory " + string.Join(",", skus ?? new string[0]));
		List<GooglePurchase> found = new List<GooglePurchase>();
		foreach (string sku in skus ?? new string[0])
			if (owned.ContainsKey(sku)) found.Add(owned[sku]);
		GoogleIABManager.QueryInventorySucceeded(found);
	}

	public static void consumeProduct(string sku) {
		Debug.Log("[GoogleIAB] consume " + sku);
		GooglePurchase p;
		if (owned.TryGetValue(sku, out p) && owned.Remove(sku)) GoogleIABManager.ConsumeSucceeded(p);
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

	// listeners of a destroyed object (one left from an earlier start of the app) are not called
	static void Raise<T>(Action<T> handlers, T arg) {
		if (handlers == null) return;
		foreach (Action<T> h in handlers.GetInvocationList())
			if (!(h.Target is UnityEngine.Object o) || o) h(arg);
	}

	internal static void PurchaseSucceeded(GooglePurchase p) {
		Debug.Log("[GoogleIAB] purchase succeeded " + p);
		Raise(purchaseSucceededEvent, p);
	}

	internal static void PurchaseFailed(string error) {
		Debug.Log("[GoogleIAB] purchase failed: " + error);
		Raise(purchaseFailedEvent, error);
	}

	internal static void QueryInventorySucceeded(List<GooglePurchase> purchases) {
		Raise(queryInventorySucceededEvent, purchases);
	}

	internal static void ConsumeSucceeded(GooglePurchase p) {
		Debug.Log("[GoogleIAB] consumed " + p);
		Raise(consumePurchaseSucceededEvent, p);
	}

	internal static void ConsumeFailed(string error) {
		Debug.Log("[GoogleIAB] consume failed: " + error);
	}
}
