/*
 * Shows a persistent waiting indicator whose dots pulse one after another. Awake gathers the
 * children of MainObject/Dots and hides MainObject. Enable shows it, zeroes every dot and starts
 * the Wait loop, and Disable hides it and stops the loop. Update calls Disable once the indicator
 * has been shown for 20 seconds of wall-clock time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Waiting : MonoSingleton<Waiting>
{
	protected int iIndex_;

	protected GameObject cMainObject_;
	protected List<GameObject> cDotList_ = new List<GameObject>();

	protected System.DateTime cStartTime_ = System.DateTime.Now;
	
	// Use this for initialization
	void Awake ()
	{
		DontDestroyOnLoad(this);

		cMainObject_ = transform.Find("MainObject").gameObject;
		GameObject aParent = cMainObject_.transform.Find("Dots").gameObject;
		// Dots needs at least one child, since Wait indexes this list directly.
		foreach (Transform aChild in aParent.transform)
		{
			cDotList_.Add(aChild.gameObject);
		}
		
		cMainObject_.gameObject.SetActive(false);
	}

	public bool IsActive()
	{
		return cMainObject_.activeSelf;
	}

	public void Enable()
	{
		cMainObject_.SetActive(true);

		iIndex_ = 0;
		foreach(GameObject cDot in cDotList_)
			cDot.transform.localScale = Vector3.zero;
		cStartTime_ = System.DateTime.Now;
		StartCoroutine("Wait");
	}

	public void Disable()
	{
		cMainObject_.SetActive(false);
		GalsafenDebug.Log("Stop Indicator");
		StopCoroutine("Wait");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (IsActive())
		{
			var aDiff = System.DateTime.Now - cStartTime_;
			if (aDiff.TotalSeconds >= 20)
			{
				GalsafenDebug.Log("Wait too long...");
				Disable();
			}
		}
	}

	IEnumerator Wait()
	{
		while (true)
		{
			// Scale Up
			var cScaleUp = LeanTween.scale(cDotList_[iIndex_], new Vector3(1.2f, 1.2f, 1.0f), 0.1f);
			cScaleUp.setEase(LeanTweenType.easeInOutQuint);
			cScaleUp.setUseEstimatedTime(true);	// Game Timer stopped...
			// Waits on real time rather than WaitForSeconds, so the cycle keeps going while
			// Time.timeScale is 0.
			float fWaitEnd = Time.realtimeSinceStartup + 0.1f;
			while (Time.realtimeSinceStartup < fWaitEnd)
				yield return null;

			// Scale Down
			var cScaleDown = LeanTween.scale(cDotList_[iIndex_++], Vector3.zero, 0.6f);
			cScaleDown.setEase(LeanTweenType.easeInOutQuart);
			cScaleDown.setUseEstimatedTime(true);	// Game Timer stopped...

			// Reset
			if (iIndex_ >= cDotList_.Count)
				iIndex_ = 0;
		}
	}
}
