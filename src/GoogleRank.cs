/*
 * Reports the player's progress to Google Play Games and stays alive across scenes. Awake
 * activates the platform, and Start signs in when online and, on success, posts the last
 * cloth-sell level to the leaderboard. ShowLeaderboardView signs in first if needed, then reports
 * the score and opens the board. Each achievement method unlocks one achievement.
 */
using TinyJSON;
using UnityEngine;


public class GoogleRank : MonoSingleton<GoogleRank> 
{

	int[] LevelList = new int[5];

	public int ClearLevel; //게임클리어시 클리어 데이터

	public string leaderboard = "YOUR_RANK_LEADERBOARD_ID";

	public string Level1Clear = "YOUR_ACHIEVEMENT_1_ID";
	public string Level2Clear = "YOUR_ACHIEVEMENT_2_ID";
	public string Level3Clear = "YOUR_ACHIEVEMENT_3_ID";
	public string Level4Clear = "YOUR_ACHIEVEMENT_4_ID";
	public string Level5Clear = "YOUR_ACHIEVEMENT_5_ID";

	/// <summary>
	/// Unlocks the achievement for each stage key whose saved value is nonzero; a missing key reads
	/// as 0 and unlocks nothing.
	/// </summary>
	void AchievementCheck()
	{
		
		if (PlayerPrefs.GetInt("stage1-9") != 0)
		{
			AchievementStar1();
		}
		
		if (PlayerPrefs.GetInt("stage1-49") != 0)
		{
			AchievementStar2();
		}
		
		if (PlayerPrefs.GetInt("stage2-31") != 0)
		{
			AchievementStar3();
		}
		
		if (PlayerPrefs.GetInt("stage3-63") != 0)
		{
			AchievementStar4();
		}
		
		if (PlayerPrefs.GetInt("stage5-27") != 0)
		{
			AchievementStar5();
		}
	}

	public void Rank()
	{
		ClearLevel=MonoSingleton<DataSave>.inst.GetLastClothSellLevel();
		Social.ReportScore(ClearLevel, leaderboard, success=> { });
	}

	/// <summary>
	/// DontDestroyOnLoad keeps this object, and the platform activation, alive across scene loads.
	/// </summary>
	void Awake ()
	{
		DontDestroyOnLoad(this);
		GooglePlayGames.PlayGamesPlatform.Activate ();
	}

	// Use this for initialization
	void Start()
	{
		leaderboard = "YOUR_RANK_LEADERBOARD_ID";
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			// Sample: Authenticate the user
			Social.localUser.Authenticate ((bool success) => {
				Debug.Log (string.Format("Social Authenticate result {0}", success));
				if (success && Social.localUser.authenticated)
				{
					Rank();
				}
			});
		}
	}

	/// <summary>
	/// If sign-in fails, no score is reported and the leaderboard stays closed.
	/// </summary>
	public void ShowLeaderboardView()
	{		
		if (!(Social.localUser.authenticated))
		{
			Social.localUser.Authenticate ((bool bSuccess) => {
				if (!bSuccess)
				{
					return;
				}
				Rank();
				((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI (leaderboard);
			});
		}
		else
		{	
			Rank();
			((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI( leaderboard );
		}
	}

	/// <summary>
	/// A progress of 100 is full progress, which unlocks the achievement.
	/// </summary>
	public void AchievementStar1()
	{
		Social.ReportProgress( Level1Clear, 100, (bool success) => { } );
	}
	
	public void AchievementStar2()
	{
		Social.ReportProgress( Level2Clear, 100, (bool success) => { } );
	}
	
	public void AchievementStar3()
	{
		Social.ReportProgress( Level3Clear, 100, (bool success) => { } );
	}
	
	public void AchievementStar4()
	{
		Social.ReportProgress( Level4Clear, 100, (bool success) => { } );
	}
	
	public void AchievementStar5()
	{
		Social.ReportProgress( Level5Clear, 100, (bool success) => { } );
	}

	public void ShowAchievementView()
	{
		Social.ShowAchievementsUI();
	}
}
