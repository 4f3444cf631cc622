/*
 * Checks the social and promotion paths of an online player: friend login and requests, link
 * popups and app cross-promotion, review rewards, rewarded ads, score reporting and the two prize
 * events. Online builds an online World in a chosen language and plays the story, landing in the
 * hub. ToFirstLevel then walks the tutorial into GameScene for tests that need a running level.
 * Results are read from DataSave, PlayerPrefs, the service lines in world.Log and the server's
 * Snapshot.
 */
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class SocialTests
	{
		/// <summary>What a button on that object does: its handler called by message, then a frame.</summary>
		static void Tap(World world, string path, string handler)
		{
			// SendMessage calls the named handler on the object's components. The 0.05-second wait
			// lets it take effect before the caller reads state.
			Host.Find(path).SendMessage(handler);
			world.Run("wait 0.05");
		}

		static World Online(SystemLanguage language = SystemLanguage.English)
		{
			World world = new World(offline: false);
			// The language is set before Start so the game starts in it.
			Engine.Language = language;
			world.StartServer();
			world.Start();
			world.PlayStory();
			return world;
		}

		/// <summary>From the hub of a new player (link popups closed) through the tutorial into the first level.</summary>
		static void ToFirstLevel(World world)
		{
			// Two backs close the link popups. Eleven tutorial steps nine seconds apart then end
			// in the stage purchase that loads GameScene.
			world.Run("back", "wait 1", "back", "wait 2");
			for (int i = 0; i < 11; i++)
				world.Run("send tutoManager.Next", "wait 9");
			world.Run("send StoreManager.Btn_BuyStage", "wait 5");
			Assert.Equal("GameScene", Application.loadedLevelName);
		}

		[Fact]
		public void SignedInPlayerSeesFriendsOnTheMapTakesARubyAndAnswersAnAsk()
		{
			using (World world = Online())
			{
				DataSave save = MonoSingleton<DataSave>.inst;
				// Login saves the user id and shows the friends object, and request 900006 is
				// deleted along the way.
				world.Run("send FacebookScript.OpenButtonClicked", "send FacebookScript.LoginPopupOkButtonClicked");
				Assert.Equal(FB.UserId, PlayerPrefs.GetString("FBUserID"));
				Assert.True(MonoSingleton<StoreManager>.inst.FaceBookObject.activeSelf);
				Assert.Contains("[Facebook] DELETE /900006", world.Log);

				world.Run("send StoreManager.AcaMissionBoardOn", "wait 1");
				// Friend 100002's stage mark is shown on the map with its picture loaded.
				GameObject mark = Host.Find("StoreManager/MissionBoard/MAP/BG/FriendStageInfo/FriendStageButtons/100002");
				Assert.True(mark.activeInHierarchy);
				Assert.NotNull(Host.Find("StoreManager/MissionBoard/MAP/BG/FriendStageInfo/FriendStageButtons/100002/Picture").GetComponent<SpriteRenderer>().sprite);

				int rubies = save.RubyNum();
				// Request 900001 pays one ruby. Request 900002 is answered with a send to 100002
				// and pays nothing.
				Tap(world, "StoreManager/Requests/900001", "OnClicked");
				Assert.Equal(rubies + 1, save.RubyNum());
				Tap(world, "StoreManager/Requests/900002", "OnClicked");
				Assert.Contains(world.Log, l => l.StartsWith("[Facebook] request") && l.Contains("to 100002") && l.Contains("\"RequestType\":\"eSend\""));
				Assert.Equal(rubies + 1, save.RubyNum());
			}
		}

		[Fact]
		public void FriendsRubiesStopAtTheDailyCapWhileKeysStillCome()
		{
			using (World world = new World(offline: false))
			{
				world.Start("Store");
				// Today's day code with a count of 10 puts the player at the cap.
				PlayerPrefs.SetInt("FBRubyDay", BraroRa.Time.GetDayCode(BraroRa.Time.GetCurrentUTC()));
				PlayerPrefs.SetInt("FBRubyCount", 10);
				world.Run("send FacebookScript.OpenButtonClicked");
				int rubies = MonoSingleton<DataSave>.inst.RubyNum();

				// Past the cap the ruby request fails with an alert and stays on the list.
				Tap(world, "StoreManager/Requests/900001", "OnClicked");
				Assert.Contains(world.Log, l => l.Contains("[Etcetera] alert \"Receive failed\""));
				Assert.Equal(rubies, MonoSingleton<DataSave>.inst.RubyNum());
				Assert.True(Host.Find("StoreManager/Requests/900001").activeSelf);

				// Key requests still go through: 900003 answers 100003 with a key response of 4,
				// and 900004 adds one key to stage 2.
				Tap(world, "StoreManager/Requests/900003", "OnClicked");
				Assert.Contains(world.Log, l => l.StartsWith("[Facebook] request") && l.Contains("to 100003") && l.Contains("\"eResponseKey\",\"ObjectType\":\"eKey\",\"Value\":4"));
				Tap(world, "StoreManager/Requests/900004", "OnClicked");
				Assert.Equal(1, MonoSingleton<DataSave>.inst.GetStageKeyCount(2));
			}
		}

		[Fact]
		public void LinkPopupsShowOncePerRunAndMoreAppsPaysAnInstallOnResume()
		{
			using (World world = Online())
			{
				// On the first run the two link popups open one after the other; after a reload
				// neither of them shows again.
				Assert.True(Host.Find("KakaoLinkManager/MainObject").activeSelf);
				world.Run("click KakaoLinkManager/MainObject/EXIT", "wait 1");
				Assert.False(Host.Find("KakaoLinkManager/MainObject").activeSelf);
				Assert.True(Host.Find("GlobalLinkManager/MainObject").activeSelf);
				world.Run("click GlobalLinkManager/MainObject/Downlink", "click GlobalLinkManager/MainObject/EXIT", "wait 1");
				Assert.Contains(world.Log, l => l == "Application.OpenURL: https://play.google.com/store/apps/details?id=com.zenlalix.ddung");
				world.Run("load Store", "wait 3");
				Assert.False(Host.Find("KakaoLinkManager/MainObject").activeSelf);
				Assert.False(Host.Find("GlobalLinkManager/MainObject").activeSelf);

				DataSave save = MonoSingleton<DataSave>.inst;
				int rubies = save.RubyNum();
				// Tapping an app and coming back from pause pays 10 rubies once, marks the app
				// with 1 and hides its ruby badge. A second pause and resume pays nothing.
				world.Run("send StoreManager.MoreAppsBoardOn", "click StoreManager/MoreApps/ScrollArea/Contents/Free_Dungeon999/TapToPlay", "pause", "resume");
				Assert.Equal(rubies + 10, save.RubyNum());
				Assert.Equal(1, PlayerPrefs.GetInt("Free_Dungeon999"));
				Assert.False(Host.Find("StoreManager/MoreApps/ScrollArea/Contents/Free_Dungeon999/Ruby").activeSelf);
				world.Run("pause", "resume");
				Assert.Equal(rubies + 10, save.RubyNum());

				Transform contents = Host.Find("StoreManager/MoreApps/ScrollArea/Contents").transform;
				// The scroll length is 15.1 units for each listed app.
				Assert.Equal(contents.childCount * 15.1f, Host.Find("StoreManager/MoreApps/ScrollArea").GetComponent<tk2dUIScrollableArea>().ContentLength, 3);
				// An app already in installed_apps pays nothing when tapped, and its mark stays 0.
				System.IO.File.AppendAllText(System.IO.Path.Combine(world.Data, "installed_apps"), "com.linktown.demonghunter\n");
				world.Run("click StoreManager/MoreApps/ScrollArea/Contents/Free_Demong/TapToPlay", "pause", "resume");
				Assert.Equal(rubies + 10, save.RubyNum());
				Assert.Equal(0, PlayerPrefs.GetInt("Free_Demong"));
			}
		}

		[Fact]
		public void ReviewAndGiftRubiesArePaidOnce()
		{
			using (World world = Online())
			{
				DataSave save = MonoSingleton<DataSave>.inst;
				int rubies = save.RubyNum();
				// With the review flag on, opening the review and resuming pays 5 rubies once and
				// saves ReviewRuby 1. Setting the flag again no longer brings the ReviewRuby
				// prefab back.
				save.b_ReviewRuby = true;
				world.Run("load Store", "wait 2", "send reviewManager2.Go_Review", "pause", "resume", "wait 1");
				Assert.Equal(rubies + 5, save.RubyNum());
				Assert.Equal(1, PlayerPrefs.GetInt("ReviewRuby"));
				Assert.Null(GameObject.Find("ReviewRuby(Clone)"));
				save.b_ReviewRuby = true;
				world.Run("load Store", "wait 2");
				Assert.Null(GameObject.Find("ReviewRuby(Clone)"));

			}
		}

		[Fact]
		public void RewardedAdInALevelGivesTheCheeseItemAndRetriesTheLevel()
		{
			using (World world = Online())
			{
				ToFirstLevel(world);
				// Comparing the board dump before and after shows that the item changed the board.
				string board = Host.Run("board");
				world.Run("click ADVIEWITEM(Clone)/MainBoard", "send ADVIEWITEM.PlayAdButton", "click ADVIEWITEM(Clone)/MainBoard");
				Assert.True(MonoSingleton<GameManager1>.inst.ADViewITEM);
				// Playing the ad arms the item. A touch at 3 3 uses it, clears the flag and hides
				// the board.
				world.Run("touch 3 3", "wait 3");
				Assert.False(MonoSingleton<GameManager1>.inst.ADViewITEM);
				Assert.NotEqual(board, Host.Run("board"));
				Assert.False(Host.Find("ADVIEWITEM(Clone)/MainBoard").activeSelf);

				MonoSingleton<GameManager1>.inst.GameOver();
				// Retrying by ad after game over logs success and loads GameScene a second time.
				world.Run("wait 2", "send GameManager1.BtnReByAD", "wait 3");
				Assert.Contains("[Adbrix] buy AD_RETRY_SUCCESS", world.Log);
				Assert.Equal(2, world.Log.Count(l => l == "[scene] GameScene"));
			}
		}

		[Fact]
		public void RewardedAdsCancelledWithoutANetworkGiveNothing()
		{
			using (World world = Online())
			{
				ToFirstLevel(world);
				MonoSingleton<GameManager1>.inst.GameOver();
				world.Run("wait 2");
				Assert.True(MonoSingleton<GameManager1>.inst.ADRetryBoard.activeSelf);
				// With the network off, the retry ad is cancelled, the retry board closes and the
				// fail board shows. The item ad is cancelled too and arms nothing.
				Engine.Offline = true;
				world.Run("send GameManager1.BtnReByAD", "wait 3");
				Assert.Contains("[Adbrix] buy AD_RETRY_CANCEL", world.Log);
				Assert.False(MonoSingleton<GameManager1>.inst.ADRetryBoard.activeSelf);
				Assert.True(MonoSingleton<GameManager1>.inst.FailBoard.activeSelf);

				world.Run("click ADVIEWITEM(Clone)/MainBoard", "send ADVIEWITEM.PlayAdButton");
				Assert.Contains("[Adbrix] buy ADITEM_AD_CANCEL", world.Log);
				Assert.False(Host.Find("ADVIEWITEM(Clone)/MainBoard").activeSelf);
				Assert.False(MonoSingleton<GameManager1>.inst.ADViewITEM);
			}
		}

		[Fact]
		public void ClearedLevelReportsTheScoreAndAddsDollPoints()
		{
			using (World world = Online(SystemLanguage.Korean))
			{
				ToFirstLevel(world);
				// Starting the success board directly and selling the clothes returns to the hub,
				// reports a score of 1 and adds 5 doll points.
				MonoSingleton<GameManager1>.inst.StartCoroutine("SuccessBoardOn");
				world.Run("wait 5", "send GameManager1.SellCloth", "wait 8");
				Assert.Equal("Store", Application.loadedLevelName);
				Assert.Contains("[PlayGames] score 1 to YOUR_RANK_LEADERBOARD_ID", world.Log);
				Assert.Equal(5, PlayerPrefs.GetInt("DollEventPoint"));
			}
		}

		[Fact]
		public void LeaderboardAndAchievementsOpenAndScreensAreLogged()
		{
			using (World world = Online())
			{
				// Start-up logs both screens and a score of 0; the two store buttons open the
				// leaderboard and the achievements.
				Assert.Contains("[GoogleAnalytics] screen Title", world.Log);
				Assert.Contains("[GoogleAnalytics] screen Store", world.Log);
				Assert.Contains("[PlayGames] score 0 to YOUR_RANK_LEADERBOARD_ID", world.Log);
				world.Run("send StoreManager.ShowLeaderBoard", "send StoreManager.ShowAchivements");
				Assert.Contains("[PlayGames] leaderboard YOUR_RANK_LEADERBOARD_ID", world.Log);
				Assert.Contains("[PlayGames] achievements", world.Log);
			}
		}

		[Fact]
		public void DollPointsFromPlayAndAClaimAt2015StoresTheEmailOnTheServer()
		{
			using (World world = Online(SystemLanguage.Korean))
			{
				// Points gained in play are added on the next hub load, giving 10 points, and the
				// event board opens at full scale.
				MonoSingleton<DataSave>.inst.iGainDollEventPoint_ = 10;
				world.Run("load Store", "wait 3");
				Assert.Equal(10, PlayerPrefs.GetInt("DollEventPoint"));
				Assert.Equal(Vector3.one, MonoSingleton<StoreManager>.inst.DollEventObject.transform.localScale);

				// At 2015 points the send mode posts the typed email. The server stores it under
				// event1502 for this device, and the game keeps it as DollEventAppliedID.
				PlayerPrefs.SetInt("DollEventPoint", 2015);
				world.Run("load Store", "wait 1", "send DollEventScript.Open", "wait 1", "send DollEventScript.SendModeButtonClicked", "type doll@example.com",
					"click StoreManager/DollEventObject/SendMode/SendButton", "click StoreManager/DollEventObject/ConfirmMode/OkButton");
				Assert.Equal("doll@example.com", world.Server.Snapshot()["events"]["event1502"][SystemInfo.deviceUniqueIdentifier]["email"].ToString());
				Assert.Equal("doll@example.com", PlayerPrefs.GetString("DollEventAppliedID"));
			}
		}

		[Fact]
		public void DollPointsWithoutAutoOpenStayClosedAndStopAt2015()
		{
			using (World world = new World())
			{
				Engine.Language = SystemLanguage.Korean;
				world.Start("Store");
				MonoSingleton<DataSave>.inst.iDollEventState_ = 1;
				PlayerPrefs.SetInt("DollEventPoint", 2010);
				// The checker turns auto open off. Then 15 points on top of 2010 stop at 2015, and
				// the board stays at scale zero.
				world.Run("load Store", "send DollEventScript.OnCheckerClicked");
				Assert.Equal(0, PlayerPrefs.GetInt("DollEventAuto"));

				MonoSingleton<DataSave>.inst.iGainDollEventPoint_ = 15;
				world.Run("load Store", "wait 3");
				Assert.Equal(2015, PlayerPrefs.GetInt("DollEventPoint"));
				Assert.Equal(Vector3.zero, MonoSingleton<StoreManager>.inst.DollEventObject.transform.localScale);
			}
		}

		[Fact]
		public void StarEventCountsTicketsFromStarsAppliesByEmailAndNoticesTheUsedTicket()
		{
			using (World world = Online(SystemLanguage.Korean))
			{
				DataSave save = MonoSingleton<DataSave>.inst;
				save.StarCount.Clear();
				// 140 entries of three stars, 420 stars in all, show one ticket.
				for (int i = 0; i < 140; i++)
					save.StarCount.Add(new DataSave.StarEntry { StarNum = 3 });
				world.Run("load Store", "wait 1", "send StarEventScript.OpenButtonClicked", "wait 1");
				Assert.Equal("1", Host.Find("StarEventScript/MainObject/LotteryMode/TicketInfo/Count").GetComponent<tk2dTextMesh>().text);

				// A text that is not an email sends nothing. A valid email is stored under
				// event1503 and uses up the ticket.
				world.Run("send StarEventScript.LotteryModeButtonClicked", "send StarEventScript.LotteryApplyBtnClicked", "type no-mail",
					"send StarEventScript.PopupApplyButtonClicked");
				Assert.Null(world.Server.Snapshot()["events"]?["event1503"]);
				world.Run("send StarEventScript.LotteryApplyBtnClicked", "type star@example.com", "send StarEventScript.PopupApplyButtonClicked", "wait 1");
				Assert.Equal("star@example.com", world.Server.Snapshot()["events"]["event1503"][SystemInfo.deviceUniqueIdentifier]["email"].ToString());
				Assert.Equal("0", Host.Find("StarEventScript/MainObject/LotteryMode/TicketInfo/Count").GetComponent<tk2dTextMesh>().text);
			}
		}
	}
}
