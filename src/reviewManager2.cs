/*
 * Shows a review prompt chosen by DataSave's language code and, once the player has opened the
 * store page and come back to the app, grants five rubies and closes. Go_Review sets b_review and
 * opens the page; OnApplicationPause checks it on resume and calls GetRuby. The "ReviewRuby"
 * PlayerPrefs key stops the grant from repeating while it stays set. Closing hides the banner ad
 * and destroys the object.
 */
using UnityEngine;

public class reviewManager2 : MonoSingleton <reviewManager2>
{
    /// <summary>
    /// Blocks a second store open and marks that the next resume should grant the reward.
    /// </summary>
    bool b_review = false;

    public tk2dSprite ReviewSpriteBtnText;

    public GameObject KoreanText;
    public tk2dTextMesh EtcText;
    public GameObject ThaiMsg;
    public GameObject ReviewBtnThai;

    void OnEnable()
    {
        // These start hidden, and each case enables only its own element; EtcText stays hidden
        // once a case disables it.
        ThaiMsg.SetActive(false);
        ReviewBtnThai.SetActive(false);
        KoreanText.SetActive(false);

        switch (MonoSingleton<DataSave>.inst.LanguageData)
        {
            case "cn":
                ReviewSpriteBtnText.spriteId = ReviewSpriteBtnText.GetSpriteIdByName("next-cn");
                EtcText.font = MonoSingleton<DataSave>.inst.TextFontData;
                EtcText.scale = new Vector3(1.2f, 1.2f, 1);
                EtcText.LineSpacing = 0.2f;
                EtcText.SetText("噢 做的不错嘛\n现在留下您的评语，\n我们会赠送您5个红宝石\n冬已好喜欢星星");
                break;

            case "kor":
                ReviewSpriteBtnText.spriteId = ReviewSpriteBtnText.GetSpriteIdByName("review");
                ReviewSpriteBtnText.scale = Vector3.one;
                EtcText.gameObject.SetActive(false);
                KoreanText.SetActive(true);
                break;

            case "jpn":
                ReviewSpriteBtnText.spriteId = ReviewSpriteBtnText.GetSpriteIdByName("next-jpn");
                EtcText.font = MonoSingleton<DataSave>.inst.TextFontData;
                EtcText.scale = new Vector3(1.2f, 1.2f, 1);
                EtcText.LineSpacing = 0.2f;
                EtcText.SetText("うわ～上手ですね。\n今、レビューを作成しますか。\nルビー5個をプレゼントします。\nドゥンは星が好きです。");
                break;

            case "eng":
                ReviewSpriteBtnText.spriteId = ReviewSpriteBtnText.GetSpriteIdByName("next-eng");
                EtcText.font = MonoSingleton<DataSave>.inst.TextFontData;
                EtcText.LineSpacing = -0.2f;
                EtcText.SetText("Wow ~ \nYou are doing very well ~~~ !!! \nTake Five Rubies \nafter your review.\nDdung very likes stars.");
                break;

            case "th":
                ReviewSpriteBtnText.spriteId = ReviewSpriteBtnText.GetSpriteIdByName("next-th");
                EtcText.gameObject.SetActive(false);
                ThaiMsg.SetActive(true);
                break;
        }

        MonoSingleton<AdmobManager>.inst.BannerOn();
    }

    void Go_Review()
    {
        if (b_review)
            return;

        IgaworksUnityPluginAOS.Adbrix.buy("ReviewRuby");

        b_review = true;
        Application.OpenURL(@"https://play.google.com/store/apps/details?id=com.zenlalix.ddungpang");
    }

    public void Exit_Btn()
    {
        MonoSingleton<AdmobManager>.inst.BannerClose();
        Destroy(gameObject);
    }

    void GetRuby()
    {
        // The flag is checked and set before the grant, so a second resume or a later prompt adds
        // no more rubies.
        if (PlayerPrefs.GetInt("ReviewRuby", 0) == 0)
        {
            PlayerPrefs.SetInt("ReviewRuby", 1);

            RubyInfo.inst.RubyChange(5, false);
            // Five rubies fly from a fixed point at x 4.5, y -2, with z 10 below the counter's, to
            // the counter with z 5 below this object's.
            RubyInfo.inst.RubyMove(5, new Vector3(4.5f, -2, RubyInfo.inst.RubyObject.transform.position.z - 10), RubyInfo.inst.RubyObject.transform.position.sZ(transform.position.z - 5));
        }

        Exit_Btn();
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
        }
        else if (b_review)
        {
            GetRuby();
        }
    }
}
