using UnityEngine;

// 씬에 하나만 두는 컴포넌트의 공용 접근자
public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T cInstance_;

	// 없으면 씬에서 찾고, 그래도 없으면 만듦
	public static T inst
	{
		get
		{
			if (cInstance_ == null)
			{
				cInstance_ = Object.FindObjectOfType(typeof(T)) as T;
			}
			if (cInstance_ == null)
			{
				// 꺼진 채로 붙여야 Awake 에서 inst 를 불러도 이것이 보임
				GameObject cObject = new GameObject(typeof(T).Name);
				cObject.SetActive(false);
				cInstance_ = cObject.AddComponent<T>();
				cObject.SetActive(true);
			}
			return cInstance_;
		}
	}
}
