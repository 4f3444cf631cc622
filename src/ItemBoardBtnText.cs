/*
 * Sets the localized "ITEM" and "PACKAGE" button labels in the shared font, hiding each label's
 * SYSFONT child, and shows ShopImage in every scene except "Store".
 */
using UnityEngine;
using BraroRa;

public class ItemBoardBtnText : MonoSingleton<ItemBoardBtnText>
{
	public tk2dTextMesh m_item;

	public tk2dTextMesh m_package;

	public GameObject ShopImage;

	public GameObject ItemBtn;

	public GameObject PackageBtn;

	public void OnEnable()
	{
		this.m_item.transform.FindChild("SYSFONT").gameObject.SetActive(false);
		this.m_package.transform.FindChild("SYSFONT").gameObject.SetActive(false);
		this.m_item.font = MonoSingleton<DataSave>.inst.TextFontData;
		this.m_package.font = MonoSingleton<DataSave>.inst.TextFontData;
		this.m_item.SetText(Lang.Get("ITEM"));
		this.m_package.SetText(Lang.Get("PACKAGE"));
		if (Application.loadedLevelName == "Store")
		{
			this.ShopImage.SetActive(false);
		}
		else
		{
			this.ShopImage.SetActive(true);
		}
	}
}
