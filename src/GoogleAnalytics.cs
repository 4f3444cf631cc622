using UnityEngine;

public class GoogleAnalytics : MonoSingleton<GoogleAnalytics> {

	public GoogleAnalyticsV3 googleAnalytics;

	// Use this for initialization
	void Start () {
		googleAnalytics.StartSession();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
