/*
 * Localizes the end-of-game screen when the scene starts, using the language code in
 * DataSave.inst.LanguageData. First it hides the "SYSFONT" child on every widget and gives the two
 * notice text meshes the shared font. Then it sets their language-specific text and commits both
 * meshes. Finally it switches each sprite to the name that BraroRa.Lang.GetFileName returns for a
 * fixed base name. A language code outside the four cases keeps the text meshes' scene text, but
 * the font swap, commit and sprite swaps still run.
 */
using UnityEngine;


public class GameSceneLanguage : MonoBehaviour
{
	public tk2dSprite MoveSprite;
	public tk2dSprite MoreBtn;
	public tk2dSprite ReplayBtn;
	public tk2dSprite FailTitle;
	public tk2dSprite SuccessTitle;
	public tk2dSprite SellBtn;
	public tk2dSprite NoSellBtn;
	public tk2dSprite NoShopBtn;
	public tk2dTextMesh NoSellText;
	public tk2dTextMesh NoShopText;

	protected SysFontText NoSellText_;
	protected SysFontText NoShopText_;

	void Start ()
	{
		// FindChild returns null when no child has that name, so each widget hidden this way must
		// own a "SYSFONT" child, or Start throws on .gameObject and the later steps never run.
		NoSellText.transform.FindChild ("SYSFONT").gameObject.SetActive (false);
		NoShopText.transform.FindChild ("SYSFONT").gameObject.SetActive (false);
		NoSellText.font = DataSave.inst.TextFontData;
		NoShopText.font = DataSave.inst.TextFontData;

		// A code that matches no case leaves both meshes with the text they had in the scene.
		switch (DataSave.inst.LanguageData) {
		case "cn":
			NoSellText.SetText ("现在就这样走的话\n下次还要重\n新制作衣服-");
			NoShopText.SetText ("所有的商店都在卖衣服,\n需要整理一下\n商店里的衣服了。");
			break;
		case "kor":
			NoSellText.SetText ("지금 그냥 나가면\n나중에 다시\n옷을 만들어야 해요.");
			NoShopText.SetText ("모든 상점이\n물건을 팔고있어요.\n상점의 옷들을\n정리해야 합니다.");
			break;
		case "jpn":
			// Only Japanese moves MoreBtn, to (0, 0.3, -5) at 80% scale; every other language
			// keeps the button's scene position and size.
			MoreBtn.transform.localPosition = new Vector3 (0.0f, 0.3f, -5.0f);
			MoreBtn.transform.localScale = new Vector3 (0.8f, 0.8f, 1.0f);
			NoSellText.SetText ("今出 ちゃうと後で\nもう一度衣装を\n作らないといけないわよ。");
			NoShopText.SetText ("全てのショップで\n品物を売っています。\nショップの衣装を\n整理してください。");
			break;
		case "eng":
			// A negative spacing pulls the lines closer together, which helps the English
			// NoShopText, the longest at five lines.
			NoSellText.LineSpacing = -0.5f;
			NoSellText.SetText ("You must start over\nto make clothes\nif you leave now.");
			NoShopText.LineSpacing = -0.5f;
			NoShopText.SetText ("Products are\nsold in all stores.\nYou should\narrange clothes\nin stores.");
			break;
		}
		// The tk2d mesh is rebuilt only on Commit, so without these calls the new font and text
		// would not show.
		NoSellText.Commit ();
		NoShopText.Commit ();
		MoreBtn.transform.FindChild ("SYSFONT").gameObject.SetActive (false);
		ReplayBtn.transform.FindChild ("SYSFONT").gameObject.SetActive (false);
		FailTitle.transform.FindChild ("SYSFONT").gameObject.SetActive (false);
		SuccessTitle.transform.FindChild ("SYSFONT").gameObject.SetActive (false);
		SellBtn.transform.FindChild ("SYSFONT").gameObject.SetActive (false);
		NoSellBtn.transform.FindChild ("SYSFONT").gameObject.SetActive (false);
		NoShopBtn.transform.FindChild ("SYSFONT").gameObject.SetActive (false);

		// Each sprite is looked up by name in its own sprite collection, so every name GetFileName
		// returns must exist in that collection.
		MoveSprite.spriteId = MoveSprite.GetSpriteIdByName (BraroRa.Lang.GetFileName ("moves-new", string.Empty ));
		MoreBtn.spriteId = MoreBtn.GetSpriteIdByName (BraroRa.Lang.GetFileName ("5mor", string.Empty ));
		ReplayBtn.spriteId = ReplayBtn.GetSpriteIdByName (BraroRa.Lang.GetFileName ("replay", string.Empty ));
		FailTitle.spriteId = FailTitle.GetSpriteIdByName (BraroRa.Lang.GetFileName ("m-f", string.Empty ));
		SuccessTitle.spriteId = SuccessTitle.GetSpriteIdByName (BraroRa.Lang.GetFileName ("m-s", string.Empty ));

		SellBtn.spriteId = SellBtn.GetSpriteIdByName (BraroRa.Lang.GetFileName ("sell", string.Empty ));
		// NoSellBtn and NoShopBtn both take the "next" base name and so show the same sprite.
		NoSellBtn.spriteId = NoSellBtn.GetSpriteIdByName (BraroRa.Lang.GetFileName ("next", string.Empty ));
		NoShopBtn.spriteId = NoShopBtn.GetSpriteIdByName (BraroRa.Lang.GetFileName ("next", string.Empty ));
	}
}
