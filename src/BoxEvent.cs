/*
 * Flies a tappable box along an arc from one side of the screen to the mirrored point on the other
 * while spinning it, and reports taps to BoxGameManager. OnEnable builds the path each time the
 * object is activated, and Update advances it. Either a tap or the end of the arc deactivates the
 * object after 0.2 s.
 */
using UnityEngine;
using System.Collections;

public class BoxEvent : MonoBehaviour
{
  public tk2dUIItem btn_Box;
  private bool isMove;
  private Vector3 vStartPos = Vector3.zero;
  private Vector3 vEndPos = Vector3.zero;
  private Vector3 vStartCenter = Vector3.zero;	// Starting position, relative to center.
  private Vector3 vEndCenter = Vector3.zero;	// End position, relative to center.
  private Vector3 vCenter = Vector3.zero;
  private float fracComplete; // Fraction that the arc has been completed.
  private float fSpeed = 2f; // Time in sec.

  private void Start()
  {
    // OnEnable has already run and set isMove, so this skips building a second path and adding a
    // second endless rotation tween.
    if (isMove)
      return;

    vStartPos = transform.position;
    vEndPos = new Vector3(-vStartPos.x, vStartPos.y, vStartPos.z);

    vCenter = (vStartPos + vEndPos) * 0.5f;
    // The centre sits 20 units below the midpoint. For a start of (22, -5, 100) the centre is (0,
    // -25, 100), and the offsets (22, 20, 0) and (-22, 20, 0) swing over the top.
    vCenter -= new Vector3(0, 20, 0);

    vStartCenter = vStartPos - vCenter;
    vEndCenter = vEndPos - vCenter;

    fracComplete = 0.0f;
    isMove = true;

    LeanTween
      .rotateAround(gameObject, Vector3.back, 360.0f, Random.Range(1.0f, 3.0f))
      .setLoopClamp()
      .setRepeat(-1);
  }

  void OnEnable()
  {
    btn_Box.OnDownUIItem += ClickBox;

    // Screens at least 0.745 wide per unit of height get a 1.6 s flight instead of 2 s.
    if ((Screen.width * 1.0f) / (Screen.height * 1.0f) >= 0.745f)
      fSpeed = 1.6f;

    vStartPos = new Vector3(BoxGameManager.inst.way * 22, Random.Range(-20f, 1f), 100);
    vEndPos = new Vector3(-vStartPos.x, vStartPos.y, vStartPos.z);

    vCenter = (vStartPos + vEndPos) * 0.5f;
    vCenter -= new Vector3(0, 20, 0);

    vStartCenter = vStartPos - vCenter;
    vEndCenter = vEndPos - vCenter;

    fracComplete = 0.0f;
    isMove = true;

    if (!DataSave.inst.b_SBGX)
      audio.Play();

    LeanTween
      .rotateAround(gameObject, Vector3.back, 360.0f, Random.Range(1.0f, 3.0f))
      .setLoopClamp()
      .setRepeat(-1);
  }

  void OnDisable()
  {
    btn_Box.OnDownUIItem -= ClickBox;
    // Restores the renderer that a tap hid, so the next activation of this object is visible.
    renderer.enabled = true;
    LeanTween.cancel(gameObject);
    isMove = false;
  }

  private void ClickBox(tk2dUIItem source)
  {
    // A hidden renderer means this box was already tapped and is waiting out its 0.2 s, so a
    // second tap is not counted.
    if (source.renderer.enabled != true)
      return;

    isMove = false;
    btn_Box.renderer.enabled = false;

    Instantiate(BoxGameManager.inst.Woodparticle, transform.position.pZ(-1), Quaternion.identity);

    // The int Random.Range excludes 100, so 31 of the 100 values pay 10 coins.
    if (Random.Range(0, 100) <= 30)
    {
      BoxGameManager.inst.CoinSound();
      MoneyInfo.inst.MoneyChange(10);
      StartCoroutine(MoneyInfo.inst.CoinMoving(1, transform.position.sZ(MoneyInfo.inst.CoinObject.transform.position.z - 5.0f), MoneyInfo.inst.CoinObject.transform.position + Vector3.back * 5.0f));
    }
    BoxGameManager.inst.GaugeUp();

    StartCoroutine(destroy());
  }

  IEnumerator destroy()
  {
    yield return new WaitForSeconds(0.2f);
    gameObject.SetActive(false);
  }

  private void Update()
  {
    if (!isMove)
      return;

    fracComplete += Time.deltaTime;

    // t runs from 0 to 1 over fSpeed seconds, so with fSpeed 2, one second in the box is halfway
    // round the arc.
    transform.position = Vector3.Slerp(vStartCenter, vEndCenter, fracComplete / fSpeed);
    transform.position += vCenter;

    if (fracComplete > fSpeed)
    {
      isMove = false;
      StartCoroutine(destroy());
    }
  }
}
