/*
 * Counts a round down on two digit sprites and starts the card round's failure when time runs out.
 */
using UnityEngine;
using System.Collections;

public class CardTime : MonoBehaviour {

    public tk2dSprite[] Timer;
    int Count = 30;

    public IEnumerator CountDown()
    {
        // Shows 30 down to 0, which is 31 ticks. At 27 it sets ones "match-clock-7" and tens
        // "match-clock-2".
        while (Count >= 0)
        {
            Timer[0].spriteId = Timer[0].GetSpriteIdByName("match-clock-" + Count % 10);
            Timer[1].spriteId = Timer[1].GetSpriteIdByName("match-clock-" + Count / 10);
            Count--;
            yield return new WaitForSeconds(1.0f);
        }
        StartCoroutine(MonoSingleton<CardManager>.inst.CardFail());
    }
}
