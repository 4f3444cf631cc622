/*
 * Hides its object once the attached sprite animator stops playing, polling every 0.1 seconds;
 * disabling the object stops the poll.
 */
using UnityEngine;
using System.Collections;

public class windowoff : MonoBehaviour
{
	void OnEnable()
	{
        StartCoroutine("Check");
	}

	void OnDisable()
	{
        StopCoroutine("Check");
	}

	IEnumerator Check()
	{
        yield return new WaitForSeconds(0.1f);

        while (GetComponent<tk2dSpriteAnimator>().Playing)
        {
            yield return new WaitForSeconds(0.1f);
        }

		gameObject.SetActive(false);
	}
}
