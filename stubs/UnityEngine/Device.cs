// Stand-in for the Unity engine: the device side (Time, Random, PlayerPrefs, Application, Input, Screen, SystemInfo, Debug, Resources, Social).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public enum KeyCode { Escape = 27 }
	public enum SystemLanguage { Arabic, Chinese, English, French, German, Indonesian, Italian, Japanese, Korean, Portuguese, Russian, Spanish, Thai, Vietnamese, Unknown }
	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }
	public enum RuntimePlatform { Android }
	public enum IMECompositionMode { On }

	public static class Time
	{
		static float scale = 1f;
		public static float time { get { return (float)Engine.time; } }
		public static float deltaTime { get { return Engine.FrameStep * scale; } }
		public static float realtimeSinceStartup { get { return (float)Engine.realtime; } }
		public static int frameCount { get { return Engine.frameCount; } }
		public static float timeScale { get { return scale; } set { scale = Math.Max(0f, value); } }
	}

	public static class Random
	{
		static int seedValue = Engine.Seed;
		static System.Random rnd = new System.Random(seedValue);
		public static int seed { get { return seedValue; } set { seedValue = value; rnd = new System.Random(value); } }
		public static int Range(int min, int max)
		{
			if (min == max) return min;
			return min < max ? rnd.Next(min, max) : max + 1 + rnd.Next(0, min - max);
		}
		public static float Range(float min, float max) { return min + (max - min) * (float)(rnd.Next(0, 0x1000001) / (double)0x1000000); }
	}

	// Kept in DataPath/prefs.json ({"ints":{..},"strings":{..}}); written on Save, on pause and on quit.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string File { get { return Path.Combine(Engine.DataPath, "prefs.json"); } }
		static PlayerPrefs() { Load(); }

		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value ?? ""; }
		public static void DeleteKey(string key) { values.Remove(key); }

		public static void Save()
		{
			Directory.CreateDirectory(Engine.DataPath);
			var doc = new Dictionary<string, Dictionary<string, object>>
			{
				["ints"] = values.Where(kv => kv.Value is int).ToDictionary(kv => kv.Key, kv => kv.Value),
				["strings"] = values.Where(kv => kv.Value is string).ToDictionary(kv => kv.Key, kv => kv.Value),
			};
			System.IO.File.WriteAllText(File, JsonSerializer.Serialize(doc, new JsonSerializerOptions { WriteIndented = true }));
		}

		internal static void Load()
		{
			values.Clear();
			if (!System.IO.File.Exists(File)) return;
			using (JsonDocument doc = JsonDocument.Parse(System.IO.File.ReadAllText(File)))
				foreach (JsonProperty part in doc.RootElement.EnumerateObject())
					foreach (JsonProperty p in part.Value.EnumerateObject())
						values[p.Name] = part.Name == "ints" ? p.Value.GetInt32() : (object)p.Value.GetString();
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get; internal set; } = -1;
		public static int targetFrameRate { get; set; } = -1;
		/// <summary>
		/// Unlike Unity, which reports the platform the player really runs on, this stub always
		/// gives Android.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static SystemLanguage systemLanguage { get { return Engine.Language; } }
		public static NetworkReachability internetReachability
		{
			get { return Engine.Offline ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; }
		}

		// Loads happen at the end of the current frame (Engine.Frame), as in Unity.
		public static AsyncOperation LoadLevelAsync(string name)
		{
			var op = new AsyncOperation();
			Engine.loads.Add(new KeyValuePair<string, AsyncOperation>(name, op));
			return op;
		}
		/// <summary>
		/// This stub only logs the URL and calls Engine.UrlOpened, where Unity hands the URL to the
		/// system to open.
		/// </summary>
		public static void OpenURL(string url) { Engine.Log("Application.OpenURL: " + url); Engine.UrlOpened?.Invoke(url); }
		/// <summary>
		/// Unlike Unity, which ends the player, this stub sends OnApplicationQuit to live, awoken,
		/// active behaviours, saves prefs and sets Engine.QuitRequested. The process then goes on
		/// until its caller stops.
		/// </summary>
		public static void Quit()
		{
			foreach (MonoBehaviour b in Engine.behaviours.ToArray())
				if (!b._dead && b.awoken && b._go.activeInHierarchy) Msg.Call(b, "OnApplicationQuit");
			PlayerPrefs.Save();
			Engine.Log("Application.Quit");
			Engine.QuitRequested = true;
		}
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static bool touched;
		public static Vector3 mousePosition { get; internal set; }
		public static bool multiTouchEnabled { get; set; } = true;
		public static IMECompositionMode imeCompositionMode { get; set; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && touched; }
		public static bool GetMouseButton(int button) { return button == 0 && touched; }
		internal static readonly Queue<string> typed = new Queue<string>();   // texts the host typed, for the text fields drawn next
		internal static void Clear() { keys.Clear(); touched = false; typed.Clear(); }
	}

	public static class Screen
	{
		/// <summary>
		/// In this stub the sizes are fixed and settable, whereas Unity's Screen.width and height
		/// are read-only and give the real screen size.
		/// </summary>
		public static int width { get; set; } = 720;
		public static int height { get; set; } = 1280;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class SystemInfo
	{
		internal static string udid, udidPath;
		// Made once per data folder and kept there.
		public static string deviceUniqueIdentifier
		{
			get
			{
				// This stub makes a GUID and keeps it in a udid file under Engine.DataPath, making
				// a new one when that file is missing or empty. Unity reads an id from the device
				// instead.
				if (udid != null && udidPath == Engine.DataPath) return udid;
				udid = null;
				udidPath = Engine.DataPath;
				string f = Path.Combine(Engine.DataPath, "udid");
				if (File.Exists(f)) udid = File.ReadAllText(f).Trim();
				if (string.IsNullOrEmpty(udid))
				{
					udid = Guid.NewGuid().ToString("N");
					Directory.CreateDirectory(Engine.DataPath);
					File.WriteAllText(f, udid);
				}
				return udid;
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message?.ToString() ?? "Null"); }
		public static void LogError(object message) { Engine.Log("Error: " + message); }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, null); }

		// A TextAsset where a data file under Resources holds the path; otherwise a blank asset named after the last part.
		public static Object Load(string path, Type systemTypeInstance)
		{
			Type type = systemTypeInstance;
			string key = path + "|" + type?.FullName;
			if (cache.TryGetValue(key, out Object o) && Object.Alive(o)) return o;
			if (type == null || type == typeof(Object) || type == typeof(TextAsset)) o = Text(path);
			string name = path.Substring(path.LastIndexOf('/') + 1);
			// Unlike Unity, which gives null for a path it cannot find, this stub gives a blank
			// GameObject here, or a new component or object of the type asked for.
			if (o != null) { }
			else if (type == null || type == typeof(Object) || type == typeof(GameObject))
			{
				GameObject prefab = new GameObject(name, true);
				Engine.PrefabBuilder?.Invoke(prefab);
				o = prefab;
			}
			else if (typeof(Component).IsAssignableFrom(type)) o = type.IsAbstract ? null : new GameObject(name, true).AddComponent(type);
			else if (!type.IsAbstract && type != typeof(TextAsset) && typeof(Object).IsAssignableFrom(type))
			{
				o = (Object)Activator.CreateInstance(type, true);
				o._name = name;
			}
			return cache[key] = o;
		}

		/// <summary>
		/// This stub unloads nothing and finishes at once, and the cache keeps every asset it has
		/// loaded.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }

		static TextAsset Text(string path)
		{
			string want = path.Replace('/', '.');
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (a.IsDynamic) continue;
				foreach (string n in a.GetManifestResourceNames())
				{
					int i = n.IndexOf(".Resources.", StringComparison.Ordinal);
					if (i < 0) continue;
					string rest = n.Substring(i + 11);
					int dot = rest.LastIndexOf('.');
					if (dot < 0 || !string.Equals(rest.Substring(0, dot), want, StringComparison.OrdinalIgnoreCase)) continue;
					using (Stream s = a.GetManifestResourceStream(n))
					using (var ms = new MemoryStream())
					{
						s.CopyTo(ms);
						return new TextAsset(ms.ToArray()) { _name = path.Substring(path.LastIndexOf('/') + 1) };
					}
				}
			}
			return null;
		}
	}

	public static class Social
	{
		// Set by a platform stand-in when the game activates it (PlayGamesPlatform.Activate).
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
		public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string userName { get; }
		string id { get; }
	}

	public interface ILocalUser : IUserProfile
	{
		void Authenticate(Action<bool> callback);
		bool authenticated { get; }
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}
}
