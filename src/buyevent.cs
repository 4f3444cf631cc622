/*
 * Forwards clicks on this object's tk2dUIItem to the parent's ContentsScipts.BuyEvent, subscribing
 * only while enabled.
 */
using UnityEngine;

public class buyevent : MonoBehaviour {
	public tk2dUIItem buybtn;

	void OnEnable () {
		buybtn = GetComponent<tk2dUIItem>();
		buybtn.OnClick += TouchBuy;
	}

	void OnDisable () {
			buybtn.OnClick -= TouchBuy;
	}

	void TouchBuy()
	{
		transform.parent.GetComponent<ContentsScipts>().BuyEvent();
	}
}
