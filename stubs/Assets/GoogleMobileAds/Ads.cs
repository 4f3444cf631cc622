// Stand-in for the Google Mobile Ads plugin: banners and interstitials are logged; an interstitial loads in a second while the network is reachable.
using UnityEngine;

namespace GoogleMobileAds.Api {

	public enum AdPosition { Bottom }

	public class AdSize {

		public static readonly AdSize Banner = new AdSize(320, 50);

		public readonly int width, height;

		public AdSize(int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public class AdRequest {

		public class Builder {

			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView {

		readonly string adUnitId;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId = adUnitId;
			Debug.Log("[AdMob] banner " + adUnitId + " " + adSize.width + "x" + adSize.height + " " + position);
		}

		public void LoadAd(AdRequest request) { Debug.Log("[AdMob] banner load " + adUnitId); }
		public void Show() { Debug.Log("[AdMob] banner show"); }
		public void Hide() { Debug.Log("[AdMob] banner hide"); }
		public void Destroy() { Debug.Log("[AdMob] banner destroy " + adUnitId); }
	}

	public class InterstitialAd {

		// an ad takes a second to load from the network
		const float LoadSeconds = 1f;

		readonly string adUnitId;
		bool loaded;
		float readyAt;

		public InterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			loaded = Application.internetReachability != NetworkReachability.NotReachable;
			readyAt = Time.realtimeSinceStartup + LoadSeconds;
			Debug.Log("[AdMob] interstitial load " + adUnitId + (loaded ? "" : " failed: no network"));
		}

		public void Destroy() {
			loaded = false;
			Debug.Log("[AdMob] interstitial destroy " + adUnitId);
		}

		public bool IsLoaded() { return loaded && Time.realtimeSinceStartup >= readyAt; }

		// an interstitial shows once, then needs a new load; one not loaded yet shows nothing
		public void Show() {
			if (!IsLoaded()) {
				Debug.Log("[AdMob] interstitial not loaded");
				return;
			}
			Debug.Log("[AdMob] interstitial show");
			loaded = false;
		}
	}
}
