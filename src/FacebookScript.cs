/*
 * Runs the Facebook popup: it logs in, loads friends into a static dictionary keyed by friend id,
 * and pays one-time ruby rewards when the friend count first reaches 1, 5 or 10. It also lists
 * incoming app requests as rows cloned from a template and sends invites and ruby or key requests
 * that carry a JSON data payload. After login, friends are loaded first; CheckFriendCount then
 * runs and itself fetches the requests. A daily cap on received rubies is kept in PlayerPrefs per
 * day code.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using BraroRa;
using Facebook;

// 페이스북 팝업: 친구 정보, 받은 요청함, 루비/열쇠 요청, 친구 수 보상
public class FacebookScript : MonoBehaviour
{
	// 요청 data 에 이름 그대로 실리는 값
	public enum RequestType
	{
		eInvite,
		eSend,
		eAskFor,
		eRequestKey,
		eResponseKey
	}

	public enum ObjectType
	{
		eRuby,
		eKey
	}

	/// <summary>
	/// Static, so the friend list outlives this component; Awake clears it when the player is not
	/// logged in.
	/// </summary>
	public static Dictionary<string, FBFriendInfo> cFriendInfoList_ = new Dictionary<string, FBFriendInfo>();
	public static Dictionary<string, Sprite> cPictureMap_ = new Dictionary<string, Sprite>();

	public bool bGetFriendInfoComplete_ = false;
	public bool bCheckRewardComplete_ = false;

	// 친구 수 보상 루비, 하루에 받을 수 있는 루비
	public int[] iFriendRewardRuby_ = { 1, 5, 10 };
	public int iDailyRubyLimit_ = 10;

	/// <summary>
	/// These thresholds match iFriendRewardRuby_ by index, so reaching 5 friends pays
	/// iFriendRewardRuby_[1].
	/// </summary>
	private static readonly int[] iFriendRewardCount_ = { 1, 5, 10 };

	// 로그인 안내 팝업, 받은 요청 한 줄의 틀
	public GameObject LoginPopup;
	public GameObject RequestTemplate;

	protected List<GameObject> cRequestList_ = new List<GameObject>();

	void Awake()
	{
		if (!FB.IsInitialized)
		{
			FB.Init(null);
		}
		// 로그인하지 않았으면 친구도 없음
		if (!FB.IsLoggedIn)
		{
			cFriendInfoList_.Clear();
		}
	}

	// 친구 목록 (id, name, score = 클리어 레벨)
	public void GetFriendInfos()
	{
		bGetFriendInfoComplete_ = false;
		FB.API("/me/friends", HttpMethod.GET, OnFriendInfos);
	}

	void OnFriendInfos(FBResult cResult)
	{
		if (string.IsNullOrEmpty(cResult.Error) && !string.IsNullOrEmpty(cResult.Text))
		{
			Dictionary<string, object> cJson = Facebook.MiniJSON.Json.Deserialize(cResult.Text) as Dictionary<string, object>;
			cFriendInfoList_.Clear();
			// Each friend needs id and name, while score is optional and becomes 0 when missing.
			foreach (object cItem in (List<object>)cJson["data"])
			{
				Dictionary<string, object> cFriend = (Dictionary<string, object>)cItem;
				FBFriendInfo cInfo = new FBFriendInfo();
				cInfo.sFriendID_ = cFriend["id"].ToString();
				cInfo.sFriendName_ = cFriend["name"].ToString();
				cInfo.iClearLevel_ = cFriend.ContainsKey("score") ? Convert.ToInt32(cFriend["score"]) : 0;
				cFriendInfoList_[cInfo.sFriendID_] = cInfo;
			}
		}
		else
		{
			Debug.Log("* Facebook: friends not loaded " + cResult.Error);
		}
		// Set whether or not the list loaded, so it marks that the attempt finished.
		bGetFriendInfoComplete_ = true;
	}

	// 친구 수 보상 (1, 5, 10명). 받은 요청함도 읽음
	public void CheckFriendCount()
	{
		int iFriendCount = cFriendInfoList_.Count;
		DataSave cData = MonoSingleton<DataSave>.inst;
		for (int i = 0; i < iFriendRewardCount_.Length; ++i)
		{
			// A threshold pays only if it lies above the stored count and within the current one:
			// with 1 stored and 7 friends now, only the 5-friend reward pays.
			if (cData.iFacebookFriendCount_ < iFriendRewardCount_[i] && iFriendRewardCount_[i] <= iFriendCount)
			{
				Debug.Log("* Facebook: " + Lang.Get("FACEBOOK_REWARD_MSG" + (i + 1)));
				MonoSingleton<RubyInfo>.inst.FastRubyChange(iFriendRewardRuby_[i], false, string.Empty, string.Empty);
			}
		}
		// The stored count only rises, so losing friends and regaining them cannot pay a reward
		// twice.
		if (cData.iFacebookFriendCount_ < iFriendCount)
		{
			cData.iFacebookFriendCount_ = iFriendCount;
			PlayerPrefs.SetInt("FBFriendCount", iFriendCount);
		}

		FB.API("/me/apprequests", HttpMethod.GET, OnRequests);
		// Set as soon as the request is sent, before OnRequests runs.
		bCheckRewardComplete_ = true;
	}

	// 받은 요청을 한 줄씩 만듦. 7일 지난 요청은 지움
	void OnRequests(FBResult cResult)
	{
		if (!string.IsNullOrEmpty(cResult.Error) || string.IsNullOrEmpty(cResult.Text))
		{
			Debug.Log("* Facebook: requests not loaded " + cResult.Error);
			return;
		}
		Transform cContainer = transform.Find("Requests");
		Dictionary<string, object> cJson = Facebook.MiniJSON.Json.Deserialize(cResult.Text) as Dictionary<string, object>;
		foreach (object cItem in (List<object>)cJson["data"])
		{
			GameObject cRow = UnityEngine.Object.Instantiate(RequestTemplate) as GameObject;
			cRow.transform.parent = cContainer;
			cRow.SetActive(true);
			FBRequestScript cRequest = cRow.GetComponent<FBRequestScript>();
			cRequest.Parse(gameObject, (Dictionary<string, object>)cItem);
			cRow.name = cRequest.GetRequestKey();
			// Outdated requests are deleted and never added to cRequestList_.
			if (cRequest.IsOutDated())
			{
				cRequest.DeleteThis();
				continue;
			}
			cRequestList_.Add(cRow);
		}
	}

	public void RemoveRequest(GameObject cRequestObject)
	{
		cRequestList_.Remove(cRequestObject);
	}

	// 하루에 받을 루비 확인. bCheckOnly 가 false 면 기록함
	public bool CheckEnableToReceiveRuby(int iValue, bool bCheckOnly)
	{
		int iDayCode = BraroRa.Time.GetDayCode(BraroRa.Time.GetCurrentUTC());
		// The count starts over when the saved day code is not today's. With a limit of 10, 8
		// already taken and a request for 3, 8 + 3 = 11 fails and nothing is recorded.
		int iReceived = (PlayerPrefs.GetInt("FBRubyDay", -1) == iDayCode) ? PlayerPrefs.GetInt("FBRubyCount", 0) : 0;
		if (iReceived + iValue > iDailyRubyLimit_)
		{
			return false;
		}
		if (!bCheckOnly)
		{
			PlayerPrefs.SetInt("FBRubyDay", iDayCode);
			PlayerPrefs.SetInt("FBRubyCount", iReceived + iValue);
		}
		return true;
	}

	public void OpenRubyAlertPopup()
	{
		EtceteraAndroid.showAlert(Lang.Get("RUBY_ALERT_TITLE"), Lang.Get("RUBY_ALERT_MSG"), Lang.Get("OK_BUTTON"));
	}

	public void CloseButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		MonoSingleton<StoreManager>.inst.FaceBookObject.SetActive(false);
	}

	// 페이스북 버튼: 로그인 돼 있으면 팝업, 아니면 로그인
	public void OpenButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		if (FB.IsLoggedIn)
		{
			MonoSingleton<StoreManager>.inst.FaceBookObject.SetActive(true);
		}
		else
		{
			FB.Login("public_profile,user_friends", OnLogin);
		}
	}

	// 로그인 결과: 친구와 요청을 읽고 안내 팝업
	void OnLogin(FBResult cResult)
	{
		if (!FB.IsLoggedIn)
		{
			Debug.Log("* Facebook: login failed " + cResult.Error);
			return;
		}
		PlayerPrefs.SetString("FBUserID", FB.UserId);
		bGetFriendInfoComplete_ = false;
		// The reward check runs inside the friends callback because CheckFriendCount reads the
		// size of cFriendInfoList_.
		FB.API("/me/friends", HttpMethod.GET, delegate(FBResult cFriends)
		{
			OnFriendInfos(cFriends);
			CheckFriendCount();
		});
		LoginPopup.SetActive(true);
	}

	// 안내 팝업 확인: 페이스북 팝업을 엶
	public void LoginPopupOkButtonClicked()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		LoginPopup.SetActive(false);
		MonoSingleton<StoreManager>.inst.FaceBookObject.SetActive(true);
	}

	// 다음 스테이지 열쇠 요청
	public void RequestKeyClicked()
	{
		// Asks for the stage one past the current lock count.
		int iStage = MonoSingleton<MissionBoardManager>.inst.LockCount + 1;
		SendRequest(RequestType.eRequestKey, ObjectType.eKey, iStage,
			string.Format(Lang.Get("REQUEST_KEY_MSG"), iStage), string.Format(Lang.Get("REQUEST_KEY_TITLE"), iStage));
	}

	// 팝업 메뉴: 초대, 루비 조르기, 루비 선물
	public void InviteClicked()
	{
		SendRequest(RequestType.eInvite, ObjectType.eRuby, 0, Lang.Get("INVITE"), Lang.Get("INVITE_MENU"));
	}

	public void RequestRubyClicked()
	{
		SendRequest(RequestType.eAskFor, ObjectType.eRuby, 1, Lang.Get("REQUEST_RUBY"), Lang.Get("REQUEST_MENU"));
	}

	public void SendRubyClicked()
	{
		SendRequest(RequestType.eSend, ObjectType.eRuby, 1, Lang.Get("SEND_RUBY"), Lang.Get("SEND_MENU"));
	}

	// 받는 친구는 페이스북에서 고름
	void SendRequest(RequestType eRequestType, ObjectType eObjectType, int iValue, string sMessage, string sTitle)
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		Dictionary<string, object> cRequestData = new Dictionary<string, object>();
		// These three fields are serialized into the request's data string as JSON.
		cRequestData.Add("RequestType", eRequestType);
		cRequestData.Add("ObjectType", eObjectType);
		cRequestData.Add("Value", iValue);
		FB.AppRequest(sMessage, null, null, null, null, Facebook.MiniJSON.Json.Serialize(cRequestData), sTitle, null);
	}
}
