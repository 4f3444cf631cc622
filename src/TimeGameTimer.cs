/*
 * Each frame, shows the time left as three digit sprites built from tenths of a second. Below ten
 * seconds it hides the top digit, plays a warning once and pulses the other two digits. At zero it
 * stops the manager's audio and cancels the pulses, restoring normal scale.
 */
using UnityEngine;
using System;

/// <summary>
/// 타임모드 타이머를 담당하는 스크립트입니다.
/// </summary>
public class TimeGameTimer : MonoBehaviour {

	// 1의자리, 10의 자리, 100의 자리, [0], [1], [2]
	public tk2dSprite[] Timer;
	//임시로 남은 시간을 표시해줄텍스트
	public tk2dTextMesh TimeText;

	public WinningConditions wc;

	private void Update()
	{
        // Outside time mode the display stays frozen until the rank game has started.
        if (MonoSingleton<LevelManager>.inst.eRankMode != RankMode.eTime)
        {
            if (MonoSingleton<GameManager1>.inst.RankGameStart == false)
            {
                return;
            }
        }

		// 현재 시간을 소수점 한자리까지 출려 가능한 정수로 변환
		int iCurrentTime = Convert.ToInt32(Math.Floor(wc.fRemainTime_ * 10.0f));

		//10초보다 많이 남아있으면 [2](100의 자리)를 다시 보여준다.
		if (iCurrentTime > 100 && Timer[2].gameObject.activeSelf == false)
			Timer[2].gameObject.SetActive(true);
		//10초 미만이 되면 경고음을 내고 [2]를 숨긴 뒤 나머지 숫자를 깜빡이게 한다.
		if (iCurrentTime < 100 && Timer[2].gameObject.activeSelf == true)
		{
            // Guarded by Timer[2] still being active, so this runs once as the time drops below 10
            // s. The isTweening check keeps the pulses from being restarted.
            MonoSingleton<GameManager1>.inst.StartRankGameWarningSound();
            
            
            Timer[2].gameObject.SetActive(false);
            if (LeanTween.isTweening(Timer[1].gameObject) == false)
            {
                LeanTween.scale(Timer[1].gameObject, Vector3.one * 1.4f, 0.5f).setLoopPingPong();
                LeanTween.scale(Timer[0].gameObject, Vector3.one * 1.4f, 0.5f).setLoopPingPong();
            }
		}
		else
			Timer[2].spriteId = Timer[2].GetSpriteIdByName((iCurrentTime / 100) + "g");

		// Example: 12.34 s left gives iCurrentTime 123, so Timer[2] shows 1, Timer[1] shows 2 and
		// Timer[0] shows 3.
		Timer[1].spriteId = Timer[1].GetSpriteIdByName(((iCurrentTime % 100) / 10) + "g");
		Timer[0].spriteId = Timer[0].GetSpriteIdByName(((iCurrentTime % 10)) + "g");

		if( iCurrentTime <= 0 )
		{
            MonoSingleton<GameManager1>.inst.audio.Stop();

            if( LeanTween.isTweening(Timer[0].gameObject) == true )
            {
                LeanTween.cancel(Timer[0].gameObject);
                Timer[0].transform.localScale = Vector3.one;
            }
            if( LeanTween.isTweening(Timer[1].gameObject) == true )
            {
                LeanTween.cancel(Timer[1].gameObject);
                Timer[1].transform.localScale = Vector3.one;
            }
		}
	}

    private int GetFirstDigitFromFloat(float fValue)
    {
        // Extracts the first decimal digit. For example, 3.47 leaves 0.47, which becomes 4.7 and
        // is truncated to 4.
        float decimalPoint_ = fValue - (float)Math.Truncate(fValue);
        float firstDigit_ = decimalPoint_ * 10.0f;

        return Convert.ToInt32(Math.Truncate(firstDigit_));
    }
}
