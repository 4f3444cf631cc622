/*
 * Exercises the hub's spending and reward screens: gold and booster purchases in rubies, paid ruby
 * purchases, daily attendance, the daily ruby, rookie rewards, coupons, the profile and the prize
 * address. Most tests reach a screen by sending handler names through World.Run, then read saved
 * counts from DataSave or PlayerPrefs. Hub and AttendAfter restart the app so that start-up logic
 * runs on saved state. Tests that talk to the server build an online World, fix its Clock where
 * the day matters, and poll the server's Snapshot with Until where the write arrives later.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using Player;
using UnityEngine;
using Xunit;
using static Game.Tests.World;

namespace Game.Tests
{
	public class ShopTests
	{
		/// <summary>The hub of a player past the first-run tutorial (shop 0 open), started again as the app starts.</summary>
		static DataSave Hub(World world)
		{
			world.Start("Store");
			MonoSingleton<DataSave>.inst.ShopInfo[0].ShopOpenCount = 4;
			// GameSave writes the value before the quit, so the second Start reads it back.
			MonoSingleton<DataSave>.inst.GameSave();
			world.Run("quit");
			world.Start("Store");
			return MonoSingleton<DataSave>.inst;
		}

		[Fact]
		public void TenRubiesBuyTenThousandGold()
		{
			using (World world = new World())
			{
				world.Start("Store");
				DataSave save = MonoSingleton<DataSave>.inst;
				save.GainRuby(10);
				int gold = save.MoneyNum();
				// Gold/1 trades 10 rubies for 10000 gold. Repeating it with no rubies left changes
				// nothing and opens the ruby tab instead.
				world.Run("send ShopScript.OpenGoldShopClicked", "send ShopScript.BuyGold MainObject/Content/Gold/1", "wait 2");
				Assert.Equal(0, save.RubyNum());
				Assert.Equal(gold + 10000, save.MoneyNum());

				world.Run("send ShopScript.BuyGold MainObject/Content/Gold/1");
				Assert.Equal(gold + 10000, save.MoneyNum());
				Assert.True(Host.Find("ShopScript/MainObject/Content/Ruby").activeSelf);
			}
		}

		[Fact]
		public void BoosterPackCostsItsPriceInTheStoreAndTwiceThatInALevel()
		{
			using (World world = new World())
			{
				world.Start("Store");
				DataSave save = MonoSingleton<DataSave>.inst;
				save.GainRuby(100);
				int items = PlayerPrefs.GetInt("ITEM3", 0);
				world.Run("send ShopScript.OpenItemShopClicked", "send ShopScript.ItemTypeClicked MainObject/Content/Item_New/Category/3",
					"click ShopScript/MainObject/Content/Item_New/SubInfos/3ITEM/2");
				// A pack of five ITEM3 costs 15 rubies in the store, taking 100 rubies down to 85.
				Assert.Equal("15", Text("ShopScript/MainObject/Content/Item_New/BuyPopup/Ruby/Number"));
				world.Run("send ShopScript.BuyItemClicked", "wait 1");
				Assert.Equal(items + 5, PlayerPrefs.GetInt("ITEM3", 0));
				Assert.Equal(85, save.RubyNum());

				// Inside a level the same pack costs 30, taking 85 down to 55, and still adds
				// five.
				MonoSingleton<LevelManager>.inst.SetLevel(3);
				world.Run("load GameScene", "wait 1", "send ShopScript.OpenItemShopWithCategory 3",
					"click ShopScript/MainObject/Content/Item_New/SubInfos/3ITEM/2", "send ShopScript.BuyItemClicked", "wait 1");
				Assert.Equal(items + 10, PlayerPrefs.GetInt("ITEM3", 0));
				Assert.Equal(55, save.RubyNum());
			}
		}

		[Fact]
		public void PackagesTheLegacyBoardsAndTheInventory()
		{
			using (World world = new World())
			{
				world.Start("Store");
				DataSave save = MonoSingleton<DataSave>.inst;
				save.GainRuby(300);
				int[] before = Enumerable.Range(0, 8).Select(i => PlayerPrefs.GetInt("ITEM" + i, 0)).ToArray();
				world.Run("send ShopScript.OpenItemShopClicked", "send ShopScript.SetTabClicked", "send ShopScript.SetItemButtonClicked MainObject/Content/Set/ScrollArea/Container/0",
					"send ShopScript.SetItemPopupBuyClicked MainObject/Content/Set/Btn", "wait 1");
				// Set 0 costs 30 rubies and adds five each to items 0, 3 and 4.
				Assert.Equal(270, save.RubyNum());
				foreach (int i in new[] { 0, 3, 4 })
					Assert.Equal(before[i] + 5, PlayerPrefs.GetInt("ITEM" + i, 0));

				world.Run("send ShopScript.CloseButtonClicked", "wait 1", "send StoreManager.ITEMSHOPOPEN", "wait 1", "click StoreManager/ITEMSHOP/ItemBoard/2ITEM/2");
				world.Run("send ItemBuyBoard.BtnBuy", "click StoreManager/ITEMSHOP/ItemBoard/Package/1");
				world.Run("send ItemPackBuyBoard.BtnBuy");
				// The single ITEM2 buy and package 1 together cost 195 rubies. The package adds
				// five each to items 1, 5 and 6.
				Assert.Equal(270 - 150 - 45, save.RubyNum());
				Assert.Equal(before[2] + 5, PlayerPrefs.GetInt("ITEM2", 0));
				foreach (int i in new[] { 1, 5, 6 })
					Assert.Equal(before[i] + 5, PlayerPrefs.GetInt("ITEM" + i, 0));

				world.Run("send InventoryScript.OpenInventoryClicked", "wait 1");
				// The inventory shows the same saved count for slot 6.
				Assert.Equal((before[6] + 5).ToString(), Text("InventoryScript/MainObject/Inven/Icons/6/Count"));
			}
		}

		[Fact]
		public void RubyPurchasesGiveNothingUnpaidAndThePaidOnesReachTheGame()
		{
			using (World world = new World(offline: false))
			{
				world.StartServer();
				world.Start("Store");
				DataSave save = MonoSingleton<DataSave>.inst;
				world.Run("wait 2", "send ShopScript.OpenRubyShopClicked", "send ShopScript.BuyRuby MainObject/Content/Ruby/1", "wait 1");
				// Asking to buy grants nothing and shows no popup; rubies come only through the
				// purchase callback.
				Assert.Equal(0, save.RubyNum());
				Assert.False(Host.Find("ShopScript/ReceiveRubyPopup").activeSelf);

				// the billing service's answer to a paid purchase, given here by the test
				Delegate consumed = (Delegate)typeof(GoogleIABManager).GetField("consumePurchaseSucceededEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
				consumed.DynamicInvoke(new GooglePurchase { productId = "com.zenlalix.ddungruby50", orderId = "GPA.1" });
				world.Run("wait 1");
				Assert.True(Host.Find("ShopScript/ReceiveRubyPopup").activeSelf);
				// The receive popup holds the rubies until ReceiveGetRuby is sent, and then the
				// count goes from 0 to 60.
				Assert.Equal(0, save.RubyNum());
				world.Run("send ShopScript.ReceiveGetRuby", "wait 1");
				Assert.Equal(60, save.RubyNum());
				JsonObject log = null;
				// The server log entry comes after the grant, so Until polls the snapshot until a
				// BuyRuby entry shows up.
				Until(() => (log = world.Server.Snapshot()["logs"].AsArray().Select(l => l.AsObject()).FirstOrDefault(l => l["LogType"].ToString() == "BuyRuby")) != null);
				Assert.Equal("60", log["Amount"].ToString());
				Assert.Equal("com.zenlalix.ddungruby50", log["ProductID"].ToString());
			}
		}

		[Fact]
		public void AttendanceGivesTheDaysRewardOnceAndTheNextOneTheDayAfter()
		{
			using (World world = new World(offline: false))
			{
				DateTime now = Noon;
				world.StartServer().Clock = () => now;
				// Restarting through Hub with the clock at Noon gives the first attendance: 3000
				// gold and AttendCount 1.
				DataSave save = Hub(world);
				int gold = save.MoneyNum();
				world.StartUp();
				Assert.True(Host.Find("AttendScript/RewardPopup").activeSelf);
				world.Run("send AttendScript.OnRewardPopupClicked", "wait 1", "send AttendScript.CloseAttendBoard", "wait 1");
				Assert.Equal(gold + 3000, save.MoneyNum());
				Assert.Equal(1, PlayerPrefs.GetInt("AttendCount", 0));

				// A second start on the same day shows no attendance board. A start one day later
				// pays 3500 and moves the count to 2.
				world.Run("quit");
				world.Start("Store");
				world.StartUp();
				Assert.False(Host.Find("AttendScript/MainObject").activeSelf);

				now = Noon.AddDays(1);
				world.Run("quit");
				world.Start("Store");
				world.StartUp();
				world.Run("send AttendScript.OnRewardPopupClicked", "wait 1");
				Assert.Equal(gold + 3000 + 3500, MonoSingleton<DataSave>.inst.MoneyNum());
				Assert.Equal(2, PlayerPrefs.GetInt("AttendCount", 0));
			}
		}

		/// <summary>The hub started the next time on the server's day <paramref name="now"/> with the saved attendance; what it gives.</summary>
		static int AttendAfter(World world, int count, DateTime last)
		{
			// The saved count and last attend date decide the reward. The return value is the gold
			// gained, or 0 when no reward popup shows.
			PlayerPrefs.SetInt("AttendCount", count);
			PlayerPrefs.SetString("LastAttend", last.ToString());
			PlayerPrefs.SetInt("DailyRewardType", 1);
			world.Run("quit");
			world.Start("Store");
			int gold = MonoSingleton<DataSave>.inst.MoneyNum();
			world.StartUp();
			if (!Host.Find("AttendScript/RewardPopup").activeSelf)
				return 0;
			world.Run("send AttendScript.OnRewardPopupClicked", "wait 1", "send AttendScript.CloseAttendBoard", "wait 1");
			return MonoSingleton<DataSave>.inst.MoneyNum() - gold;
		}

		[Fact]
		public void AttendanceDayRules()
		{
			using (World world = new World(offline: false))
			{
				world.StartServer().Clock = () => Noon;
				Hub(world);
				world.StartUp();
				// A last attend eleven hours back pays nothing. Yesterday with count 4 pays 2500 +
				// 500 × 5 = 5000 and moves the count to 5. Two days back resets to the first day's
				// 3000 and a count of 1.
				Assert.Equal(0, AttendAfter(world, 3, Noon.AddHours(-11)));
				Assert.Equal(2500 + 500 * 5, AttendAfter(world, 4, Noon.AddDays(-1)));
				Assert.Equal(5, PlayerPrefs.GetInt("AttendCount", 0));
				Assert.Equal(3000, AttendAfter(world, 4, Noon.AddDays(-2)));
				Assert.Equal(1, PlayerPrefs.GetInt("AttendCount", 0));
				int rubies = MonoSingleton<DataSave>.inst.RubyNum();
				// Count 29 after yesterday pays 20000 gold and 10 rubies; count 30 starts over at
				// 3000.
				Assert.Equal(20000, AttendAfter(world, 29, Noon.AddDays(-1)));
				Assert.Equal(rubies + 10, MonoSingleton<DataSave>.inst.RubyNum());
				Assert.Equal(3000, AttendAfter(world, 30, Noon.AddDays(-1)));
			}
		}

		[Fact]
		public void DailyRubyAsItsSavedDatesAllow()
		{
			using (World world = new World())
			{
				world.Start("Store");
				DateTime now = BraroRa.Time.GetCurrentUTC();
				// With the daily ruby started three days ago, expiring in three and last paid
				// yesterday, the popup opens at full scale and OK leaves 75 rubies.
				PlayerPrefs.SetString("DailyRubyInfo", BraroRa.JSON.JsonEncode(new Hashtable { { "StartDate", now.AddDays(-3).ToString() },
					{ "ExpireDate", now.AddDays(3).ToString() }, { "LastUpdate", now.AddDays(-1).ToString() } }));
				world.Run("quit");
				world.Start("Store");
				world.Run("wait 2");
				Assert.Equal(Vector3.one, Host.Find("DailyRubyScript").transform.localScale);
				world.Run("click DailyRubyScript/OkButton", "wait 1");
				Assert.Equal(75, MonoSingleton<DataSave>.inst.RubyNum());

				world.Run("quit");
				world.Start("Store");
				world.Run("wait 2");
				// A restart on the same day keeps the popup at scale zero, and so does an entry
				// that has already expired.
				Assert.Equal(Vector3.zero, Host.Find("DailyRubyScript").transform.localScale);
				PlayerPrefs.SetString("DailyRubyInfo", BraroRa.JSON.JsonEncode(new Hashtable { { "StartDate", now.AddDays(-3).ToString() },
					{ "ExpireDate", now.AddDays(-1).ToString() }, { "LastUpdate", now.AddDays(-2).ToString() } }));
				world.Run("quit");
				world.Start("Store");
				world.Run("wait 2");
				Assert.Equal(Vector3.zero, Host.Find("DailyRubyScript").transform.localScale);
			}
		}

		[Fact]
		public void RookieRewardsOnceEachAtTheirLevels()
		{
			using (World world = new World())
			{
				world.Start("Store");
				DataSave save = MonoSingleton<DataSave>.inst;
				save.ClearLevel = 50;
				world.Run("send RookieScript.RookieBoardOn");
				// At ClearLevel 50 the blocks over the first two rewards are off and the third
				// one's is on.
				Assert.Equal(new[] { false, false, true }, new[] { 0, 1, 2 }.Select(i => Host.Find("RookieScript/_Block" + i).activeSelf));
				int gold = save.MoneyNum();
				// Reward 0 tapped twice pays once. Rewards 0 and 1 together give 5 + 10 rubies,
				// 5000 + 10000 gold, two ITEM0 each and one ITEM7, and they mark ROOKIE_LEVEL10
				// and 50 but not 100.
				world.Run("click RookieScript/MainObject/0", "click RookieScript/MainObject/0", "click RookieScript/MainObject/1", "wait 2");
				Assert.Equal(5 + 10, save.RubyNum());
				Assert.Equal(gold + 5000 + 10000, save.MoneyNum());
				Assert.Equal(2 + 2, PlayerPrefs.GetInt("ITEM0", 0));
				Assert.Equal(1, PlayerPrefs.GetInt("ITEM7", 0));
				Assert.Equal(new[] { 1, 1, 0 }, new[] { 10, 50, 100 }.Select(n => PlayerPrefs.GetInt("ROOKIE_LEVEL" + n, 0)));
			}
		}

		/// <summary>The coupon popup from the options, a code typed in, OK tapped.</summary>
		static void Coupon(World world, string code)
		{
			world.Run("send Option.Coupon", "wait 1", "type " + code, "click StoreManager/CouponPopup/InputMode/OkButton");
		}

		[Fact]
		public void CouponGivesTheServersRubiesOnceAndShowsItsRefusals()
		{
			using (World world = new World(offline: false))
			{
				world.StartServer();
				world.Start("Store");
				DataSave save = MonoSingleton<DataSave>.inst;
				int gold = save.MoneyNum();
				// The first code pays the server's 10 rubies and 1000 gold once the success
				// popup's OK is clicked.
				Coupon(world, "welcome-2015");
				Assert.True(Host.Find("StoreManager/CouponPopup/SuccessMode").activeSelf);
				Assert.Equal("10", Text("StoreManager/CouponPopup/SuccessMode/Icons/Ruby/Number/Text"));
				world.Run("click StoreManager/CouponPopup/SuccessMode/OkButton", "wait 1");
				Assert.Equal(10, save.RubyNum());
				Assert.Equal(gold + 1000, save.MoneyNum());

				// Another spelling of the same code is refused as already used and the rubies stay
				// at 10. OK closes the popup to scale zero, and the coupon button opens it again
				// without the more-apps board.
				Coupon(world, "WELCOME2015");
				Assert.True(Host.Find("StoreManager/CouponPopup/FailMode").activeSelf);
				Assert.Equal("The coupon has already been used", Host.Find("StoreManager/CouponPopup/FailMode/Message/Text/Text").GetComponent<SysFontText>().Text);
				world.Run("click StoreManager/CouponPopup/FailMode/OkButton", "wait 1");
				Assert.Equal(10, save.RubyNum());
				Assert.Equal(Vector3.zero, Host.Find("StoreManager/CouponPopup").transform.localScale);
				world.Run("send StoreManager.CouponButtonClicked", "wait 1");
				Assert.Equal(Vector3.one, Host.Find("StoreManager/CouponPopup").transform.localScale);
				Assert.False(Host.Find("StoreManager/MoreApps").activeSelf);
			}
		}

		[Fact]
		public void CouponFixModeAndTheLanguageCode()
		{
			using (World world = new World(offline: false))
			{
				world.StartServer();
				world.Start("Store");
				// The !lang2 code answers DONE. and switches the text table, so COUPON returns the
				// Korean word.
				Coupon(world, "!lang2");
				Assert.Equal("DONE.", Host.Find("StoreManager/CouponPopup/FailMode/Message/Text/Text").GetComponent<SysFontText>().Text);
				Assert.Equal("쿠폰", BraroRa.Lang.Get("COUPON"));
				world.Run("click StoreManager/CouponPopup/FailMode/OkButton", "wait 1");

				// RESTORE120 opens the fix mode and saves ClearLevel 120 and 20 rubies; its OK
				// quits the application.
				Coupon(world, "RESTORE120");
				Assert.True(Host.Find("StoreManager/CouponPopup/FixMode").activeSelf);
				Assert.Equal(120, PlayerPrefs.GetInt("ClearLevel", 0));
				Assert.Equal(20, MonoSingleton<DataSave>.inst.RubyNum());
				world.Run("send CouponScript.OnFixOkButtonClicked");
				Assert.Contains("Application.Quit", world.Log);
			}
		}

		[Fact]
		public void ProfileIsSavedSentAndShownOnTheRankBoard()
		{
			using (World world = new World(offline: false))
			{
				world.StartServer();
				world.Start("Store");
				// A two-letter name is refused as too short.
				world.Run("send ProfileScript.ProfileOpenButtonClicked", "wait 1", "send ProfileScript.NamePopupButtonClicked", "wait 1", "type Al", "send ProfileScript.PopupOkButtonClicked");
				SysFontText message = Host.Find("ProfileScript/Popup/Message/Text").GetComponent<SysFontText>();
				Assert.Equal(BraroRa.Lang.Get("PROFILE_SHORT_NAME"), message.Text);
				// A rejected word gives the invalid-name message; an accepted name then shows on
				// the profile.
				world.Run("type fuckface", "send ProfileScript.PopupOkButtonClicked", "send ProfileScript.PopupOkButtonClicked");
				Assert.Equal(BraroRa.Lang.Get("PROFILE_INVALID_NAME"), message.Text);
				world.Run("type Alice", "send ProfileScript.PopupOkButtonClicked", "wait 1");
				Assert.Equal("Alice", Host.Find("ProfileScript/MainObject/Name/Name/Text").GetComponent<SysFontText>().Text);
				// Two steps right from the default face select fc003, and the name is saved as
				// UTF-8 in URL-safe Base64.
				world.Run("send ProfileScript.FaceRightButtonClicked", "send ProfileScript.FaceRightButtonClicked", "send ProfileScript.ProfileOkButtonClicked", "wait 1");
				Assert.Equal("default/fc003", PlayerPrefs.GetString("ProfileFace"));
				Assert.Equal("Alice", System.Text.Encoding.UTF8.GetString(BraroRa.Utils.Base64UrlDecode(PlayerPrefs.GetString("ProfileName"))));

				string udid = SystemInfo.deviceUniqueIdentifier;
				// The account's Property arrives later, so the test polls for it. It holds the
				// encoded name, a comma and the face.
				Until(() => world.Server.Snapshot()["accounts"][udid]?["Property"] != null);
				Assert.Equal(PlayerPrefs.GetString("ProfileName") + ",default/fc003", world.Server.Snapshot()["accounts"][udid]["Property"].ToString());
			}
		}

		[Fact]
		public void PrizeAddressIsKeptEncryptedAsTheGameStoresIt()
		{
			using (World world = new World())
			{
				world.Start("Store");
				// The address popup needs the terms accepted first. The typed line is split at " |
				// ", with the first field read as email, the fifth as the second address line and
				// the last as post.
				world.Run("send ProfileScript.ProfileOpenButtonClicked", "wait 1", "send ProfileScript.AddressPopupButtonClicked", "wait 1",
					"send ProfileScript.TermsPopupOkButtonClicked", "wait 1", "send ProfileScript.AddressPopupOkButtonClicked",
					"type kim@example.com | Kim | 010-1234 | Seoul | Apt 1 | 04524", "send ProfileScript.AddressPopupOkButtonClicked");
				// AddressInfo is AES-encrypted JSON; decrypting and decoding it gives back the
				// fields.
				Hashtable address = (Hashtable)BraroRa.JSON.JsonDecode(BraroRa.Utils.DecryptAES(PlayerPrefs.GetString("AddressInfo")));
				Assert.Equal("kim@example.com", address["email"]);
				Assert.Equal("04524", address["post"]);
				Assert.Equal("Apt 1", Host.Find("ProfileScript/AddressPopup/Texts/Address2Text/Text").GetComponent<SysFontText>().Text);
			}
		}

	}
}
