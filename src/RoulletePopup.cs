/*
 * Shows a once-a-day countdown as HH:MM:SS from DataSave's timer, starting again from the stored
 * value on resume; ExitBtn restarts the car and hides the popup.
 */
using UnityEngine;

public class RoulletePopup : MonoBehaviour
{
    public tk2dTextMesh Timer;

    void OnEnable()
    {
        StartCoroutine("FontTimer", DataSave.inst.XmasOneAdayTimer);
    }

    /// <summary>
    /// Counts down a local copy, so the stored timer is not changed here; it decrements before
    /// drawing, so 3661 first shows 01:01:00.
    /// </summary>
    System.Collections.IEnumerator FontTimer(int m_iTime)
    {
        while (0 < m_iTime)
        {
            m_iTime -= 1;

            Timer.text = (m_iTime / 36000 % 10) + string.Empty + (m_iTime / 3600 % 10) + ":" + (m_iTime / 600 % 6) + string.Empty + (m_iTime / 60 % 10) + ":" + (m_iTime / 10 % 6) + string.Empty + m_iTime % 10;
            Timer.Commit();
            yield return new WaitForSeconds(1);
        }
    }
    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            StopCoroutine("FontTimer");
        }
        else
        {
            StartCoroutine("FontTimer", DataSave.inst.XmasOneAdayTimer);
        }
    }

    public void ExitBtn()
    {
        CarManager.inst.StartCoroutine(CarManager.inst.CarRunaway());
        gameObject.SetActive(false);
    }
}
