// 보상/상품 종류. 0~7 은 아이템 번호("ITEM"+n)와 같음
public enum MinorType
{
	ePin = 0,
	eCheese = 1,
	eSpider = 2,
	eHScissors = 3,
	eVScissors = 4,
	eCrossBomb = 5,
	eXBomb = 6,
	ePaint = 7,
	eMax = 8,

	eGold = 100,
	eRuby = 101
}
