/*
 * Runs the box mini-game. Btn_Start plays a ready sound and a 3-2-1 countdown, then starts
 * BoxGameTime's CountDown and the BoxThrow spawner. BoxThrow pulls boxes and ice from two
 * recyclers at a shrinking random interval, alternating sides through the shared way field, which
 * BoxEvent and IceEvent read when enabled. Taps call GaugeUp or GaugeDown to move hitCount and the
 * gauge. When the clock reads zero the game ends, and reaching GaugeMax hits grants the reward.
 */
using UnityEngine;
using System.Collections;

public class BoxGameManager : MonoSingleton<BoxGameManager>
{
          float startTime = 0.0f;
  public GameObject pf_Box;
  public GameObject pf_Ice;
  public int hitCount = 0;

  public tk2dUIProgressBar GaugeBar;
  private float timeInterval = 7.0f;
  private float GaugeMax = 55f;
  private int respawnCount = 0;
  /// <summary>
  /// Either 1 or -1; the event scripts multiply their spawn x by it to pick a side.
  /// </summary>
  public float way = 1;

  public tk2dSprite SpriteCountDown;
  public GameObject StartCountDownObject;

  public AudioClip ReadyAudio;
  public AudioClip[] CountDownAudio;

  public GameObject StartBtn;
  public AudioClip IceTouchAudio;
  public BoxGameTime GameTime;

  private ObjectRecycler rc_Box;
  private ObjectRecycler rc_Ice;
  public GameObject BlackBG;
  public GameObject Woodparticle;
  public GameObject Iceparticle;
  public GameObject RedBG;
  public AudioClip CoinAudio;

  public tk2dSprite StartBtnSprite;

  public GameObject TuTo;
  public GameObject Hand;

  public bool GameOver;

  void OnEnable()
  {
    GameOver = false;
    if (Application.internetReachability != NetworkReachability.NotReachable)
    {
      AdmobManager.inst.AdmobInterstitial();
      StartBtn.SetActive(true);
    }
    else
    {
      StartBtn.SetActive(true);
    }
    StartBtnSprite.spriteId = StartBtnSprite.GetSpriteIdByName(BraroRa.Lang.GetFileName("start", string.Empty));
    StartBtnSprite.transform.FindChild("SYSFONT").gameObject.SetActive(false);
  }

  void OnDisable()
  {
    Input.multiTouchEnabled = false;
    AdmobManager.inst.ResetAD();
  }

  private void Start()
  {
    IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("BoxGameScene");
    IgaworksUnityPluginAOS.Adbrix.retention("BoxGameScene");

    GoogleAnalytics.inst.googleAnalytics.LogScreen("BoxGameScene");
    GoogleAnalytics.inst.googleAnalytics.LogTiming(new TimingHitBuilder()
                .SetTimingCategory("BoxGameScene"));

    Input.multiTouchEnabled = true;

    hitCount = 0;
    startTime = Time.time;
    GaugeBar.Pos = true;
    GaugeBar.Value = 0;

    // On wider screens the clear target rises from 55 to 60 hits.
    if ((Screen.width * 1.0f) / (Screen.height * 1.0f) >= 0.745f)
      GaugeMax = 60f;
  }

  public void GaugeUp()
  {
    hitCount++;
    // An int divided by a float gives a fraction: 11 hits of 55 is 0.2.
    GaugeBar.Value = hitCount / GaugeMax;
  }

  public void CoinSound()
  {
    if (!DataSave.inst.b_SBGX)
      audio.PlayOneShot(CoinAudio);
  }

  public void GaugeDown()
  {
    // Each ice tap takes away three hits of progress.
    hitCount -= 3;
    GaugeBar.Value = hitCount / GaugeMax;
    if (!DataSave.inst.b_SBGX)
      audio.PlayOneShot(IceTouchAudio);
    StartCoroutine("IceRedBG");
  }

  IEnumerator IceRedBG()
  {
    RedBG.SetActive(true);
    yield return new WaitForSeconds(0.2f);
    RedBG.SetActive(false);
  }

