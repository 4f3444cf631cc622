// 레벨 하나의 정보 (값 형식이라 Add 할 때 복사됨)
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
