/*
 * Drives a board whose title, body and checkbox label are localized on enable, with each text's
 * SYSFONT child hidden and DataSave's font applied. DisBoard mirrors the checkbox into "MemBoard",
 * BoardExit closes the board, and Play starts the card game and then closes it.
 */
using UnityEngine;

public class MemScript : MonoBehaviour {

	public GameObject	Check;
	public tk2dTextMesh MemTitle;
	public tk2dTextMesh MemBody;
	public tk2dTextMesh MemNoView;

	//다시보지않기
	void DisBoard()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();
		
		// After a toggle, the saved value always matches the checkbox: shown stores 1 and hidden
		// stores 0.
		if(!Check.activeSelf)
		{
			Check.SetActive(true);
			PlayerPrefs.SetInt("MemBoard", 1);
		}
		else
		{
			Check.SetActive(false);
			PlayerPrefs.SetInt("MemBoard", 0);
		}
	}
	
	//뒤로가기
	void BoardExit()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();
		Destroy(gameObject);
	}

	void OnEnable()
	{
		MemTitle.transform.FindChild("SYSFONT").gameObject.SetActive(false);
		MemBody.transform.FindChild("SYSFONT").gameObject.SetActive(false);
		MemNoView.transform.FindChild("SYSFONT").gameObject.SetActive(false);

		MemTitle.font = MonoSingleton<DataSave>.inst.TextFontData;
		MemBody.font  = MonoSingleton<DataSave>.inst.TextFontData;
		MemNoView.font  = MonoSingleton<DataSave>.inst.TextFontData;
		
		MemTitle.SetText(BraroRa.Lang.Get("MINI_GAME_MEMTITLE"));
		MemBody.SetText(BraroRa.Lang.Get("GAME_BODY"));
		MemNoView.SetText(BraroRa.Lang.Get("GAME_NOVIEW"));
		
		// Commit applies the font and text changes made above to each mesh.
		MemTitle.Commit();
		MemBody.Commit();
		MemNoView.Commit();		
	}
	
	void Play()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();
		MonoSingleton<StoreManager>.inst.CardGameGO();
		Destroy(gameObject);
	}
}
