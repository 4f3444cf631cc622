/*
 * Plays the last clip in BirdType, waits one to two seconds, then plays one randomly chosen clip
 * once and stops.
 */
using UnityEngine;
using System.Collections;

public class BirdAnim : MonoBehaviour {

	public AnimationClip[] BirdType;

	private Animator mAnimator;

	// Use this for initialization
	private void Start () 
	{
		mAnimator = this.gameObject.GetComponent<Animator>();
		StartCoroutine("BirdInit");
	}

	private IEnumerator BirdInit()
	{
		mAnimator.Play( BirdType[ BirdType.Length - 1].name );
		yield return new WaitForSeconds(Random.Range(1f, 2f));

		// Integer Range excludes its maximum, so the last clip is never picked here.
		int Rand = Random.Range ( 0, BirdType.Length - 1);
		
		mAnimator.Play( BirdType[ Rand].name );
		yield return new WaitForSeconds(BirdType[ Rand].length);		
	}
}
