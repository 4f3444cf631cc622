// Stand-in for the Google Analytics plugin: sessions, screens and timings are logged.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {

	public void StartSession() {
		Debug.Log("[GoogleAnalytics] session start");
	}

	/// <summary>
	/// This only logs; the real plugin sends a screen hit.
	/// </summary>
	public void LogScreen(string title) {
		Debug.Log("[GoogleAnalytics] screen " + title);
	}

	public void LogTiming(TimingHitBuilder builder) {
		Debug.Log("[GoogleAnalytics] timing " + builder.timingCategory);
	}

	public void Dispose() {
		Debug.Log("[GoogleAnalytics] dispose");
	}
}

public class TimingHitBuilder {

	public string timingCategory = string.Empty;

	public TimingHitBuilder SetTimingCategory(string timingCategory) {
		this.timingCategory = timingCategory;
		return this;
	}
}
