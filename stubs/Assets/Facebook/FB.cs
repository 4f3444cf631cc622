// Stand-in for the Facebook SDK: a local user signs in on this device; friends and requests come from facebook.json; Graph calls and app requests answer through the game's callbacks.
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Facebook;

public delegate void InitDelegate();
public delegate void FacebookDelegate(FBResult result);

public class FBResult {

	public FBResult(string text, string error) {
		Text = text;
		Error = error;
	}

	public string Text { get; private set; }
	public string Error { get; private set; }
}

public static class FB {

	// the sign-in is kept on the device, in the data folder
	static string SessionFile {
		get { return Path.Combine(Engine.DataPath, "facebook_session"); }
	}

	public static bool IsInitialized { get; private set; }

	public static bool IsLoggedIn {
		get { return File.Exists(SessionFile); }
	}

	public static string UserId {
		get { return IsLoggedIn ? "local-" + SystemInfo.deviceUniqueIdentifier : string.Empty; }
	}

	public static void Init(InitDelegate onInitComplete) {
		IsInitialized = true;
		Debug.Log("[Facebook] init");
		if (onInitComplete != null) onInitComplete();
	}

	public static void Login(string scope, FacebookDelegate callback) {
		if (Unreachable(callback, "login")) return;
		Directory.CreateDirectory(Engine.DataPath);
		File.WriteAllText(SessionFile, scope ?? string.Empty);
		Debug.Log("[Facebook] login " + scope + " as " + UserId);
		Answer(callback, MiniJSON.Json.Serialize(new Dictionary<string, object> { { "is_logged_in", true }, { "user_id", UserId } }), null);
	}

	// Graph: "/me/friends" and "/me/apprequests" read the data file; "DELETE /{request id}" takes a request out
	public static void API(string query, HttpMethod method, FacebookDelegate callback = null) {
		Debug.Log("[Facebook] " + method + " " + query);
		if (Unreachable(callback, query)) return;
		if (!IsLoggedIn) {
			Answer(callback, string.Empty, "not signed in");
			return;
		}
		string path = query.Split('?')[0];
		if (method == HttpMethod.DELETE) {
			if (!Requests().Exists(r => r["id"].ToString() == path.TrimStart('/'))) {
				Answer(callback, string.Empty, "unknown request " + path);
				return;
			}
			File.AppendAllText(DeletedFile, path.TrimStart('/') + "\n");
		}
		object answer = true;
		if (method == HttpMethod.GET) {
			if (path == "/me/friends")
				answer = new Dictionary<string, object> { { "data", Graph()["friends"] } };
			else if (path == "/me/apprequests")
				answer = new Dictionary<string, object> { { "data", Requests().ConvertAll(Request) } };
			else {
				Answer(callback, string.Empty, "unknown path " + path);
				return;
			}
		}
		Answer(callback, MiniJSON.Json.Serialize(answer), null);
	}

	// without recipients the friend picker opens, and the player picks every friend
	public static void AppRequest(string message, string[] to = null, List<object> filters = null, string[] excludeIds = null, int? maxRecipients = null, string data = "", string title = "", FacebookDelegate callback = null) {
		if (Unreachable(callback, "request \"" + title + "\"")) return;
		if (!IsLoggedIn) {
			Debug.Log("[Facebook] request \"" + title + "\" not sent: not signed in");
			Answer(callback, string.Empty, "not signed in");
			return;
		}
		if (to == null)
			to = ((List<object>)Graph()["friends"]).ConvertAll(f => ((Dictionary<string, object>)f)["id"].ToString()).ToArray();
		Debug.Log("[Facebook] request \"" + title + "\" \"" + message + "\" to " + string.Join(",", to) + " data " + data);
		Dictionary<string, object> answer = new Dictionary<string, object>();
		answer["request"] = System.DateTime.Now.Ticks.ToString();
		answer["to"] = new List<object>(to);
		Answer(callback, MiniJSON.Json.Serialize(answer), null);
	}

	// the phone's own facebook.json if it has one, else the shipped one
	static Dictionary<string, object> Graph() {
		string own = Path.Combine(Engine.DataPath, "facebook.json");
		string text;
		if (File.Exists(own))
			text = File.ReadAllText(own);
		else
			using (StreamReader reader = new StreamReader(typeof(FB).Assembly.GetManifestResourceStream("Facebook.facebook.json")))
				text = reader.ReadToEnd();
		return (Dictionary<string, object>)MiniJSON.Json.Deserialize(text);
	}

	static string DeletedFile {
		get { return Path.Combine(Engine.DataPath, "facebook_deleted"); }
	}

	// the requests not yet deleted on this phone
	static List<Dictionary<string, object>> Requests() {
		HashSet<string> deleted = new HashSet<string>(File.Exists(DeletedFile) ? File.ReadAllLines(DeletedFile) : new string[0]);
		List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
		foreach (object r in (List<object>)Graph()["requests"])
			if (!deleted.Contains(((Dictionary<string, object>)r)["id"].ToString()))
				list.Add((Dictionary<string, object>)r);
		return list;
	}

	// a request as the Graph answers it: the sender by id and name, the time it was made, its data as text
	static object Request(Dictionary<string, object> r) {
		string from = r["from"].ToString();
		object friend = ((List<object>)Graph()["friends"]).Find(f => ((Dictionary<string, object>)f)["id"].ToString() == from);
		System.DateTime created = System.DateTime.UtcNow.AddHours(-System.Convert.ToDouble(r["hours_ago"]));
		return new Dictionary<string, object> {
			{ "id", r["id"] },
			{ "from", new Dictionary<string, object> { { "id", from }, { "name", friend == null ? from : ((Dictionary<string, object>)friend)["name"] } } },
			{ "message", r["message"] },
			{ "data", MiniJSON.Json.Serialize(r["data"]) },
			{ "created_time", created.ToString("yyyy-MM-ddTHH:mm:ssK", System.Globalization.CultureInfo.InvariantCulture) },
		};
	}

	// without the network every call fails with an error
	static bool Unreachable(FacebookDelegate callback, string what) {
		if (Application.internetReachability != NetworkReachability.NotReachable) return false;
		Debug.Log("[Facebook] " + what + " failed: network is unreachable");
		Answer(callback, string.Empty, "network is unreachable");
		return true;
	}

	static void Answer(FacebookDelegate callback, string text, string error) {
		if (callback != null) callback(new FBResult(text, error));
	}
}

namespace Facebook {

	public enum HttpMethod { GET, DELETE }
}

namespace Facebook.MiniJSON {

	// the same codec as the top-level MiniJSON
	public static class Json {

		public static object Deserialize(string json) { return global::MiniJSON.Json.Deserialize(json); }
		public static string Serialize(object obj) { return global::MiniJSON.Json.Serialize(obj); }
	}
}
