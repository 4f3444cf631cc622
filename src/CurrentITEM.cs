/*
 * Keeps the player's item counts, stored in PlayerPrefs under "ITEM" plus the index, shows them as
 * labels and as white or grey icons, and runs item selection by tapping. Outside rank modes
 * (eRankMode eNone) real counts are shown; in a rank mode each item shows 1 or 0, and
 * iUsedItemList flags each item spent in the current rank game. SaveItem writes memory to
 * PlayerPrefs and ChangeCount reads it back, so both agree after every save.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using BraroRa;

public class CurrentITEM : MonoSingleton<CurrentITEM>
{
	public tk2dTextMesh[] m_CurrentItemText;

	public int[] m_CurrentItemCount;

	public bool ItemSelect;

	public int ItemNumber;

	public GameObject ItemBG;

	public GameObject m_Star;

	public tk2dUIItem[] Select_Item;

	public tk2dTextMesh ITEM_InfoText;

	public GameObject[] Help_ITEM;

	/// <summary>
	/// One flag per item for the running rank game, sized to eight by Awake; GetUsedItemInRankGame
	/// reads exactly indices 0 to 7, e.g. "0,1,0,0,0,0,0,0" when only item 1 was used.
	/// </summary>
	public int[] iUsedItemList;

	private void Awake()
	{
		this.iUsedItemList = new int[8];
	}

	private void OnEnable()
	{
		this.ITEM_InfoText.font = MonoSingleton<DataSave>.inst.TextFontData;
		if (this.ITEM_InfoText.transform.FindChild("SYSFONT") != null)
		{
			this.ITEM_InfoText.transform.FindChild("SYSFONT").gameObject.SetActive(false);
		}
		// Rebuilt on every enable and sized by the label count, so m_CurrentItemText and
		// Select_Item must line up index by index.
		this.m_CurrentItemCount = new int[this.m_CurrentItemText.Length];
		for (int i = 0; i < this.m_CurrentItemText.Length; i++)
		{
			this.m_CurrentItemCount[i] = PlayerPrefs.GetInt("ITEM" + i, 0);
			if (MonoSingleton<LevelManager>.inst.eRankMode == RankMode.eNone)
			{
				if (this.m_CurrentItemCount[i] <= 0)
				{
					this.m_CurrentItemCount[i] = 0;
					this.Select_Item[i].GetComponent<tk2dSprite>().color = new Color(0.509803951f, 0.509803951f, 0.509803951f);
				}
				else
				{
					this.Select_Item[i].GetComponent<tk2dSprite>().color = Color.white;
				}
				this.m_CurrentItemText[i].SetText(string.Empty + this.m_CurrentItemCount[i]);
			}
			else if (this.m_CurrentItemCount[i] > 0)
			{
				this.m_CurrentItemText[i].text = "1";
				this.Select_Item[i].GetComponent<tk2dSprite>().color = Color.white;
			}
			else
			{
				this.m_CurrentItemText[i].text = "0";
				this.Select_Item[i].GetComponent<tk2dSprite>().color = new Color(0.509803951f, 0.509803951f, 0.509803951f);
			}
			if (this.Select_Item.Length > 0)
			{
				// Removing before adding keeps a single subscription per item although OnEnable
				// runs on every enable.
				this.Select_Item[i].OnClickUIItem -= new Action<tk2dUIItem>(this.Item_EventOn);
				this.Select_Item[i].OnClickUIItem += new Action<tk2dUIItem>(this.Item_EventOn);
			}
		}
		// One-time tutorial grant: sets item 0 to 2 and item 1 to 1, replacing the loaded values,
		// then saves and sets the flag so it does not repeat.
		if (MonoSingleton<DataSave>.inst.iTutoItemReceived == 0)
		{
			this.m_CurrentItemCount[0] = 2;
			this.m_CurrentItemCount[1] = 1;
			this.SaveItem();
			MonoSingleton<DataSave>.inst.iTutoItemReceived = 1;
		}
	}

	public int GetItem(int iIndex)
	{
		return this.m_CurrentItemCount[iIndex];
	}

	public string GetUsedItemInRankGame()
	{
		return string.Format("{0},{1},{2},{3},{4},{5},{6},{7}", new object[]
		{
			this.iUsedItemList[0],
			this.iUsedItemList[1],
			this.iUsedItemList[2],
			this.iUsedItemList[3],
			this.iUsedItemList[4],
			this.iUsedItemList[5],
			this.iUsedItemList[6],
			this.iUsedItemList[7]
		});
	}

	public void ResetUsedItemInRankGame()
	{
		for (int i = 0; i < this.iUsedItemList.Length; i++)
		{
			this.iUsedItemList[i] = 0;
		}
	}

	/// <summary>
	/// Adds iValue to one item (a negative value lowers it), stores that item at once, then
	/// ChangeCount reloads and redraws every item from PlayerPrefs.
	/// </summary>
	public void AddItem(int iIndex, int iValue)
	{
		this.m_CurrentItemCount[iIndex] += iValue;
		this.m_CurrentItemText[iIndex].SetText(string.Empty + this.m_CurrentItemCount[iIndex]);
		PlayerPrefs.SetInt("ITEM" + iIndex, this.m_CurrentItemCount[iIndex]);
		this.ChangeCount();
	}

	public void ChangeCount()
	{
		for (int i = 0; i < this.m_CurrentItemText.Length; i++)
		{
			this.m_CurrentItemCount[i] = PlayerPrefs.GetInt("ITEM" + i, 0);
			this.m_CurrentItemText[i].SetText(string.Empty + this.m_CurrentItemCount[i]);
			// Outside rank modes the real count is shown, negatives kept as 0 in memory; in a rank
			// mode an item shows 0 and grey when used this rank game or none is owned, otherwise 1
			// and white.
			if (MonoSingleton<LevelManager>.inst.eRankMode == RankMode.eNone)
			{
				if (this.m_CurrentItemCount[i] <= 0)
				{
					this.m_CurrentItemCount[i] = 0;
					this.Select_Item[i].GetComponent<tk2dSprite>().color = new Color(0.509803951f, 0.509803951f, 0.509803951f);
				}
				else
				{
					this.Select_Item[i].GetComponent<tk2dSprite>().color = Color.white;
				}
			}
			else if (this.iUsedItemList[i] == 1 || this.m_CurrentItemCount[i] == 0)
			{
				this.m_CurrentItemText[i].text = "0";
				this.Select_Item[i].GetComponent<tk2dSprite>().color = new Color(0.509803951f, 0.509803951f, 0.509803951f);
			}
			else
			{
				this.m_CurrentItemText[i].text = "1";
				this.Select_Item[i].GetComponent<tk2dSprite>().color = Color.white;
			}
		}
	}

	/// <summary>
	/// Clamps negative counts to 0 before writing each one, then redraws through ChangeCount.
	/// </summary>
	public void SaveItem()
	{
		for (int i = 0; i < this.m_CurrentItemText.Length; i++)
		{
			if (this.m_CurrentItemCount[i] <= 0)
			{
				this.m_CurrentItemCount[i] = 0;
			}
			PlayerPrefs.SetInt("ITEM" + i, this.m_CurrentItemCount[i]);
		}
		this.ChangeCount();
	}

	/// <summary>
	/// Every path first hides all help panels. Item object names must be the item index digits,
	/// since int.Parse(Item.name) indexes the arrays.
	/// </summary>
	private void Item_EventOn(tk2dUIItem Item)
	{
		for (int i = 0; i < this.Help_ITEM.Length; i++)
		{
			this.Help_ITEM[i].SetActive(false);
		}
		// No selection happens in the Store scene, nor in GameScene while a tutorial manager
		// exists; the tutorial selects through Tuto_Item_EventOn instead.
		if (Application.loadedLevelName == "Store")
		{
			return;
		}
		if (Application.loadedLevelName == "GameScene" && MonoSingleton<GameManager1>.inst.TutoManager != null)
		{
			return;
		}
		if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2")
		{
			if (MonoSingleton<GameManager1>.inst.isEnd)
			{
				return;
			}
			MonoSingleton<GameManager1>.inst.Gauge.ItemTouch();
		}
		// An item already spent in this rank game ignores taps.
		if (MonoSingleton<LevelManager>.inst.eRankMode != RankMode.eNone)
		{
			int num = int.Parse(Item.name);
			if (this.iUsedItemList[num] == 1)
			{
				return;
			}
		}
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		if (this.ItemSelect)
		{
			// Tapping the selected item again deselects it; EventOff(false) hides the UI without
			// marking the item used.
			if (this.ItemNumber == int.Parse(Item.name))
			{
				this.Item_EventOff(this.ItemNumber);
				this.EventOff(false);
				return;
			}
			this.Item_EventOff(this.ItemNumber);
			this.ItemNumber = int.Parse(Item.name);
		}
		else
		{
			this.ItemNumber = int.Parse(Item.name);
		}
		// In a rank mode before the rank game starts, a tap opens the shop on that item's category
		// instead of selecting it.
		if (MonoSingleton<LevelManager>.inst.eRankMode != RankMode.eNone && !MonoSingleton<GameManager1>.inst.RankGameStart)
		{
			MonoSingleton<DataSave>.inst.ShopBoard.GetComponent<ShopScript>().OpenItemShopWithCategory(this.ItemNumber);
			return;
		}
		// With none owned, the shop opens only outside rank modes; the selection is cleared either
		// way without marking use.
		if (this.m_CurrentItemCount[this.ItemNumber] <= 0)
		{
			if (MonoSingleton<LevelManager>.inst.eRankMode == RankMode.eNone)
			{
				MonoSingleton<DataSave>.inst.ShopBoard.GetComponent<ShopScript>().OpenItemShopWithCategory(this.ItemNumber);
			}
			this.EventOff(false);
			return;
		}
		this.transform.position = this.transform.position.sZ(-10f);
		this.ItemSelect = true;
		if (this.ItemBG != null)
		{
			this.ItemBG.SetActive(true);
		}
		if (this.m_Star != null)
		{
			this.m_Star.SetActive(true);
			this.m_Star.transform.localPosition = Item.transform.localPosition.pZ(-1f);
		}
		this.ITEM_InfoText.SetText(Lang.Get("ITEMINFO_" + int.Parse(Item.name)));
		this.ITEM_InfoText.gameObject.SetActive(true);
		this.Help_ITEM[int.Parse(Item.name)].SetActive(true);
	}

	/// <summary>
	/// For item 2 the scene name picks which game system gets SpiderCancel. Only the selection
	/// state is reset here; the selection UI stays visible.
	/// </summary>
	public void Item_EventOff(int ItemNumber)
	{
		if (ItemNumber == 2)
		{
			if (Application.loadedLevelName == "GameScene" || Application.loadedLevelName == "GameScene2" || Application.loadedLevelName == "RankGame")
			{
				MonoSingleton<GameManager1>.inst.gm.SpiderCancel();
			}
			else if (Application.loadedLevelName == "TimeGame")
			{
				MonoSingleton<TimeGameManager>.inst.gm.SpiderCancel();
			}
			else if (Application.loadedLevelName == "RunwayScene")
			{
				MonoSingleton<ModelWalking>.inst.RGameSystem.SpiderCancel();
			}
		}
		this.ItemSelect = false;
		this.ItemNumber = 0;
	}

	/// <summary>
	/// With the default true, used once an item is consumed, a rank mode flags the item before
	/// ItemNumber is reset to 0; counts are saved at the end.
	/// </summary>
	public void EventOff(bool bUsed = true)
	{
		if (bUsed && MonoSingleton<LevelManager>.inst.eRankMode != RankMode.eNone)
		{
			GalsafenDebug.Log(string.Format("Set Item Used {0}", this.ItemNumber));
			this.iUsedItemList[this.ItemNumber] = 1;
		}
		if (this.ItemBG != null)
		{
			this.m_Star.SetActive(false);
			this.ItemBG.SetActive(false);
		}
		this.ITEM_InfoText.gameObject.SetActive(false);
		for (int i = 0; i < this.Help_ITEM.Length; i++)
		{
			this.Help_ITEM[i].SetActive(false);
		}
		this.ItemSelect = false;
		this.ItemNumber = 0;
		this.SaveItem();
		this.transform.position = this.transform.position.sZ(40f);
	}

	public void Tuto_Item_EventOff()
	{
		// Destroying the tutorial manager and nulling the reference lets Item_EventOn select items
		// again in GameScene.
		UnityEngine.Object.Destroy(MonoSingleton<GameManager1>.inst.TutoManager);
		MonoSingleton<GameManager1>.inst.TutoManager = null;
		this.ITEM_InfoText.gameObject.SetActive(false);
		for (int i = 0; i < this.Help_ITEM.Length; i++)
		{
			this.Help_ITEM[i].SetActive(false);
		}
	}

	/// <summary>
	/// Selects an item for the tutorial without the count, rank or scene checks that Item_EventOn
	/// makes.
	/// </summary>
	public void Tuto_Item_EventOn(int Item)
	{
		MonoSingleton<GameManager1>.inst.TutoManager.SetActive(false);
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		this.ItemNumber = Item;
		this.ITEM_InfoText.SetText(Lang.Get("ITEMINFO_" + Item));
		this.ITEM_InfoText.gameObject.SetActive(true);
		this.Help_ITEM[Item].SetActive(true);
		this.transform.position = this.transform.position.sZ(-10f);
		this.ItemSelect = true;
		if (this.ItemBG != null)
		{
			this.ItemBG.SetActive(true);
		}
	}
}
