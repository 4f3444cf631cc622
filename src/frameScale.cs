/*
 * Each frame, sets this object's scale from its sprite animator's current frame, pulsing on frames
 * five to eight and unit scale otherwise.
 */
using UnityEngine;

public class frameScale : MonoBehaviour {

	private tk2dSpriteAnimator StartEff;

	// Use this for initialization
	void OnEnable () 
	{
		StartEff = this.gameObject.GetComponent<tk2dSpriteAnimator>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Frames 5 to 8 give scales 1.5, 2, 1.5, 1.2, a rise then fall.
		if( StartEff.CurrentFrame == 5 )
		{
			StartEff.transform.localScale = Vector3.one * 1.5f;
		}
		else if( StartEff.CurrentFrame == 6 )
		{
			StartEff.transform.localScale = Vector3.one * 2;
		}
		else if( StartEff.CurrentFrame == 7 )
		{
			StartEff.transform.localScale = Vector3.one * 1.5f;
		}
		else if( StartEff.CurrentFrame == 8 )
		{
			StartEff.transform.localScale = Vector3.one * 1.2f;
		}
		else
		{
			StartEff.transform.localScale = Vector3.one;
		}
	}
}
