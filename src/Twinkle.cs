/*
 * Flickers the renderer while enabled. With fast set, it toggles visibility every 0.1–0.4 s;
 * otherwise it shows for 0.1–0.3 s and then stays hidden for 1 s.
 */
using UnityEngine;
using System.Collections;

public class Twinkle : MonoBehaviour {
	private bool isLoop;
    public bool fast = false;
	
	private void OnEnable ()
	{
		isLoop = true;
		StartCoroutine ("Point");
	}
	
	private IEnumerator Point ()
	{
        // fast is read once when the coroutine starts, so a later change applies only to a
        // coroutine started by the next OnEnable.
        if (fast)
        {
            while (isLoop)
            {
                renderer.enabled = !renderer.enabled;

                float Rtime = Random.Range(0.1f, 0.4f);
                yield return new WaitForSeconds(Rtime);
            }
        }
        else
        {
            while (isLoop)
            {

                renderer.enabled = true;

                float Rtime = Random.Range(0.1f, 0.3f);
                yield return new WaitForSeconds(Rtime);
                renderer.enabled = false;
                yield return new WaitForSeconds(1f);
            }
        }
	}
	private void OnDisable ()
	{
		isLoop = false;
	}
}
