/*
 * Pools copies of one prefab, reusing an inactive copy before making a new one. Inactive means
 * free, so a copy goes back to the pool just by being deactivated.
 */
using UnityEngine;
using System.Collections.Generic;

// 프리팹 사본을 미리 만들어 두고 돌려 쓰는 풀
public class ObjectRecycler
{
	private GameObject cPrefab_;
	private Transform cParent_;
	private List<GameObject> cObjects_ = new List<GameObject>();

	public ObjectRecycler(GameObject go, int totalObjectsAtStart, Transform parent)
	{
		cPrefab_ = go;
		cParent_ = parent;
		for (int i = 0; i < totalObjectsAtStart; ++i)
		{
			CreateObject().SetActive(false);
		}
	}

	// 꺼진 사본 하나를 켜서 줌. 없으면 하나 더 만듦
	public GameObject nextFree
	{
		get
		{
			// Drops copies destroyed elsewhere, which Unity compares as equal to null, so the loop
			// never touches a dead object.
			cObjects_.RemoveAll(o => o == null);
			foreach (GameObject cObject in cObjects_)
			{
				if (!cObject.activeSelf)
				{
					cObject.SetActive(true);
					return cObject;
				}
			}
			GameObject cNew = CreateObject();
			cNew.SetActive(true);
			return cNew;
		}
	}

	private GameObject CreateObject()
	{
		GameObject cObject = Object.Instantiate(cPrefab_) as GameObject;
		if (cParent_ != null)
		{
			cObject.transform.parent = cParent_;
		}
		cObjects_.Add(cObject);
		return cObject;
	}
}
