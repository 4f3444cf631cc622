/*
 * Back button of the point-shop notice board: plays the click sound and hides the MainObject
 * child.
 */
using UnityEngine;

// 포인트 상점(슬롯머신) 알림 보드
public class GPShopNotifyScript : MonoBehaviour
{
	public void BackButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		transform.Find("MainObject").gameObject.SetActive(false);
	}
}
