/*
 * Shows a countdown for one shop and calls the parent's ShopManager.ClothSold when it reaches
 * zero. The shop's ShopInfo index is the parent object's name parsed as an int. Every start reads
 * ShopTime again, so a stop and restart begins from the stored value.
 */
using System.Collections;
using UnityEngine;

public class StoreTime : MonoBehaviour
{

    public tk2dTextMesh Timer;

    /// <summary>
    /// True while the countdown should run. It lets Update stop the countdown once when timeScale
    /// hits 0 and restart it once when timeScale returns to 1.
    /// </summary>
    private bool reset = true;

    private void Update()
    {
        if (Time.timeScale == 0f && reset)
        {
            reset = false;
            StopCoroutine("FontTimer");
        }
        else if (Time.timeScale == 1f && !reset)
        {
            reset = true;
            StartCoroutine("FontTimer", (MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(base.transform.parent.name)].ShopTime));
        }
    }

    private void OnEnable()
    {
        StartCoroutine("FontTimer", (MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(base.transform.parent.name)].ShopTime));
    }


    private IEnumerator FontTimer(int m_iTime)
    {
        while (m_iTime > 0)
        {
            m_iTime--;
            // Turns seconds into HH:MM:SS one digit at a time; for example, 3724 gives 0,1 0,2
            // 0,4, which reads "01:02:04".
            Timer.text = (m_iTime / 36000) + "" + (m_iTime / 3600 % 10) + ":" + (m_iTime / 600 % 6) + "" + (m_iTime / 60 % 10) + ":" + (m_iTime / 10 % 6) + "" + (m_iTime % 10);
            Timer.Commit();
            yield return new WaitForSeconds(1f);
        }
        // A ShopTime of 0 or less skips the loop and reports the sale at once.
        base.transform.parent.GetComponent<ShopManager>().ClothSold();
    }

    private void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            StopCoroutine("FontTimer");
        }
        else if (reset)
        {
            StartCoroutine("FontTimer", (MonoSingleton<DataSave>.inst.ShopInfo[int.Parse(base.transform.parent.name)].ShopTime));
        }
    }
}
