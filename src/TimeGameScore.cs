using UnityEngine;

/// <summary>
/// 타임모드 랭킹의 점수를 담당하는 스크립트입니다.
/// </summary>
public class TimeGameScore : MonoBehaviour {
	
	//타입 모드의 점수
	public int Score;
	//표시할 이미지들
	public tk2dSprite[] ScoreSprite;

    // 본인
    public GameObject Head;


    public void RankChange()
    {

        // 숫자가 10000이상이면 만의 자리를 표시한다
		if (Score > 9999)
		{
			ScoreSprite[4].gameObject.SetActive(true);
			ScoreSprite[4].spriteId = ScoreSprite[4].GetSpriteIdByName(((int)Score / 10000) % 10 + "g");
		}

		//숫자가 1000이상이면 천의 자리를 표시한다 ////g <- 이미지의 이름을번호로 찾기때문에 숫자 뒤에 g를 붙여줘야 이미지가 나옴
		if (Score > 999)
		{
			ScoreSprite[3].gameObject.SetActive(true);
			ScoreSprite[3].spriteId = ScoreSprite[3].GetSpriteIdByName(((int)Score / 1000) % 10 + "g");
		}
		// 숫자가 100이상이면 백의 자리를 표시한다
		if (Score > 99)
		{
			ScoreSprite[2].gameObject.SetActive(true);
			ScoreSprite[2].spriteId = ScoreSprite[2].GetSpriteIdByName(((int)Score / 100) % 10 + "g");
		}
		// 숫자가 10이상이면 십의 자리를 표시한다
		if (Score > 9)
		{
			ScoreSprite[1].gameObject.SetActive(true);
			ScoreSprite[1].spriteId = ScoreSprite[1].GetSpriteIdByName(((int)Score / 10) % 10 + "g");
		}
        
    }

}
