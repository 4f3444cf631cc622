/*
 * Shows a gift popup: enabling it sets the "Daughter" PlayerPrefs key to 1 and starts the closed
 * gift wobbling, and BtnGiftTouch opens the gift, grants 5 rubies with a flying-ruby animation and
 * then closes the popup through BtnExit.
 */
using UnityEngine;
using System.Collections;

public class Daughter : MonoSingleton<Daughter>
{
	public GameObject exit;
	public GameObject Gift1;
	public GameObject Gift2;
	public GameObject Ruby;
	public AudioClip GiftAudio;


    void Start()
    {

    }
    
    void OnEnable()
    {
        PlayerPrefs.SetInt("Daughter", 1);
        // Tilts the closed gift to -10 on Z with a punch ease over 0.5 s, ping-ponging until the
        // object is destroyed.
        LeanTween.rotateZ(Gift1, -10, 0.5F).setLoopPingPong().setEase(LeanTweenType.punch);

    }
    
    IEnumerator BtnGiftTouch()
    {
        Gift1.SetActive(false);
        Gift2.SetActive(true);
        if (MonoSingleton<DataSave>.inst.b_SBGX == false)
        {
            audio.Play();
        }
        // The 1.5 s pause keeps the opened gift on screen before the rubies fly and the popup is
        // destroyed.
        yield return new WaitForSeconds(1.5F);
        Ruby.SetActive(false);
        MonoSingleton<RubyInfo>.inst.RubyChange(5);
        MonoSingleton<RubyInfo>.inst.RubyMove(5, Extensions.pZ(Gift2.transform.position, -10F), new Vector3(MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.x, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.y, Gift2.transform.position.z - 10));
        PlayerPrefs.SetInt("Daughter", 1);
        BtnExit();
    }

    public void BtnExit()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        MonoSingleton<StoreManager>.inst.BackBoard.SetActive(false);
        Destroy(gameObject);
    }


}
