/*
 * Holds one ranker's rank, score, name and face from a server row; the fields start at zero and
 * empty strings.
 */
using System;
using System.Collections;
using System.Text;

// 랭커 한 명의 정보
public class RankInfo
{
	public int iRank_ = 0;
	public int iScore_ = 0;
	public string sUserName_ = string.Empty;
	public string sFaceName_ = string.Empty;

	public RankInfo()
	{
	}

	// 서버의 rankingtop 한 줄 (name 은 base64url)
	public RankInfo(Hashtable cRanker)
	{
		iRank_ = Convert.ToInt32(cRanker["rank"].ToString());
		iScore_ = Convert.ToInt32(cRanker["score"].ToString());
		// A name that fails to decode becomes "Unknown" instead of throwing, but a missing or
		// non-numeric rank or score still throws, and a missing face stays empty.
		try
		{
			sUserName_ = Encoding.UTF8.GetString(BraroRa.Utils.Base64UrlDecode(cRanker["name"].ToString()));
		}
		catch (Exception)
		{
			sUserName_ = "Unknown";
		}
		if (cRanker["face"] != null)
		{
			sFaceName_ = cRanker["face"].ToString();
		}
	}
}
