/*
 * Acts as a lock cover for a stage and is removed for good once paid for. The paid state is a
 * PlayerPrefs flag keyed by the object's name. Start checks it, and BtnLock sets it, spends
 * GoldPinNumber through GoldPinInfo, or opens DataSave's pop-up when funds fall short.
 */
using UnityEngine;

public class StageRubyLock : MonoBehaviour
{
    public int UnLockPrice;
    /// <summary>
    /// Set on the first paid press, so later presses during the half second before destruction
    /// return early.
    /// </summary>
    bool LockBtn;
	// Use this for initialization
	void Start ()
    {
        if (PlayerPrefs.GetInt(name, 0) != 0)
        {
            Destroy(gameObject);
            return;
        }
	}

    void BtnLock()
    {
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            audio.Play();
        }

        if (LockBtn)
        {
            return; // 한번만
        }

        if (MonoSingleton<DataSave>.inst.GoldPinNumber >= UnLockPrice)
        {
            LockBtn = true;

            // The flag is saved before any spending. A price of 0 unlocks for free, with no
            // deduction and no pin animation.
            PlayerPrefs.SetInt(name, 1);

            if (UnLockPrice != 0)
            {
                MonoSingleton<GoldPinInfo>.inst.FastGoldPinChange(-UnLockPrice);
                // The number of pins sent flying is 10 plus half the price, so a price of 40 sends
                // 30.
                MonoSingleton<GoldPinInfo>.inst.GoldPinMove(10 + UnLockPrice / 2, 
                                                      MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position,
                                                      new Vector3(0f, -7f, MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position.z));
            }
            Instantiate(Resources.Load("paper"), 
                        transform.position.sXYZ(-5f, 5f, -25f), Quaternion.identity);

            Instantiate(Resources.Load("paper"),
                        transform.position.sXYZ(5f, 0f, -25f), Quaternion.identity);

            Instantiate(Resources.Load("paper"),
                        transform.position.sXYZ(0f, -5f, -25f), Quaternion.identity);

            // Waits half a second before destroying the object rather than removing it at once.
            Destroy(gameObject, 0.5f);
        }
        else
        {
            MonoSingleton<DataSave>.inst.GoldPinPopUp();
        }
       
    }
}
