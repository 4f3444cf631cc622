/*
 * Shows the player's gold pin total as a row of digit sprites and animates changes to it.
 * GoldPinChange records the old and new totals, writes the new total to DataSave at once, and
 * starts the CGoldPinChange coroutine that counts the display toward it. FastGoldPinChange jumps
 * straight to the result and also saves it to PlayerPrefs. GoldPinMove flies pooled pin objects
 * along a curved path to the counter icon, which pulses as they land. CurrentGoldPin and
 * ChangeGoldPin are shared between the change methods and the coroutine, so both must be set
 * before the coroutine starts.
 */
using UnityEngine;
using System.Collections;
using System;

public class GoldPinInfo : MonoSingleton<GoldPinInfo> {
	/// <summary>
	/// Index 0 is the ones digit, 1 the tens and so on; the code writes indexes 0 to 4 directly, so
	/// the array needs at least five entries.
	/// </summary>
	public tk2dSprite[] GoldPinSprite;//골드핀 갯수를 표시할 스프라이트
	/// <summary>
	/// Value the digits currently show; CGoldPinChange steps it toward ChangeGoldPin.
	/// </summary>
	public int CurrentGoldPin;//현재 골드핀 갯수 (애니메이션용)
	public int ChangeGoldPin;//변경된 골드핀 갯수 (애니메이션용)
	public GameObject pf_GoldPin;//골드핀 오브젝트 애니메이션용 프리팹
	private ObjectRecycler rc_GoldPin;//골드핀 오브젝트 애니메이션용 리사이클 생성자
	public GameObject GoldPinObject;//골드핀 오브젝트
	/// <summary>
	/// Extra flight time per pin index, set by GoldPinMove from the pin count.
	/// </summary>
	private float DelayTime;//골드핀 오브젝트 인덱스별 시간차 (멀리날라가는 애니메이션용)

	void Start(){
		// Pool of pin objects for GoldPinMove, parented to this object and created with 5 to
		// start.
		rc_GoldPin = new ObjectRecycler(pf_GoldPin, 5, transform);
		CurrentGoldPin = MonoSingleton<DataSave>.inst.GoldPinNumber;//현재 골드핀 갯수를 보유 골드핀으로
		// Only as many digit sprites as the total has digits are switched on, e.g. 345 enables
		// indexes 0 to 2.
		for (int i=0; i<CurrentGoldPin.ToString().Length; i++) {//현재 골드핀의 길이로 스프라이트 갯수 활성화
			GoldPinSprite[i].gameObject.SetActive(true);
		}
        // Each digit comes from integer division and modulo and maps to a sprite named digit plus
        // "y". For 345 that gives "5y", "4y", "3y", while the higher slots get "0y" but stay
        // hidden.
        GoldPinSprite[0].spriteId = GoldPinSprite[0].GetSpriteIdByName(CurrentGoldPin % 10 + "y");
        GoldPinSprite[1].spriteId = GoldPinSprite[1].GetSpriteIdByName(CurrentGoldPin / 10 % 10 + "y");
        GoldPinSprite[2].spriteId = GoldPinSprite[2].GetSpriteIdByName(CurrentGoldPin / 100 % 10 + "y");
        GoldPinSprite[3].spriteId = GoldPinSprite[3].GetSpriteIdByName(CurrentGoldPin / 1000 % 10 + "y");
        GoldPinSprite[4].spriteId = GoldPinSprite[4].GetSpriteIdByName(CurrentGoldPin / 10000 % 10 + "y");
		// The ones and tens sprites are the ones the counting animation bobs vertically, so their
		// y is zeroed here.
		GoldPinSprite[0].transform.localPosition = new Vector3(GoldPinSprite[0].transform.localPosition.x, 0, 0);//마지막에 0으로 초기화
        GoldPinSprite[1].transform.localPosition = new Vector3(GoldPinSprite[1].transform.localPosition.x, 0, 0);//마지막에 0으로 초기화
	}
	/// <summary>
	/// In the Store scene, skips the reward popup while the fast board is open or coins are still
	/// moving; otherwise hands off to DataSave.
	/// </summary>
	void GoldPinPopUp(){//골드핀 팝업
		if(Application.loadedLevelName == "Store")
		{
			//파스트보드나 캐쉬무브 때는 코인받기 패스
			if(MonoSingleton<StoreManager>.inst.StoreFastBoard.gameObject.activeSelf)
			{
				return;
			}
			if(MonoSingleton<MoneyInfo>.inst.b_CoinMove)
			{
				return;
			}
		}
		MonoSingleton<DataSave>.inst.GoldPinPopUp();//골드핀 보상 팝업 활성화 하기
	}

