/*
 * On Awake, fills the popup's Message/Text label with the localized ban message.
 */
using UnityEngine;

public class BanPopupScript : MonoBehaviour
{
  void Awake()
  {
    SysFontText _text = transform.Find("Message/Text").GetComponent<SysFontText>();
    _text.Text = BraroRa.Lang.Get("BAN_MSG");
  }

  void OkButtonClicked()
  {
  }
}
