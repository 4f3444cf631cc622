/*
 * Shows one shop item's count and price on its child text meshes and, when clicked, hands those
 * values to the shared item-buy board and opens it. Outside the scene named "Store", both the
 * shown price and the price passed to the board are doubled.
 */
using UnityEngine;

public class BuyITEM : MonoBehaviour
{
	public int SelectItem;

	public int ItemCount;

	public int ItemPrice;

	private void OnEnable()
	{
		// A price of 50 shows as 50 in the Store scene and as 100 anywhere else; the count is
		// never scaled.
		if (Application.loadedLevelName == "Store")
		{
			base.transform.Find("Icon/ItemCOUNT").GetComponent<tk2dTextMesh>().text = ItemCount.ToString();
			base.transform.Find("Ruby/Number").GetComponent<tk2dTextMesh>().text = ItemPrice.ToString();
			base.transform.Find("Ruby/Number/NumberS").GetComponent<tk2dTextMesh>().text = ItemPrice.ToString();
		}
		else
		{
			base.transform.Find("Icon/ItemCOUNT").GetComponent<tk2dTextMesh>().text = ItemCount.ToString();
			base.transform.Find("Ruby/Number").GetComponent<tk2dTextMesh>().text = (ItemPrice * 2).ToString();
			base.transform.Find("Ruby/Number/NumberS").GetComponent<tk2dTextMesh>().text = (ItemPrice * 2).ToString();
		}
	}

	private void Start()
	{
		// Routes the tk2dUIItem click back to this object as a SendMessage call to BtnClick.
		base.GetComponent<tk2dUIItem>().sendMessageTarget = base.gameObject;
		base.GetComponent<tk2dUIItem>().SendMessageOnClickMethodName = "BtnClick";
	}

	private void BtnClick()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		if (Application.loadedLevelName == "Store")
		{
			// The fields are assigned before SetActive, so the board already holds them when it
			// becomes active.
			MonoSingleton<ItemBoardManager>.inst.m_ItemBuyBoard.SelectItem = SelectItem;
			MonoSingleton<ItemBoardManager>.inst.m_ItemBuyBoard.ItemCount = ItemCount;
			MonoSingleton<ItemBoardManager>.inst.m_ItemBuyBoard.ItemPrice = ItemPrice;
			MonoSingleton<ItemBoardManager>.inst.m_ItemBuyBoard.gameObject.SetActive(true);
		}
		else
		{
			MonoSingleton<ItemBoardManager>.inst.m_ItemBuyBoard.SelectItem = SelectItem;
			MonoSingleton<ItemBoardManager>.inst.m_ItemBuyBoard.ItemCount = ItemCount;
			MonoSingleton<ItemBoardManager>.inst.m_ItemBuyBoard.ItemPrice = ItemPrice * 2;
			MonoSingleton<ItemBoardManager>.inst.m_ItemBuyBoard.gameObject.SetActive(true);
		}
	}
}
