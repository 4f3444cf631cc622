// 동영상 광고를 보여주는 곳 (VidAd 값의 순서)
public enum AdCategory
{
	eRetry = 0
}
