/*
 * Drives a modal popup whose main panel scales in over a dark backdrop. Its exit button scales the
 * panel out, and a second button opens a fixed store URL. Start registers the object with
 * DataSave, wires both buttons and hides everything, so OpenPopup must not run before Start.
 */
using UnityEngine;

public class GlobalLinkManager : MonoBehaviour
{
	private GameObject _MainObject;

	private GameObject _BlackBack;

	private tk2dUIItem _EXITButton;

	private tk2dUIItem _DownLink;

	/// <summary>
	/// This flag is static, so the guard is shared by every instance; OpenPopup returns early while
	/// it is set.
	/// </summary>
	protected static bool _bShow = false;

	private void Start()
	{
		MonoSingleton<DataSave>.inst.GlobalLinkBoard = base.gameObject;
		_MainObject = base.transform.FindChild("MainObject").gameObject;
		_BlackBack = base.transform.FindChild("BlackBack").gameObject;
		_EXITButton = _MainObject.transform.FindChild("EXIT").GetComponent<tk2dUIItem>();
		_EXITButton.OnClick += ClosePopup;
		_DownLink = _MainObject.transform.FindChild("Downlink").GetComponent<tk2dUIItem>();
		_DownLink.OnClick += Go_DownLoad;
		_MainObject.SetActive(false);
		_BlackBack.SetActive(false);
	}

	private void Go_DownLoad()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.zenlalix.ddung");
	}

	public void ClosePopup()
	{
		LTDescr lTDescr = LeanTween.scale(_MainObject, Vector3.zero, 0.3f);
		lTDescr.setEase(LeanTweenType.easeInBack);
		// Estimated time keeps the tween running even when Time.timeScale is 0.
		lTDescr.setUseEstimatedTime(true);
		lTDescr.onComplete += delegate
		{
			_BlackBack.SetActive(false);
			_MainObject.SetActive(false);
		};
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
	}

	public void OpenPopup()
	{
		if (_bShow)
		{
			return;
		}
		_MainObject.transform.localScale = Vector3.zero;
		_MainObject.SetActive(true);
		_BlackBack.SetActive(true);
		_bShow = true;
		LTDescr lTDescr = LeanTween.scale(_MainObject, Vector3.one, 0.1f);
		lTDescr.setEase(LeanTweenType.easeOutBack);
		lTDescr.setUseEstimatedTime(true);
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
	}
}
