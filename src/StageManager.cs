/*
 * Marks progress through a list of levels, whose count is saved in PlayerPrefs under
 * "StageManager" plus LevelManager. Cleared levels lose their gray coin, the next level gets its
 * buy button and price, and gContents scrolls toward that level.
 */
using UnityEngine;

public class StageManager : MonoBehaviour
{
    public int LevelManager = 0;
    public int LevelCount = 0;

    public ContentsScipts[] Level;
    public GameObject gContents;

    string StageName;

    void OnEnable()
    {
        StageName = "StageManager" + LevelManager;
        LevelCount = PlayerPrefs.GetInt(StageName, 0);
       
        for (int i = 0; i < LevelCount; i++)
        {
            Level[i].GrayCoin.SetActive(false);
        }

        if (LevelCount < Level.Length)
        {
            Level[LevelCount].GrayCoin.SetActive(false);
            Level[LevelCount].BuyBtn.SetActive(true);
            Level[LevelCount].Money.SetActive(true);
        }

        // Scrolls 7 units per full group of four levels, minus one group, clamped to 0..92.
        // LevelCount 9 gives 9/4*7-7 = 7, and anything below 8 gives 0.
        int Temp = LevelCount / 4 * 7 - 7;

        if (Temp <= 0)
        {
            Temp = 0;
        }
        if (Temp >= 92)
        {
            Temp = 92;
        }
        LeanTween.moveLocalY(gContents, Temp, 1.5f).setEase(LeanTweenType.easeSpring);
    }
}
