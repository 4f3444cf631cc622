using UnityEngine;

// 남은 이동 횟수와 그 표시
public class Moves : MonoBehaviour
{
	public int MoveCount;

	void Start()
	{
		MoveCount = MonoSingleton<LevelManager>.inst.GetMoveCount();
		ShowCount();
	}

	// 한 번 움직일 때마다 하나 줄임
	public void MoveChange()
	{
		if (MoveCount > 0)
		{
			MoveCount--;
		}
		ShowCount();
	}

	// 루비로 이어하기: 5번 더
	public void MovePlus()
	{
		MoveCount += 5;
		ShowCount();
	}

	void ShowCount()
	{
		GetComponent<tk2dTextMesh>().SetText(MoveCount.ToString());
	}
}