	/// <summary>
	/// Plays the change sound unless DataSave's b_SBGX flag is set, then counts the display from
	/// the stored total to the stored total plus GetGoldPinNumber; a negative argument counts down.
	/// </summary>
	public void GoldPinChange(int GetGoldPinNumber){//골드핀 증!감!
        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
			audio.Play();
		}
		CurrentGoldPin = MonoSingleton<DataSave>.inst.GoldPinNumber;//현재 골드핀 갯수와 변경될 갯수 초기화
		ChangeGoldPin = MonoSingleton<DataSave>.inst.GoldPinNumber + GetGoldPinNumber;
		// The coroutine is started by name, so stopping it by name cancels a count still running
		// from an earlier call before a new one begins from the fresh values.
		StopCoroutine("CGoldPinChange");//혹시모를 코루틴 중복을 방지하기위해 스탑을 넣어줌
		StartCoroutine("CGoldPinChange");
		// The stored total is updated right away, before the animation finishes, so later calls
		// start from the final value even while a count is still running.
		MonoSingleton<DataSave>.inst.GoldPinNumber = ChangeGoldPin;//마지막에 변경된 갯수를 보유 골드핀에 대입
	}
	/// <summary>
	/// Sets the final total in one step with no counting: hides all digits, re-enables as many as
	/// the new total has, sets the group scale, writes DataSave and PlayerPrefs, then pulses every
	/// digit.
	/// </summary>
	public void FastGoldPinChange(int GetGoldPinNumber){//가끔 프레임 자체가 멈춰버려서 중간에 표시하는게 이상한 버그 발견하여, 시각적 중점보다는 결과적 중점으로 소리 필살 증!감!
        audio.Play();
		ChangeGoldPin = MonoSingleton<DataSave>.inst.GoldPinNumber + GetGoldPinNumber;//갯수 손실 혹은 획득 갯수까지 합쳐서 변경될 갯수 초기화
		
		for(int i = 0; i < GoldPinSprite.Length; i++)//골드핀 갯수 전부 끄기
		{
			GoldPinSprite[i].gameObject.SetActive(false);
		}

		for(int i = 0; i < ChangeGoldPin.ToString().Length; i++)//변경될 갯수의 길이로 스프라이트 갯수 켜기
		{
			// The "GameObject" child holding the digits shrinks for longer numbers: 4 digits give
			// 0.8, 5 or more give 0.65, and anything shorter gives 1. The check repeats on each
			// pass but always yields the same scale.
			if (ChangeGoldPin.ToString().Length == 4) {
				transform.FindChild ("GameObject").localScale = Vector3.one*0.8f;	
			}else if(ChangeGoldPin.ToString().Length >=5) {
				transform.FindChild ("GameObject").localScale = Vector3.one*0.65f;
			}else{
				transform.FindChild ("GameObject").localScale = Vector3.one;
			}
			GoldPinSprite[i].gameObject.SetActive(true);
		}

		MonoSingleton<DataSave>.inst.GoldPinNumber = ChangeGoldPin;

		GoldPinSprite[0].spriteId = GoldPinSprite[0].GetSpriteIdByName(ChangeGoldPin % 10 + "y");//결과적 중점으로 변경된 갯수를 적용
		GoldPinSprite[1].spriteId = GoldPinSprite[1].GetSpriteIdByName(ChangeGoldPin / 10 % 10 + "y");
		GoldPinSprite[2].spriteId = GoldPinSprite[2].GetSpriteIdByName(ChangeGoldPin / 100 % 10 + "y");
		GoldPinSprite[3].spriteId = GoldPinSprite[3].GetSpriteIdByName(ChangeGoldPin / 1000 % 10 + "y");
		GoldPinSprite[4].spriteId = GoldPinSprite[4].GetSpriteIdByName(ChangeGoldPin / 10000 % 10 + "y");

		for(int i=0; i < GoldPinSprite.Length; i++){
			// Each digit grows to 1.4 and back twice on estimated time; OriScale then resets all
			// digits to scale 1.
			LeanTween.scale(GoldPinSprite[i].gameObject, Vector3.one*1.4f, 0.1f).setLoopPingPong().setRepeat(2).setOnComplete(OriScale).setUseEstimatedTime(true);//결과를 표시하는 스프라이트들 꿀렁거리기
		}
		// Of the two change paths, only this one writes the total to PlayerPrefs.
		PlayerPrefs.SetInt ("GoldPinNumber", MonoSingleton<DataSave>.inst.GoldPinNumber);
	}
	void OriScale(){
		for(int i=0; i < GoldPinSprite.Length; i++){//결과를 표시하는 스프라이트들 원래 스케일로
			GoldPinSprite[i].transform.localScale = Vector3.one;
		}
    }

	/// <summary>
	/// Spawns Count pins at StartPos and flies each to EndPos, with smaller per-pin delays for
	/// larger counts so the stream stays short. With 10 pins the delay is 0.05 s, so pin 9 takes
	/// 0.2 + 0.45 = 0.65 s; with 60 pins it is 0.005 s, so pin 59 takes about 0.5 s.
	/// </summary>
	public void GoldPinMove(int Count, Vector3 StartPos, Vector3 EndPos){//골드핀 오브젝트들 생성
		GameObject[] _Element = new GameObject[Count];
		if(Count <= 10) {
			DelayTime=0.05f;
		}else if(Count <= 50) {
			DelayTime=0.01f;
		}else if(Count <= 100) {
			DelayTime=0.005f;
		}else{
			DelayTime=0.0001f;
		}
		for(int i=0; i<Count; i++)//받은갯수만큼 골드핀 오브젝트 생성하여 원형경로 이동 시작
		{
			_Element[i] = rc_GoldPin.nextFree.gameObject;
			_Element[i].transform.position = StartPos;
			LeanTween.scale(_Element[i], Vector3.one*1.5f, 0.2f+DelayTime*i).setLoopPingPong().setRepeat(2).setUseEstimatedTime(true);
			float RandomX = UnityEngine.Random.Range(-10f, 10f);
			// Path points run from the start at the target's depth, through two middle points at
			// world x RandomX/2 and RandomX (RandomX drawn from -10 to 10) and y at a third and a
			// half of StartPos.y minus EndPos.y, to EndPos.
			LeanTween.move(_Element[i], new Vector3[] {
				new Vector3(StartPos.x, StartPos.y, EndPos.z),		//시작좌표
				new Vector3(RandomX/2, (StartPos.y - EndPos.y)/3, EndPos.z),//중간지점을 중심으로 커브 그리기 시작점 좌표
				new Vector3(RandomX, (StartPos.y - EndPos.y)/2, EndPos.z),	//중간지점
				EndPos						//끝지점
			}, 0.2f+DelayTime*i).setOrientToPath(false).setEase(LeanTweenType.easeInExpo).setUseEstimatedTime(true);
			// Each pin gets its own coroutine, timed to the same duration as its flight.
			StartCoroutine(GoldPinMoving(_Element[i], 0.2f+DelayTime*i));
		}
	}
	
	/// <summary>
	/// Waits 0.005 s past the flight time, pulses the counter icon, then hides the pin and resets
	/// the scale left by its growth tween.
	/// </summary>
	IEnumerator GoldPinMoving(GameObject obj, float Delaytime){//이동시간보다 0.005초 후에 도착하게하고 오브젝트 끄기
		yield return new WaitForSeconds(Delaytime + 0.005f);
        // The isTweening check keeps many landing pins from stacking pulses on the icon.
        if (!LeanTween.isTweening(GoldPinObject))
        {
            LeanTween.scale(GoldPinObject, Vector3.one * 1.4f, 0.1f).setRepeat(2).setLoopPingPong().setOnComplete(GoldPinObjectOriScale).setUseEstimatedTime(true);//골드핀 오브젝트 꿀렁거리기
        }
		obj.SetActive(false);
		obj.transform.localScale = Vector3.one;
	}
	public void GoldPinObjectOriScale(){
		GoldPinObject.transform.localScale = Vector3.one;//골드핀 오브젝트 원래 스케일로
	}

    /// <summary>
    /// Steps CurrentGoldPin toward ChangeGoldPin every 0.05 s, by 10 while the gap exceeds 10 and
    /// by 1 after that; e.g. 3 to 27 shows 13, 23, 24, 25, 26, 27. The ones digit bobs the whole
    /// time, and the tens digit nudges whenever the value lands on a multiple of 10. Afterwards the
    /// digit count and group scale are set for the final value and all digits pulse. Equal values
    /// skip straight to that final layout.
    /// </summary>
    public IEnumerator CGoldPinChange()
    {//코루틴으로 스프라이트 애니메이션화
        if (CurrentGoldPin < ChangeGoldPin)
        {//현재 코인이 적으면 증가, 많으면 감소
            // Counting up waits 0.5 s first; counting down starts at once.
            yield return new WaitForSeconds(0.5f);
            LeanTween.moveLocalY(GoldPinSprite[0].gameObject, 0.1f, 0.05f).setLoopPingPong().setUseEstimatedTime(true);
            while (CurrentGoldPin < ChangeGoldPin)
            {
                yield return new WaitForSeconds(0.05f);
                if (ChangeGoldPin - CurrentGoldPin <= 10)
                {
                    CurrentGoldPin++;
                }
                else
                {
                    CurrentGoldPin += 10;
                }
                if (CurrentGoldPin % 10 == 0)
                {
                    LeanTween.moveLocalY(GoldPinSprite[1].gameObject, 0.1f, 0.05f).setUseEstimatedTime(true);
                }
                else
                {
                    GoldPinSprite[1].transform.localPosition = new Vector3(GoldPinSprite[1].transform.localPosition.x, 0, 0);
                }

                GoldPinSprite[0].spriteId = GoldPinSprite[0].GetSpriteIdByName(CurrentGoldPin % 10 + "y");
                GoldPinSprite[1].spriteId = GoldPinSprite[1].GetSpriteIdByName(CurrentGoldPin / 10 % 10 + "y");
                GoldPinSprite[2].spriteId = GoldPinSprite[2].GetSpriteIdByName(CurrentGoldPin / 100 % 10 + "y");
                GoldPinSprite[3].spriteId = GoldPinSprite[3].GetSpriteIdByName(CurrentGoldPin / 1000 % 10 + "y");
                GoldPinSprite[4].spriteId = GoldPinSprite[4].GetSpriteIdByName(CurrentGoldPin / 10000 % 10 + "y");
            }
            // Ending the bobbing tweens and zeroing y leaves the ones and tens digits in place for
            // the next run.
            LeanTween.cancel(GoldPinSprite[0].gameObject);
            LeanTween.cancel(GoldPinSprite[1].gameObject);
            GoldPinSprite[0].transform.localPosition = new Vector3(GoldPinSprite[0].transform.localPosition.x, 0, 0);//마지막에 0으로 초기화
            GoldPinSprite[1].transform.localPosition = new Vector3(GoldPinSprite[1].transform.localPosition.x, 0, 0);//마지막에 0으로 초기화
        }
        else if (CurrentGoldPin > ChangeGoldPin)
        {
            LeanTween.moveLocalY(GoldPinSprite[0].gameObject, -0.1f, 0.05f).setLoopPingPong().setUseEstimatedTime(true);
            while (CurrentGoldPin > ChangeGoldPin)
            {
                yield return new WaitForSeconds(0.05f);
                if (CurrentGoldPin - ChangeGoldPin <= 10)
                {
                    CurrentGoldPin--;
                }
                else
                {
                    CurrentGoldPin -= 10;
                }
                if (CurrentGoldPin % 10 == 0)
                {
                    LeanTween.moveLocalY(GoldPinSprite[1].gameObject, -0.1f, 0.05f).setUseEstimatedTime(true);
                }
                else
                {
                    GoldPinSprite[1].transform.localPosition = new Vector3(GoldPinSprite[1].transform.localPosition.x, 0, 0);
                }

                // While counting down, digits above the current length are hidden, e.g. going from
                // 100 to 99 hides index 2. Counting up enables new digits only in the final layout
                // step below.
                for (int i = CurrentGoldPin.ToString().Length; i < GoldPinSprite.Length; i++)//줄어든 자릿수의 스프라이트 끄기
                {
                    GoldPinSprite[i].gameObject.SetActive(false);
                }

                GoldPinSprite[0].spriteId = GoldPinSprite[0].GetSpriteIdByName(CurrentGoldPin % 10 + "y");
                GoldPinSprite[1].spriteId = GoldPinSprite[1].GetSpriteIdByName(CurrentGoldPin / 10 % 10 + "y");
                GoldPinSprite[2].spriteId = GoldPinSprite[2].GetSpriteIdByName(CurrentGoldPin / 100 % 10 + "y");
                GoldPinSprite[3].spriteId = GoldPinSprite[3].GetSpriteIdByName(CurrentGoldPin / 1000 % 10 + "y");
                GoldPinSprite[4].spriteId = GoldPinSprite[4].GetSpriteIdByName(CurrentGoldPin / 10000 % 10 + "y");
            }
            LeanTween.cancel(GoldPinSprite[0].gameObject);
            LeanTween.cancel(GoldPinSprite[1].gameObject);
            GoldPinSprite[0].transform.localPosition = new Vector3(GoldPinSprite[0].transform.localPosition.x, 0, 0);//마지막에 0으로 초기화
            GoldPinSprite[1].transform.localPosition = new Vector3(GoldPinSprite[1].transform.localPosition.x, 0, 0);//마지막에 0으로 초기화
        }
        
        
        for(int i = 0; i < GoldPinSprite.Length; i++)
        {
            GoldPinSprite[i].gameObject.SetActive(false);
        }
        
        for(int i = 0; i < ChangeGoldPin.ToString().Length; i++)//변경될 갯수의 길이로 스프라이트 갯수 켜기
        {
            if (ChangeGoldPin.ToString().Length == 4) {
                transform.FindChild("GameObject").localScale = Vector3.one*0.8f;	
            }else if(ChangeGoldPin.ToString().Length >=5) {
                transform.FindChild("GameObject").localScale = Vector3.one*0.65f;
            }else{
                transform.FindChild("GameObject").localScale = Vector3.one;
            }
            GoldPinSprite[i].gameObject.SetActive(true);
        }
        
        for(int i=0; i < GoldPinSprite.Length; i++){
            LeanTween.scale(GoldPinSprite[i].gameObject, Vector3.one*1.4f, 0.1f).setLoopPingPong().setRepeat(2).setUseEstimatedTime(true);//결과를 표시하는 스프라이트들 꿀렁거리기
        }
    }

	/// <summary>
	/// Stopping by name ends a count left running when the object is disabled; DataSave already
	/// holds the final total.
	/// </summary>
	void OnDisable(){
		StopCoroutine("CGoldPinChange");
	}
}
