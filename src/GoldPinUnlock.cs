/*
 * Lock button that unlocks its item once by spending gold pins and records the unlock in
 * PlayerPrefs under the GameObject's name. When the player has too few pins, it opens the gold pin
 * popup instead.
 */
using UnityEngine;

public class GoldPinUnlock : MonoBehaviour
{
	public int UnLockPrice;

	private bool LockBtn;

	private void Start()
	{
		// A stored nonzero value means this lock was already opened, so it is removed on load.
		if (PlayerPrefs.GetInt(base.name, 0) != 0)
		{
			Object.Destroy(base.gameObject);
		}
	}

	private void BtnLock()
	{
		if (!MonoSingleton<DataSave>.inst.b_SBGX)
		{
			base.audio.Play();
		}
		// Set on success so that clicks during the 0.5 s destroy delay cannot pay twice.
		if (LockBtn)
		{
			return;
		}
		if (MonoSingleton<DataSave>.inst.GoldPinNumber >= UnLockPrice)
		{
			LockBtn = true;
			PlayerPrefs.SetInt(base.name, 1);
			if (UnLockPrice != 0)
			{
				MonoSingleton<GoldPinInfo>.inst.FastGoldPinChange(-UnLockPrice);
				// A price of 20 sends 10 + 20 / 2 = 20 pins from the counter toward y -7.
				MonoSingleton<GoldPinInfo>.inst.GoldPinMove(10 + UnLockPrice / 2, MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position, new Vector3(0f, -7f, MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position.z));
			}
			Object.Instantiate(Resources.Load("paper"), base.transform.position.sXYZ(-5f, 5f, -25f), Quaternion.identity);
			Object.Instantiate(Resources.Load("paper"), base.transform.position.sXYZ(5f, 0f, -25f), Quaternion.identity);
			Object.Instantiate(Resources.Load("paper"), base.transform.position.sXYZ(0f, -5f, -25f), Quaternion.identity);
			Object.Destroy(base.gameObject, 0.5f);
		}
		else
		{
			MonoSingleton<DataSave>.inst.GoldPinPopUp();
		}
	}
}
