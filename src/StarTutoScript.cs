using UnityEngine;

// 별 이벤트 설명 보드
public class StarTutoScript : MonoBehaviour
{
	// 이벤트 보드의 설명 버튼에서 엶
	public void OpenFromEventBoard()
	{
		transform.Find("MainObject").gameObject.SetActive(true);
	}

	public void CloseButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		transform.Find("MainObject").gameObject.SetActive(false);
	}
}
