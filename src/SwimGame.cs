/*
 * Drives the swim mini-game tile. It shows a lock until ClearLevel reaches 10 and then animates
 * the unlock. It also switches between an on state and an off state that counts down from
 * DataSave.SwimTimer. FontTimer does the counting and restores the on state at zero; Update,
 * OnEnable and OnApplicationPause stop it or restart it.
 */
using UnityEngine;
using System.Collections;

public class SwimGame: MonoBehaviour 
{
	public tk2dTextMesh Timer;
	protected GameObject cOnState_;
	protected GameObject cOffState_;


	public GameObject cLock;
	protected tk2dUIItem cLockButton;

	void Awake() 
	{
        Timer = this.transform.Find("OffState/TextMesh").gameObject.GetComponent<tk2dTextMesh>();
		cOnState_ = this.transform.Find("OnState").gameObject;
		cOffState_ = this.transform.Find ("OffState").gameObject;

		// While slot 1 of MiniGameLock is set, a LOCK prefab is placed over the tile, and tapping
		// it plays the button sound and opens popup 10.
		if (MonoSingleton<DataSave>.inst.MiniGameLock[1]) 
		{
			cLock = Instantiate(Resources.Load("LOCK")) as GameObject;
			MonoSingleton<DataSave>.inst.MiniGameLockSetting(this.transform, cLock.transform , 10);
			cLockButton = cLock.GetComponent<tk2dUIItem>();
			cLockButton.OnClick += LockPopup;
		}
		// Once ClearLevel is 10 or more, the flag is cleared and the lock spins two full turns
		// while shrinking to zero over 2 seconds; MiniGameOpen runs when the shrink ends.
		if(MonoSingleton<DataSave>.inst.MiniGameLock[1] && MonoSingleton<DataSave>.inst.ClearLevel >= 10)
		{
			MonoSingleton<DataSave>.inst.MiniGameLock[1] = false;
			LeanTween.rotateZ(cLock, -720, 2).setEase(LeanTweenType.easeInBounce);
			LeanTween.scale(cLock, Vector3.zero, 2).setEase(LeanTweenType.easeInBounce).setOnComplete(MiniGameOpen);
		}
	}

    void MiniGameOpen()
    {
        GameObject test = Instantiate(Resources.Load("paper"), cLock.transform.position.sZ(-2), Quaternion.identity) as GameObject;

        cLock.SetActive(false);
    }

	void LockPopup()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay ();
		MonoSingleton<StoreManager>.inst.PopupOpen (10);
	}

	void Start ()
	{
		if (MonoSingleton<DataSave>.inst.SwimTimer > 0) 
		{
			cOnState_.SetActive(false);
			cOffState_.SetActive (true);
		} 
		else 
		{
			cOnState_.SetActive(true);
			cOffState_.SetActive (false);
		}
	}
	
	// Update is called once per frame
	bool reset = true;
	void Update () 
	{

		// A timeScale of 0 stops the countdown once, and a return to 1 restarts it from
		// DataSave.SwimTimer, not from the count the stopped coroutine had reached.
		if(Time.timeScale == 0 && reset == true)
		{
			reset = false;
			StopCoroutine ("FontTimer");
		}
		else if(Time.timeScale == 1 && reset == false)
		{
			reset = true;
			StartCoroutine ("FontTimer", MonoSingleton<DataSave>.inst.SwimTimer);
		}
	}
	
	public void OnEnable()
	{
		StartCoroutine ("FontTimer", MonoSingleton<DataSave>.inst.SwimTimer);
	}
	
	IEnumerator FontTimer( int m_iTime  )
	{
		while(m_iTime > 0)
		{
			m_iTime--;
			
			
			// Above 61 seconds the text shows the hour digit, a colon, the ten-minute digit and
			// the minute digit, so 125 shows 0:02; at 61 or below the raw seconds are shown.
			if(m_iTime > 61)
			{
				Timer.text = m_iTime/3600%10 + ":" + m_iTime/600%6 + "" + m_iTime/60%10;
			}
			else
			{
				Timer.text = "" + m_iTime;
			}

			Timer.Commit();
			yield return new WaitForSeconds(1f);
			
		}
        cOnState_.SetActive(true);
        cOffState_.SetActive (false);
    }


    void OnApplicationPause(bool pause)
    {
        if(pause)
        {            
            StopCoroutine("FontTimer");            
        }
        else if (reset == true)
        {
            StartCoroutine("FontTimer", MonoSingleton<DataSave>.inst.SwimTimer);

        }
        

    }
}
