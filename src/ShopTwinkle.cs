/*
 * Blinks this object's renderer on and off every half second while enabled; clearing isLoop in
 * OnDisable ends the loop.
 */
using UnityEngine;
using System.Collections;

public class ShopTwinkle : MonoBehaviour
{
    bool isLoop;

    private void OnEnable()
    {
        isLoop = true;
        StartCoroutine("Point");
    }

    IEnumerator Point()
    {
        while (isLoop)
        {
            renderer.enabled = !renderer.enabled;
            yield return new WaitForSeconds(0.5f);
        }
    }

    void OnDisable()
    {
        isLoop = false;
    }
}
