/*
 * Shows the box mini-game's entry either as available or as a cooldown timer read from
 * DataSave.inst.BoxGameTimer. It also removes a lock overlay once ClearLevel reaches 15. FontTimer
 * counts a local copy down once per second and restores the available state at zero, and Update
 * and OnApplicationPause stop and restart it around pauses.
 */
using UnityEngine;
using System.Collections;

public class BoxGame : MonoBehaviour
{
  public tk2dTextMesh Timer;
  protected GameObject cOnState_;
  protected GameObject cOffState_;
  public GameObject cLock;
  protected tk2dUIItem cLockButton;

  private bool reset =true;
  void Awake()
  {
    Timer = transform.Find("OffState/TextMesh").gameObject.GetComponent<tk2dTextMesh>();
    cOnState_ = transform.Find("OnState").gameObject;
    cOffState_ = transform.Find("OffState").gameObject;
    if (DataSave.inst.MiniGameLock[2]) 
    {
      cLock = Instantiate(Resources.Load("LOCK")) as GameObject;
      DataSave.inst.MiniGameLockSetting(transform, cLock.transform, 15);
      cLockButton = cLock.GetComponent<tk2dUIItem>();
      cLockButton.OnClick += LockPopup;

    }
  }
  void LockPopup()
  {
    StoreManager.inst.BtnaudioPlay();
    StoreManager.inst.PopupOpen(15);
  }

  private void Start()
  {
    if (DataSave.inst.BoxGameTimer>0)
    {
      cOnState_.SetActive(false);
      cOffState_.SetActive(true);
    }
    else
    {
      cOnState_.SetActive(true);
      cOffState_.SetActive(false);
    }
    if (DataSave.inst.MiniGameLock[2] && DataSave.inst.ClearLevel >= 15)
    {
      DataSave.inst.MiniGameLock[2] = false;
      // Awake created cLock under the same MiniGameLock[2] condition, and Awake runs before Start,
      // so cLock exists here.
      LeanTween.rotateZ(cLock, -720f, 2).setEase(LeanTweenType.easeInBounce);
      LeanTween.scale(cLock, Vector3.zero, 2).setEase(LeanTweenType.easeInBounce).setOnComplete(MiniGameOpen);

    }
  }
  void MiniGameOpen()
  {
    Instantiate(Resources.Load("paper"), cLock.transform.position.sZ(-2), Quaternion.identity);
    cLock.SetActive(false);
  }
  void Update()
  {
    // reset makes each timeScale change stop or restart FontTimer only once. The restart passes
    // the stored BoxGameTimer again, because the coroutine decrements only its own parameter.
    if (Time.timeScale ==0 && reset) {reset = false;StopCoroutine("FontTimer");}
    else if(Time.timeScale==1&&!reset) {reset = true;StartCoroutine("FontTimer",DataSave.inst.BoxGameTimer); }
  }
  public void OnEnable()
  {
    StartCoroutine("FontTimer", DataSave.inst.BoxGameTimer);
  }

  IEnumerator FontTimer(int m_iTime)
  {
    while (m_iTime > 0)
    {
      m_iTime--;
      // Above 61 this shows the hours digit, then a colon, then the tens and ones of minutes:
      // 10799 gives 2:59. Otherwise it shows plain seconds.
      if (m_iTime > 61)
      {
        Timer.text = m_iTime / 3600 % 10 + ":" + m_iTime / 600 % 6 + "" + m_iTime / 60 % 10;
      }
      else
      {
        Timer.text = "" + m_iTime;
      }
      Timer.Commit();

      yield return new WaitForSeconds(1f);
    }
    // Also reached at once if the timer starts at zero or below.
    cOnState_.SetActive(true);
    cOffState_.SetActive(false);
  }
  void OnApplicationPause(bool pause)
  {
    if (pause)
    {
      StopCoroutine("FontTimer");
    }
    else if (reset)
    {
      StartCoroutine("FontTimer", DataSave.inst.BoxGameTimer);
    }

  }
}
