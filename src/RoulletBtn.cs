using UnityEngine;
#if UNITY_ANDROID
using tApps;
#endif

public class RoulletBtn : MonoBehaviour
{
    public int RoulletRank;
    public tk2dSprite Car;
    public tk2dSprite[] BtnSprite;
    public tk2dSprite SpinSprite;

    AsyncOperation async;
    int[] btnSpriteIds;

    void OnEnable()
    {
        if (btnSpriteIds == null)
        {
            btnSpriteIds = new int[BtnSprite.Length];
            for (int i = 0; i < BtnSprite.Length; ++i) btnSpriteIds[i] = BtnSprite[i].spriteId;
        }

        if (0 < DataSave.inst.XmasOneAdayTimer)
        {
            switch (MonoSingleton<DataSave>.inst.LanguageData)
            {
                case "cn": SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-cn-g"); break;
                case "kor": SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-kor-g"); break;
                case "jpn": SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-jpn-g"); break;
                case "eng": SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-eng-g"); break;
            }

            for (int i = 0; i < BtnSprite.Length; ++i)
            {
                BtnSprite[i].spriteId = BtnSprite[i].GetSpriteIdByName("mo-back-g");
            }
        }
        else
        {
            DataSave.inst.ClickaudioPlay();

            switch (MonoSingleton<DataSave>.inst.LanguageData)
            {
                case "cn": SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-cn"); break;
                case "kor": SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-kor"); break;
                case "jpn": SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-jpn"); break;
                case "eng": SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-eng"); break;
            }

            for (int i = 0; i < BtnSprite.Length; ++i)
            {
                BtnSprite[i].spriteId = btnSpriteIds[i];
            }
        }
    }

    void BtnTouch()
    {
        if (0 < DataSave.inst.XmasOneAdayTimer)
        {
            DataSave.inst.FailaudioPlay();
            return;
        }

        DataSave.inst.ClickaudioPlay();
        DataSave.inst.RouletteCount = 1;
        DataSave.inst.XmasOneAdayTimer = 24 * 60 * 60;
    }

    System.Collections.IEnumerator StartLoading(string SceneName)
    {
        yield return new WaitForSeconds(0.4f);

        DataSave.inst.GameSave();
        StoreManager.inst.Loading.SetActive(true);

        System.GC.Collect();
        Resources.UnloadUnusedAssets();

        yield return new WaitForSeconds(1.0f);

        async = Application.LoadLevelAsync(SceneName);
        yield return async;
    }
}
