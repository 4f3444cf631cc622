/*
 * Waits 0.2 seconds, tweens the scale linearly to Vector3.one.sXY(2.2f, 2.2f) over 0.4 seconds,
 * then sets it to 1.1 on every axis.
 */
using UnityEngine;

public class CheeseEvent : MonoBehaviour {

    void OnEnable()
    {
        LeanTween.scale(gameObject, Vector3.one.sXY(2.2f,2.2f), 0.4f).setEase(LeanTweenType.linear).setOnComplete(CheeseSize).setDelay(0.2f);
    }

    /// <summary>
    /// 작아지게 만드는 함수
    /// </summary>

    void CheeseSize()
    {
        transform.localScale = Vector3.one * 1.1f;
    }
}
