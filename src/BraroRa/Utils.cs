/*
 * Builds the game server URL from environment variables and sends form-encoded POSTs, either
 * blocking with retries in ReadWebString or fire-and-forget in PostAsync, all through one shared
 * HttpClient. Payloads are wrapped in AES-CBC with a key hashed from an environment variable.
 * EncryptAES puts a random IV in front of the ciphertext, and DecryptAES reads the first 16 bytes
 * back as that IV, so both sides need the same key string. SendLog chains JSON encoding,
 * encryption and the async post.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace BraroRa
{
	// 서버 통신과 암호화 도우미
	public static class Utils
	{
		// 서버 주소는 GAME_SERVER(또는 GAME_SERVER_PORT), 키는 GAME_AES_KEY
		public const int DefaultServerPort = 8765;
		public const string DefaultAESKey = "galsafen-local-aes-key";

		/// <summary>
		/// The client never times out by itself; each request gets its own limit from the
		/// CancellationTokenSource in Post.
		/// </summary>
		private static readonly HttpClient cHttp_ = new HttpClient() { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

		// 끝이 '/' 인 서버 주소
		public static string GetServerAddress()
		{
			string sServer = Environment.GetEnvironmentVariable("GAME_SERVER");
			if (string.IsNullOrEmpty(sServer))
			{
				string sPort = Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
				sServer = "http://127.0.0.1:" + (string.IsNullOrEmpty(sPort) ? DefaultServerPort.ToString() : sPort) + "/";
			}
			// A slash is added only when missing, so the host path that callers append always
			// follows exactly one '/'.
			return sServer.EndsWith("/") ? sServer : sServer + "/";
		}

		// 키 문자열의 SHA-256
		private static byte[] GetKey()
		{
			string sKey = Environment.GetEnvironmentVariable("GAME_AES_KEY");
			// SHA-256 always yields 32 bytes, an AES-256 key, whatever the length of the key
			// string.
			return SHA256.HashData(Encoding.UTF8.GetBytes(string.IsNullOrEmpty(sKey) ? DefaultAESKey : sKey));
		}

		/// <summary>
		/// AES 암호화 (IV + 암호문)
		/// bFlag 가 true 면 base64url, false 면 표준 base64
		/// </summary>
		public static string EncryptAES(string sPlain, bool bFlag = true)
		{
			using (Aes cAes = Aes.Create())
			{
				cAes.Key = GetKey();
				// A new random IV on each call makes equal plaintexts encrypt differently, and it
				// is stored as the first 16 bytes of the output.
				cAes.GenerateIV();
				byte[] pCipher = cAes.EncryptCbc(Encoding.UTF8.GetBytes(sPlain), cAes.IV);
				byte[] pData = new byte[cAes.IV.Length + pCipher.Length];
				Buffer.BlockCopy(cAes.IV, 0, pData, 0, cAes.IV.Length);
				Buffer.BlockCopy(pCipher, 0, pData, cAes.IV.Length, pCipher.Length);
				return bFlag ? Base64UrlEncode(pData) : Convert.ToBase64String(pData);
			}
		}

		// 두 형식 모두 읽음
		public static string DecryptAES(string sData)
		{
			byte[] pData = Base64UrlDecode(sData);
			using (Aes cAes = Aes.Create())
			{
				cAes.Key = GetKey();
				// The 16 bytes match the AES block and IV size that EncryptAES writes first, and
				// data decoding to fewer than 16 bytes throws here.
				byte[] pIV = new byte[16];
				Buffer.BlockCopy(pData, 0, pIV, 0, 16);
				return Encoding.UTF8.GetString(cAes.DecryptCbc(new ReadOnlySpan<byte>(pData, 16, pData.Length - 16), pIV));
			}
		}

		public static string Base64UrlEncode(byte[] pData)
		{
			// The padding is dropped and '+' and '/' become '-' and '_', so the text can sit in a
			// form value without escaping.
			return Convert.ToBase64String(pData).TrimEnd('=').Replace('+', '-').Replace('/', '_');
		}

		// 표준 base64 도 받음
		public static byte[] Base64UrlDecode(string sData)
		{
			string s = sData.Trim().TrimEnd('=').Replace('-', '+').Replace('_', '/');
			// The padding is rebuilt from the length: 22 characters get (4 - 22 % 4) % 4 = 2 '='
			// signs, and the outer % 4 gives a multiple of four none.
			return Convert.FromBase64String(s + new string('=', (4 - s.Length % 4) % 4));
		}

		// 날짜 차이(일)
		public static int GetDayDifference(DateTime cNow, DateTime cLast)
		{
			// Only the calendar dates are compared, so 23:59 and 00:01 on the next day differ by
			// 1.
			return (cNow.Date - cLast.Date).Days;
		}

		// 콜라이더의 화면 영역 (GUI 좌표)
		public static Rect GetScreenRenderRect(BoxCollider2D cCollider)
		{
			Vector2 vCenter = cCollider.center;
			Vector2 vHalf = new Vector2(cCollider.size.x / 2, cCollider.size.y / 2);
			Vector3 vMin = ToScreen(cCollider.transform.TransformPoint(new Vector3(vCenter.x - vHalf.x, vCenter.y - vHalf.y, 0)));
			Vector3 vMax = ToScreen(cCollider.transform.TransformPoint(new Vector3(vCenter.x + vHalf.x, vCenter.y + vHalf.y, 0)));
			float fLeft = Math.Min(vMin.x, vMax.x);
			// Screen y grows upward while GUI rects measure from the top, so the top edge is the
			// screen height minus the larger y.
			float fTop = Screen.height - Math.Max(vMin.y, vMax.y);
			return new Rect(fLeft, fTop, Math.Abs(vMax.x - vMin.x), Math.Abs(vMax.y - vMin.y));
		}

		private static Vector3 ToScreen(Vector3 vWorld)
		{
			// Without a main camera the world point is used unchanged.
			return (Camera.main != null) ? Camera.main.WorldToScreenPoint(vWorld) : vWorld;
		}

		/// <summary>
		/// 서버에 동기로 POST
		/// iRetry 는 시도 횟수, iTimeoutMs 는 한 번의 제한 시간 (bSecureMode 는 주소 설정이 정함)
		/// </summary>
		public static bool ReadWebString(string sHost, string sData, ref string sResult, ref string sError, bool bSecureMode = true, int iRetry = 1, int iTimeoutMs = 3000)
		{
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				sError = "Network is not reachable";
				return false;
			}

			string sUrl = GetServerAddress() + sHost;
			// Math.Max makes an iRetry of zero or less still try once, and each failure is logged
			// with its attempt, such as 2/3.
			for (int i = 0; i < Math.Max(1, iRetry); ++i)
			{
				string sBody = Post(sUrl, sData, iTimeoutMs, out sError);
				if (sBody != null)
				{
					sResult = sBody;
					return true;
				}
				Debug.Log(string.Format("* ReadWebString failed ({0}/{1}) : {2}", i + 1, Math.Max(1, iRetry), sError));
			}
			return false;
		}

		// 기다리지 않는 POST (응답은 안 봄, 부르는 곳은 모두 콜백 없이 null)
		public static void PostAsync(string sHost, string sData, bool bSecureMode, int iTimeoutMs, Action<bool, string> cCallback)
		{
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				return;
			}

			string sUrl = GetServerAddress() + sHost;
			// The post runs on a thread-pool task, and its result, its error and cCallback are not
			// used.
			Task.Run(() =>
			{
				string sError;
				Post(sUrl, sData, iTimeoutMs, out sError);
			});
		}

		// 로그는 "log.galsafen" 으로
		public static void SendLog(Hashtable cData)
		{
			PostAsync("log.galsafen", "data=" + EncryptAES(JSON.JsonEncode(cData), true), true, 3000, null);
		}

		// 실패하면 null
		private static string Post(string sUrl, string sData, int iTimeoutMs, out string sError)
		{
			try
			{
				// A timeout of zero or less falls back to 3000 ms, and the same token covers both
				// sending and reading the body.
				using (CancellationTokenSource cCancel = new CancellationTokenSource(iTimeoutMs > 0 ? iTimeoutMs : 3000))
				using (StringContent cContent = new StringContent(sData ?? string.Empty, Encoding.UTF8, "application/x-www-form-urlencoded"))
				using (HttpResponseMessage cResponse = cHttp_.PostAsync(sUrl, cContent, cCancel.Token).GetAwaiter().GetResult())
				{
					string sBody = cResponse.Content.ReadAsStringAsync(cCancel.Token).GetAwaiter().GetResult();
					// The body is read first, but a non-success status still returns null, with
					// the status code and URL in sError.
					if (!cResponse.IsSuccessStatusCode)
					{
						sError = string.Format("HTTP {0} : {1}", (int)cResponse.StatusCode, sUrl);
						return null;
					}
					sError = string.Empty;
					return sBody;
				}
			}
			catch (OperationCanceledException)
			{
				// Cancellation by the token lands here and is reported as a timeout.
				sError = "Timeout : " + sUrl;
				return null;
			}
			catch (Exception e)
			{
				sError = e.Message;
				return null;
			}
		}
	}
}
