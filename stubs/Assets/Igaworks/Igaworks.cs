// Stand-in for the Igaworks Android plugins (Adbrix analytics, LiveOps push, coupon dialog, Adpopcorn offerwall): every call is logged.
using UnityEngine;

namespace IgaworksUnityPluginAOS {

	/// <summary>
	/// These only log; the Adbrix plugin reports each event to its service.
	/// </summary>
	public static class Adbrix {

		public static void buy(string activityName) { Debug.Log("[Adbrix] buy " + activityName); }
		public static void firstTimeExperience(string activityName) { Debug.Log("[Adbrix] firstTimeExperience " + activityName); }
		public static void retention(string activityName) { Debug.Log("[Adbrix] retention " + activityName); }
	}

	public static class LiveOps {

		public static void enableService(bool enable) { Debug.Log("[LiveOps] enableService " + enable); }

		public static void setNormalClientPushEvent(int deliveryTimeSeconds, string bodyText, int eventId, bool alwaysIsShown) {
			Debug.Log("[LiveOps] push " + eventId + " in " + deliveryTimeSeconds + "s: " + bodyText + (alwaysIsShown ? " (always shown)" : ""));
		}
	}

	public static class Coupon {

		public static void showCouponDialog(bool isIgaworksUI) { Debug.Log("[Coupon] dialog " + isIgaworksUI); }
	}

	public static class Adpopcorn {

		/// <summary>
		/// Only logs; no offerwall opens.
		/// </summary>
		public static void openOfferwall() { Debug.Log("[Adpopcorn] offerwall"); }
	}
}
