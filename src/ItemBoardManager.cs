/*
 * Item board that, when enabled, loads counts from the same "ITEM" plus index PlayerPrefs keys as
 * CurrentITEM, fills localized info texts and slides itself to local x 0 with LeanTween. When the
 * slide ends, StarMove attaches the star marker to the selected toggle button. ChangeCount reloads
 * counts from PlayerPrefs, and SaveItem writes them and then reloads.
 */
using System;
using UnityEngine;
using BraroRa;

public class ItemBoardManager : MonoSingleton<ItemBoardManager>
{
	public tk2dTextMesh[] m_CurrentItemText;

	public int[] m_CurrentItemCount;

	public ItemBuyBoard m_ItemBuyBoard;

	public tk2dTextMesh[] m_ItemInfoText;

	public tk2dUIToggleButtonGroup m_ToggleGroup;

	public Transform m_Star;

	private void OnEnable()
	{
		base.transform.localPosition = base.transform.localPosition.sX(20f);
		this.m_CurrentItemCount = new int[this.m_CurrentItemText.Length];
		if (MonoSingleton<DataSave>.inst.LanguageData == "eng")
		{
			// The sixth info text is drawn at 0.8 scale when the language is "eng".
			this.m_ItemInfoText[5].scale = new Vector3(0.8f, 0.8f, 1f);
		}
		for (int i = 0; i < this.m_CurrentItemText.Length; i++)
		{
			this.m_CurrentItemCount[i] = PlayerPrefs.GetInt("ITEM" + i, 0);
			this.m_CurrentItemText[i].SetText(string.Empty + this.m_CurrentItemCount[i]);
			this.m_ItemInfoText[i].transform.FindChild("SYSFONT").gameObject.SetActive(false);
			this.m_ItemInfoText[i].font = MonoSingleton<DataSave>.inst.TextFontData;
			this.m_ItemInfoText[i].SetText(Lang.Get("ITEMINFO_" + i));
		}
		if (Application.loadedLevelName == "Store")
		{
			// Estimated time makes the tween run in real time; in the Store scene it also waits
			// half a second before starting.
			LeanTween.moveLocalX(base.gameObject, 0f, 0.3f).setDelay(0.5f).setEase(LeanTweenType.easeOutBack).setUseEstimatedTime(true).setOnComplete(new Action(this.StarMove));
		}
		else
		{
			LeanTween.moveLocalX(base.gameObject, 0f, 0.3f).setEase(LeanTweenType.easeOutBack).setUseEstimatedTime(true).setOnComplete(new Action(this.StarMove));
		}
	}

	private void StarMove()
	{
		// Parenting the star to the selected button makes it move with that button.
		this.m_Star.parent = this.m_ToggleGroup.ToggleBtns[this.m_ToggleGroup.SelectedIndex].transform;
		this.m_Star.localPosition = Vector3.zero.pZ(-0.01f);
	}

	public void ChangeCount()
	{
		for (int i = 0; i < this.m_CurrentItemText.Length; i++)
		{
			this.m_CurrentItemCount[i] = PlayerPrefs.GetInt("ITEM" + i, 0);
			this.m_CurrentItemText[i].SetText(string.Empty + this.m_CurrentItemCount[i]);
		}
	}

	public void SaveItem()
	{
		for (int i = 0; i < this.m_CurrentItemText.Length; i++)
		{
			PlayerPrefs.SetInt("ITEM" + i, this.m_CurrentItemCount[i]);
		}
		this.ChangeCount();
	}

	private void ItemTween()
	{
		this.m_Star.position = this.m_ToggleGroup.ToggleBtns[this.m_ToggleGroup.SelectedIndex].transform.position.pZ(-0.01f);
		// Pulses the selected button to 0.9 scale and back with ping-pong looping, then OriScale
		// restores the scale.
		LeanTween.scale(this.m_ToggleGroup.ToggleBtns[this.m_ToggleGroup.SelectedIndex].gameObject, new Vector3(0.9f, 0.9f, 1f), 0.1f).setLoopPingPong().setRepeat(2).setUseEstimatedTime(true).setOnComplete(new Action(this.OriScale));
	}

	private void OriScale()
	{
		for (int i = 0; i < this.m_ToggleGroup.ToggleBtns.Length; i++)
		{
			// Buttons still tweening are skipped so a running pulse is not cut short.
			if (!LeanTween.isTweening(this.m_ToggleGroup.ToggleBtns[i].gameObject))
			{
				this.m_ToggleGroup.ToggleBtns[i].transform.localScale = Vector3.one;
			}
		}
	}
}
