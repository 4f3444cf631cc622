using UnityEngine;

public class StopTwinkle : MonoBehaviour {

    private double lastInterval;
    private float fps;
    public float updateInterval = 1;

    // Use this for initialization
	void Start () {
        lastInterval = Time.realtimeSinceStartup;
	}
	
	// Update is called once per frame
	void Update () {
        float timeNow = Time.realtimeSinceStartup;

        if (timeNow > lastInterval + updateInterval)
        {
            lastInterval = timeNow;
            renderer.enabled = !renderer.enabled;
        }
	}
}
