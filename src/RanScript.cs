/*
 * Drives a board whose title, body and checkbox label are localized on enable, using DataSave's
 * font in place of each SYSFONT child. DisBoard stores the checkbox state as 1 or 0 under
 * "RanBoard", BoardExit closes the board, and Play starts the time game before closing it.
 */
using UnityEngine;

public class RanScript : MonoBehaviour {

	public GameObject	Check;
	public tk2dTextMesh RanTitle;
	public tk2dTextMesh RanBody;
	public tk2dTextMesh RanNoView;

	//다시보지않기
	void DisBoard()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();
		
		if(!Check.activeSelf)
		{
			Check.SetActive(true);
			PlayerPrefs.SetInt("RanBoard", 1);
		}
		else
		{
			Check.SetActive(false);
			PlayerPrefs.SetInt("RanBoard", 0);
		}
	}

	void OnEnable()
	{
		RanTitle.transform.FindChild("SYSFONT").gameObject.SetActive(false);
		RanBody.transform.FindChild("SYSFONT").gameObject.SetActive(false);
		RanNoView.transform.FindChild("SYSFONT").gameObject.SetActive(false);

		RanTitle.font = MonoSingleton<DataSave>.inst.TextFontData;
		RanBody.font  = MonoSingleton<DataSave>.inst.TextFontData;
		RanNoView.font  = MonoSingleton<DataSave>.inst.TextFontData;

		// For English only, tightens the title's line spacing to -0.5 and repositions it with
		// sY(0).
		if(MonoSingleton<DataSave>.inst.LanguageData == "eng")
		{
			RanTitle.LineSpacing = -0.5f;
			RanTitle.transform.localPosition = RanTitle.transform.localPosition.sY(0);
		}


		RanTitle.SetText(BraroRa.Lang.Get("MINI_GAME_RANKTITLE"));
		RanBody.SetText(BraroRa.Lang.Get("GAME_BODY"));
		RanNoView.SetText(BraroRa.Lang.Get("GAME_NOVIEW"));
		
		
		// Each mesh shows the new font and text only after Commit.
		RanTitle.Commit();
		RanBody.Commit();
		RanNoView.Commit();
		
	}
	
	//뒤로가기
	void BoardExit()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();
		Destroy(gameObject);
	}
	
	void Play()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();
		MonoSingleton<StoreManager>.inst.TimeGameGO();
		Destroy(gameObject);
	}
}
