/*
 * Sets up one chapter's ten-stage board from the global clear count: each chapter holds 10 stages,
 * and m_LevelManager picks the chapter. OnEnable marks stages as cleared, gray or buyable, sets
 * the runway button state, loads the chapter's art and sums stars through GetStarCheck. It may
 * also spawn a special runway when all 30 stars are earned. Button handlers start the normal or
 * special runway through StoreManager and record the choice in DataSave, while Btn_EXIT and Escape
 * close the board.
 */
using UnityEngine;
using System;

public class MiniStageManager : MonoBehaviour {
	/// <summary>
	/// Chapter index; chapter n covers clear counts n*10 to n*10+9.
	/// </summary>
	public int m_LevelManager;	// 어떤 레벨의 미니스테이지 일 것인가.
	public int LevelCount;

	public ContentsScipts[] Level;
	public tk2dSprite RunwayBtn;
	public tk2dSprite RunwaySprite;
        public GameObject CurrentStar;
	
		
	int ClearLevel;	// 어떤 레벨을 클리어 했는지 확인
	GameObject SpecialRunway;	// 스페셜 러너웨이 오브젝트
	
	// Use this for initialization
	void OnEnable () {
		// MissionBoardManager로부터 클리어 갯수 받아옴
		// 클리어 갯수에 맞게 처리해 주자

        // 제목 변경
        tk2dSprite m_Title = transform.FindChild("Title").GetComponent<tk2dSprite>();
        m_Title.spriteId = m_Title.GetSpriteIdByName("coll--");
        
		// The click handler added here is removed in OnDisable, keeping one subscription per
		// enable.
		MissionBoardManager.inst.BlackBG.SetActive (true);
		RunwayBtn.GetComponent<tk2dUIItem>().OnClickUIItem += Go_RunwayBtn;
		
		ClearLevel = MonoSingleton<MissionBoardManager>.inst.Clear;	// 만들어진 클리어 갯수를 받아온다.
		int LastClearLevel = ClearLevel % 10;	// 스테이지별 클리어를 10으로 나눈 나머지
		int TotalChapter = ClearLevel / 10;	// 스테이지별 클리어를 10으로 나눈 몫

		// Since ClearLevel % 10 appears on both sides, this holds only when ClearLevel / 10
		// exceeds the chapter, i.e. the whole chapter is done, e.g. chapter 2 with 35 clears.
		// Level[i].Clear() runs only for stages whose saved "stage" value is still 0.
		if (ClearLevel > m_LevelManager * 10 + LastClearLevel) {	// 그냥 다 코인처리를 하면?
            for (int i = 0; i < Level.Length; i++)
            {
                Level[i].GrayCoin.SetActive(false);
                if (PlayerPrefs.GetInt("stage" + Level[i].name, 0) == 0){
                    Level[i].Clear();
                }
            }
		} else if (ClearLevel > m_LevelManager * 10) {	// 20보다 크면?
            // Reached when some clears fall inside this chapter, e.g. 23 clears in chapter 2
            // ungray the first 3 stages.
            for (int i = 0; i < LastClearLevel; i++)
            {
                Level[i].GrayCoin.SetActive(false);
                if (PlayerPrefs.GetInt("stage" + Level[i].name, 0) == 0){
                    Level[i].Clear();
                }
            }
		}
		// True exactly when ClearLevel / 10 equals the chapter: the cleared stages lose the gray
		// coin, and the next one shows its buy button and price. At 20 clears in chapter 2 that is
		// stage 0. For a later chapter none of these branches run, so every stage stays gray.
		if (ClearLevel == m_LevelManager * 10 + LastClearLevel) {	// 클리어한 갯수가 해당 챕터의 갯수랑 같으면
            for (int i = 0; i < LastClearLevel; i++)
            {
                Level[i].GrayCoin.SetActive(false);
            }
            // Guards against index 10, which would be past the array once all stages are cleared.
            if (LastClearLevel < Level.Length) {
                Level [LastClearLevel].GrayCoin.SetActive (false);			// 다음 스테이지는 구매 상태로
                Level [LastClearLevel].BuyBtn.SetActive (true);
                Level [LastClearLevel].Money.SetActive (true);
            }
		}

		int RunwayStage = PlayerPrefs.GetInt("RunwayStage", 0);
        // The button shows a check for chapters before the saved RunwayStage. Otherwise it becomes
        // a pulsing button once the tenth stage's saved value is above 0; if not, the runway art
        // is grayed and the button hidden. Level needs at least 10 entries.
        if (m_LevelManager < RunwayStage)	// 이미 지나간 러너웨이
        {
			RunwayBtn.spriteId = RunwayBtn.GetSpriteIdByName ("004sean-mi-check");
		} else if (PlayerPrefs.GetInt("stage" + Level[9].name, 0) > 0) {	// 마지막 스테이지를 클리어했으면 러너웨이 버튼 활성화
            RunwayBtn.gameObject.SetActive(true);
			LeanTween.scale(RunwayBtn.gameObject, new Vector3(1.1f, 1.1f, 1.0f), 0.4f).setLoopPingPong().setEase(LeanTweenType.easeOutBack);
		} else {
			RunwaySprite.spriteId = RunwaySprite.GetSpriteIdByName ("0add00runaway-c-g");	// 그치만 일단 보이되
            RunwayBtn.gameObject.SetActive(false);								// 버튼은 꺼놓지
		}
 
		string CollectionName = MonoSingleton<DataSave>.inst.GetCollectionName(m_LevelManager);		// 연산 함수를 통해 어떤 콜렉션데이터를 불러올지 정
		// Stage images take sprite ids from 0 upward in the chapter's collection, so entry i uses
		// sprite i.
		tk2dSpriteCollectionData Collect = Resources.Load(CollectionName, typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;

        for (int i = 0; i < Level.Length; i++)
        {
            Level[i].DDungImg.Collection = Collect;
            Level[i].DDungImg.spriteId = i;
        }

		// ****스프라이트 배치**** //

		int StarCheck = GetStarCheck();
		// A new star counter is instantiated under this board on each enable, showing the total
		// out of 30.
		CurrentStar = Instantiate (Resources.Load ("NumberOfStar")) as GameObject;
		CurrentStar.transform.parent = transform;
		CurrentStar.transform.localPosition = new Vector3 (8,-18,-5);
		CurrentStar.transform.localScale = Vector3.one;

		string ConvertedStarCheck = System.Convert.ToString(StarCheck);
		SysFontText StarCount = CurrentStar.transform.FindChild ("StarCount/TEXT").GetComponent<SysFontText> ();
		StarCount.Text = ConvertedStarCheck + "/30";

		// Special runway slots are indexed by chapter plus 1. An unowned one is spawned only with
		// 30 stars, the runway button on its check sprite, and none already made; an owned one
		// gives the button the SpecialRunway sprite instead.
		if (MonoSingleton<DataSave>.inst.SpecialRunway[m_LevelManager + 1] == 0)
		{
		    if ((StarCheck == 30) && (RunwayBtn.spriteId == RunwayBtn.GetSpriteIdByName("004sean-mi-check")) && SpecialRunway == null)	// 3스타에 러너웨이를 깻으니까~
            {
                RunwaySprite.gameObject.SetActive(false);
                SpecialRunway = Instantiate(Resources.Load("SpeicalRunway")) as GameObject;
                SpecialRunway.transform.parent = transform.FindChild("Stage");
                SpecialRunway.transform.localScale = Vector3.one;
                SpecialRunway.transform.localPosition = new Vector3(3, -14, -1);	// z축으로 -1 만큼만 보내주도록 하자
            }
		} else {
			RunwayBtn.spriteId = RunwayBtn.GetSpriteIdByName("SpecialRunway");
		}

        if (SpecialRunway != null)
		{
			SpecialRunway.transform.FindChild("Btn").GetComponent<tk2dUIItem>().OnClick += Go_SpecialRunway;
			LeanTween.scale(SpecialRunway.transform.FindChild("Btn").gameObject, new Vector3(1, 1, 1), 1).setUseEstimatedTime(true).setLoopPingPong();
		}	// 스페셜러너웨이를 클릭했을 때 실행되는 함수 지정
	}

	/// <summary>
	/// Sums StarNum over this chapter's entries in DataSave.StarCount, at CollectionNum * 10 + i:
	/// all 10 when the chapter is finished, otherwise the first ClearLevel % 10. E.g. chapter 1
	/// with 35 clears reads entries 10 to 19. It reads ClearLevel, so OnEnable must set that first.
	/// </summary>
	int GetStarCheck()
	{
	 int  CollectionNum = m_LevelManager;		// 챕터별 스테이지 구분을 위해 부여한 Level 번호
        int ClearedCount;
        if (ClearLevel > m_LevelManager * 10 + ClearLevel % 10)
        {
            ClearedCount = 10;
        }
        else
        {
            ClearedCount = ClearLevel % 10;
        }
        int TotalStar = 0;

        for (int i = 0; i < ClearedCount; i++)
        {
            TotalStar += MonoSingleton<DataSave>.inst.StarCount[CollectionNum * 10 + i].StarNum;
        }

		return TotalStar;
	}

    /// <summary>
    /// Marks the special runway owned, saves it, flags it in DataSave, and disables the button
    /// collider so the button can't fire twice.
    /// </summary>
    void Go_SpecialRunway ()
    {
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        MonoSingleton<StoreManager>.inst.Start_Runway();
        MonoSingleton<DataSave>.inst.SpecialRunway[m_LevelManager + 1] = 1;		// 소유함 체크
        MonoSingleton<DataSave>.inst.SpecialRunwaySet();		// 소유함 쓰기
        MonoSingleton<DataSave>.inst.b_SpecialRunway = true;
        SpecialRunway.transform.FindChild("Btn").collider.enabled = false;
    }

    void Go_RunwayBtn(tk2dUIItem btn)	// 러너웨이 스테이지에 들어갈 수 있도록 버튼 생성
    {
        // Only the "003sean-play" sprite starts the run; switching to the check sprite afterwards
        // makes later taps return here.
        if (RunwayBtn.spriteId != RunwayBtn.GetSpriteIdByName("003sean-play")) { return; }	// 러너웨이 버튼이 플레이 버튼이 아니면 실행 안되도록 조건식 구현
        LeanTween.cancel(RunwayBtn.gameObject);
        RunwayBtn.transform.localScale = Vector3.one;
        MonoSingleton<DataSave>.inst.ClickaudioPlay();
        MonoSingleton<StoreManager>.inst.Start_Runway();
        MonoSingleton<DataSave>.inst.RunwayLevel = m_LevelManager;
        RunwayBtn.spriteId = RunwayBtn.GetSpriteIdByName("004sean-mi-check");
    }

	void OnDisable(){
		RunwayBtn.GetComponent<tk2dUIItem> ().OnClickUIItem -= Go_RunwayBtn;
	}
	
	/// <summary>
	/// Hides the shared dark background, clears the board-open flag and destroys the board.
	/// </summary>
	void Btn_EXIT(){
		// 나가면 BlackBG가 false로 바뀌도록 설정
		MonoSingleton<MissionBoardManager>.inst.BlackBG.SetActive (false);
		MonoSingleton<MissionBoardManager>.inst.b_MissionStageOn = false;
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();
        Destroy(gameObject);
	}

	void Update () {

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape is ignored while a tutorial clone exists and acts only when the board-open
			// flag is set.
			if(GameObject.Find("Tutorial(Clone)")!=null){return;}
			if(MonoSingleton<MissionBoardManager>.inst.b_MissionStageOn)
			{
				MonoSingleton<MissionBoardManager>.inst.b_MissionStageOn = false ;
				Btn_EXIT();
			}
		}
	}
}
