/*
 * Sets up a selling board each time it is enabled, based on the ShopOpenCount of DataSave's
 * selected shop. Below 4, the board says a store must be opened before clothes can be sold. At 4,
 * 5 or 6 it shows an upgrade offer, and the gold sprite, main image and localized text key change
 * with the count. That path also starts a delayed bobbing tween on GoldObject, which OnDisable
 * cancels and undoes. OnEnable turns the AdmobManager banner on and OnDisable closes it.
 */
using UnityEngine;

public class StoreSellingBoard : MonoBehaviour
{

    public tk2dSprite StoreTitle;

    public tk2dTextMesh ShopText;

    public tk2dSprite MainImg;

    public tk2dSprite[] UpgradeRubySprite;

    private tk2dFontData TextFontData;

    public GameObject buoy;

    public GameObject GoldObject;

    public tk2dSprite GoldPlus;

    private void OnEnable()
    {
        // The SYSFONT children of the title and the text are hidden on every enable.
        StoreTitle.transform.FindChild("SYSFONT").gameObject.SetActive(false);
        ShopText.transform.FindChild("SYSFONT").gameObject.SetActive(false);
        TextFontData = MonoSingleton<DataSave>.inst.TextFontData;
        ShopText.font = TextFontData;
        // Spacing and LineSpacing return to these values before the language cases below adjust
        // them.
        ShopText.Spacing = 0f;
        ShopText.LineSpacing = 0.15f;
        MonoSingleton<AdmobManager>.inst.BannerOn();
        // Counts 0 to 3 take this branch; 4 and up take the upgrade branch.
        if (MonoSingleton<DataSave>.inst.ShopInfo[MonoSingleton<DataSave>.inst.SelectShop].ShopOpenCount < 4)
        {
            GoldObject.SetActive(false);
            buoy.SetActive(false);
            // Each ruby digit sprite is named by a number plus "p", which gives "0p" and "2p"
            // here.
            UpgradeRubySprite[0].spriteId = UpgradeRubySprite[0].GetSpriteIdByName(0 + "p");
            UpgradeRubySprite[0].gameObject.SetActive(true);
            UpgradeRubySprite[1].spriteId = UpgradeRubySprite[1].GetSpriteIdByName(2 + "p");
            UpgradeRubySprite[1].gameObject.SetActive(true);
            MainImg.spriteId = MainImg.GetSpriteIdByName("b005");
            StoreTitle.spriteId = StoreTitle.GetSpriteIdByName(BraroRa.Lang.GetFileName("s-bg-001", string.Empty));
            // Any LanguageData other than the four cases leaves ShopText's current text in place.
            switch (MonoSingleton<DataSave>.inst.LanguageData)
            {
                case "cn":
                    ShopText.SetText("商店营业才可以出售衣服噢");
                    break;
                case "kor":
                    ShopText.SetText("상점을 열어야 옷을 팔 수 있어요,\n루비로 상점을 구매 하시겠어요??");
                    break;
                case "jpn":
                    ShopText.SetText("ショップを開かないと服を売れません。");
                    break;
                case "eng":
                    // English gets tighter lines and a larger scale for its two-line message.
                    ShopText.Spacing = 0f;
                    ShopText.LineSpacing = -0.5f;
                    ShopText.scale = Vector3.one * 1.2f;
                    ShopText.SetText("You can sell clothes\nafter opening a store.");
                    break;
            }
        }
        else
        {
            // The buoy is hidden in both branches. The second ruby digit switches to "1p", while
            // the first keeps the sprite it already had.
            buoy.SetActive(false);
            UpgradeRubySprite[0].gameObject.SetActive(true);
            UpgradeRubySprite[1].gameObject.SetActive(true);
            UpgradeRubySprite[1].spriteId = UpgradeRubySprite[1].GetSpriteIdByName(1 + "p");
            GoldObject.SetActive(true);
            // These three checks are separate ifs, but their values exclude each other, so at most
            // one runs. A count above 6 sets none of the gold, image, text or title, so whatever
            // an earlier enable showed stays.
            if (MonoSingleton<DataSave>.inst.ShopInfo[MonoSingleton<DataSave>.inst.SelectShop].ShopOpenCount == 4)
            {
                // Count 4 pairs gold sprite "1y" and image "sh0001" with the text key
                // STORE_UPGRADE_1000.
                GoldPlus.spriteId = GoldPlus.GetSpriteIdByName("1y");
                MainImg.spriteId = MainImg.GetSpriteIdByName("sh0001");
                switch (MonoSingleton<DataSave>.inst.LanguageData)
                {
                    case "cn":
                        ShopText.LineSpacing = -0.15f;
                        break;
                    case "kor":
                        ShopText.scale = Vector3.one * 0.9f;
                        break;
                    case "jpn":
                        ShopText.scale = Vector3.one * 0.9f;
                        break;
                    case "eng":
                        ShopText.LineSpacing = -0.5f;
                        ShopText.scale = Vector3.one * 0.8f;
                        break;
                }
                ShopText.SetText(BraroRa.Lang.Get("STORE_UPGRADE_1000"));
                StoreTitle.spriteId = StoreTitle.GetSpriteIdByName(BraroRa.Lang.GetFileName("up-bg-001", string.Empty));
            }
            if (MonoSingleton<DataSave>.inst.ShopInfo[MonoSingleton<DataSave>.inst.SelectShop].ShopOpenCount == 5)
            {
                // Count 5 uses "3y", "sh0002" and STORE_UPGRADE_3000, with the same per-language
                // layout as count 4.
                GoldPlus.spriteId = GoldPlus.GetSpriteIdByName("3y");
                MainImg.spriteId = MainImg.GetSpriteIdByName("sh0002");
                switch (MonoSingleton<DataSave>.inst.LanguageData)
                {
                    case "cn":
                        ShopText.LineSpacing = -0.15f;
                        break;
                    case "kor":
                        ShopText.scale = Vector3.one * 0.9f;
                        break;
                    case "jpn":
                        ShopText.scale = Vector3.one * 0.9f;
                        break;
                    case "eng":
                        ShopText.LineSpacing = -0.5f;
                        ShopText.scale = Vector3.one * 0.8f;
                        break;
                }
                ShopText.SetText(BraroRa.Lang.Get("STORE_UPGRADE_3000"));
                StoreTitle.spriteId = StoreTitle.GetSpriteIdByName(BraroRa.Lang.GetFileName("up-bg-001", string.Empty));
            }
            if (MonoSingleton<DataSave>.inst.ShopInfo[MonoSingleton<DataSave>.inst.SelectShop].ShopOpenCount == 6)
            {
                // Count 6 uses "5y", "sh0003" and STORE_UPGRADE_5000.
                GoldPlus.spriteId = GoldPlus.GetSpriteIdByName("5y");
                MainImg.spriteId = MainImg.GetSpriteIdByName("sh0003");
                switch (MonoSingleton<DataSave>.inst.LanguageData)
                {
                    case "cn":
                        ShopText.LineSpacing = -0.15f;
                        break;
                    case "kor":
                        ShopText.scale = Vector3.one * 0.9f;
                        break;
                    case "jpn":
                        ShopText.scale = Vector3.one * 0.9f;
                        break;
                    case "eng":
                        ShopText.LineSpacing = -0.5f;
                        ShopText.scale = Vector3.one * 0.8f;
                        break;
                }
                ShopText.SetText(BraroRa.Lang.Get("STORE_UPGRADE_5000"));
                StoreTitle.spriteId = StoreTitle.GetSpriteIdByName(BraroRa.Lang.GetFileName("up-bg-001", string.Empty));
            }
            // The bob starts half a second after enable. OnDisable cancels this Invoke by name if
            // the board closes sooner.
            Invoke("GoldMove", 0.5f);
            ShopText.Commit();
        }
    }

    private void GoldMove()
    {
        // Moves GoldObject's local Y to 0.5 over 0.5 seconds and back, repeating until cancelled.
        LeanTween.moveLocalY(GoldObject, 0.5f, 0.5f).setLoopPingPong();
    }

    private void OnDisable()
    {
        // The pending Invoke and any running tween are both stopped. Then the position is passed
        // through sY(0f), so the next enable bobs from the same height.
        CancelInvoke("GoldMove");
        LeanTween.cancel(GoldObject);
        GoldObject.transform.localPosition = GoldObject.transform.localPosition.sY(0f);
        MonoSingleton<AdmobManager>.inst.BannerClose();
    }
}
