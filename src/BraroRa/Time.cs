using UnityEngine;
using System;

namespace BraroRa
{
	public class Time
	{
		// 기준이 되는 날짜 : 2001년 1월1일 0시 0분 0초
		protected static DateTime cCriteriaDate_ = new DateTime(2001, 1, 1);

		// 현재 UTC 시간
		public static DateTime cUTCTime_ = DateTime.UtcNow;

		// 현재 로컬 시간
		public static DateTime cInitialTime_ = DateTime.Now;

		// 매 프레임의 진행 시간
		public static float fLastTick_ = UnityEngine.Time.realtimeSinceStartup;

		/// <summary>
		/// <b>강제로 시간을 조정함</b>
		/// <para>일반적으로 서버에서 시간을 받아왔을 경우 사용함</para>
		/// </summary>
		/// <param name="cUTCTime">UTC 시간 입력</param>
		public static void Initialize(DateTime cUTCTime)
		{
			cUTCTime_ = cUTCTime;
			cInitialTime_ = DateTime.Now;
			fLastTick_ = UnityEngine.Time.realtimeSinceStartup;
		}
		
		/// <summary>
		/// <b>현재의 UTC 시간을 구함</b>
		/// <para>UTC 값은 게임 시작시 시간 값을 받아와서 진행하게 되며, 추후 Initialize 함수로 조정이 가능함</para>
		/// </summary>
		public static DateTime GetCurrentUTC()
		{
			return cUTCTime_ + (DateTime.Now - cInitialTime_);
		}
		
		/// <summary>
		/// <b>현재의 UTC 시간을 구함</b>
		/// <para>UTC 값은 게임 시작시 시간 값을 받아와서 진행하게 되며, 추후 Initialize 함수로 조정이 가능함</para>
		/// </summary>
		/// <param name="rUTC">UTC 시간을 받아올 DateTime 변수</param>
		public static bool GetCurrentUTC(ref DateTime rUTC)
		{
			rUTC = cUTCTime_ + (DateTime.Now - cInitialTime_);
			return true;
		}
		
		/// <summary>
		/// <b>DayCode 값을 이용해서 DateTime 변수를 얻어옴</b>
		/// </summary>
		public static DateTime GetDateFromDayCode(int iDayCode)
		{
			return cCriteriaDate_.AddDays(iDayCode);
		}

		/// <summary>
		/// <b>DateTime 변수의 일자 코드 값을 얻어옴</b>
		/// </summary>
		public static int GetDayCode(DateTime cTime)
		{
			return (int)(cTime - cCriteriaDate_).TotalDays;
		}
		
		/// <summary>
		/// <b>DateTime 변수의 주차 코드 값을 얻어옴</b>
		/// </summary>
		public static int GetWeekCode(DateTime cTime)
		{
			return GetDayCode(cTime) / 7;
		}
	}
}
