/*
 * Flips a card between its back and face. A 0.1 s Y rotation to 90 turns it edge-on, the active
 * image is swapped, and it rotates back to 0. Open blocks a second CardOpen until InitObject has
 * finished closing.
 */
using UnityEngine;
using System.Collections;


public class Card : MonoBehaviour
{
  public GameObject Back_Img;
  public tk2dSprite D_Img;
  
  public bool Open = false;

  void SpinBack()
  {
    Back_Img.SetActive(true);
    D_Img.gameObject.SetActive(false);
  }

  void SpinFront()
  {
    Back_Img.SetActive(false);
    D_Img.gameObject.SetActive(true);
  }

  public void CardOpen()
  {
    if (Open)
      return;
    Open = true;
    StartCoroutine("Spin");
    if (!DataSave.inst.b_SBGX)
      audio.Play();
  }

  public void CardClose()
  {
    StartCoroutine("InitObject");
    if (!DataSave.inst.b_SBGX)
      audio.Play();
  }
  IEnumerator Spin()
  {
    SpinBack();
    LeanTween.rotateY(gameObject, 90, 0.1f);
    yield return new WaitForSeconds(0.1f);

    SpinFront();
    LeanTween.rotateY(gameObject, 0, 0.1f);
  }
  IEnumerator InitObject()
  {
    SpinFront();
    LeanTween.rotateY(gameObject, 90, 0.1f);
    yield return new WaitForSeconds(0.1f);

    SpinBack();
    LeanTween.rotateY(gameObject, 0, 0.1f);
    yield return new WaitForSeconds(0.1f);
    // Open is cleared only after both halves of the close, so a CardOpen during the close
    // animation is ignored.
    Open = false;
  }
}
