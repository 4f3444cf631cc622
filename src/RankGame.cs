/*
 * Runs the rank-mode entry on a menu. It stays active only when iRankModeState_ is 1 and shows a
 * reward marker when either rank reward flag is set. While mini-game lock 3 is set, it overlays a
 * lock that opens store popup 20, then spins the lock away once ClearLevel reaches 20. Bonus
 * grants the ranking reward a single time, and FontTimer counts a clock down and then switches to
 * OnState.
 */
using System;
using System.Collections;
using UnityEngine;

public class RankGame : MonoBehaviour
{
	public tk2dTextMesh Timer;

	private bool b_Bonus;

	protected GameObject cOnState_;

	protected GameObject cOffState_;

	protected GameObject cRankModeButton_;

	protected GameObject cRankRewardNotify_;

	public GameObject cLock;

	protected tk2dUIItem cLockButton;

	private bool reset = true;

	private void Awake()
	{
		// Deactivates the object unless the rank mode state is 1; the rest of Awake still runs.
		base.gameObject.SetActive(MonoSingleton<DataSave>.inst.iRankModeState_ == 1);
		this.cOnState_ = base.transform.Find("OnState").gameObject;
		this.cOffState_ = base.transform.Find("OffState").gameObject;
		if (MonoSingleton<DataSave>.inst.MiniGameLock[3])
		{
			this.cLock = (UnityEngine.Object.Instantiate(Resources.Load("LOCK")) as GameObject);
			MonoSingleton<DataSave>.inst.MiniGameLockSetting(base.transform, this.cLock.transform, 20);
			this.cLock.transform.localPosition = this.cLock.transform.localPosition.sY(-2f);
			this.cLock.GetComponent<BoxCollider>().size = new Vector3(9f, 9.5f, 1f);
			this.cLockButton = this.cLock.GetComponent<tk2dUIItem>();
			// Tapping the lock plays the button sound and opens store popup 20.
			this.cLockButton.OnClick += this.LockPopup;
		}
		this.cRankModeButton_ = base.transform.Find("RankModeButton").gameObject;
		this.cRankRewardNotify_ = this.cRankModeButton_.transform.Find("RewardNotify").gameObject;
		if (MonoSingleton<DataSave>.inst.iRankTimeModeRewardExist_ == 1 || MonoSingleton<DataSave>.inst.iRankTurnModeRewardExist_ == 1)
		{
			this.cRankRewardNotify_.SetActive(true);
		}
		else
		{
			this.cRankRewardNotify_.SetActive(false);
		}
	}

	private void LockPopup()
	{
		MonoSingleton<StoreManager>.inst.BtnaudioPlay();
		MonoSingleton<StoreManager>.inst.PopupOpen(20);
	}

	private void MiniGameOpen()
	{
		UnityEngine.Object.Instantiate(Resources.Load("paper"), this.cLock.transform.position.sZ(-2f), Quaternion.identity);
		this.cLock.SetActive(false);
	}

	private void Start()
	{
		this.cRankModeButton_.SetActive(true);
		this.cOnState_.SetActive(false);
		this.cOffState_.SetActive(false);
		SysFontText component = this.cRankModeButton_.transform.Find("SYSFONT/TEXT").GetComponent<SysFontText>();
		component.Text = BraroRa.Lang.Get("RANK_GAME");
		// cLock exists here because Awake created it under the same lock flag. The flag is
		// cleared, and the lock spins -720 degrees while shrinking over 2s; MiniGameOpen then
		// spawns "paper" at the lock and hides it.
		if (MonoSingleton<DataSave>.inst.MiniGameLock[3] && MonoSingleton<DataSave>.inst.ClearLevel >= 20)
		{
			MonoSingleton<DataSave>.inst.MiniGameLock[3] = false;
			LeanTween.rotateZ(this.cLock, -720f, 2f).setEase(LeanTweenType.easeInBounce);
			LeanTween.scale(this.cLock, Vector3.zero, 2f).setEase(LeanTweenType.easeInBounce).setOnComplete(new Action(this.MiniGameOpen));
		}
	}

	private IEnumerator Bonus()
	{
		// b_Bonus makes the reward fire a single time. It fires at once if highScore is positive
		// and TimeGameTimer is negative. Otherwise it polls every 0.5s until highScore is
		// positive, BackBoard is inactive and Timer is hidden.
		if (MonoSingleton<DataSave>.inst.highScore > 0 && MonoSingleton<DataSave>.inst.TimeGameTimer < 0 && !this.b_Bonus)
		{
			Debug.Log("Give RankGame Reward");
			this.b_Bonus = true;
			MonoSingleton<StoreManager>.inst.BackBoard.SetActive(true);
			UnityEngine.Object.Instantiate(Resources.Load("RankingBonus"));
		}
		else
		{
			while (!this.b_Bonus)
			{
				yield return new WaitForSeconds(0.5f);
				if (MonoSingleton<DataSave>.inst.highScore > 0 && !MonoSingleton<StoreManager>.inst.BackBoard.activeSelf && !this.Timer.gameObject.activeSelf)
				{
					Debug.Log("Give RankGame Reward2");
					this.b_Bonus = true;
					MonoSingleton<StoreManager>.inst.BackBoard.SetActive(true);
					UnityEngine.Object.Instantiate(Resources.Load("RankingBonus"));
				}
			}
		}
		yield break;
	}

	private IEnumerator FontTimer(int m_iTime)
	{
		// The value is decremented before drawing, so the first text shown is one below m_iTime.
		// It is drawn as hh:mm:ss of seconds; 3724 shows "01:02:04".
		while (m_iTime > 0)
		{
			m_iTime--;
			this.Timer.text = string.Concat(new object[]
			{
				m_iTime / 36000 % 10,
				string.Empty,
				m_iTime / 3600 % 10,
				":",
				m_iTime / 600 % 6,
				string.Empty,
				m_iTime / 60 % 10,
				":",
				m_iTime / 10 % 6,
				string.Empty,
				m_iTime % 10
			});
			this.Timer.Commit();
			yield return new WaitForSeconds(1f);
		}
		// When the count reaches zero, OnState is shown and the retry count is set to 1.
		this.cOnState_.SetActive(true);
		this.cOffState_.SetActive(false);
		MonoSingleton<DataSave>.inst.iTimeGameRetryCount = 1;
		yield break;
	}
}
