/*
 * Handles a board's buttons: a checkbox toggle saved as 1 or 0 under "AcaBoard", a close, and a
 * play action.
 */
using UnityEngine;

public class AcademyScript : MonoBehaviour {

	public GameObject	Check;
	
	//다시보지않기
	void DisBoard()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();
		
		if(!Check.activeSelf)
		{
			Check.SetActive(true);
			PlayerPrefs.SetInt("AcaBoard", 1);
		}
		else
		{
			Check.SetActive(false);
			PlayerPrefs.SetInt("AcaBoard", 0);
		}
	}
	
	//뒤로가기
	void BoardExit()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();
		Destroy(gameObject);
	}
	
	void Play()
	{
		// Unlike BoardExit, plays no click sound before opening the mission board and closing this
		// one.
		MonoSingleton<StoreManager>.inst.AcaMissionBoardOn();
		Destroy(gameObject);
	}
}
