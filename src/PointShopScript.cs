/*
 * Closes the point shop board by hiding its MainObject child, with a click sound.
 */
using UnityEngine;

// 포인트 상점(슬롯머신) 보드
public class PointShopScript : MonoBehaviour
{
	public void BackButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		transform.Find("MainObject").gameObject.SetActive(false);
	}
}
