/*
 * Shows one package offer of three items with their counts and a ruby price, and on tap copies
 * that offer into the ItemPackBuyBoard on the sibling named "Btn" and activates it. In the "Store"
 * scene the price is halved and rounded up, both on screen and in the copied value.
 */
using UnityEngine;

public class BuyPackageITEM : MonoBehaviour
{
	public tk2dSprite FirstItem;

	public tk2dTextMesh FirstItemCountText;

	public int FirstItemCount;

	public tk2dSprite SecondItem;

	public tk2dTextMesh SecondItemCountText;

	public int SecondItemCount;

	public tk2dSprite ThirdItem;

	public tk2dTextMesh ThirdItemCountText;

	public int ThirdItemCount;

	public int RubyCount;

	public tk2dTextMesh[] RubyCountText;

	/// <summary>
	/// Item counts are shown as set in the Inspector, and every label in RubyCountText gets the
	/// same price. Example: RubyCount 15 shows 8 in Store (15 / 2 = 7.5, ceiling 8) and 15 in any
	/// other scene.
	/// </summary>
	private void OnEnable()
	{
		this.FirstItemCountText.text = this.FirstItemCount.ToString();
		this.SecondItemCountText.text = this.SecondItemCount.ToString();
		this.ThirdItemCountText.text = this.ThirdItemCount.ToString();
		if (Application.loadedLevelName == "Store")
		{
			for (int i = 0; i < this.RubyCountText.Length; i++)
			{
				this.RubyCountText[i].text = Mathf.CeilToInt((float)this.RubyCount / 2f).ToString();
			}
		}
		else
		{
			for (int j = 0; j < this.RubyCountText.Length; j++)
			{
				this.RubyCountText[j].text = Mathf.CeilToInt((float)this.RubyCount).ToString();
			}
		}
	}

	private void Start()
	{
		// Routes the tk2dUIItem click by message name to BtnClick on this object, so BtnClick must
		// keep that exact name even though it is private.
		base.GetComponent<tk2dUIItem>().sendMessageTarget = base.gameObject;
		base.GetComponent<tk2dUIItem>().SendMessageOnClickMethodName = "BtnClick";
	}

	private void BtnClick()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		// The board is looked up as a sibling named "Btn"; the same lookup is repeated at the end
		// to activate it once all values are copied.
		ItemPackBuyBoard component = base.transform.parent.FindChild("Btn").GetComponent<ItemPackBuyBoard>();
		if (Application.loadedLevelName == "Store")
		{
			component.FirstItemCount = this.FirstItemCount;
			component.FirstItem.spriteId = this.FirstItem.spriteId;
			component.SecondItemCount = this.SecondItemCount;
			component.SecondItem.spriteId = this.SecondItem.spriteId;
			component.ThirdItemCount = this.ThirdItemCount;
			component.ThirdItem.spriteId = this.ThirdItem.spriteId;
			component.RubyCount = Mathf.CeilToInt((float)this.RubyCount / 2f);
		}
		else
		{
			component.FirstItemCount = this.FirstItemCount;
			component.FirstItem.spriteId = this.FirstItem.spriteId;
			component.SecondItemCount = this.SecondItemCount;
			component.SecondItem.spriteId = this.SecondItem.spriteId;
			component.ThirdItemCount = this.ThirdItemCount;
			component.ThirdItem.spriteId = this.ThirdItem.spriteId;
			component.RubyCount = Mathf.CeilToInt((float)this.RubyCount);
		}
		base.transform.parent.FindChild("Btn").gameObject.SetActive(true);
	}
}
