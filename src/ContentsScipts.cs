using UnityEngine;

// 스테이지 지도의 한 칸. 이름은 "A-B" (LevelManager.GetStageName)
public class ContentsScipts : MonoBehaviour
{
	public int iStage;          // 챕터 (레벨 10개 단위, 0부터)
	public int iStageLevel;     // 챕터 안의 순서 (0~9)
	public GameObject GrayCoin;
	public GameObject BuyBtn;
	public GameObject Money;
	public tk2dSprite DDungImg;

	// 옷 판매 금액, 판매 시간(초)
	public int iSellMoney = 2000;
	public int iSellTime = 300;

	void Awake()
	{
		// "A-B" 는 (A-1)*68 + B + 1 레벨, 340 이후는 번호 그대로
		string[] sTokens = name.Split('-');
		int iA, iB, iLevel = 0;
		if (sTokens.Length == 2 && int.TryParse(sTokens[0], out iA) && int.TryParse(sTokens[1], out iB))
		{
			iLevel = (iA - 1) * 68 + iB + 1;
		}
		else if (sTokens.Length == 1)
		{
			int.TryParse(name, out iLevel);
		}
		if (iLevel > 0)
		{
			iStage = (iLevel - 1) / 10;
			iStageLevel = (iLevel - 1) % 10;
		}
	}

	// 클리어한 스테이지: 구매 표시를 끔
	public void Clear()
	{
		GrayCoin.SetActive(false);
		BuyBtn.SetActive(false);
		Money.SetActive(false);
	}

	// 구매 버튼: 이 스테이지를 고르고 구매 보드를 엶
	public void BuyEvent()
	{
		MonoSingleton<DataSave>.inst.ClickaudioPlay();
		MonoSingleton<LevelManager>.inst.SetLevel(iStage, iStageLevel);
		MonoSingleton<DataSave>.inst.BuyCloth = MonoSingleton<LevelManager>.inst.GetLevelPrice(MonoSingleton<LevelManager>.inst.Level());
		MonoSingleton<DataSave>.inst.SelectMoney = iSellMoney;
		MonoSingleton<DataSave>.inst.SelectTime = iSellTime;
		MonoSingleton<StoreManager>.inst.Btn_MissionBuyBoardOn(MonoSingleton<LevelManager>.inst.Level(), iStageLevel, this);
	}
}
