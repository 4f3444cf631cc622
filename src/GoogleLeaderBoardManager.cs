/*
 * Activates the Google Play Games platform and signs the user in at Start, ignoring the result.
 * initRank reports a score of 0 to two leaderboards. The other methods open either the general
 * leaderboard screen or one board's screen, and the latter needs Play Games to be the active
 * social platform.
 */
using UnityEngine;

public class GoogleLeaderBoardManager : MonoBehaviour
{
	public string leaderboard = "YOUR_MAIN_LEADERBOARD_ID";
	public string leaderboardA = "YOUR_LEADERBOARD_A_ID";
	public string leaderboardB = "YOUR_LEADERBOARD_B_ID";
	
	public bool b_leaderA;
	public bool b_leaderB;
	
	void Start () 
	{
		GooglePlayGames.PlayGamesPlatform.Activate ();
		
		// Sample: Authenticate the user 
		Social.localUser.Authenticate ((bool success) => { });                     
	}
	
	public void initRank()
	{
		Social.ReportScore (0, "YOUR_LEADERBOARD_A_ID", success=> { });
		Social.ReportScore (0, "YOUR_LEADERBOARD_B_ID", success=> { });
	}
	
	public void LeaderBoardOn()
	{
		Social.ShowLeaderboardUI ();
	}
	
	public void RankingA()
	{
		((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI ("YOUR_LEADERBOARD_A_ID");
	}
	
	public void RankingB()
	{
		((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI ("YOUR_LEADERBOARD_B_ID");
	}
	
}
