using UnityEngine;

// 수영장 미니 게임 (뒤로 가기와 일시 정지가 읽는 값)
public class PoolGameManager : MonoSingleton<PoolGameManager>
{
	public bool GameOver = false;
	public GameObject StartBtnObject;
	public Option m_Option;

	void OnEnable()
	{
		GameOver = false;
		StartBtnObject.SetActive(true);
	}
}
