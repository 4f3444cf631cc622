/*
 * Localizes the store screen in Awake. Three system-font labels get their strings from Lang.Get by
 * key. The "SYSFONT" child is hidden on the mini-game sprites and on each named store sprite. Each
 * sprite then switches to the name Lang.GetFileName builds from its base name. The mini-game
 * sprites may lack the SYSFONT child because of a null check, while the named sprites must have
 * one, or Awake throws before any sprite is swapped.
 */
using UnityEngine;


public class StoreLanguage : MonoBehaviour {

	tk2dFontData TextFontData;

	public tk2dSprite GameStart;
	public tk2dSprite Fee;

	public tk2dSprite DealingSell;
	public tk2dSprite DontSell;
	public tk2dSprite SwiftSell;

	public tk2dSprite[] MiniGameLangSprite;

	public tk2dSprite StageOpen_BuySprite;
	public tk2dTextMesh[] StageOpen_TEXT;
	public SysFontText StageKeyOpen_TEXT;
	public SysFontText StageOpen_Message;
	public SysFontText StageKeyRequest_TEXT;
	public tk2dSprite Fullshop_Next;

	void Awake(){
		StageOpen_Message.Text =  BraroRa.Lang.Get ("STAGE_OPEN_TEXT");
		StageKeyRequest_TEXT.Text = BraroRa.Lang.Get ("REQUEST_KEY");
		StageKeyOpen_TEXT.Text = BraroRa.Lang.Get ("REQUEST_OPEN");
		for (int i = 0; i < MiniGameLangSprite.Length; i++) {
			// FindChild is called twice, once for this null check and once to hide the child.
			if (MiniGameLangSprite [i].transform.FindChild ("SYSFONT") != null) {
				MiniGameLangSprite [i].transform.FindChild ("SYSFONT").gameObject.SetActive (false);
			}
		}

		Fee.transform.FindChild ("SYSFONT").gameObject.SetActive (false);
		GameStart.transform.FindChild ("SYSFONT").gameObject.SetActive (false);
		Fullshop_Next.transform.FindChild ("SYSFONT").gameObject.SetActive (false);
		StageOpen_BuySprite.transform.FindChild ("SYSFONT").gameObject.SetActive (false);
		DealingSell.transform.FindChild ("SYSFONT").gameObject.SetActive (false);
		DontSell.transform.FindChild ("SYSFONT").gameObject.SetActive (false);
		SwiftSell.transform.FindChild ("SYSFONT").gameObject.SetActive (false);

		// Every mini-game sprite takes the same "start" base name, just like GameStart.
		for (int i = 0; i < MiniGameLangSprite.Length; i++) {
			MiniGameLangSprite [i].spriteId = MiniGameLangSprite[i].GetSpriteIdByName (BraroRa.Lang.GetFileName ("start", string.Empty));
		}
		GameStart.spriteId = GameStart.GetSpriteIdByName (BraroRa.Lang.GetFileName ("start", string.Empty));
		Fullshop_Next.spriteId = GameStart.GetSpriteIdByName (BraroRa.Lang.GetFileName ("next", string.Empty));
		StageOpen_BuySprite.spriteId = StageOpen_BuySprite.GetSpriteIdByName (BraroRa.Lang.GetFileName ("buy", string.Empty));
		Fee.spriteId = Fee.GetSpriteIdByName (BraroRa.Lang.GetFileName ("use-dee", string.Empty));
		DealingSell.spriteId = DealingSell.GetSpriteIdByName (BraroRa.Lang.GetFileName ("deal", string.Empty));
		// DontSell and SwiftSell share the base name "q-sell"; only DontSell passes "-g" as the
		// second argument, so the two can resolve to different sprites.
		DontSell.spriteId = DontSell.GetSpriteIdByName (BraroRa.Lang.GetFileName ("q-sell", "-g"));
		SwiftSell.spriteId = SwiftSell.GetSpriteIdByName (BraroRa.Lang.GetFileName ("q-sell", string.Empty));

	}
}
