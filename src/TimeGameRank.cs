/*
 * Shows a ten-slot ranking table for the timed mode and inserts the player's score into it. Awake
 * either seeds the slots with new random descending scores or reloads them from PlayerPrefs keys
 * "rankscore0" to "rankscore9", depending on b_reset. OnEnable then updates the stored high score
 * and finds the first slot the player beats, or that matches the high score when continuing. It
 * shifts lower scores down, marks that row with a tween and records the slot index in DataSave.
 * Each slot finally redraws its digits through RankChange.
 */
using UnityEngine;
using System;
using BraroRa;

/// <summary>
/// 타임모드 랭킹 화면을 관리하는 스크립트입니다.
/// </summary>
public class TimeGameRank : MonoBehaviour 
{
    public int myScore  = 0;                // 내 점수
    public GameObject marking;      // 랭킹에 들면 마킹용
    private int HighScore = 0;      // 내 최고 기록

    public bool b_reset = false;    // 이전 랭킹을 이어갈지 여부

	/// <summary>
	/// Awake indexes slots 0 to 9 directly, so the array needs at least ten assigned entries.
	/// </summary>
	public TimeGameScore[] RankObject = new TimeGameScore[10];  // 랭킹 리스트

    private void Start()
    {
    }

    private void Awake()
    {
        // 이전 랭킹을 잇지 않으면 리스트를 초기화해준다
        if( b_reset == false )
        {
            // 리스트 리셋시 최고 기록도 초기화
            MonoSingleton<DataSave>.inst.highScore = 0;

            // Int Range excludes its maximum, so slot 0 gets 1300–1499 times 10, which is
            // 13000–14990. Each later range sits lower, which keeps the list descending and every
            // score a multiple of 10.
            RankObject[0].Score = UnityEngine.Random.Range(1300, 1500) * 10;
            RankObject[1].Score = UnityEngine.Random.Range(1000, 1299) * 10;
            RankObject[2].Score = UnityEngine.Random.Range(700, 999) * 10;
            RankObject[3].Score = UnityEngine.Random.Range(600, 699) * 10;
            RankObject[4].Score = UnityEngine.Random.Range(500, 599) * 10;
            RankObject[5].Score = UnityEngine.Random.Range(450, 499) * 10;
            RankObject[6].Score = UnityEngine.Random.Range(400, 449) * 10;
            RankObject[7].Score = UnityEngine.Random.Range(350, 399) * 10;
            RankObject[8].Score = UnityEngine.Random.Range(300, 349) * 10;
            RankObject[9].Score = UnityEngine.Random.Range(280, 299) * 10;

            // 랭킹을 초기화해준 뒤
            for( int i=0; i<RankObject.Length; i++ )
            {
                PlayerPrefs.SetInt( "rankscore"+i, RankObject[i].Score );
            }
        }
        else // 이전 결과를 계속 연결해 나갈 때
        { 
            for( int i=0; i<RankObject.Length;i++ )
            {
                RankObject[i].Head.SetActive( true );
                // The slot's current inspector score is the fallback when no value was saved under
                // that key.
                RankObject[i].Score = PlayerPrefs.GetInt( "rankscore"+i, RankObject[i].Score );
            }
        }
    }


    private void OnEnable()
    {
        // 최고 점수보다 높으면 최고 점수를 갱신
        HighScore = MonoSingleton<DataSave>.inst.highScore;
        if( myScore > HighScore )
        {
            HighScore = myScore;
            MonoSingleton<DataSave>.inst.highScore = HighScore;
        }

        // 리스트를 순회한다
        for( int i=0; i<RankObject.Length; i++ )
        {
            // 랭킹 미초기화 상태에서 최고기록과 객체의 기록이 일치하면 몇 위
            if( HighScore == RankObject[i].Score && b_reset == true )
            {
                // Stops the previous ping-pong pulse on the marker before it is reset and animated
                // again.
                LeanTween.cancel( marking );
                MonoSingleton<DataSave>.inst.m_Ranking = i;

                // 마킹
                marking.transform.localScale = marking.transform.localScale.sXY( 0f, 1.2f );
                marking.transform.position = marking.transform.position.sY(RankObject[i].transform.position.y);
                this.RankObject[i].Head.SetActive(false);
                LeanTween.scaleX(marking, 1.2f, 0.4f).setOnComplete(MarkingTween);
                break;
            }
            // 내 점수가 RankObject 값보다 높을 때(아래에 조건문을 넣지 않으면 오류발생)
            else if( myScore >  RankObject[i].Score )
            {
                // Copies slots down by one from the bottom up, so no score is overwritten before
                // it is copied, and the old last-place score is dropped. Example: scores 500, 400,
                // 300 with myScore 450 become 500, 450, 400.
                for( int j=this.RankObject.Length-1; j>i; j--)
                {
                    this.RankObject[j].Score = this.RankObject[j-1].Score;
                }
                // RankObject에 내 점수를 넣어준다
                this.RankObject[i].Score = myScore;
                MonoSingleton<DataSave>.inst.m_Ranking = i;

                LeanTween.cancel( marking );

                // 마킹
                marking.transform.localScale = marking.transform.localScale.sXY( 0f, 1.2f );
				marking.transform.position = marking.transform.position.sY(this.RankObject[i].transform.position.y);
                this.RankObject[i].Head.SetActive(false);
                LeanTween.scaleX(marking, 1.2f, 0.4f).setOnComplete(MarkingTween);

                // 플레이어 프리팹을 저장해준다
                for( int j=0; j<RankObject.Length; j++ )
                {
                    PlayerPrefs.SetInt( "rankscore"+j, RankObject[j].Score );
                }
                break;
            }
            else
            {
                // Reached on the last slot only when no earlier slot matched or was beaten, and
                // the sound plays only while the end popup is shown.
                if ( MonoSingleton<TimeGameManager>.inst.EndPopUp.activeSelf == true && i == RankObject.Length - 1 )
                {
                    // 전체 랭크에서 하나도 안들어갔다면 탈락 사운드
                    MonoSingleton<TimeGameManager>.inst.audio.clip = MonoSingleton<TimeGameManager>.inst.EndingAudio;
                    MonoSingleton<TimeGameManager>.inst.audio.Play();
                }
            }
            // Saves slot i on iterations that do not break; the insertion branch saves the whole
            // list itself.
            PlayerPrefs.SetInt( "rankscore"+i, RankObject[i].Score );
		}

        // 각각의 자리에 점수를 기반해 표시해줌
        for( int i=0; i<RankObject.Length; i++ )
        {
            this.RankObject[i].RankChange();
        }
    }

    void MarkingTween()
    {
        // Runs after the 0.4 s widening and pulses the marker's scale to 1.1 and back until the
        // tween is cancelled.
        LeanTween.scale(marking, Vector3.one*1.1f, 0.5f).setLoopPingPong();
    }

    private void OnDisable()
    {
        if( Application.internetReachability != NetworkReachability.NotReachable )
        {
        }
    }
}
