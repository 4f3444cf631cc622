/*
 * Wobbles this object about Z to -20, 15 and -10 degrees, then bounces back to 0, taking about
 * 0.45 seconds in all.
 */
using UnityEngine;

public class comingsoon : MonoBehaviour
{
    private void Touchcomingsoon()
    {
        // Clearing tweens and rotation first lets a repeated tap restart from rest.
        LeanTween.cancel(gameObject);
        transform.localRotation = Quaternion.identity;
        LeanTween.rotateZ(gameObject, -20f, 0.1f);
        LeanTween.rotateZ(gameObject, 15f, 0.1f).setDelay(0.15f);
        LeanTween.rotateZ(gameObject, -10f, 0.1f).setDelay(0.25f);
        LeanTween.rotateZ(gameObject, 0f, 0.1f).setDelay(0.35f).setEase(LeanTweenType.easeOutBounce);
    }
}
