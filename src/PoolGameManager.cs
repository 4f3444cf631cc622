using UnityEngine;

// 수영장 미니 게임 씬의 관리자 (뒤로 가기 키와 일시 정지가 읽는 값)
public class PoolGameManager : MonoSingleton<PoolGameManager>
{
	public bool GameOver = false;
	public GameObject StartBtnObject;
	public Option m_Option;

	void Awake()
	{
		if (StartBtnObject == null) {
			StartBtnObject = transform.Find("StartBtn").gameObject;
		}
		if (m_Option == null) {
			m_Option = MonoSingleton<Option>.inst;
		}
	}

	void OnEnable()
	{
		GameOver = false;
		StartBtnObject.SetActive(true);
	}
}
