/*
 * Blinks the renderer in a loop while enabled: hidden for 1 s plus 0.1–0.4 s, shown 0–0.5 s,
 * hidden 0–0.5 s, then shown 0.4 s before the cycle repeats.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 눈을 감았다 떳다하는 스크립트
/// </summary>
public class DEYE : MonoBehaviour {
    private bool isLoop;
	
	private void OnEnable ()
	{
		isLoop = true;
		StartCoroutine ("Point");
	}
	
	private IEnumerator Point ()
	{
		while (isLoop) {
            renderer.enabled = false;
            yield return new WaitForSeconds(1f);
            float Rtime = Random.Range(0.1f, 0.4f);

            yield return new WaitForSeconds(Rtime);
            renderer.enabled = true;
            Rtime = Random.Range(0.0f, 0.5f);

            yield return new WaitForSeconds(Rtime);
            renderer.enabled = false;
            Rtime = Random.Range(0.0f, 0.5f);

            yield return new WaitForSeconds(Rtime);
            renderer.enabled = true;
            yield return new WaitForSeconds(0.4f);
		}
	}
	private void OnDisable ()
	{
		// Clearing the flag makes the while loop exit at its next check if the coroutine is still
		// running.
		isLoop = false;
	}
}
