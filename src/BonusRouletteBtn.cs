/*
 * Drives one rank button on the bonus roulette screen. When enabled, it shows colored sprites if
 * its RoulletRank equals the current star level from LevelManager, and greyed sprites otherwise. A
 * touch on the matching button loads the LevelRoulette scene, while other ranks only play a fail
 * sound. DataSave.RouletteCount is shared by all buttons as a one-shot lock that OnEnable clears
 * and a successful touch sets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BonusRouletteBtn : MonoBehaviour
{
    public int RoulletRank;
    public tk2dSprite[] BtnSprite;
    public tk2dSprite SpinSprite;
    public tk2dSprite StartColor;

    AsyncOperation async;

    void OnEnable()
    {
        MonoSingleton<DataSave>.inst.RouletteCount = 0;

        if (RoulletRank == MonoSingleton<LevelManager>.inst.GetStarLevel())
        {
            MonoSingleton<DataSave>.inst.ClickaudioPlay();

            // Only these four language codes are handled. Any other value leaves the spin sprite
            // as it was.
            switch (MonoSingleton<DataSave>.inst.LanguageData)
            {
                case "cn": SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-cn"); break;
                case "kor": SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-kor"); break;
                case "jpn": SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-jpn"); break;
                case "eng": SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-eng"); break;
            } 
            // The star sprite name is built from the rank, so RoulletRank 2 gives
            // "004sean-star03-c".
            StartColor.spriteId = StartColor.GetSpriteIdByName("004sean-star0" + (RoulletRank + 1) + "-c");
        }
        else
        {
            switch (MonoSingleton<DataSave>.inst.LanguageData)
            {
                case "cn": SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-cn-g"); break;
                case "kor": SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-kor-g"); break;
                case "jpn": SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-jpn-g"); break;
                case "eng": SpinSprite.spriteId = SpinSprite.GetSpriteIdByName("spin-eng-g"); break;
            }
            
            for (int i = 0; i < BtnSprite.Length; i++)
                BtnSprite[i].spriteId = BtnSprite[i].GetSpriteIdByName("mo-back-g");

            StartColor.spriteId = StartColor.GetSpriteIdByName("004sean-star0" + (RoulletRank + 1) + "-g");
        }
    }

    void BtnTouch()
    {
        // Once one touch has started loading, further touches on any button are ignored.
        if (MonoSingleton<DataSave>.inst.RouletteCount == 1) return;

        if (RoulletRank == MonoSingleton<LevelManager>.inst.GetStarLevel())
        {
            MonoSingleton<DataSave>.inst.ClickaudioPlay();
            MonoSingleton<DataSave>.inst.RouletteCount = 1;

            StartCoroutine("StartLoading", "LevelRoulette");

            MonoSingleton<AdmobManager>.inst.BannerClose();
        }
        else
            MonoSingleton<DataSave>.inst.FailaudioPlay();
    }

    IEnumerator StartLoading(string SceneName)
    {
        // Waits 0.4 s, saves game data, shows the loading overlay and frees memory. After 1 s more
        // it starts the asynchronous scene load and waits for it to finish.
        yield return new WaitForSeconds(0.4f);
        MonoSingleton<DataSave>.inst.GameSave();
        MonoSingleton<StoreManager>.inst.Loading.SetActive(true);
        System.GC.Collect();
        Resources.UnloadUnusedAssets();
        yield return new WaitForSeconds(1.0f);
        async = Application.LoadLevelAsync(SceneName);
        yield return async;
    }
}