  IEnumerator Btn_Start()
  {
    rc_Box = new ObjectRecycler(pf_Box, 10, null);
    rc_Ice = new ObjectRecycler(pf_Ice, 10, null);
    AdmobManager.inst.ResetAD();
    
    if (!DataSave.inst.b_SBGX)
      audio.PlayOneShot(ReadyAudio);
    StartBtn.SetActive(false);

    TuTo.SetActive(true);

    yield return new WaitForSeconds(ReadyAudio.length);
    SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-3");
    StartCountDownObject.SetActive(true);

    yield return new WaitForSeconds(0.2f);

    if (!DataSave.inst.b_SBGX)
      audio.PlayOneShot(CountDownAudio[2]);

    LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f, 0.2f), 0.5f).setLoopPingPong().setRepeat(2);
    yield return new WaitForSeconds(1);

    if (!DataSave.inst.b_SBGX)
      audio.PlayOneShot(CountDownAudio[1]);

    LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f, 0.2f), 0.5f).setLoopPingPong().setRepeat(2);
    SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-2");
    yield return new WaitForSeconds(1);

    if (!DataSave.inst.b_SBGX)
      audio.PlayOneShot(CountDownAudio[0]);

    LeanTween.scale(StartCountDownObject, Vector3.one.sXY(0.2f, 0.2f), 0.5f).setLoopPingPong().setRepeat(2);

    SpriteCountDown.spriteId = SpriteCountDown.GetSpriteIdByName("003-1");
    LeanTween.moveY(TuTo, -25, 0.4f);
    yield return new WaitForSeconds(1);
    LeanTween.cancel(Hand);
    if (!DataSave.inst.b_SBGX)
      TuTo.audio.Play();
    BlackBG.SetActive(false);
    StartCountDownObject.SetActive(false);
    // Resetting startTime here makes the first spawn due on BoxThrow's next frame.
    startTime = Time.time;

    GameTime.StartCoroutine("CountDown");

    StartCoroutine("BoxThrow");
  }

  IEnumerator BoxThrow()
  {
    while (true)
    {
      if (startTime < Time.time)
      {
        // BoxEvent.OnEnable builds its path from way rather than from the position set here, so
        // way must be flipped before the next box is taken.
        way *= -1;
        rc_Box.nextFree.transform.position = new Vector3(way * 22, Random.Range(-20f, 1f), 100);
        respawnCount++;
        // Gaps shrink by 0.0005 s per spawn: the first is 0.3495 to 0.4495 s, the 200th 0.25 to
        // 0.35 s.
        timeInterval = Random.Range(0.35f - respawnCount * 0.0005f, 0.45f - respawnCount * 0.0005f);
        // startTime advances by the gap instead of resetting to Time.time, and the loop does not
        // yield after a spawn. A slow frame therefore spawns several objects in a row to catch up.
        startTime += timeInterval;

        // Any integer modulo 1 is zero, so ice comes with every box, on the opposite side; way is
        // then flipped back.
        if (respawnCount % 1 == 0)
        {
          way *= -1;
          rc_Ice.nextFree.transform.position = new Vector3(way * 25, Random.Range(-15f, 1f), 95);
          way *= -1;
        }

        // Count holds 0 for a full second before dropping to -1, far longer than the spawn gaps,
        // so this check sees it.
        if (GameTime.Count == 0)
        {
          GameOver = true;
          yield return new WaitForSeconds(3);
          if (hitCount >= GaugeMax)
          {
            DataSave.inst.iGainDollEventPoint_ = 10;
            // Sets the cooldown that BoxGame counts down before the game is available again.
            DataSave.inst.BoxGameTimer = 10800;
            RubyInfo.inst.FastRubyChange(2, false, string.Empty, string.Empty);
            RubyInfo.inst.RubyMove(2, new Vector3(8.7f, -18, RubyInfo.inst.RubyObject.transform.position.z - 25), RubyInfo.inst.RubyObject.transform.position.pZ(-25));
            IgaworksUnityPluginAOS.Adbrix.buy("MINIGAME_BoxGameClear");
            yield return new WaitForSeconds(2);
            AdmobManager.inst.AdmobInterstitial();
            Option.inst.Btn_Back();
            yield break;
					}
          IgaworksUnityPluginAOS.Adbrix.buy("MINIGAME_BoxGameFail");
          AdmobManager.inst.AdmobInterstitial();
          Option.inst.Btn_Back();
          yield break;
        }
      }
      else
        yield return null;
    }
  }
}
