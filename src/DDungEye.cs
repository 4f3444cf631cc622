/*
 * Each time the object is enabled, a coroutine keeps picking one of two eye animations at random,
 * shows it briefly, then hides the renderer for a second before the next pick.
 */
using UnityEngine;
using System.Collections;

public class DDungEye : MonoBehaviour {

    private tk2dSpriteAnimator EyeAnim;

	private bool isLoop;
	
	private void OnEnable ()
	{
		isLoop = true;
        EyeAnim = gameObject.GetComponent<tk2dSpriteAnimator>();
		StartCoroutine ("Point");
	}
	
	private IEnumerator Point ()
	{
		while (isLoop) {
			// Range with int bounds excludes the maximum, so rand is 0 or 1 with equal odds.
			int rand = Random.Range(0,2);

            renderer.enabled = true;
            if( rand == 0 )
            {
                EyeAnim.Play("Enormal0");
                yield return new WaitForSeconds(0.5f);
                renderer.enabled = false;
            }
            else if (rand == 1)
            {
                EyeAnim.Play("Enormal1");
                yield return new WaitForSeconds(1f);
                renderer.enabled = false;
            }

            yield return new WaitForSeconds(1f);
		}
	}
	private void OnDisable ()
	{
		isLoop = false;
	}
}
