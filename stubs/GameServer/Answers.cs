// Stand-in for the game's server: the answers, each computed from the request, data.json and the state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
	public partial class Server
	{
		// what the client sends when no profile is set: base64url("Unknown") and the default face
		const string DefaultProperty = "VW5rbm93bg,default/fc001";

		JsonObject Answer(string endpoint, JsonObject q)
		{
			switch (endpoint)
			{
				case "galsafen": return Api(q);
				case "version.galsafen": return Version();
				case "time.galsafen": return new JsonObject { ["result"] = true, ["UTC"] = Utc(), ["DayCode"] = Today() };
				case "coupon.galsafen": return Coupon(q);
				case "event1502.galsafen": return EventEntry("event1502", q);
				case "event1503.galsafen": return EventEntry("event1503", q);
				case "log.galsafen": return Log(q);
			}
			return null;
		}

		JsonObject Api(JsonObject q)
		{
			switch (Str(q["type"]))
			{
				case "login": return Login(q);
				case "levelup": return LevelUp(q);
				case "updateproperty": return UpdateProperty(q);
				case "rankingrewardinfo": return RankingRewardInfo(q);
				case "rankingresult": return Ranking(Str(q["UDID"]), Day(q), Int(q["GameType"]));
				case "rankingsubmit": return RankingSubmit(q);
				case "getrankingreward": return GetRankingReward(q);
			}
			return Fail("unknown type");
		}

		// login: the account is found or made by UDID and keeps what was sent
		JsonObject Login(JsonObject q)
		{
			string udid = Str(q["UDID"]);
			JsonObject account = Keep(Account(udid), q);
			account["lastLogin"] = Utc();
			Save();
			bool banned = Config["banned"].AsArray().Any(b => Str(b) == udid);
			int yesterday = Today() - 1;
			JsonObject answer = new JsonObject { ["result"] = !banned, ["acctid"] = Int(account["acctid"]),
				["RankingRewardExist"] = string.Format("{0},{1}", RewardExists(udid, yesterday, 0), RewardExists(udid, yesterday, 1)) };
			if (banned)
				answer["failreason"] = "banned";
			return answer;
		}

		// levelup: Level, Ruby, Gold, Star, Items on the account; Retry kept per level
		JsonObject LevelUp(JsonObject q)
		{
			JsonObject account = Keep(Account(Str(q["UDID"])), q);
			Obj(account, "Retries")[Str(q["Level"])] = Int(q["Retry"]);
			Save();
			return new JsonObject { ["result"] = true, ["acctid"] = Int(account["acctid"]) };
		}

		JsonObject UpdateProperty(JsonObject q)
		{
			JsonObject account = Keep(Account(Str(q["UDID"])), q);
			Save();
			return new JsonObject { ["result"] = true, ["acctid"] = Int(account["acctid"]) };
		}

		JsonObject Version()
		{
			JsonObject answer = Config["version"].DeepClone().AsObject();
			answer["UTC"] = Utc();
			return answer;
		}

		// the day's maps ("time,turn", by DayCode in turn through rankMaps) and the reward table
		JsonObject RankingRewardInfo(JsonObject q)
		{
			int day = Day(q);
			JsonArray maps = Config["rankMaps"].AsArray();
			JsonArray map = maps[(day % maps.Count + maps.Count) % maps.Count].AsArray();
			JsonObject answer = new JsonObject { ["result"] = true, ["DayCode"] = day, ["MapInfo"] = Str(map[0]) + "," + Str(map[1]), ["UTC"] = Utc() };
			for (int i = 1; i <= 10; ++i)
				answer["Reward" + i] = RewardText(i);
			return answer;
		}

		// the best score of the day is kept
		JsonObject RankingSubmit(JsonObject q)
		{
			string udid = Str(q["UDID"]);
			int day = Day(q), type = Int(q["GameType"]);
			Account(udid);
			JsonObject entry = Obj(Board(day, type, true), udid);
			long score = Long(q["Score"]);
			if (entry["score"] == null || score > Long(entry["score"]))
				entry["score"] = score;
			entry["plays"] = Long(entry["plays"]) + 1;
			entry["UsedItem"] = q["UsedItem"] != null ? q["UsedItem"].DeepClone() : null;
			if (entry["reward"] == null)
				entry["reward"] = 0;
			Save();
			return Ranking(udid, day, type);
		}

		// once per finished day and mode; the reward is the table's line for the rank's tier
		JsonObject GetRankingReward(JsonObject q)
		{
			string udid = Str(q["UDID"]);
			int day = Day(q), type = Int(q["GameType"]);
			List<KeyValuePair<string, JsonNode>> ranked = Ranked(day, type);
			int rank = ranked.FindIndex(e => e.Key == udid) + 1;
			string reward = "none";
			if (rank > 0 && day < Today() && Int(ranked[rank - 1].Value["reward"]) == 0)
			{
				int tier = Tier(rank, ranked.Count);
				if (RewardText(tier) != string.Empty)
				{
					reward = RewardText(tier);
					ranked[rank - 1].Value["reward"] = tier;
					Save();
				}
			}
			JsonObject answer = Ranking(udid, day, type);
			answer["reward"] = reward;
			return answer;
		}

		// top ten, my rank and score, total users and the reward tier taken (0: none)
		JsonObject Ranking(string udid, int day, int type)
		{
			List<KeyValuePair<string, JsonNode>> ranked = Ranked(day, type);
			JsonArray top = new JsonArray();
			for (int i = 0; i < ranked.Count && i < 10; ++i)
			{
				string property = Str(Account(ranked[i].Key)["Property"]);
				string[] parts = (property.Contains(',') ? property : DefaultProperty).Split(new[] { ',' }, 2);
				top.Add(new JsonObject { ["rank"] = i + 1, ["score"] = Long(ranked[i].Value["score"]), ["name"] = parts[0], ["face"] = parts[1] });
			}
			JsonNode mine = Board(day, type)[udid];
			return new JsonObject { ["result"] = true, ["DayCode"] = day, ["GameType"] = type, ["rankingtop"] = top, ["totalusers"] = ranked.Count,
				["myranking"] = ranked.FindIndex(e => e.Key == udid) + 1, ["myscore"] = mine != null ? Long(mine["score"]) : 0,
				["rewardreceived"] = mine != null ? Int(mine["reward"]) : 0, ["UTC"] = Utc() };
		}

		// the game's own tiers (RankGameManager.GetRewardType): 1..6 by rank, then top 10%, 30%, 50%, the rest
		static int Tier(int rank, int total)
		{
			if (rank < 7)
				return rank;
			float percent = (float)rank / total * 100.0f;
			return percent <= 10.0f ? 7 : percent <= 30.0f ? 8 : percent <= 50.0f ? 9 : 10;
		}

		int RewardExists(string udid, int day, int type)
		{
			JsonNode entry = Board(day, type)[udid];
			return (entry != null && Long(entry["score"]) > 0 && Int(entry["reward"]) == 0) ? 1 : 0;
		}

		string RewardText(int tier)
		{
			return Str(Config["rankRewards"][tier.ToString()]);
		}

		// rankings/<DayCode>/<GameType>/<UDID> = { score, plays, UsedItem, reward }; made only when written
		JsonObject Board(int day, int type, bool create = false)
		{
			JsonObject days = State["rankings"].AsObject();
			if (create)
				return Obj(Obj(days, day.ToString()), type.ToString());
			return (days[day.ToString()] as JsonObject)?[type.ToString()] as JsonObject ?? new JsonObject();
		}

		List<KeyValuePair<string, JsonNode>> Ranked(int day, int type)
		{
			return Board(day, type).Where(e => Long(e.Value["score"]) > 0).OrderByDescending(e => Long(e.Value["score"])).ToList();
		}

		// coupons from data.json: a code without "group" is used once in all; a group's codes once per device
		JsonObject Coupon(JsonObject q)
		{
			string udid = Str(q["udid"]);
			string code = Str(q["coupon"]).Trim().Replace("-", string.Empty).ToUpperInvariant();
			JsonObject coupons = Config["coupons"].AsObject();
			KeyValuePair<string, JsonNode> found = coupons.FirstOrDefault(e => string.Equals(e.Key, code, StringComparison.OrdinalIgnoreCase));
			if (found.Value == null)
				return Fail("invalid coupon");
			JsonObject used = Obj(State, "coupons"); // code -> [UDID...]
			string group = Str(found.Value["group"]);
			if (group == string.Empty && used[found.Key] != null)
				return Fail("already used coupon");
			if (group != string.Empty && used.Any(e => coupons[e.Key] != null && Str(coupons[e.Key]["group"]) == group && e.Value.AsArray().Any(u => Str(u) == udid)))
				return Fail("used in group coupon");
			if (used[found.Key] == null)
				used[found.Key] = new JsonArray();
			used[found.Key].AsArray().Add(udid);
			Save();

			JsonObject answer = new JsonObject { ["result"] = true };
			bool fix = found.Value["level"] != null;
			foreach (string key in new[] { "ruby", "gold", "level" })
			{
				if (found.Value[key] != null || (fix && key != "level"))
					answer[key] = Long(found.Value[key]);
			}
			return answer;
		}

		// events/<name>/<UDID> = { email, UTC }
		JsonObject EventEntry(string name, JsonObject q)
		{
			string email = Str(q["email"]);
			if (!email.Contains('@'))
				return new JsonObject { ["Result"] = false, ["failreason"] = "invalid email" };
			Obj(Obj(State, "events"), name)[Str(q["udid"])] = new JsonObject { ["email"] = email, ["UTC"] = Utc() };
			Save();
			return new JsonObject { ["Result"] = true };
		}

		// logs: every packet with its LogType, as sent, plus the time it came
		JsonObject Log(JsonObject q)
		{
			if (Str(q["LogType"]) == string.Empty)
				return Fail("no LogType");
			JsonObject entry = q.DeepClone().AsObject();
			entry["UTC"] = Utc();
			State["logs"].AsArray().Add(entry);
			Save();
			return new JsonObject { ["result"] = true };
		}

		JsonObject Account(string udid)
		{
			JsonObject accounts = State["accounts"].AsObject();
			if (accounts[udid] == null)
				accounts[udid] = new JsonObject { ["acctid"] = accounts.Count + 1, ["created"] = Utc() };
			return accounts[udid].AsObject();
		}

		// every field sent except type and UDID
		static JsonObject Keep(JsonObject account, JsonObject q)
		{
			foreach (KeyValuePair<string, JsonNode> e in q)
			{
				if (e.Key != "type" && e.Key != "UDID")
					account[e.Key] = e.Value != null ? e.Value.DeepClone() : null;
			}
			return account;
		}

		static JsonObject Obj(JsonObject parent, string key)
		{
			if (parent[key] == null)
				parent[key] = new JsonObject();
			return parent[key].AsObject();
		}

		static JsonObject Fail(string reason)
		{
			return new JsonObject { ["result"] = false, ["failreason"] = reason };
		}

		// DayCode as BraroRa.Time.GetDayCode: whole days since 2001-01-01
		int Today()
		{
			return (int)(Clock() - new DateTime(2001, 1, 1)).TotalDays;
		}

		int Day(JsonObject q)
		{
			return q["DayCode"] != null ? Int(q["DayCode"]) : Today();
		}

		string Utc()
		{
			return Clock().ToString("yyMMddHHmmss", CultureInfo.InvariantCulture);
		}

		static string Str(JsonNode n)
		{
			return n == null ? string.Empty : n.ToString();
		}

		static long Long(JsonNode n)
		{
			double d;
			return double.TryParse(Str(n), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (long)d : 0;
		}

		static int Int(JsonNode n)
		{
			return (int)Long(n);
		}
	}
}
