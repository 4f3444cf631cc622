/*
 * Drives a board whose title, body and checkbox label are localized on enable with DataSave's
 * font, while each SYSFONT child is hidden. DisBoard keeps "SpeedBoard" at 1 when the checkbox
 * shows and at 0 when it hides, BoardExit closes the board, and Play starts the box game and then
 * closes it.
 */
using UnityEngine;

public class SpeedScript : MonoBehaviour {

	public GameObject	Check;
	public tk2dTextMesh SpeedTitle;
	public tk2dTextMesh SpeedBody;
	public tk2dTextMesh SpeedNoView;
	
	void DisBoard()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();
		
		if(!Check.activeSelf)
		{
			Check.SetActive(true);
			PlayerPrefs.SetInt("SpeedBoard", 1);
		}
		else
		{
			Check.SetActive(false);
			PlayerPrefs.SetInt("SpeedBoard", 0);
		}
	}
	
	void OnEnable()
	{
		SpeedTitle.transform.FindChild("SYSFONT").gameObject.SetActive(false);
		SpeedBody.transform.FindChild("SYSFONT").gameObject.SetActive(false);
		SpeedNoView.transform.FindChild("SYSFONT").gameObject.SetActive(false);

		
		SpeedTitle.font = MonoSingleton<DataSave>.inst.TextFontData;
		SpeedBody.font  = MonoSingleton<DataSave>.inst.TextFontData;
		SpeedNoView.font  = MonoSingleton<DataSave>.inst.TextFontData;

		// English titles get -0.5 line spacing and are repositioned with sY(0); other languages
		// keep the title as it is laid out.
		if(MonoSingleton<DataSave>.inst.LanguageData == "eng")
		{
			SpeedTitle.LineSpacing = -0.5f;
			SpeedTitle.transform.localPosition = SpeedTitle.transform.localPosition.sY(0);
		}

		SpeedTitle.SetText(BraroRa.Lang.Get("MINI_GAME_BOXTITLE"));
		SpeedBody.SetText(BraroRa.Lang.Get("GAME_BODY"));
		SpeedNoView.SetText(BraroRa.Lang.Get("GAME_NOVIEW"));
		
		
		// Commit rebuilds each mesh so the new font and text take effect.
		SpeedTitle.Commit();
		SpeedBody.Commit();
		SpeedNoView.Commit();
		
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
		MonoSingleton<StoreManager>.inst.BoxGameGo();
		Destroy(gameObject);
	}
}
