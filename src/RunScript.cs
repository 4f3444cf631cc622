/*
 * Handles a board's buttons: a checkbox toggle stored as 1 or 0 under "RunBoard", a close, and a
 * play that opens the map.
 */
using UnityEngine;

public class RunScript : MonoBehaviour {

	public GameObject	Check;

//다시보지않기
void DisBoard()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();
		
		if(!Check.activeSelf)
		{
			Check.SetActive(true);
			PlayerPrefs.SetInt("RunBoard", 1);
		}
		else
		{
			Check.SetActive(false);
			PlayerPrefs.SetInt("RunBoard", 0);
		}
	}
	
	//뒤로가기
	void BoardExit()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();
		// Closing destroys the whole board object, not just this component.
		Destroy(gameObject);
	}
	
	void Play()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();
		MonoSingleton<StoreManager>.inst.Btn_MapOn();
		Destroy(gameObject);
	}
}
