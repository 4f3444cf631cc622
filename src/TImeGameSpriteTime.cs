/*
 * Shows the time-game countdown as six digit sprites, ticking once per second from
 * DataSave.TimeGameTimer whenever the object is enabled or the app resumes. At zero it hides
 * RewardTime, sets the four lowest digits to 0g and calls TimeEnd on TimeGameManager, while
 * StopTimer lets outside code halt the count.
 */
using UnityEngine;
using System.Collections;

public class TImeGameSpriteTime :MonoBehaviour 
{

	public tk2dSprite[] Timer;
	public tk2dTextMesh RewardTime;

	void Start ()
	{
	}

	public void OnEnable()
	{
		RewardTime.font = MonoSingleton<DataSave>.inst.TextFontData;
		StartCoroutine ("FontTimer", MonoSingleton<DataSave>.inst.TimeGameTimer);
	}

    public void StopTimer()
    {
        StopCoroutine("FontTimer");
    }

	IEnumerator FontTimer( int m_iTime  )
	{
		while(m_iTime > 0)
		{
			RewardTime.gameObject.SetActive(true);
			m_iTime--;
			// Each sprite name is a digit followed by g, least significant first: 3725 seconds
			// gives 5, 0, 2, 0, 1, 0, which reads 01:02:05.
			Timer[0].spriteId = Timer[0].GetSpriteIdByName ((m_iTime % 10) + "g");
			Timer[1].spriteId = Timer[1].GetSpriteIdByName ((m_iTime / 10 )%6+ "g");
			Timer[2].spriteId = Timer[2].GetSpriteIdByName ((m_iTime / 60 )%10+ "g");
			Timer[3].spriteId = Timer[3].GetSpriteIdByName ((m_iTime / 600 )%6+ "g");
			Timer[4].spriteId = Timer[4].GetSpriteIdByName ((m_iTime / 3600 )%10+ "g");
            Timer[5].spriteId = Timer[5].GetSpriteIdByName((m_iTime / 36000) % 10 + "g");
             
			yield return new WaitForSeconds(1f);
		}
		
		
		RewardTime.gameObject.SetActive(false);
		Timer[0].spriteId = Timer[0].GetSpriteIdByName ("0g");
		Timer[1].spriteId = Timer[1].GetSpriteIdByName ("0g");
		Timer[2].spriteId = Timer[2].GetSpriteIdByName ("0g");
		Timer[3].spriteId = Timer[3].GetSpriteIdByName ("0g");
		MonoSingleton<TimeGameManager>.inst.TimeEnd();
	}

    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            StopCoroutine("FontTimer");
        }
        else
        {
            StartCoroutine("FontTimer", MonoSingleton<DataSave>.inst.TimeGameTimer);
        }
    }
}
