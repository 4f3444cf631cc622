using UnityEngine;

public class leanTest : MonoBehaviour {

// Use this for initialization
void Start () {
	LeanTween.rotateZ(this.gameObject, -30.0f, 0.5f).setEase(LeanTweenType.easeInOutQuad).setLoopPingPong();
}

// Update is called once per frame
void Update () {
	
}

}
