/*
 * On enable, ping-pongs the scale toward 1.5 once per second and makes one two-second move, chosen
 * by direct, to the absolute value ±50 on Y or ±40 on X.
 */
using UnityEngine;

public class ItemTween : MonoBehaviour {

	public enum Direct{up,down,left,right};
	public Direct direct;

	void OnEnable()
	{   
        LeanTween.scale(gameObject, Vector3.one * 1.5f, 1f).setLoopPingPong();

		if(direct == Direct.up)
			LeanTween.moveY(gameObject,50,2f).setEase(LeanTweenType.easeInOutQuad);

		if(direct == Direct.down)
			LeanTween.moveY(gameObject,-50,2f).setEase(LeanTweenType.easeInOutQuad);	

		if(direct==Direct.left)
			LeanTween.moveX(gameObject,-40,2f).setEase(LeanTweenType.easeInOutQuad);
		
		if(direct==Direct.right)
			LeanTween.moveX(gameObject,40,2f).setEase(LeanTweenType.easeInOutQuad);
	}

	void OnDisable()
	{
		// Scale and position stay where the tweens stopped.
		LeanTween.cancel(gameObject);
	}


}
