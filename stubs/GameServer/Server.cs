// Stand-in for the game's server: HTTP on 127.0.0.1, encrypted "data=" requests, state kept in <data>/state.json.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

namespace GameServer
{
	public partial class Server
	{
		// same default key as BraroRa.Utils; the setting GAME_AES_KEY replaces it on both sides
		public const string DefaultAESKey = "galsafen-local-aes-key";

		public int Port { get; private set; }
		public string DataDir { get; private set; }
		// data.json (the data folder's own copy if there is one, else the shipped one)
		public JsonObject Config { get; private set; }
		// accounts, rankings, coupons, events, logs; changed under Sync, written after each change
		public JsonObject State { get; private set; }
		public readonly object Sync = new object();
		// the server's clock (UTC); tests may move it
		public Func<DateTime> Clock = () => DateTime.UtcNow;

		static readonly JsonSerializerOptions Indented = new JsonSerializerOptions { WriteIndented = true };
		HttpListener listener_;
		Thread thread_;

		// port 0 picks a free port
		public Server(string dataDir, int port)
		{
			DataDir = Path.GetFullPath(dataDir);
			Port = port;
		}

		public void Start()
		{
			Directory.CreateDirectory(DataDir);
			string config = Path.Combine(DataDir, "data.json");
			Config = Load(File.Exists(config) ? config : Path.Combine(AppContext.BaseDirectory, "GameServer.data.json"));
			string state = Path.Combine(DataDir, "state.json");
			State = File.Exists(state) ? Load(state) : new JsonObject();
			foreach (string key in new[] { "accounts", "rankings", "coupons", "events" })
				Obj(State, key);
			if (State["logs"] == null)
				State["logs"] = new JsonArray();

			if (Port == 0)
			{
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				Port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			listener_ = new HttpListener();
			listener_.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", Port));
			listener_.Start();
			thread_ = new Thread(Listen) { IsBackground = true, Name = "GameServer" };
			thread_.Start(listener_);
		}

		public void Stop()
		{
			if (listener_ == null)
				return;
			listener_.Close();
			listener_ = null;
			thread_.Join();
		}

		// a copy of the state, safe to read while the server runs
		public JsonObject Snapshot()
		{
			lock (Sync)
				return State.DeepClone().AsObject();
		}

		void Listen(object listener)
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = ((HttpListener)listener).GetContext();
				}
				catch (Exception)
				{
					return; // stopped
				}
				Handle(context);
			}
		}

		void Handle(HttpListenerContext context)
		{
			int status = 200;
			string text;
			try
			{
				string body;
				using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
					body = reader.ReadToEnd();
				JsonObject request = ReadData(body);
				JsonObject answer;
				lock (Sync)
					answer = Answer(context.Request.Url.AbsolutePath.Trim('/'), request);
				if (answer == null)
				{
					status = 404;
					answer = Fail("unknown endpoint");
				}
				text = answer.ToJsonString();
			}
			catch (Exception e)
			{
				status = 400;
				text = Fail(e.GetType().Name + ": " + e.Message).ToJsonString();
			}
			try
			{
				byte[] bytes = Encoding.UTF8.GetBytes(text);
				context.Response.StatusCode = status;
				context.Response.ContentType = "application/json; charset=utf-8";
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
			catch (Exception)
			{
				// the client went away
			}
		}

		// the form body: "" or "data=" + EncryptAES(json)
		static JsonObject ReadData(string body)
		{
			foreach (string pair in body.Split('&'))
			{
				if (pair.StartsWith("data="))
					return JsonNode.Parse(DecryptAES(WebUtility.UrlDecode(pair.Substring(5)))).AsObject();
			}
			return new JsonObject();
		}

		// as BraroRa.Utils: key = SHA-256 of the key text, AES-256-CBC (PKCS7), IV(16) + cipher, base64url or base64
		public static string DecryptAES(string text)
		{
			string key = Environment.GetEnvironmentVariable("GAME_AES_KEY");
			string s = text.Trim().TrimEnd('=').Replace('-', '+').Replace('_', '/');
			byte[] data = Convert.FromBase64String(s + new string('=', (4 - s.Length % 4) % 4));
			using (Aes aes = Aes.Create())
			{
				aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(string.IsNullOrEmpty(key) ? DefaultAESKey : key));
				return Encoding.UTF8.GetString(aes.DecryptCbc(new ReadOnlySpan<byte>(data, 16, data.Length - 16), new ReadOnlySpan<byte>(data, 0, 16)));
			}
		}

		static JsonObject Load(string path)
		{
			return JsonNode.Parse(File.ReadAllText(path)).AsObject();
		}

		void Save()
		{
			string path = Path.Combine(DataDir, "state.json");
			File.WriteAllText(path + ".tmp", State.ToJsonString(Indented));
			File.Move(path + ".tmp", path, true);
		}
	}
}
