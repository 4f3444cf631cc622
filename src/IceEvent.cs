/*
 * Flies an ice piece along the same kind of arc as BoxEvent, starting at x of plus or minus 25 and
 * z 95. The flight takes 1.8 s, or 1.4 s on wider screens, and the spin is a slower 2 to 4 s. A
 * tap spawns an ice particle and calls GaugeDown instead of adding to the gauge, and the piece
 * then deactivates after 0.2 s.
 */
using UnityEngine;
using System.Collections;

public class IceEvent : MonoBehaviour
{
  public tk2dUIItem btn_Box;

  private Vector3 vStartPos = Vector3.zero;
  private Vector3 vEndPos = Vector3.zero;
  private Vector3 vStartCenter = Vector3.zero;	// Starting position, relative to center.
  private Vector3 vEndCenter = Vector3.zero;	// End position, relative to center.
  private Vector3 vCenter = Vector3.zero;

  private float fracComplete; // Fraction that the arc has been completed.
  private float fSpeed = 1.8f; // Time in sec.
  private bool isMove;
  private bool isInit;

  private void Start()
  {
    // OnEnable sets isInit, so Start does not build a second path or add another endless rotation
    // tween.
    if (isInit)
      return;

    vStartPos = transform.position;
    vEndPos = new Vector3(-vStartPos.x, vStartPos.y, vStartPos.z);

    vCenter = (vStartPos + vEndPos) * 0.5f;
    vCenter -= new Vector3(0, 20, 0);

    vStartCenter = vStartPos - vCenter;
    vEndCenter = vEndPos - vCenter;

    fracComplete = 0.0f;
    isMove = true;

    LeanTween
      .rotateAround(gameObject, Vector3.back, 360.0f, Random.Range(2.0f, 4.0f))
      .setLoopClamp()
      .setRepeat(-1);
  }

  void OnEnable()
  {
    btn_Box.OnDownUIItem += ClickBox;
    isInit = true;
    if ((Screen.width * 1.0f) / (Screen.height * 1.0f) >= 0.745f)
      fSpeed = 1.4f;

    // BoxThrow has just flipped way, so the ice starts on the side opposite the box spawned in the
    // same step.
    vStartPos = new Vector3(BoxGameManager.inst.way * 25, Random.Range(-15f, 1f), 95);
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
      .rotateAround(gameObject, Vector3.back, 360.0f, Random.Range(2.0f, 4.0f))
      .setLoopClamp()
      .setRepeat(-1);
  }

  void OnDisable()
  {
    btn_Box.OnDownUIItem -= ClickBox;
    renderer.enabled = true;
    LeanTween.cancel(gameObject);
    isMove = false;
  }

  private void ClickBox(tk2dUIItem source)
  {
    // Blocks a second tap on the same piece during the 0.2 s before it is deactivated.
    if (source.renderer.enabled != true)
      return;

    isMove = false;
    btn_Box.renderer.enabled = false;

    Instantiate(BoxGameManager.inst.Iceparticle, transform.position.pZ(-1), Quaternion.identity);

    BoxGameManager.inst.GaugeDown();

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

    transform.position = Vector3.Slerp(vStartCenter, vEndCenter, fracComplete / fSpeed);
    transform.position += vCenter;

    // Once the elapsed time passes fSpeed the piece has reached the far side, so it stops moving
    // and deactivates.
    if (fracComplete > fSpeed)
    {
      isMove = false;
      StartCoroutine(destroy());
    }
  }
}
