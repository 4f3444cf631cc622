/*
 * Runs a two-step move tutorial: on enable it slides in a text board and starts a coroutine that
 * shows Level1 with a sideways-bouncing hand, waits for the first move, swaps to Level2 with a
 * vertical hand, waits for the second move, then deactivates its own object. Progress is polled
 * every 0.3 seconds from the moves counter read through GameManager1.
 */
using UnityEngine;
using System.Collections;

public class GameRoleTuto : MonoBehaviour {

	public GameObject TextBoard;

	public	SysFontText TutoText;
	public GameObject TutoHand;

	/// <summary>
	/// Phase of the Tuto coroutine: 0 before it starts, 1 while waiting for the first move, 2 while
	/// waiting for the second.
	/// </summary>
	int TutoState;

	void OnEnable()
	{
		TutoState = 0;
		TutoHand = transform.FindChild("Hand").gameObject;
		TextBoard = transform.FindChild("TextBoard").gameObject;
		LeanTween.moveLocalY( TextBoard, 8, 0.5f ).setUseEstimatedTime( true );
		TutoText = TextBoard.transform.FindChild("TEXT/TEXT").GetComponent< SysFontText >();
		StartCoroutine("Tuto");
	}
	IEnumerator Tuto()
	{
        transform.FindChild("Level1").transform.localScale = Vector3.one;
        TutoHand.transform.localPosition = new Vector3(5.5f, -5f, -11f);
        TutoText.Text = BraroRa.Lang.Get("GAMEROLE_INFO");
		// The hand bounces between x 5.5 and 2.5 until it is cancelled.
		LeanTween.moveLocalX( TutoHand, 2.5f, 0.5f ).setLoopType( LeanTweenType.easeInSine ).setLoopPingPong(); 
		TutoState = 1;
		while( TutoState == 1 )
		{
            if (MonoSingleton<GameManager1>.inst.gm.moves == 1)
            {
                transform.FindChild("Level1").transform.localScale = Vector3.zero;
                LeanTween.cancel(TutoHand);
				transform.FindChild("Level2").transform.localScale = Vector3.one;
                TutoHand.transform.localPosition = new Vector3(0f, -5f, -11f);
				TutoText.Text = BraroRa.Lang.Get("GAMEROLE_INFO");
                LeanTween.moveLocalY(TutoHand, -8, 0.5f).setLoopType(LeanTweenType.easeInSine).setLoopPingPong(); 
				TutoState = 2;
			}
			yield return new WaitForSeconds(0.3f);
		} 
		while( TutoState == 2 )
		{
            if (MonoSingleton<GameManager1>.inst.gm.moves == 2)
            {
                LeanTween.cancel(TutoHand);
				transform.FindChild("Level2").transform.localScale = Vector3.zero;
				break;
			}
			yield return new WaitForSeconds(0.3f);
		} 
        gameObject.SetActive(false);
	}
}
