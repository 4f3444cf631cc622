// Stand-in for the Google Mobile Ads plugin: banners and interstitials are logged; an ad loads while the network is reachable.
using UnityEngine;

namespace GoogleMobileAds.Api {

	public enum AdPosition { Top, Bottom }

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
	}

	public class InterstitialAd {

		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			loaded = Application.internetReachability != NetworkReachability.NotReachable;
			Debug.Log("[AdMob] interstitial load " + adUnitId + (loaded ? "" : " failed: no network"));
		}

		public bool IsLoaded() { return loaded; }

		// an interstitial shows once, then needs a new load
		public void Show() {
			Debug.Log(loaded ? "[AdMob] interstitial show" : "[AdMob] interstitial not loaded");
			loaded = false;
		}
	}
}
