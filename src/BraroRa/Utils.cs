using UnityEngine;
using System;
using System.Collections;
using System.Collections.Concurrent;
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
		// 설정: 서버 주소(GAME_SERVER 또는 GAME_SERVER_PORT)와 AES 키(GAME_AES_KEY). 서버 쪽도 같은 설정을 읽음
		public const int DefaultServerPort = 8765;
		public const string DefaultAESKey = "galsafen-local-aes-key";

		private static readonly HttpClient cHttp_ = new HttpClient() { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

		// 끝이 '/' 인 서버 주소. 요청 주소는 여기에 끝점 키(galsafen, time.galsafen ...)를 붙인 것
		public static string GetServerAddress()
		{
			string sServer = Environment.GetEnvironmentVariable("GAME_SERVER");
			if (string.IsNullOrEmpty(sServer)) {
				string sPort = Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
				sServer = "http://127.0.0.1:" + (string.IsNullOrEmpty(sPort) ? DefaultServerPort.ToString() : sPort) + "/";
			}
			return sServer.EndsWith("/") ? sServer : sServer + "/";
		}

		// 키 문자열의 SHA-256 (AES-256)
		private static byte[] GetKey()
		{
			string sKey = Environment.GetEnvironmentVariable("GAME_AES_KEY");
			return SHA256.HashData(Encoding.UTF8.GetBytes(string.IsNullOrEmpty(sKey) ? DefaultAESKey : sKey));
		}

		/// <summary>
		/// <b>AES-256-CBC(PKCS7) 암호화</b>
		/// <para>결과는 IV(16바이트) + 암호문. bFlag 가 true 면 base64url(패딩 없음, data= 본문에 그대로 씀), false 면 표준 base64</para>
		/// </summary>
		public static string EncryptAES(string sPlain, bool bFlag = true)
		{
			using (Aes cAes = Aes.Create()) {
				cAes.Key = GetKey();
				cAes.GenerateIV();
				byte[] pCipher = cAes.EncryptCbc(Encoding.UTF8.GetBytes(sPlain), cAes.IV);
				byte[] pData = new byte[cAes.IV.Length + pCipher.Length];
				Buffer.BlockCopy(cAes.IV, 0, pData, 0, cAes.IV.Length);
				Buffer.BlockCopy(pCipher, 0, pData, cAes.IV.Length, pCipher.Length);
				return bFlag ? Base64UrlEncode(pData) : Convert.ToBase64String(pData);
			}
		}

		// 두 형식(base64url, base64) 모두 읽음
		public static string DecryptAES(string sData)
		{
			byte[] pData = Base64UrlDecode(sData);
			using (Aes cAes = Aes.Create()) {
				cAes.Key = GetKey();
				byte[] pIV = new byte[16];
				Buffer.BlockCopy(pData, 0, pIV, 0, 16);
				return Encoding.UTF8.GetString(cAes.DecryptCbc(new ReadOnlySpan<byte>(pData, 16, pData.Length - 16), pIV));
			}
		}

		public static string Base64UrlEncode(byte[] pData)
		{
			return Convert.ToBase64String(pData).TrimEnd('=').Replace('+', '-').Replace('/', '_');
		}

		// 표준 base64 도 받음
		public static byte[] Base64UrlDecode(string sData)
		{
			string s = sData.Trim().TrimEnd('=').Replace('-', '+').Replace('_', '/');
			return Convert.FromBase64String(s + new string('=', (4 - s.Length % 4) % 4));
		}

		// 두 시각의 날짜(일) 차이
		public static int GetDayDifference(DateTime cNow, DateTime cLast)
		{
			return (cNow.Date - cLast.Date).Days;
		}

		// 콜라이더가 화면에 그려지는 영역 (GUI 좌표: 왼쪽 위가 원점)
		public static Rect GetScreenRenderRect(BoxCollider2D cCollider)
		{
			Vector2 vCenter = cCollider.center;
			Vector2 vHalf = new Vector2(cCollider.size.x / 2, cCollider.size.y / 2);
			Vector3 vMin = ToScreen(cCollider.transform.TransformPoint(new Vector3(vCenter.x - vHalf.x, vCenter.y - vHalf.y, 0)));
			Vector3 vMax = ToScreen(cCollider.transform.TransformPoint(new Vector3(vCenter.x + vHalf.x, vCenter.y + vHalf.y, 0)));
			float fLeft = Math.Min(vMin.x, vMax.x);
			float fTop = Screen.height - Math.Max(vMin.y, vMax.y);
			return new Rect(fLeft, fTop, Math.Abs(vMax.x - vMin.x), Math.Abs(vMax.y - vMin.y));
		}

		private static Vector3 ToScreen(Vector3 vWorld)
		{
			return (Camera.main != null) ? Camera.main.WorldToScreenPoint(vWorld) : vWorld;
		}

		/// <summary>
		/// <b>서버에 동기로 POST 함</b>
		/// <para>sHost 는 끝점 키, sData 는 application/x-www-form-urlencoded 본문. 성공하면 sResult 에 응답(JSON 글자)</para>
		/// <para>iRetry 는 시도 횟수, iTimeoutMs 는 한 번의 제한 시간. bSecureMode 는 주소 설정의 scheme 이 정함</para>
		/// </summary>
		public static bool ReadWebString(string sHost, string sData, ref string sResult, ref string sError, bool bSecureMode = true, int iRetry = 1, int iTimeoutMs = 3000)
		{
			if (Application.internetReachability == NetworkReachability.NotReachable) {
				sError = "Network is not reachable";
				return false;
			}

			string sUrl = GetServerAddress() + sHost;
			for (int i = 0; i < Math.Max(1, iRetry); ++i) {
				string sBody = Post(sUrl, sData, iTimeoutMs, out sError);
				if (sBody != null) {
					sResult = sBody;
					return true;
				}
				Debug.Log(string.Format("* ReadWebString failed ({0}/{1}) : {2}", i + 1, Math.Max(1, iRetry), sError));
			}
			return false;
		}

		/// <summary>
		/// <b>기다리지 않고 POST 함</b>
		/// <para>cCallback(성공, 응답 또는 오류)은 주어진 경우 메인 스레드(다음 프레임)에서 불림</para>
		/// </summary>
		public static void PostAsync(string sHost, string sData, bool bSecureMode, int iTimeoutMs, Action<bool, string> cCallback)
		{
			if (Application.internetReachability == NetworkReachability.NotReachable) {
				if (cCallback != null) cCallback(false, "Network is not reachable");
				return;
			}

			string sUrl = GetServerAddress() + sHost;
			if (cCallback != null) {
				CallbackRunner.Prepare();
			}
			Task.Run(() => {
				string sError;
				string sBody = Post(sUrl, sData, iTimeoutMs, out sError);
				if (cCallback != null) {
					CallbackRunner.cQueue_.Enqueue(() => cCallback(sBody != null, sBody ?? sError));
				}
			});
		}

		// 로그 한 건을 "log.galsafen" 에 보냄 (기다리지 않음)
		public static void SendLog(Hashtable cData)
		{
			PostAsync("log.galsafen", "data=" + EncryptAES(JSON.JsonEncode(cData), true), true, 3000, null);
		}

		// 실패하면 null 과 오류 메시지
		private static string Post(string sUrl, string sData, int iTimeoutMs, out string sError)
		{
			try {
				using (CancellationTokenSource cCancel = new CancellationTokenSource(iTimeoutMs > 0 ? iTimeoutMs : 3000))
				using (StringContent cContent = new StringContent(sData ?? string.Empty, Encoding.UTF8, "application/x-www-form-urlencoded"))
				using (HttpResponseMessage cResponse = cHttp_.PostAsync(sUrl, cContent, cCancel.Token).GetAwaiter().GetResult()) {
					string sBody = cResponse.Content.ReadAsStringAsync(cCancel.Token).GetAwaiter().GetResult();
					if (!cResponse.IsSuccessStatusCode) {
						sError = string.Format("HTTP {0} : {1}", (int)cResponse.StatusCode, sUrl);
						return null;
					}
					sError = string.Empty;
					return sBody;
				}
			}
			catch (OperationCanceledException) {
				sError = "Timeout : " + sUrl;
				return null;
			}
			catch (Exception e) {
				sError = e.Message;
				return null;
			}
		}

		// PostAsync 콜백을 메인 스레드에서 실행하는 숨은 오브젝트
		private class CallbackRunner : MonoBehaviour
		{
			public static readonly ConcurrentQueue<Action> cQueue_ = new ConcurrentQueue<Action>();
			private static CallbackRunner cRunner_;

			public static void Prepare()
			{
				if (cRunner_ == null) {
					GameObject cObject = new GameObject("BraroRa.Utils");
					UnityEngine.Object.DontDestroyOnLoad(cObject);
					cRunner_ = cObject.AddComponent<CallbackRunner>();
				}
			}

			void Update()
			{
				Action cAction;
				while (cQueue_.TryDequeue(out cAction)) {
					cAction();
				}
			}
		}
	}
}
