/*
 * Runs a singleton news panel. On enable it picks the update, event and service sprites for
 * DataSave's LanguageData. Its other methods either open one of three external pages or close the
 * panel.
 */
using UnityEngine;

public class postManager : MonoSingleton<postManager>
{

    public tk2dSprite UpdateSprite;

    public tk2dSprite EventSprite;

    public tk2dSprite ServiceSprite;

    private void OnEnable()
    {
        // Each sprite name ends in the language code in capitals. An unlisted language leaves all
        // three sprites as they were.
        switch (MonoSingleton<DataSave>.inst.LanguageData)
        {
            case "cn":
                UpdateSprite.spriteId = UpdateSprite.GetSpriteIdByName("UP-INFOR-CN");
                EventSprite.spriteId = EventSprite.GetSpriteIdByName("EVN-INFOR-CN");
                ServiceSprite.spriteId = ServiceSprite.GetSpriteIdByName("SER-INFOR-CN");
                break;
            case "kor":
                UpdateSprite.spriteId = UpdateSprite.GetSpriteIdByName("UP-INFOR-KOR");
                EventSprite.spriteId = EventSprite.GetSpriteIdByName("EVN-INFOR-KOR");
                ServiceSprite.spriteId = ServiceSprite.GetSpriteIdByName("SER-INFOR-KOR");
                break;
            case "jpn":
                UpdateSprite.spriteId = UpdateSprite.GetSpriteIdByName("UP-INFOR-JPN");
                EventSprite.spriteId = EventSprite.GetSpriteIdByName("EVN-INFOR-JPN");
                ServiceSprite.spriteId = ServiceSprite.GetSpriteIdByName("SER-INFOR-JPN");
                break;
            case "eng":
                UpdateSprite.spriteId = UpdateSprite.GetSpriteIdByName("UP-INFOR-ENG");
                EventSprite.spriteId = EventSprite.GetSpriteIdByName("EVN-INFOR-ENG");
                ServiceSprite.spriteId = ServiceSprite.GetSpriteIdByName("SER-INFOR-ENG");
                break;
        }
    }

    public void BtnExit()
    {
        // postOn is cleared on StoreManager before the panel destroys itself, so the store sees
        // the panel as closed.
        MonoSingleton<StoreManager>.inst.postOn = false;
        Object.Destroy(gameObject);
    }

    private void EventNews()
    {
        // Each news method opens a fixed page with Application.OpenURL and leaves the panel open.
        Application.OpenURL("http://studio-news.example/#!services/ca4p");
    }

    private void UpdateNews()
    {
        Application.OpenURL("http://studio-news.example/#!about/c20r9");
    }

    private void ServiceNews()
    {
        Application.OpenURL("http://studio-news.example/#!projects/c1vw1");
    }
}
