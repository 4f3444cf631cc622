/*
 * Drives one runway model. Start picks a random piece type and target count and draws them on the
 * mission board. Walking, a coroutine, moves the model left, runs the eye loop, and shows, mirrors
 * and then hides the board on a timer. While the board is active, MissionCountDown takes each
 * delivered piece type, counts down on a match and redraws the digits. At zero it starts
 * MissionClear, which hides the board, refreshes the shared roulette and sends the model off
 * quickly. A finished walk calls WalkingPlus on the shared ModelWalking instance.
 */
using UnityEngine;
using System.Collections;

public class Model : MonoBehaviour {

	public GameObject MissionBoard;
	public int MissionCount;
	/// <summary>
	/// Index into the active piece skins, compared against item in MissionCountDown.
	/// </summary>
	int ObjectNum;
	
	public tk2dSprite MissionObject;
	public tk2dSprite[] MissionNumSprite;
	public tk2dSpriteAnimator Eye;
	public tk2dSpriteAnimator mouth;
	public GameObject Head;
	public GameObject ModelObject;
	
	public AudioClip missionAudio;
	
	void Start () {
		// Integer Random.Range excludes its max, so the count is 6 to 9.
		MissionCount = Random.Range(6, 10);
		ObjectNum = Random.Range(0, ModelWalking.inst.RGameSystem.NumOfActiveType);
		MissionObject.spriteId = ModelWalking.inst.RGameSystem.pieceTypes[0].skin[ObjectNum].GetComponent<tk2dSprite>().spriteId;
		// Sprite 0 shows the ones digit and sprite 1 the tens, so 12 gives ones 2 and tens 1.
		MissionNumSprite[0].spriteId = MissionNumSprite[0].GetSpriteIdByName(MissionCount % 10 + "g");
		if(MissionCount >= 10)
		{
			MissionNumSprite[1].gameObject.SetActive(true);
			MissionNumSprite[1].spriteId = MissionNumSprite[1].GetSpriteIdByName(MissionCount / 10 + "g");
		}
		else
			MissionNumSprite[1].gameObject.SetActive(false);
	}
	
	IEnumerator MissionClear()
	{
		if(!DataSave.inst.b_SBGX)
			audio.Play();
		LeanTween.rotateZ(Head ,-4 ,0.3f).setLoopPingPong();
		mouth.renderer.enabled = true;
		mouth.Play();
		Instantiate(Resources.Load("paper"), MissionObject.transform.position.sZ(50), Quaternion.identity);
		yield return new WaitForSeconds(0.2f);
		MissionBoard.SetActive(false);
		ModelWalking.inst.ReflashRoulette();

		// Cancels tweens on this object, including the 20-second walk, so WalkingPlus is reached
		// through the 1.5 s exit move.
		LeanTween.cancel(gameObject);
		LeanTween.moveX (gameObject ,-20 ,1.5f).setOnComplete(WalkingPlus);
	}

	void WalkingPlus()
	{
		ModelWalking.inst.WalkingModelCount++;
		ModelWalking.inst.RunwayEnd();
	}
	
	IEnumerator EyeEvent()
	{
		while(true){
		Eye.renderer.enabled = true;
		// True only for 2, so "Eye" plays one time in three.
		if(Random.Range(0, 3) > 1)
			Eye.Play("Eye");
		else
			Eye.Play("Eye2");
		yield return new WaitForSeconds(0.6f);
		Eye.renderer.enabled = false;
		yield return new WaitForSeconds(Random.Range(0.5f, 3f));
		}
	}
	
	
	public bool MissionCountDown(int item)
	{
		// Ignores deliveries while the board is hidden or once the count is spent.
		if(!MissionBoard.activeSelf || MissionCount <= 0)
			return false;
		
		if(ObjectNum == item)
		{
			MissionCount --;
			if(!DataSave.inst.b_SBGX)
				audio.PlayOneShot(missionAudio);
			
			
			LeanTween.scale(MissionObject.gameObject, Vector3.one * 0.8f ,0.1f).setRepeat(2).setLoopPingPong();
			
			Instantiate(ModelWalking.inst.pf_RunwayParticle ,MissionObject.transform.position + 
				new Vector3(Random.Range(-3f,3f), Random.Range(-2f,1f), -1), Quaternion.identity);
			
			if(MissionCount > 0)
			{
				if(MissionCount >= 10)
				{
					MissionNumSprite[1].gameObject.SetActive(true);
					MissionNumSprite[1].spriteId = MissionNumSprite[1].GetSpriteIdByName(MissionCount / 10 + "g");
				}
				else
					MissionNumSprite[1].gameObject.SetActive(false);
				
				MissionNumSprite[0].spriteId = MissionNumSprite[0].GetSpriteIdByName(MissionCount % 10 + "g");
			}
			if(MissionCount == 0)
			{
				// Counted at once, before the clear animation runs.
				ModelWalking.inst.ClearModelCount++;
				StartCoroutine(MissionClear());
			}
			
			
			return true;
		}
		return false;
	}
	
	public IEnumerator Walking()
	{
		StartCoroutine("EyeEvent");
		LeanTween.moveLocalY(Head ,-0.7f,0.6f).setLoopPingPong();
		LeanTween.moveX (gameObject ,-20 ,20f).setOnComplete(WalkingPlus);
		LeanTween.moveLocalY(ModelObject ,-0.7f,0.3f).setLoopPingPong();
		
		yield return new WaitForSeconds(2.5f);
		
		MissionBoard.SetActive(true);
		yield return new WaitForSeconds(10f);
		
		// Mirrors the board and moves its Mission child to match for the last 4.5 s before it
		// hides.
		MissionBoard.GetComponent<tk2dSprite>().scale = new Vector3(-1, 1, 1);
		MissionBoard.transform.FindChild("Mission").transform.localPosition = new Vector3(7,0,0);
		yield return new WaitForSeconds(4.5f);
		MissionBoard.SetActive(false);
	}
	
	
}
