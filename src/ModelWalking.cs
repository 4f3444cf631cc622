/*
 * Runs a runway scene and a set of short prop animations that other code triggers. Start picks a
 * random BGM clip and starts WalkingMain, which starts each Model's Walking coroutine five seconds
 * apart, then shows ClearModelCount on two digit sprites and leaves through Btn_NEXT. Each public
 * event starts a chain of LeanTween callbacks and coroutines: an actor (ghost, hammer, mouse or
 * spider) moves to a spawned prop, the prop is destroyed, and the actor moves away and is
 * deactivated. Every numbered variant owns one array slot and one prop field, so different
 * variants can overlap, but calling the same variant again before it ends replaces its stored prop
 * reference. Sounds play only while DataSave's b_SBGX is false, and every scene change goes
 * through StartLoading.
 */
using UnityEngine;
using System.Collections;
using IgaworksUnityPluginAOS;

public class ModelWalking : MonoSingleton<ModelWalking> 
{	
	public GameManager RGameSystem;
	public Model[] ModelObject;
	public GameObject ResultBoard;
	/// <summary>
	/// Shown as two decimal digits by WalkingMain and ReflashRoulette, and handed on to DataSave by
	/// Btn_NEXT; zero sends the player to Store instead of a roulette scene.
	/// </summary>
	public int ClearModelCount = 0;
	public GameObject Loading;
	public GameObject pf_RunwayParticle;

	/// <summary>
	/// Index 0 shows the ones digit and index 1 the tens digit, each set by looking up a sprite
	/// named after the digit followed by "b", so values above 99 ask for a tens sprite past "9b".
	/// </summary>
	public tk2dSprite[] RouletteCount;
	public Transform tRecyclerParents;
	public AudioClip[] BGM;
	/// <summary>
	/// EnumRunwayEnd ends the runway early only when this equals exactly 10.
	/// </summary>
	public int WalkingModelCount = 0;

	public GameObject Spider;
	public GameObject Spider2;
	/// <summary>
	/// Read as integer board indices (truncated, so 2.7 becomes 2) by Spider2Event4, which sends
	/// the second spider to this cell.
	/// </summary>
	public Vector2 Spider1Pos;
	/// <summary>
	/// Read as integer board indices by SpiderEvent4, which sends the first spider to this cell.
	/// </summary>
	public Vector2 Spider2Pos;

	private GameObject pf_Cheese;
	private GameObject pf_Cheese1;
	private GameObject pf_Cheese2;
	private GameObject pf_Cheese3;
	private GameObject pf_Cheese4;

	private GameObject pf_Christmas;
	private GameObject pf_Christmas1;
	private GameObject pf_Christmas2;
	private GameObject pf_Christmas3;
	private GameObject pf_Christmas4;

