/*
 * While enabled, waits a random one to four seconds, then restarts every animator in OEYE,
 * repeating forever.
 */
using UnityEngine;
using System.Collections;

public class OEyePlay : MonoBehaviour {

	public tk2dSpriteAnimator[] OEYE;

	// Use this for initialization
	void OnEnable () 
	{
		StartCoroutine( "OeyePlaying" );	
	}
	
	void OnDisable() 
	{
		// The loop was started by name, so it must be stopped by name.
		StopCoroutine( "OeyePlaying" );	
	}	
	
	private IEnumerator OeyePlaying()
	{
		while( true )
		{
			yield return new WaitForSeconds( Random.Range( 1f, 4f ) );

			for(int i=0; i<OEYE.Length; i++)
			{
				OEYE[i].Play();
			}
		}
	}
}
