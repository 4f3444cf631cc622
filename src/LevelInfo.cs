// 내장 레벨 한 개의 정보. 값 형식이라 LevelManager.SetupLevelInfo 가 한 변수를 다시 채워 Add 해도 레벨마다 따로 저장됨
public struct LevelInfo
{
	public int iLevel;
	public int iBoardSize;
	public int iColorSet;
	public int iMoveCount;
	public int iFreeItem;
	public bool isMouseOn;
	public bool isSpiderOn;
	public string[] sLevelObjectList;
	public string sBaseObj;
	public string sSpecialObj;
}
