/*
 * Pulses a set of stars in turn while active: each star starts at half size, then each swells to
 * 1.3 and back twice, the next starting StartTime seconds later, looping forever.
 */
using UnityEngine;
using System.Collections;

public class ItemBGAnim : MonoBehaviour {

	public GameObject[] Star;
	public float StartTime = 0.1f;
	void OnEnable()
	{
		for( int Star_C =0;Star_C< Star.Length;Star_C++ )
		{
			Star[Star_C].transform.localScale = Vector3.one*0.5f;
		}
		StartCoroutine("StarEff");
	}
	IEnumerator StarEff()
	{
		while( true )
		{
			for( int Star_C =0;Star_C< Star.Length;Star_C++ )
			{
				LeanTween.scale( Star[Star_C] , Vector3.one*1.3f , 0.2f ).setLoopPingPong().setRepeat(2);
				yield return new WaitForSeconds( StartTime );
			}
		}
	}
}
