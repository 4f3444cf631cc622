/*
 * Shows a shared network-failure popup, the child NetworkFailPopup found in Awake, and runs the
 * caller's retry or cancel callback when a button handler runs. Each open replaces earlier
 * callbacks, and either button clears them before calling the one it kept.
 */
using UnityEngine;
using BraroRa;

// 통신 실패 팝업 (다시 시도 / 취소)
public class NetworkManager : MonoSingleton<NetworkManager>
{
	public delegate void Callback();

	protected GameObject cPopup_;
	protected Callback cOnRetry_;
	protected Callback cOnCancel_;

	void Awake()
	{
		cPopup_ = transform.Find("NetworkFailPopup").gameObject;
		cPopup_.SetActive(false);
	}

	// onCancel 은 null 일 수 있음
	public void OpenNetworkFailPopup(Callback onRetry, Callback onCancel)
	{
		cOnRetry_ = onRetry;
		cOnCancel_ = onCancel;
		cPopup_.transform.Find("Text").GetComponent<tk2dTextMesh>().SetText(Lang.Get("NETWORK_FAIL"));
		cPopup_.SetActive(true);
		Debug.Log("* NetworkManager: network fail popup");
	}

	public bool IsActive()
	{
		return cPopup_.activeSelf;
	}

	public void RetryButtonClicked()
	{
		// Kept before Close clears the fields, so this callback can reopen the popup with new
		// callbacks without them being wiped.
		Callback cCallback = cOnRetry_;
		Close();
		if (cCallback != null) cCallback();
	}

	public void CancelButtonClicked()
	{
		Callback cCallback = cOnCancel_;
		Close();
		if (cCallback != null) cCallback();
	}

	void Close()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		cOnRetry_ = null;
		cOnCancel_ = null;
		cPopup_.SetActive(false);
	}
}
