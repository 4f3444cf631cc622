/*
 * Blinks an eye sprite at random: it waits 0.5 to 5 s, shows the renderer and plays the animator
 * for 0.3 s, then hides it, repeating until disabled.
 */
using System.Collections;
using UnityEngine;

public class blockAnim : MonoBehaviour
{
	public Renderer r_eye;

	private tk2dSpriteAnimator eye;

	private void Start()
	{
	}

	private void OnEnable()
	{
		eye = r_eye.GetComponent<tk2dSpriteAnimator>();
		// Started by name so that OnDisable can stop it by the same name.
		StartCoroutine("AnimOn");
	}

	private void OnDisable()
	{
		StopCoroutine("AnimOn");
	}

	private IEnumerator AnimOn()
	{
		while (true)
		{
			yield return new WaitForSeconds(Random.Range(0.5f, 5f));
			r_eye.renderer.enabled = true;
			eye.Play();
			yield return new WaitForSeconds(0.3f);
			r_eye.renderer.enabled = false;
		}
	}
}
