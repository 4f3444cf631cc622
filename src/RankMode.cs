// 랭킹 모드 (값은 서버의 GameType, RankingRewardExist 순서)
public enum RankMode
{
	eNone = -1,
	eTime = 0,
	eTurn = 1
}
