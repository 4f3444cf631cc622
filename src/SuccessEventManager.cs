/*
 * Reward box sequence for collection items. On enable, it reads per-category progress counters
 * from PlayerPrefs and picks a category that still has items left. BoxEvent then saves the next
 * item of that category and marks DataSave as busy. It then plays a timed box-opening animation
 * with sounds before revealing the item sprite.
 */
using System.Collections;
using UnityEngine;

public class SuccessEventManager : MonoBehaviour
{
	public GameObject Box1;

	public GameObject MainBox;

	public GameObject Box2;

	public GameObject Box3;

	public tk2dSprite Item;

	private tk2dSpriteCollectionData CollectionData;

	private int BGObject;

	private int DollObject;

	private int KitchenObject;

	private int FoodObject;

	private int SelectNum;

	public AudioClip[] boxClip;

	public GameObject _ObjectGet;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnEnable()
	{
		CollectionSetting();
	}

	public void CollectionSetting()
	{
		BGObject = PlayerPrefs.GetInt("bgObject", 0);
		DollObject = PlayerPrefs.GetInt("dollObject", 0);
		KitchenObject = PlayerPrefs.GetInt("kitchenObject", 0);
		FoodObject = PlayerPrefs.GetInt("foodObject", 0);
		// Rolls 0 to 9: 0 is kitchen, 1 food, 2 doll and 3 to 9 background, so backgrounds are
		// picked 70% of the time while any remain.
		int num = Random.Range(0, 10);
		if (num == 0)
		{
			if (KitchenObject < 13)
			{
				SelectNum = 0;
				CollectionData = Resources.Load("kitchenObject", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
			}
			else
			{
				// A full category rerolls by recursion until an open one comes up.
				CollectionSetting();
			}
		}
		else if (num == 1)
		{
			if (FoodObject < 23)
			{
				SelectNum = 1;
				CollectionData = Resources.Load("foodObject", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
			}
			else
			{
				CollectionSetting();
			}
		}
		else if (num == 2)
		{
			if (DollObject < 26)
			{
				SelectNum = 2;
				CollectionData = Resources.Load("dollObject", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
			}
			else
			{
				CollectionSetting();
			}
		}
		else if (BGObject < 107)
		{
			SelectNum = 3;
			CollectionData = Resources.Load("bgObject", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
		}
		else if (KitchenObject < 13 || FoodObject < 23 || DollObject < 26)
		{
			CollectionSetting();
		}
		else
		{
			// With every category full, nothing is awarded and ItemSetting sets no sprite.
			SelectNum = -1;
		}
	}

	private void ItemSetting()
	{
		// The counter is both the sprite index shown and the base of the saved next index, so
		// items are awarded in order: a kitchen count of 4 shows sprite 4 and stores 5.
		switch (SelectNum)
		{
		case 0:
			Item.SetSprite(CollectionData, KitchenObject);
			PlayerPrefs.SetInt("kitchenObject", KitchenObject + 1);
			break;
		case 1:
			Item.SetSprite(CollectionData, FoodObject);
			PlayerPrefs.SetInt("foodObject", FoodObject + 1);
			break;
		case 2:
			Item.SetSprite(CollectionData, DollObject);
			PlayerPrefs.SetInt("dollObject", DollObject + 1);
			break;
		case 3:
			Item.SetSprite(CollectionData, BGObject);
			PlayerPrefs.SetInt("bgObject", BGObject + 1);
			break;
		}
		PlayerPrefs.Save();
	}

	public IEnumerator BoxEvent()
	{
		// Held true for the whole 4.1 s of waits and cleared at the end.
		MonoSingleton<DataSave>.inst.b_BuyShopping = true;
		ItemSetting();
		yield return new WaitForSeconds(0.5f);
		Box1.SetActive(true);
		// Six ping-pong repeats of 0.3 s last 1.8 s, matching the wait that follows.
		LeanTween.scale(Box1, Vector3.one * 0.9f, 0.3f).setEase(LeanTweenType.linear).setLoopPingPong()
			.setRepeat(6);
		LeanTween.rotateZ(Box1, -10f, 0.3f).setEase(LeanTweenType.punch).setLoopPingPong()
			.setRepeat(6);
		yield return new WaitForSeconds(1.8f);
		// boxClip needs at least three clips, played at the burst, the main box and the item
		// reveal.
		audio.PlayOneShot(boxClip[0]);
		LeanTween.scale(Box1, Vector3.zero, 0.5f);
		yield return new WaitForSeconds(0.5f);
		// Cancelling first stops the still-running rotate tween from acting on the hidden box.
		LeanTween.cancel(Box1);
		Box1.SetActive(false);
		LeanTween.scale(MainBox, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutElastic);
		audio.PlayOneShot(boxClip[1]);
		yield return new WaitForSeconds(0.3f);
		LeanTween.rotateZ(Box2, -2.5f, 0.3f).setEase(LeanTweenType.punch).setLoopPingPong();
		LeanTween.rotateZ(Box3, 2.5f, 0.3f).setEase(LeanTweenType.punch).setLoopPingPong();
		LeanTween.scale(Item.gameObject, Vector3.one, 1f);
		audio.PlayOneShot(boxClip[2]);
		yield return new WaitForSeconds(1f);
		LeanTween.scale(Item.gameObject, Vector3.one * 0.9f, 0.5f).setEase(LeanTweenType.easeSpring).setLoopPingPong();
		MonoSingleton<DataSave>.inst.b_BuyShopping = false;
	}
}
