// Stand-in for the rewarded-video ad service: Show plays the video to its end while the network is reachable.
using UnityEngine;
using System;

namespace BraroRa
{
	// 보상형 동영상 광고
	public static class AdHelper
	{
		// 서버의 VidAd 값 (AdCategory 순서로 1 또는 0, 쉼표로 구분)
		private static bool[] bEnableList_ = new bool[0];

		public static void Parse(string sAdInfo)
		{
			string[] sTokens = sAdInfo.Split(',');
			bEnableList_ = new bool[sTokens.Length];
			for (int i = 0; i < sTokens.Length; ++i)
			{
				bEnableList_[i] = (sTokens[i].Trim() == "1");
			}
			Debug.Log("* AdHelper: VidAd " + sAdInfo);
		}

		public static bool CheckEnableAd(AdCategory eCategory)
		{
			int iIndex = (int)eCategory;
			return iIndex < bEnableList_.Length && bEnableList_[iIndex];
		}

		// 광고를 보여주고 끝까지 봤는지 알려줌
		public static void Show(Action<bool> onFinish)
		{
			bool bWatched = (Application.internetReachability != NetworkReachability.NotReachable);
			Debug.Log("* AdHelper: rewarded video " + (bWatched ? "played to the end" : "not loaded (no network)"));
			if (onFinish != null)
			{
				onFinish(bWatched);
			}
		}
	}
}
