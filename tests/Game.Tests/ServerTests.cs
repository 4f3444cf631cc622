using System;
using System.Collections;
using System.Linq;
using System.Text.Json.Nodes;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ServerTests
	{
		static readonly DateTime Noon = new DateTime(2015, 1, 5, 12, 0, 0, DateTimeKind.Utc);

		/// <summary>A request as the game sends it: the table encrypted into "data=", the answer decoded.</summary>
		static Hashtable Ask(string host, Hashtable request)
		{
			string body = string.Empty, error = string.Empty;
			string post = request == null ? string.Empty : "data=" + BraroRa.Utils.EncryptAES(BraroRa.JSON.JsonEncode(request));
			Assert.True(BraroRa.Utils.ReadWebString(host, post, ref body, ref error, true, 2, 3000), error);
			return (Hashtable)BraroRa.JSON.JsonDecode(body);
		}

		[Fact]
		public void LoginStoresWhatTheGameSent()
		{
			using (World world = new World(offline: false))
			{
				world.StartServer();
				world.Start();
				world.PlayStory();
				JsonObject account = world.Server.Snapshot()["accounts"][SystemInfo.deviceUniqueIdentifier].AsObject();
				Assert.Equal("100", account["Ver"].ToString());
				Assert.Equal(MonoSingleton<DataSave>.inst.ClearLevel.ToString(), account["Level"].ToString());
				Assert.Equal("0,0,0,0,0,0,0,0", account["Items"].ToString());
				Assert.Equal(0, PlayerPrefs.GetInt("Banned", 1));
			}
		}

		[Fact]
		public void BannedDeviceGetsTheBanPopupAndStays()
		{
			using (World world = new World(offline: false))
			{
				string udid = SystemInfo.deviceUniqueIdentifier;
				world.StartServer(data => data["banned"].AsArray().Add(udid));
				world.Start();
				world.Run("wait 10");
				Assert.True(Host.Find("TitleManager/BanPopup").activeSelf);
				Assert.Equal(BraroRa.Lang.Get("BAN_MSG"), Host.Find("TitleManager/BanPopup/Message/Text").GetComponent<SysFontText>().Text);
				Assert.Equal("Title", Application.loadedLevelName);
				Assert.Equal(1, PlayerPrefs.GetInt("Banned", 0));
			}
		}

		[Fact]
		public void NewerServerVersionAsksToUpdateAndTheServerClockBecomesTheGames()
		{
			using (World world = new World(offline: false))
			{
				world.StartServer(data => data["version"]["Android"] = "101,100").Clock = () => Noon;
				world.Start();
				Assert.Contains(world.Log, line => line.Contains(StringBag.GetString("newVersion")));
				Assert.InRange(BraroRa.Time.GetCurrentUTC(), Noon, Noon.AddMinutes(1));
				Assert.InRange(MonoSingleton<DataSave>.inst.GetCurUTCTime(), Noon, Noon.AddMinutes(1));

				world.Run("alert " + StringBag.GetString("Down"));
				Assert.Contains(world.Log, line => line.Contains("OpenURL") && line.Contains("play.google.com"));
			}
		}

		[Fact]
		public void CouponsAreTakenOnceAndGroupsOncePerDevice()
		{
			using (World world = new World(offline: false))
			{
				world.StartServer();
				Hashtable first = Ask("coupon.galsafen", new Hashtable { { "udid", "phone-a" }, { "coupon", "WELCOME2015" } });
				Assert.True(Convert.ToBoolean(first["result"]));
				Assert.Equal("10", first["ruby"].ToString());

				Hashtable again = Ask("coupon.galsafen", new Hashtable { { "udid", "phone-b" }, { "coupon", "WELCOME2015" } });
				Assert.Equal("already used coupon", again["failreason"].ToString());
				Hashtable unknown = Ask("coupon.galsafen", new Hashtable { { "udid", "phone-a" }, { "coupon", "NOSUCHCODE" } });
				Assert.Equal("invalid coupon", unknown["failreason"].ToString());

				Assert.True(Convert.ToBoolean(Ask("coupon.galsafen", new Hashtable { { "udid", "phone-a" }, { "coupon", "GIFT2015" } })["result"]));
				Hashtable group = Ask("coupon.galsafen", new Hashtable { { "udid", "phone-a" }, { "coupon", "GIFT2015B" } });
				Assert.Equal("used in group coupon", group["failreason"].ToString());
				Assert.True(Convert.ToBoolean(Ask("coupon.galsafen", new Hashtable { { "udid", "phone-b" }, { "coupon", "GIFT2015B" } })["result"]));
			}
		}

		[Fact]
		public void RankingKeepsTheBestScoreOrdersTheTopAndPaysYesterdaysRewardOnce()
		{
			using (World world = new World(offline: false))
			{
				DateTime now = Noon;
				world.StartServer().Clock = () => now;
				int day = BraroRa.Time.GetDayCode(Noon);
				foreach (var (udid, score) in new[] { ("phone-a", 300), ("phone-b", 500), ("phone-a", 200) })
					Ask("galsafen", new Hashtable { { "type", "rankingsubmit" }, { "UDID", udid }, { "DayCode", day }, { "GameType", 0 }, { "Score", score }, { "UsedItem", "" } });
				Hashtable result = Ask("galsafen", new Hashtable { { "type", "rankingresult" }, { "UDID", "phone-a" }, { "DayCode", day }, { "GameType", 0 } });
				Assert.Equal("2", result["myranking"].ToString());
				Assert.Equal("300", result["myscore"].ToString());
				Assert.Equal(new[] { "500", "300" }, ((ArrayList)result["rankingtop"]).Cast<Hashtable>().Select(r => r["score"].ToString()));

				Hashtable early = Ask("galsafen", new Hashtable { { "type", "getrankingreward" }, { "UDID", "phone-b" }, { "DayCode", day }, { "GameType", 0 } });
				Assert.Equal("none", early["reward"].ToString());
				now = Noon.AddDays(1);
				Hashtable paid = Ask("galsafen", new Hashtable { { "type", "getrankingreward" }, { "UDID", "phone-b" }, { "DayCode", day }, { "GameType", 0 } });
				Assert.Equal("ruby:50", paid["reward"].ToString());
				Hashtable twice = Ask("galsafen", new Hashtable { { "type", "getrankingreward" }, { "UDID", "phone-b" }, { "DayCode", day }, { "GameType", 0 } });
				Assert.Equal("none", twice["reward"].ToString());
			}
		}
	}
}
