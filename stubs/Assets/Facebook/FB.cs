// Stand-in for the Facebook SDK: a local user signs in on this device; Graph calls and app requests answer through the game's callbacks.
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

	public const string UserName = "Player";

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
		Directory.CreateDirectory(Engine.DataPath);
		File.WriteAllText(SessionFile, scope ?? string.Empty);
		Debug.Log("[Facebook] login " + scope + " as " + UserId);
		Answer(callback, MiniJSON.Json.Serialize(new Dictionary<string, object> { { "is_logged_in", true }, { "user_id", UserId } }), null);
	}

	public static void Logout() {
		File.Delete(SessionFile);
		Debug.Log("[Facebook] logout");
	}

	// "/me..." answers the signed-in user; other reads an empty list; writes and deletes succeed
	public static void API(string query, HttpMethod method, FacebookDelegate callback = null, Dictionary<string, string> formData = null) {
		Debug.Log("[Facebook] " + method + " " + query);
		if (!IsLoggedIn) {
			Answer(callback, string.Empty, "not signed in");
			return;
		}
		string text = "true";
		if (method == HttpMethod.GET) {
			text = query.StartsWith("/me") && !query.StartsWith("/me/")
				? MiniJSON.Json.Serialize(new Dictionary<string, object> { { "id", UserId }, { "name", UserName } })
				: MiniJSON.Json.Serialize(new Dictionary<string, object> { { "data", new List<object>() } });
		}
		Answer(callback, text, null);
	}

	public static void AppRequest(string message, string[] to = null, List<object> filters = null, string[] excludeIds = null, int? maxRecipients = null, string data = "", string title = "", FacebookDelegate callback = null) {
		Debug.Log("[Facebook] request \"" + title + "\" \"" + message + "\" to " + (to == null ? "(picker)" : string.Join(",", to)) + " data " + data);
		if (!IsLoggedIn) {
			Answer(callback, string.Empty, "not signed in");
			return;
		}
		Dictionary<string, object> answer = new Dictionary<string, object>();
		answer["request"] = System.DateTime.Now.Ticks.ToString();
		answer["to"] = to == null ? new List<object>() : new List<object>(to);
		Answer(callback, MiniJSON.Json.Serialize(answer), null);
	}

	static void Answer(FacebookDelegate callback, string text, string error) {
		if (callback != null) callback(new FBResult(text, error));
	}
}

namespace Facebook {

	public enum HttpMethod { GET, POST, DELETE }
}

namespace Facebook.MiniJSON {

	// the same codec as the top-level MiniJSON
	public static class Json {

		public static object Deserialize(string json) { return global::MiniJSON.Json.Deserialize(json); }
		public static string Serialize(object obj) { return global::MiniJSON.Json.Serialize(obj); }
	}
}