	public GameObject mouse;
	public GameObject MouseEatEff;
	public GameObject MouseRunEff;
	/// <summary>
	/// The five pumpkin variants use slots 0 to 4, so this needs at least five entries, each with
	/// an AudioSource.
	/// </summary>
	public GameObject[] Ghost;
	/// <summary>
	/// Used like Ghost by the five wreath variants: slots 0 to 4, each with an AudioSource.
	/// </summary>
	public GameObject[] hammer;
	private GameObject pf_OriCheese;
	private AsyncOperation async;
	/// <summary>
	/// Progress through ModelObject for WalkingMain; as a field it is never reset, so a second
	/// WalkingMain would not restart models already started.
	/// </summary>
	private int i;
	/// <summary>
	/// Spawns a pumpkin at depth 59 and flies Ghost[0] along a four-point LeanTween path from x 25
	/// at a random height k in -15..14 to (posX+1.3, posY+0.7). With posX=0, posY=0, k=6 the middle
	/// points are (7.9, 1.77) and (9.3, 5.3) and the end is (1.3, 0.7). When the path ends,
	/// CheeseEvent2 continues the chain.
	/// </summary>
	public void CheeseEvent(float posX, float posY)
	{
		Ghost[0].SetActive(true);
		pf_Cheese = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			pf_Cheese.audio.Play();
			Ghost[0].audio.Play();
		}
		int k = Random.Range (-15, 15);
		Ghost[0].transform.position = new Vector3(25f, k, 56.5f);
		LeanTween.moveLocal(Ghost[0], new Vector3[4]{Ghost[0].transform.position,new Vector3((25f - (posX + 1.3f)) / 3, (k - (posY + 0.7f)) / 3, 56.5f),new Vector3(posX + 9.3f, k - (posY + 0.7f), 56.5f),new Vector3(posX + 1.3f, posY + 0.7f, 56.5f)}, 1f).setOnComplete(CheeseEvent2);
	}
	/// <summary>
	/// Cancels any tween still on the ghost before the pause; the coroutine is started by name, so
	/// renaming CheeseEvent3 breaks this only at run time.
	/// </summary>
	void CheeseEvent2()
	{
		LeanTween.cancel(Ghost[0]);
		StartCoroutine("CheeseEvent3");
	}
	/// <summary>
	/// The half-second wait keeps the ghost over the pumpkin before it is destroyed; the ghost then
	/// slides to local x -25 in one second and CheeseEventEnd hides it, about 2.5 seconds after
	/// CheeseEvent.
	/// </summary>
	IEnumerator CheeseEvent3()
	{
		yield return new WaitForSeconds(0.5f); 
		Destroy(pf_Cheese);
		LeanTween.moveLocalX(Ghost[0], -25, 1f).setOnComplete(CheeseEventEnd);
	}

	void CheeseEventEnd()
	{
		Ghost[0].SetActive(false);
	}
	/// <summary>
	/// Same chain as CheeseEvent on Ghost[1]; the variants differ only in depth and path shape
	/// (depth 57.5, divisor 4, third point at posX+2.3 here), which keeps overlapping ghosts on
	/// separate layers.
	/// </summary>
	public void Cheese1Event(float posX, float posY)
	{
		Ghost[1].SetActive(true);
		pf_Cheese1 = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			pf_Cheese1.audio.Play();
			Ghost[1].audio.Play();
		}
		int k = Random.Range (-15, 15);
		Ghost[1].transform.position = new Vector3(25f, k, 57.5f);
		LeanTween.moveLocal(Ghost[1], new Vector3[4]{Ghost[1].transform.position,new Vector3((25f - (posX + 1.3f)) / 4, (k - (posY + 0.7f)) / 4, 57.5f),new Vector3(posX + 2.3f, k - (posY + 0.7f), 57.5f),new Vector3(posX + 1.3f, posY + 0.7f, 57.5f)}, 1f).setOnComplete(Cheese1Event2);
	}
	void Cheese1Event2()
	{
		LeanTween.cancel(Ghost[1]);
		StartCoroutine("Cheese1Event3");
	}
	IEnumerator Cheese1Event3()
	{
		yield return new WaitForSeconds(0.5f); 
		Destroy(pf_Cheese1);
		LeanTween.moveLocalX(Ghost[1], -25, 1f).setOnComplete(Cheese1EventEnd);
	}
	
	void Cheese1EventEnd()
	{
		Ghost[1].SetActive(false);
	}
	/// <summary>
	/// Ghost[2] variant: depth 57, divisor 2, third point at posX+5.3.
	/// </summary>
	public void Cheese2Event(float posX, float posY)
	{
		Ghost[2].SetActive(true);
		pf_Cheese2 = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			pf_Cheese2.audio.Play();
			Ghost[2].audio.Play();
		}
		int k = Random.Range (-15, 15);
		Ghost[2].transform.position = new Vector3(25f, k, 57f);
		LeanTween.moveLocal(Ghost[2], new Vector3[4]{Ghost[2].transform.position,new Vector3((25f - (posX + 1.3f)) / 2, (k - (posY + 0.7f)) / 2, 57f),new Vector3(posX + 5.3f, k - (posY + 0.7f), 57f),new Vector3(posX + 1.3f, posY + 0.7f, 57f)}, 1f).setOnComplete(Cheese2Event2);
	}
	void Cheese2Event2()
	{
		LeanTween.cancel(Ghost[2]);
		StartCoroutine("Cheese2Event3");
	}
	IEnumerator Cheese2Event3()
	{
		yield return new WaitForSeconds(0.5f); 
		Destroy(pf_Cheese2);
		LeanTween.moveLocalX(Ghost[2], -25, 1f).setOnComplete(Cheese2EventEnd);
	}
	
	void Cheese2EventEnd()
	{
		Ghost[2].SetActive(false);
	}
	/// <summary>
	/// Ghost[3] variant: depth 58, divisor 3, third point at posX+4.3.
	/// </summary>
	public void Cheese3Event(float posX, float posY)
	{
		Ghost[3].SetActive(true);
		pf_Cheese3 = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			pf_Cheese3.audio.Play();
			Ghost[3].audio.Play();
		}
		int k = Random.Range (-15, 15);
		Ghost[3].transform.position = new Vector3(25f, k, 58f);
		LeanTween.moveLocal(Ghost[3], new Vector3[4]{Ghost[3].transform.position,new Vector3((25f - (posX + 1.3f)) / 3, (k - (posY + 0.7f)) / 3, 58f),new Vector3(posX + 4.3f, k - (posY + 0.7f), 58f),new Vector3(posX + 1.3f, posY + 0.7f, 58f)}, 1f).setOnComplete(Cheese3Event2);
	}
	void Cheese3Event2()
	{
		LeanTween.cancel(Ghost[3]);
		StartCoroutine("Cheese3Event3");
	}
	IEnumerator Cheese3Event3()
	{
		yield return new WaitForSeconds(0.5f); 
		Destroy(pf_Cheese3);
		LeanTween.moveLocalX(Ghost[3], -25, 1f).setOnComplete(Cheese3EventEnd);
	}
	
	void Cheese3EventEnd()
	{
		Ghost[3].SetActive(false);
	}
	/// <summary>
	/// Ghost[4] variant: depth 56, divisor 2, third point at posX+7.3.
	/// </summary>
	public void Cheese4Event(float posX, float posY)
	{
		Ghost[4].SetActive(true);
		pf_Cheese4 = Instantiate(Resources.Load("Pumpkin"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			pf_Cheese4.audio.Play();
			Ghost[4].audio.Play();
		}
		int k = Random.Range (-15, 15);
		Ghost[4].transform.position = new Vector3(25f, k, 56f);
		LeanTween.moveLocal(Ghost[4], new Vector3[4]{Ghost[4].transform.position,new Vector3((25f - (posX + 1.3f)) / 2, (k - (posY + 0.7f)) / 2, 56f),new Vector3(posX + 7.3f, k - (posY + 0.7f), 56f),new Vector3(posX + 1.3f, posY + 0.7f, 56f)}, 1f).setOnComplete(Cheese4Event2);
	}
	void Cheese4Event2()
	{
		LeanTween.cancel(Ghost[4]);
		StartCoroutine("Cheese4Event3");
	}
	IEnumerator Cheese4Event3()
	{
		yield return new WaitForSeconds(0.5f); 
		Destroy(pf_Cheese4);
		LeanTween.moveLocalX(Ghost[4], -25, 1f).setOnComplete(Cheese4EventEnd);
	}
	
	void Cheese4EventEnd()
	{
		Ghost[4].SetActive(false);
	}





	/// <summary>
	/// Same path layout as CheeseEvent but with a wreath and hammer[0]; the hammer also spins 720
	/// degrees about the view axis during its one-second flight and ends at (posX+3.3, posY-0.3),
	/// offset from the ghost's target.
	/// </summary>
	public void ChristmasEvent(float posX, float posY)
	{
		hammer[0].SetActive(true);
		pf_Christmas = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			pf_Christmas.audio.Play();
			hammer[0].audio.Play();
		}
		int k = Random.Range (-15, 15);
		hammer[0].transform.position = new Vector3(25f, k, 56.5f);
		LeanTween.rotateAround(hammer[0],Vector3.forward , 720, 1);
		LeanTween.moveLocal(hammer[0], new Vector3[4]{hammer[0].transform.position,new Vector3((25f - (posX + 1.3f)) / 3, (k - (posY + 0.7f)) / 3, 56.5f),new Vector3(posX + 9.3f, k - (posY + 0.7f), 56.5f),new Vector3(posX + 3.3f, posY - 0.3f, 56.5f)}, 1f).setOnComplete(ChristmasEvent2);
	}
	/// <summary>
	/// Cancelling stops both the spin and the path; the rotation is then reset to identity so the
	/// swing in ChristmasEvent3 starts from the upright pose.
	/// </summary>
	void ChristmasEvent2()
	{
		LeanTween.cancel(hammer[0]);
		hammer[0].transform.localRotation = Quaternion.identity;
		StartCoroutine("ChristmasEvent3");
	}
	/// <summary>
	/// Swings to -120 degrees in 0.3 s and back (ping-pong, two loops); the sound is played at 0.3
	/// s to match the strike, and the wreath is destroyed at 0.5 s before the hammer leaves.
	/// </summary>
	IEnumerator ChristmasEvent3()
	{
		LeanTween.rotateZ(hammer[0], -120f, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeSpring);
		yield return new WaitForSeconds(0.3f);
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			hammer[0].audio.Play();
		}
		yield return new WaitForSeconds (0.2f);
		Destroy(pf_Christmas);
		LeanTween.moveLocalX(hammer[0], -25, 1f).setOnComplete(ChristmasEventEnd);
	}
	
	void ChristmasEventEnd()
	{
		hammer[0].SetActive(false);
	}
	/// <summary>
	/// hammer[1] variant of ChristmasEvent: depth 57.5, divisor 4, third point at posX+2.3.
	/// </summary>
	public void Christmas1Event(float posX, float posY)
	{
		hammer[1].SetActive(true);
		pf_Christmas1 = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			pf_Christmas1.audio.Play();
			hammer[1].audio.Play();
		}
		int k = Random.Range (-15, 15);
		hammer[1].transform.position = new Vector3(25f, k, 57.5f);
		LeanTween.rotateAround(hammer[1],Vector3.forward , 720, 1);
		LeanTween.moveLocal(hammer[1], new Vector3[4]{hammer[1].transform.position,new Vector3((25f - (posX + 1.3f)) / 4, (k - (posY + 0.7f)) / 4, 57.5f),new Vector3(posX + 2.3f, k - (posY + 0.7f), 57.5f),new Vector3(posX + 3.3f, posY - 0.3f, 57.5f)}, 1f).setOnComplete(Christmas1Event2);
	}
	void Christmas1Event2()
	{
		LeanTween.cancel(hammer[1]);
		hammer[1].transform.localRotation = Quaternion.identity;
		StartCoroutine("Christmas1Event3");
	}
	IEnumerator Christmas1Event3()
	{
		LeanTween.rotateZ(hammer[1], -120f, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeSpring);
		yield return new WaitForSeconds(0.3f);
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			hammer[1].audio.Play();
		}
		yield return new WaitForSeconds (0.2f);
		Destroy(pf_Christmas1);
		LeanTween.moveLocalX(hammer[1], -25, 1f).setOnComplete(Christmas1EventEnd);
	}
	
	void Christmas1EventEnd()
	{
		hammer[1].SetActive(false);
	}
	/// <summary>
	/// hammer[2] variant: depth 57, divisor 2, third point at posX+5.3.
	/// </summary>
	public void Christmas2Event(float posX, float posY)
	{
		hammer[2].SetActive(true);
		pf_Christmas2 = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			pf_Christmas2.audio.Play();
			hammer[2].audio.Play();
		}
		int k = Random.Range (-15, 15);
		hammer[2].transform.position = new Vector3(25f, k, 57f);
		LeanTween.rotateAround(hammer[2],Vector3.forward , 720, 1);
		LeanTween.moveLocal(hammer[2], new Vector3[4]{hammer[2].transform.position,new Vector3((25f - (posX + 1.3f)) / 2, (k - (posY + 0.7f)) / 2, 57f),new Vector3(posX + 5.3f, k - (posY + 0.7f), 57f),new Vector3(posX + 3.3f, posY - 0.3f, 57f)}, 1f).setOnComplete(Christmas2Event2);
	}
	void Christmas2Event2()
	{
		LeanTween.cancel(hammer[2]);
		hammer[2].transform.localRotation = Quaternion.identity;
		StartCoroutine("Christmas2Event3");
	}
	IEnumerator Christmas2Event3()
	{
		LeanTween.rotateZ(hammer[2], -120f, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeSpring);
		yield return new WaitForSeconds(0.3f);
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			hammer[2].audio.Play();
		}
		yield return new WaitForSeconds (0.2f);
		Destroy(pf_Christmas2);
		LeanTween.moveLocalX(hammer[2], -25, 1f).setOnComplete(Christmas2EventEnd);
	}
	
	void Christmas2EventEnd()
	{
		hammer[2].SetActive(false);
	}
	/// <summary>
	/// hammer[3] variant: depth 58, divisor 3, third point at posX+4.3.
	/// </summary>
	public void Christmas3Event(float posX, float posY)
	{
		hammer[3].SetActive(true);
		pf_Christmas3 = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			pf_Christmas3.audio.Play();
			hammer[3].audio.Play();
		}
		int k = Random.Range (-15, 15);
		hammer[3].transform.position = new Vector3(25f, k, 58f);
		LeanTween.rotateAround(hammer[3],Vector3.forward , 720, 1);
		LeanTween.moveLocal(hammer[3], new Vector3[4]{hammer[3].transform.position,new Vector3((25f - (posX + 1.3f)) / 3, (k - (posY + 0.7f)) / 3, 58f),new Vector3(posX + 4.3f, k - (posY + 0.7f), 58f),new Vector3(posX + 3.3f, posY - 0.3f, 58f)}, 1f).setOnComplete(Christmas3Event2);
	}
	void Christmas3Event2()
	{
		LeanTween.cancel(hammer[3]);
		hammer[3].transform.localRotation = Quaternion.identity;
		StartCoroutine("Christmas3Event3");
	}
	IEnumerator Christmas3Event3()
	{
		LeanTween.rotateZ(hammer[3], -120f, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeSpring);
		yield return new WaitForSeconds(0.3f);
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			hammer[3].audio.Play();
		}
		yield return new WaitForSeconds (0.2f);
		Destroy(pf_Christmas3);
		LeanTween.moveLocalX(hammer[3], -25, 1f).setOnComplete(Christmas3EventEnd);
	}
	
	void Christmas3EventEnd()
	{
		hammer[3].SetActive(false);
	}
	/// <summary>
	/// hammer[4] variant: depth 56, divisor 2, third point at posX+7.3.
	/// </summary>
	public void Christmas4Event(float posX, float posY)
	{
		hammer[4].SetActive(true);
		pf_Christmas4 = Instantiate(Resources.Load("wreath"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			pf_Christmas4.audio.Play();
			hammer[4].audio.Play();
		}
		int k = Random.Range (-15, 15);
		hammer[4].transform.position = new Vector3(25f, k, 56f);
		LeanTween.rotateAround(hammer[4],Vector3.forward , 720, 1);
		LeanTween.moveLocal(hammer[4], new Vector3[4]{hammer[4].transform.position,new Vector3((25f - (posX + 1.3f)) / 2, (k - (posY + 0.7f)) / 2, 56f),new Vector3(posX + 7.3f, k - (posY + 0.7f), 56f),new Vector3(posX + 3.3f, posY - 0.3f, 56f)}, 1f).setOnComplete(Christmas4Event2);
	}
	void Christmas4Event2()
	{
		LeanTween.cancel(hammer[4]);
		hammer[4].transform.localRotation = Quaternion.identity;
		StartCoroutine("Christmas4Event3");
	}
	IEnumerator Christmas4Event3()
	{
		LeanTween.rotateZ(hammer[4], -120f, 0.3f).setLoopPingPong().setLoopCount(2).setEase(LeanTweenType.easeSpring);
		yield return new WaitForSeconds(0.3f);
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			hammer[4].audio.Play();
		}
		yield return new WaitForSeconds (0.2f);
		Destroy(pf_Christmas4);
		LeanTween.moveLocalX(hammer[4], -25, 1f).setOnComplete(Christmas4EventEnd);
	}
	
	void Christmas4EventEnd()
	{
		hammer[4].SetActive(false);
	}






	
	/// <summary>
	/// Unlike the ghost and hammer, the mouse moves only along x, entering at x 25 at the fixed
	/// height posY+0.7 and depth 60, and needs "Move" and "Eat" animation clips.
	/// </summary>
	public void OriCheeseEvent(float posX, float posY)
	{
		mouse.SetActive(true);
		pf_OriCheese = Instantiate(Resources.Load("Cheese"), new Vector3(posX, posY, 59f), Quaternion.identity) as GameObject;
		mouse.GetComponent<tk2dSpriteAnimator>().Play("Move");
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			pf_OriCheese.audio.Play();
			mouse.audio.Play();
		}
		mouse.transform.position = new Vector3(25f, posY + 0.7f, 60f);
		LeanTween.moveLocalX(mouse, posX + 1.3f, 1f).setOnComplete(OriCheeseEvent2);
	}
	/// <summary>
	/// Swaps the running effect for the eating effect while the mouse stops at the cheese.
	/// </summary>
	void OriCheeseEvent2()
	{
		LeanTween.cancel(mouse);
		MouseRunEff.SetActive(false);
		mouse.GetComponent<tk2dSpriteAnimator>().Play("Eat");
		MouseEatEff.SetActive(true);
		StartCoroutine("OriCheeseEvent3");
	}
	/// <summary>
	/// Reverses the swap from OriCheeseEvent2 after half a second so the mouse leaves running.
	/// </summary>
	IEnumerator OriCheeseEvent3()
	{
		yield return new WaitForSeconds(0.5f); 
		Destroy(pf_OriCheese);
		MouseEatEff.SetActive(false);
		mouse.GetComponent<tk2dSpriteAnimator>().Play("Move");
		MouseRunEff.SetActive(true);
		LeanTween.moveLocalX(mouse, -25, 1f).setOnComplete(OriCheeseEventEnd);
	}
	
	void OriCheeseEventEnd()
	{
		mouse.SetActive(false);
	}

	/// <summary>
	/// SpiderPos is a world position here, unlike the board indices in Spider1Pos and Spider2Pos.
	/// Cancelling first lets a repeat call restart the drop; the spider falls from y 25 to
	/// SpiderPos.y+2 in 0.5 s, then SpiderEvent2 plays "up" and the chain stops.
	/// </summary>
	public void SpiderEvent(Vector2 SpiderPos)
	{
		LeanTween.cancel(Spider);
		Spider.SetActive(true);
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			Spider.audio.Play();
		}
		Spider.GetComponent<tk2dSpriteAnimator>().Play("down");
		Spider.transform.position = new Vector3(SpiderPos.x, 25f, 60f);
		LeanTween.moveY(Spider, SpiderPos.y + 2, 0.5f).setEase(LeanTweenType.easeOutQuad).setOnComplete(SpiderEvent2);

	}
	public void SpiderEvent2()
	{
		Spider.GetComponent<tk2dSpriteAnimator>().Play("up");
	}
	/// <summary>
	/// Nothing in this class calls this; the spider's chain continues only when it is called from
	/// elsewhere. It lifts the spider to y 16, then SpiderEvent4 takes over.
	/// </summary>
	public void SpiderEvent3()
	{
		LeanTween.moveY(Spider, 16f, 0.5f).setOnComplete(SpiderEvent4);
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			Spider.audio.Play();
		}
	}
	/// <summary>
	/// Slides to the x of board cell Spider2Pos over 0.5 s, then after a 0.5 s delay drops to two
	/// units above that cell; the invoked sound is timed to the start of the drop.
	/// </summary>
	void SpiderEvent4()
	{
		LeanTween.moveX(Spider, RGameSystem.board[(int)Spider2Pos.x, (int)Spider2Pos.y].position.x, 0.5f);
		Invoke("Spider1Sound", 0.5f);
		LeanTween.moveY(Spider, RGameSystem.board[(int)Spider2Pos.x, (int)Spider2Pos.y].position.y+2, 0.5f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f).setOnComplete(SpiderEvent5);
	}
	/// <summary>
	/// Destroys every child not named "spiderweb", skipping the loop when exactly one child exists;
	/// Unity defers Destroy to the end of the frame, so childCount and the indices stay fixed
	/// during the loop.
	/// </summary>
	void SpiderEvent5()
	{
		if(Spider.transform.childCount != 1)
		{
			for(int i=0; i<Spider.transform.childCount; i++)
			{
				if(Spider.transform.GetChild(i).name != "spiderweb")
				{
					Destroy(Spider.transform.GetChild(i).gameObject);
				}
			}
		}
		Spider.GetComponent<tk2dSpriteAnimator>().Play("down");
		// Rises back to y 25 after a 0.4 s pause, with the sound invoked at the same moment, then
		// SpiderEventEnd hides it.
		LeanTween.moveY(Spider, 25f, 0.5f).setDelay(0.4f).setOnComplete(SpiderEventEnd);
		Invoke("Spider1Sound", 0.4f);
	}
	void SpiderEventEnd()
	{
		Spider.SetActive(false);
	}



	/// <summary>
	/// Same drop as SpiderEvent for the second spider, but without the initial cancel; this
	/// parameter hides the Spider2Pos field, which this method leaves unchanged.
	/// </summary>
	public void Spider2Event(Vector2 Spider2Pos)
	{
		Spider2.SetActive(true);
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			Spider2.audio.Play();
		}
		Spider2.GetComponent<tk2dSpriteAnimator>().Play("down");
		Spider2.transform.position = new Vector3(Spider2Pos.x, 25f, 60f);
		LeanTween.moveY(Spider2, Spider2Pos.y + 2, 0.5f).setEase(LeanTweenType.easeOutQuad).setOnComplete(Spider2Event2);
		
	}
	public void Spider2Event2()
	{
		Spider2.GetComponent<tk2dSpriteAnimator>().Play("up");
	}
	public void Spider2Event3()
	{
		LeanTween.moveY(Spider2, 16f, 0.5f).setOnComplete(Spider2Event4);
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			Spider2.audio.Play();
		}
	}
	/// <summary>
	/// Mirror of SpiderEvent4: the second spider goes to cell Spider1Pos, so the two spiders swap
	/// cells.
	/// </summary>
	void Spider2Event4()
	{
		LeanTween.moveX(Spider2, RGameSystem.board[(int)Spider1Pos.x, (int)Spider1Pos.y].position.x, 0.5f);
		Invoke("Spider2Sound", 0.5f);
		LeanTween.moveY(Spider2, RGameSystem.board[(int)Spider1Pos.x, (int)Spider1Pos.y].position.y+2, 0.5f).setEase(LeanTweenType.easeOutQuad).setDelay(0.5f).setOnComplete(Spider2Event5);
	}

	
	void Spider2Event5()
	{
		if(Spider2.transform.childCount != 1)
		{
			for(int i=0; i<Spider2.transform.childCount; i++)
			{
				if(Spider2.transform.GetChild(i).name != "spiderweb")
				{
					Destroy(Spider2.transform.GetChild(i).gameObject);
				}
			}
		}
		Spider2.GetComponent<tk2dSpriteAnimator>().Play("down");
		LeanTween.moveY(Spider2, 25f, 0.5f).setDelay(0.4f).setOnComplete(Spider2EventEnd);
		Invoke("Spider2Sound", 0.4f);
	}
	void Spider1Sound()
	{
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			Spider.audio.Play();
		}
	}
	void Spider2Sound()
	{
		if(!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			Spider2.audio.Play();
		}
	}
	void Spider2EventEnd()
	{
		Spider2.SetActive(false);
	}

	
	void Awake ()
	{
		// Sets the time scale back to normal on entry so the tweens and waits below run at full
		// speed.
		Time.timeScale = 1;
		Adbrix.firstTimeExperience ("RunwayScene");
		Adbrix.retention ("RunwayScene");
		MonoSingleton<GoogleAnalytics>.inst.googleAnalytics.LogScreen("RunwayScene");
		MonoSingleton<GoogleAnalytics>.inst.googleAnalytics.LogTiming(new TimingHitBuilder().SetTimingCategory("RunwayScene"));
	}
	/// <summary>
	/// Resets the time scale before loading Store, the same destination as Btn_NEXT with no clears.
	/// </summary>
	void ListBtn()
	{
		Time.timeScale = 1;
		StartCoroutine("StartLoading", "Store");
	}
	
	void Start ()
	{
		// BGM must hold at least one clip, since the integer Random.Range returns 0..Length-1 and
		// indexes it directly.
		MonoSingleton<LevelManager>.inst.GameType = "InvalidGameType";
		audio.clip = BGM[(int)Random.Range(0, BGM.Length)];
		audio.Play();
		StartCoroutine("WalkingMain");
	}
	/// <summary>
	/// With N models the last starts at 5(N-1) s and the loop ends at 5N s; after 12 more seconds
	/// the digits are refreshed and one second later Btn_NEXT runs, so ten models leave at about 63
	/// s unless EnumRunwayEnd stops this first.
	/// </summary>
	IEnumerator WalkingMain ()
	{
		while(i < ModelObject.Length)
		{
			ModelObject[i].StartCoroutine("Walking");
			yield return new WaitForSeconds(5f);
			i++;
		}
		if(i == ModelObject.Length)
		{
			yield return new WaitForSeconds(12f);
			RouletteCount[0].spriteId = RouletteCount[0].GetSpriteIdByName((ClearModelCount % 10) + "b");
			RouletteCount[1].spriteId = RouletteCount[1].GetSpriteIdByName((ClearModelCount / 10) + "b");
			yield return new WaitForSeconds(1);
			Btn_NEXT();
		}
	}
	
	/// <summary>
	/// At exactly 10 both digits pulse, since the tens digit changes from 0 to 1; otherwise only
	/// the ones digit pulses. Each pulse scales to double size over 0.2 s and back, and OriScale
	/// restores the size. For example 7 shows "7b" and "0b", and 10 shows "0b" and "1b".
	/// </summary>
	public void ReflashRoulette()
	{
		if (ClearModelCount == 10)
		{
			LeanTween.scale(RouletteCount[1].gameObject, Vector3.one * 2, 0.2f).setRepeat(2).setLoopPingPong();
			LeanTween.scale(RouletteCount[0].gameObject, Vector3.one * 2, 0.2f).setRepeat(2).setLoopPingPong().setOnComplete(OriScale);
		}
		else
		{
			LeanTween.scale(RouletteCount[0].gameObject, Vector3.one * 2, 0.2f).setRepeat(2).setLoopPingPong().setOnComplete(OriScale);

		}
		RouletteCount[0].spriteId = RouletteCount[0].GetSpriteIdByName((ClearModelCount % 10) + "b");
		RouletteCount[1].spriteId = RouletteCount[1].GetSpriteIdByName((ClearModelCount / 10) + "b");
	}
	/// <summary>
	/// Restores every digit sprite, including one that did not pulse.
	/// </summary>
	void OriScale()
	{
		for(int i=0; i<RouletteCount.Length; i++)
			RouletteCount[i].transform.localScale = Vector3.one;
	}
	
	/// <summary>
	/// Offers the item to each model in array order and stops at the first that accepts it, so one
	/// item counts for at most one model.
	/// </summary>
	public void MissionMatch (int item)
	{
		foreach(Model child in ModelObject)
		{
			if(child.MissionCountDown(item))
			{
				break;
			}
		}
	}

	/// <summary>
	/// With no clears the scene goes to Store; otherwise the count is stored and SpecialRoulette is
	/// chosen once, clearing its flag, else Roulette.
	/// </summary>
	void Btn_NEXT()
	{
		if(ClearModelCount == 0)
		{
			StartCoroutine("StartLoading", "Store");
		}
		else
		{
			MonoSingleton<DataSave>.inst.RouletteCount = ClearModelCount;	//룰렛에게 숫자를 전달해주려고 만든 말도 안 되는 변수
			if(MonoSingleton<DataSave>.inst.b_SpecialRunway)
			{
				StartCoroutine("StartLoading", "SpecialRoulette");
				MonoSingleton<DataSave>.inst.b_SpecialRunway = false;
			}
			else
			{
				StartCoroutine("StartLoading", "Roulette");
			}
		}
	}
	public void RunwayEnd()
	{
		StartCoroutine("EnumRunwayEnd");
	}
	/// <summary>
	/// Runs only once ten models have walked and no load is in progress. Stopping WalkingMain by
	/// name works because it was started by name, and it keeps WalkingMain's own Btn_NEXT from
	/// starting a second load.
	/// </summary>
	IEnumerator EnumRunwayEnd()
	{
		if(WalkingModelCount == 10 && !Loading.activeSelf)
		{
			StopCoroutine("WalkingMain");
			yield return new WaitForSeconds(0.5f);
			Btn_NEXT();
		}
	}
	/// <summary>
	/// Shows Loading at once, frees memory before the next scene, and waits half a second so the
	/// loading screen is drawn before the asynchronous load begins.
	/// </summary>
	IEnumerator StartLoading(string SceneName)
	{
		Loading.SetActive(true);
		System.GC.Collect();
		Resources.UnloadUnusedAssets();
		
		yield return new WaitForSeconds(0.5f);
		async = Application.LoadLevelAsync(SceneName);
		yield return async;   
		
	}
}
