/*
 * Runs a paged help panel. On enable it finds its arrow buttons, content and text under its own
 * transform, hooks up click handlers and loads page 0. Each arrow click moves PosX within 0 to 4
 * and slides Contents horizontally. When the slide ends, CurrentCheck shows or hides the arrows
 * and loads the text for key "HELP_INFO" plus the page number. OnDisable removes the handlers that
 * OnEnable added.
 */
using UnityEngine;
using System;
using BraroRa;

public class HelpLanguage : MonoSingleton<HelpLanguage> 
{

	public tk2dSprite HelpTitle;

	private GameObject Contents;
	private SysFontText Tuto;
	/// <summary>
	/// This is the current page, from 0 to 4; Contents slides to x = PosX * -20, so page 3 sits at
	/// -60.
	/// </summary>
	private int PosX;

	public tk2dUIItem RightBtnObject;
	public tk2dUIItem LeftBtnObject;

	private void OnEnable()
	{
		RightBtnObject = base.transform.FindChild("RIGHT").GetComponent<tk2dUIItem>();
		LeftBtnObject = base.transform.FindChild("LEFT").GetComponent<tk2dUIItem>();

		// These handlers are removed again in OnDisable, so enabling the panel more than once does
		// not stack duplicate handlers.
		RightBtnObject.OnClick += new Action(RightBtnEvent);
		LeftBtnObject.OnClick += new Action(LeftBtnEvent);
		LeftBtnObject.gameObject.SetActive(false);

		this.Contents = base.transform.FindChild("Contents").gameObject;
		this.Tuto = base.transform.FindChild("Base/Text").GetComponent<SysFontText>();
		this.Tuto.Text = Lang.Get("HELP_INFO0");
		this.HelpTitle.spriteId = this.HelpTitle.GetSpriteIdByName(Lang.GetFileName("how", string.Empty));

		base.transform.FindChild("Bubble").gameObject.SetActive(false);
		// Tuto stays hidden; CurrentCheck changes its text but never shows it again.
		Tuto.transform.gameObject.SetActive(false);
	}

	private void OnDisable()
	{
		RightBtnObject.OnClick -= new Action(RightBtnEvent);
		LeftBtnObject.OnClick -= new Action(LeftBtnEvent);
	}

	public void BtnX()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}
	
	private void LeftBtnEvent()
	{
		if (this.PosX > 0)
		{
			DataSave.inst.ClickaudioPlay();
			// The running tween is cancelled before a new one starts, so quick clicks do not leave
			// two tweens moving Contents at once.
			LeanTween.cancel(Contents);
			PosX--;
			// Estimated time runs the slide on real time, so it still plays while Time.timeScale
			// is 0.
			LeanTween.moveLocalX(Contents, (float)(PosX * -20), 0.2f).setUseEstimatedTime(true).setOnComplete(this.CurrentCheck);
		}
	}
	private void RightBtnEvent()
	{
		// A limit of 4 gives five pages, keyed HELP_INFO0 through HELP_INFO4.
		if (this.PosX < 4)
		{
			DataSave.inst.ClickaudioPlay();
			LeanTween.cancel(Contents);
			PosX++;
			LeanTween.moveLocalX(Contents, (float)(PosX * -20), 0.2f).setUseEstimatedTime(true).setOnComplete(this.CurrentCheck);
		}
	}

	private void CurrentCheck()
	{
		if (this.PosX == 0)
		{
			this.LeftBtnObject.gameObject.SetActive(false);
		}
		else
		{
			this.LeftBtnObject.gameObject.SetActive(true);
		}

		if (this.PosX == 4)
		{
			this.RightBtnObject.gameObject.SetActive(false);
		}
		else
		{
			this.RightBtnObject.gameObject.SetActive(true);
		}

		this.Tuto.Text = Lang.Get("HELP_INFO" + this.PosX);
	}
}
