/*
 * Counts down from DataSave's XmasOneAdayTimer seconds, one second at a time, shows the value as
 * HH:MM:SS, and hides the text at zero. Time scale 0 or an app pause stops the count, and resuming
 * restarts it from the stored value.
 */
using UnityEngine;
using System.Collections;

public class CarTimer : MonoBehaviour {

	public tk2dTextMesh Timer;

	bool reset = true;
	void Update () {

		if(Time.timeScale == 0 && reset)
		{
			reset = false;
			StopCoroutine("FontTimer");
		}
		else if(Time.timeScale == 1 && !reset)
		{
			reset = true;
			StartCoroutine("FontTimer", MonoSingleton<DataSave>.inst.XmasOneAdayTimer);
		}

	}

	public void OnEnable()
	{
		StartCoroutine("FontTimer", MonoSingleton<DataSave>.inst.XmasOneAdayTimer);
	}

	IEnumerator FontTimer(int m_iTime)
	{
		while(m_iTime > 0)
		{
				m_iTime -= 1;
				// Each digit is computed separately, so 3725 gives 0,1 : 0,2 : 0,5, displayed as
				// 01:02:05.
				Timer.text = (m_iTime/36000) + string.Empty + (m_iTime/3600%10) + ":" + (m_iTime/600%6) + string.Empty + (m_iTime/60%10) + ":" + (m_iTime/10%6) + string.Empty + (m_iTime%10);
				Timer.Commit();
			
			yield return new WaitForSeconds (1.0f);
		}
     	
		Timer.gameObject.SetActive(false);
	}

	void OnApplicationPause(bool pause)
	{
		if (pause)
		{
			StopCoroutine("FontTimer");
		}
		else if (reset)
		{
			StartCoroutine("FontTimer", MonoSingleton<DataSave>.inst.XmasOneAdayTimer);
		}
	}
}
