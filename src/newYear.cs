/*
 * Plays a bonus popup. On enable it sets its PlayerPrefs flag, shows the shared backdrop, and
 * bounces Title and DDUNG in, after which the red bag starts pulsing. TouchBag hides the bag,
 * spawns 90 collectable bonuses, and then slides Title and DDUNG back out.
 */
using UnityEngine;
using System.Collections;

public class newYear : MonoSingleton<newYear>
{
    public GameObject Title;
    public GameObject DDUNG;
    public GameObject BLUE;
    public GameObject RED;
    public GameObject BGOLD;
    public GameObject BGOLDPIN;
    public GameObject BRUBY;
    int RubyCount = 0;
    int GoldpinCount = 0;

    void OnEnable()
    {
        PlayerPrefs.SetInt("NewYear2015", 1);
        MonoSingleton<StoreManager>.inst.BackBoard.SetActive(true);
        if (MonoSingleton<DataSave>.inst.b_SBGX == false)
        {
            audio.Play();
        }
        LeanTween.moveY(Title, 10, 1).setEase(LeanTweenType.easeOutBounce);
        // HandEvent runs only when DDUNG's one-second slide finishes, so the red bag appears only
        // after the entrance.
        LeanTween.moveX(DDUNG, 0, 1).setEase(LeanTweenType.easeOutBounce).setOnComplete(HandEvent);

        Title.transform.FindChild("Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("BEGINNER_GIFT"); 
    }

    void HandEvent()
    {
        RED.SetActive(true);
        LeanTween.scale(RED, Vector3.one * 1.2f, 0.5f).setLoopPingPong();
    }

    IEnumerator TouchBag()
    {
        BLUE.SetActive(false);
        RED.SetActive(false);
        yield return new WaitForSeconds(0.05F);
        
        // 30 BRUBY plus 60 BGOLD make the 90 taps after which newYearBonus closes this popup.
        for (int i = 0; i < 30; i++)
        {
            RubyCount += 1;
            Instantiate(BRUBY);
        }
        
        for (int i = 0; i < 60; i++)
        {
            Instantiate(BGOLD);
        }
        yield return new WaitForSeconds(1F);
        if (MonoSingleton<DataSave>.inst.b_SBGX == false)
        {
            audio.Play();
        }
        LeanTween.moveY(Title, 40, 1).setEase(LeanTweenType.easeInBack);
        LeanTween.moveX(DDUNG, 30, 1).setEase(LeanTweenType.easeInBack);
    }
}
