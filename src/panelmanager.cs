/*
 * Hides the background panels flagged in the level's object list.
 */
using UnityEngine;

public class panelmanager : MonoBehaviour
{
	public GameObject[] BGPanel;

	private void Start()
	{
		int[,] levelObjectList = MonoSingleton<LevelManager>.inst.GetLevelObjectList();
		if (levelObjectList != null && levelObjectList.Length != 0)
		{
			// Length counts all elements, so dividing by 3 gives the row count. A row of (1, 3, 2)
			// hides panel 3 + 2 * 8 = 19 in an 8 by 8 grid.
			for (int i = 0; i < levelObjectList.Length / 3; i++)
			{
				if (levelObjectList[i, 0] != 1)
				{
					continue;
				}
				for (int j = 0; j < 8; j++)
				{
					if (levelObjectList[i, 1] != j)
					{
						continue;
					}
					for (int k = 0; k < 8; k++)
					{
						if (levelObjectList[i, 2] == k)
						{
							BGPanel[j + k * 8].SetActive(false);
						}
					}
				}
			}
		}
	}

	private void Update()
	{
	}
}
