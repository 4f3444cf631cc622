/*
 * Holds localized UI strings for six languages in a static table and serves the current language's
 * column by key. Initialize picks a column index, either from a language code or directly, and
 * then InitializeLangTable copies that column into a key-to-string dictionary that Get reads.
 * Initialize must run before Get. InitializeLoadingMessage must run after Initialize and before
 * GetLoadingMessage, which cycles through a separate small table of loading-screen texts.
 * GetFileName and LangStr map the same column index to per-language suffixes, and CheckCurse masks
 * listed words in player text with asterisks of equal length, caching one mask string per length.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

namespace BraroRa
{
	public class Lang
	{
		/// <summary>
		/// Key-to-text map for the current language only, filled by InitializeLangTable. It stays
		/// null until the first Initialize call, so calling Get before that throws a
		/// NullReferenceException, except for the keys Get overrides in the HK branch.
		/// </summary>
		private static Dictionary<string, string> cLangs_;
		/// <summary>
		/// Cache of mask strings keyed by word length, filled lazily by ChangeCurse. For example,
		/// length 4 maps to "****". Entries are only ever added, and the cache is shared across all
		/// calls.
		/// </summary>
		private static Dictionary<int, string> cFilterList_ = new Dictionary<int, string>();
		
		/// <summary>
		/// Words that CheckCurse masks, matched case-insensitively. Each entry must be non-empty
		/// and must contain no '*', or the search loop in CheckCurse never ends, because the
		/// inserted mask would match again.
		/// </summary>
		private static string[] sCurseList = new string[] {"fuck"};
		
		/// <summary>
		/// Row table. Column 0 is the lookup key, and columns 1 to 6 follow the language order of
		/// the first row: English, Korean, Japanese, Simplified Chinese, Traditional Chinese, Thai.
		/// The "LANGUAGE", "LANG" and "FONT_DATA" rows are ordinary rows, so Get("FONT_DATA")
		/// returns the font data name for the active language. Values with placeholders such as {0}
		/// or {0:00} come back from Get unformatted, and the caller supplies the arguments.
		/// </summary>
		private static string[,] sLangs = 
		{
			{"LANGUAGE", "English", "Korean", "Japanese", "Simplified Chinese", "Tradiotional Chinese", "Thai"},
			{"LANG", "en", "ko", "jp", "cn", "tw", "th"},
			{"FONT_DATA", "Font_engdata", "Font_kordata", "Font_jpdata", "Font_Chinadata", "Font_Chinadata", "Font_engdata"},
			{"BUY_RUBY", "Would you buy ruby?", "루비를 구매하시겠어요?","JP","CN","確定要購買紅寶石？","คุณจะซื้อทับทิม?"},
			{"STORE_UPGRADE_1000","Do you want to upgrade your store?\nYou can get 1000 gold more on each\nsale price if you upgrade your store.","상점을 업그레이드 하시겠어요?\n업그레이드 하시면 판매금액에서\n1000골드를 더 받을 수 있어요~","ショップをアップグレードしますか?\nアップグレードしますと販売金額に\n1000ゴールドを追加してもらえますよ~","要升级商店吗？\n升级后 出售时 可多得\n1000金币噢~","要升級商店嗎?\n服裝商店等級越高，服裝售價會越高唷！","\r\nหลังจากที่อัพเกรดร้านค้าเสร็จ\r\nเสื้อผ้าจะขายได้ในราคาสูงขึ้น\r\nเกรดของร้านเสื้อผ้ายิ่งสูง\r\nราคาขายก็จะสูงตาม"},
			{"STORE_UPGRADE_3000","Do you want to upgrade your store?\nYou can get 3000 gold more on each\nsale price if you upgrade your store.","상점을 업그레이드 하시겠어요?\n업그레이드 하시면 판매금액에서\n3000골드를 더 받을 수 있어요~","ショップをアップグレードしますか?\nアップグレードしますと販売金額に\n3000ゴールドを追加してもらえますよ~","要升级商店吗？\n升级后 出售时 可多得\n3000金币噢~","要升級商店嗎?\n服裝商店等級越高，服裝售價會越高唷！","\r\nหลังจากที่อัพเกรดร้านค้าเสร็จ\r\nเสื้อผ้าจะขายได้ในราคาสูงขึ้น\r\nเกรดของร้านเสื้อผ้ายิ่งสูง\r\nราคาขายก็จะสูงตาม"},
			{"STORE_UPGRADE_5000","Do you want to upgrade your store?\nYou can get 5000 gold more on each\nsale price if you upgrade your store.","상점을 업그레이드 하시겠어요?\n업그레이드 하시면 판매금액에서\n5000골드를 더 받을 수 있어요~","ショップをアップグレードしますか?\nアップグレードしますと販売金額に\n5000ゴールドを追加してもらえますよ~","要升级商店吗？\n升级后 出售时 可多得\n5000金币噢~","要升級商店嗎?\n服裝商店等級越高，服裝售價會越高唷！","\r\nหลังจากที่อัพเกรดร้านค้าเสร็จ\r\nเสื้อผ้าจะขายได้ในราคาสูงขึ้น\r\nเกรดของร้านเสื้อผ้ายิ่งสูง\r\nราคาขายก็จะสูงตาม"},
			{"STAGE_OPEN_TEXT", "Ruby or key is\nnecessary to\nopen the stage.", "스테이지를 열려면\n루비 또는 열쇠가\n필요해요.","ステージを開くのに\nルビーや鍵が必要です。","下一步骤是红宝石或\n开关键要求","開啟新關卡需要\n紅寶石或鑰匙","\nในการปลดล๊อคด่าน\nเลือกระหว่างใช้รูบี้กับ\nขอกุณแจจากเพื่อน"},
			{"MINI_GAME_MEMTITLE", "You can get gold\nwith your memory.", "기억력만으로 골드를\n얻을 수 있어요","記憶力だけでゴールドを獲得\nすることができます。","凭记忆力就可以得到金币噢","TW","TH"},	
			{"MINI_GAME_RANKTITLE", "You can get more gold and\nrubies with ranking game.", "랭킹 게임으로 많은 골드와\n루비를 얻을 수 있어요","ランキングによって沢山のゴールドと\nルビーを獲得することができます。","排名赛里 可以获得\n很多金币和红宝石","TW","TH"},	
			{"MINI_GAME_BOXTITLE","Smash flying a wooden box.\nYou can get gold and rubies.","날아다니는\n나무 상자를 부숴보세요.\n골드와 루비를 얻을 수 있어요.","飛び回っている木箱を\nタッチして壊してください。\nゴールドとルビーを\n獲得することができます。","敲碎飞着的箱子\n可以得到金币和红宝石噢","TW","TH"},
			{"MINI_GAME_POOLTITLE","Tab swimming pool quickly.\nYou can get gold and rubies.","수영장을 빠르게 두드리세요.\n골드와 루비를 얻을 수 있어요.","プールの中をすばやく\n連打してください。\nゴールドとルビーを\n獲得することができます。","已最快的速度敲击游泳馆\n可以得到金币和红宝石噢","TW","TH"},	
			{"GAME_BODY", "You can play every three hours.", "3시간마다 플레이 할 수 있답니다.","3時間ごとにプレイすることができます。","可以每3个小时玩一次","TW","TH"},
			{"GAME_NOVIEW", "Do not show from next time.", "다음부터 보지않음","次回からスキップ","不再提示","TW","TH"},	
			{"CHANGE_GOLDPIN", "Gold sewing machine\nwill not be used anymore.\nHowever, we will replace\ngold sweing machine\nwith ruby.", "황금재봉틀이 더 이상\n\t사용되지 않아요.\n황금재봉틀은 루비로\n바꿔드릴게요.", "黄金のミシンが\nこれ以上使えません。\n黄金のミシンを\nルビーに換金します。","不再需要\n黄金缝纫机了\n黄金缝纫机给\n您换成红宝石","TW","TH"},
			
			{"ITEMINFO_0","Eliminate the selected woolen\nthread or reduce one level of obstacle.","선택한 실타래를 없애주거나\n방해물을 한 단계 감소시켜줍니다.","選択したかせ糸を無くすか、\n障害物を一段階ずつ減少させます。","大头针:作用）消除1个毛线团，或消除障碍物的1层防御","大頭針：\n作用消除1個毛線團,\n或消除障礙物的1層防禦","\r\nกรรไกรเล็ก:\r\nกำจัดไหมพรม1ก้อนหรือขจัด\r\nการป้องกันของอุปสรรคไปหนึ่งชั้น"},
			{"ITEMINFO_1","Eliminate one woolen thread or obstacle.","하나의 실타래 또는 방해물을 없애줍니다.","一つのかせ糸又は障害物を無くします。","奶酪:作用）消除1个毛线团，或消除障碍物多层防御","奶酪：\n作用消除1個毛線團,\n或消除障礙物多層防禦","\r\nชีส:\r\nกำจัดไหมพรม1ก้อน\r\nหรือขจัดการป้องกัน\r\nของอุปสรรคไปหลายชั้น"},
			{"ITEMINFO_2","Select two woolen threads,\nreplacing the position of the two.","실타래 2개를 선택하여\n둘의 위치를 바꿔줍니다.","かせ糸２つを選択して\nそれぞれの位置を取り替えます。","蜘蛛:作用）可将任意位置的两个毛线团彼此交换位置","蜘蛛：\n作用可將任意位置的\n兩個毛線團彼此交換位置","\r\nแมงมุม:\r\nสามารถนำตำแหน่งไหมพรม\r\nสองก้อนเพื่อที่จะ\r\nแลกเปลี่ยนตำแหน่ง"},
			{"ITEMINFO_3","Eliminatethe selected horizontal line.","선택한 가로 줄을 없애줍니다.","選択した横のラインを無くします。","横剪刀:作用）消除一行毛线团及障碍物的1层防御","橫剪刀：\n作用消除一行毛線團\n及障礙物的1層防禦","\r\nกรรไกรแนวนอน:\r\nกำจัดไหมพรมไปทั้งแถว\r\nหรือขจัดการป้องกันของ\r\nอุปสรรคไปหนึ่งชั้น"},
			{"ITEMINFO_4","Eliminatethe selected vertical line.","선택한 세로 줄을 없애줍니다.","選択した縦のラインを無くします。","竖剪刀:作用）消除一列毛线团及障碍物的1层防御","豎剪刀：\n作用消除1列毛線團\n及障礙物的1層防禦","\r\nกรรไกรแนวตั้ง:\r\nกำจัดไหมพรมไปทั้งแถว\r\nหรือขจัดการป้องกัน\r\nของอุปสรรคไปหนึ่งชั้น"},
			{"ITEMINFO_5","Eliminate the selected object and\nthe four adjacent up down left right side cells. ","선택한 오브젝트와\n사방으로 1칸씩 없애줍니다.","選択したオブジェクトの周囲の\r\n１マスずつ無くします。","十字弹:作用）消除任意1个毛线团及横竖相邻的4个毛线团，\r\n以及障碍物第1层防御","十字彈：\n作用消除任意1個毛線團\n和橫豎相鄰的4個毛線團,\n以及障礙物第1層防禦","\r\nระเบิดครอส:\r\nกำจัดไหมพรมอันไหนก็ได้และ\r\nไหมพรมสี่ก้อนที่อยู่รอบหรือขจัดการ\r\nป้องกันของอุปสรรคไปหนึ่งชั้น"},
			{"ITEMINFO_6","Eliminate the selected object\nand the four diagonal cells.","선택한 오브젝트와\n대각선으로 1칸씩 없애줍니다.","選択したオブジェクトと斜め向\r\nかいの1マスずつ無くします。","散发弹:作用）消除任意1个毛线团及斜对角相邻的4个毛线团，\r\n以及障碍物第1层防御","散彈槍：\n作用消除任意1個毛線團\n和斜對角相鄰的4個毛線團,\n以及障礙物第1層防禦","\r\nระเบิดลูกซอง:\r\nกำจัดไหมพรมอันไหนก็ได้และ\r\nไหมพรมสี่อันที่อยู่รอบ หรือขจัด\r\nการป้องกันของอุปสรรคไปหนึ่งชั้น"},
			{"ITEMINFO_7","Eliminate all woolen threads of the\nsame color with selected woolen thread.","선택한 실타래와 같은 색의\n실타래를 모두 제거합니다. ","選択したかせ糸と同じ色の\nかせ糸をすべて除去します。","染色笔:作用）消除任意1种颜色的全部毛线团，\r\n或将1种颜色'毛线丝'全部变成毛线团","染色筆：\n作用消除任意1種顏色的全部毛線團,\n或將1種顏色的「毛線絲」\n全部變成毛線團","\r\nปากกาเปลี่ยนสี:\r\nกำจัดไหมพรมสีใดก็ได้1สี หรือ\r\nกำจัดสิ่งของที่อยู่บนไหมพรม\r\nโดยเหลือไหมพรมไว้"},
			{"ITEM", "ITEM", "아이템","アイテム","道具","道具","อุปกรณ์"},
			{"PACKAGE", "PACKAGE", "패키지","パッケージ","优惠包","優惠包","\r\nแพ็กเกจ"},
			{"BUYITEM", "Do you want to buy item?", "구매 하시겠습니까?","購入しますか？","你确定购买吗？","確認您要購買此項商品？","\r\nคุณต้องการที่จะซื้อสินค้า?"},
			{"NEY_YEAREVENT_TEXT", "Chinese new year Event 2.13~2.28", "설날 이벤트 2.13~2.28", "イベント 2.13~2.28","新年活动 2.13~2.28","tw","th"},
			{"LANG_Test1", "en","ko","jp","cn","tw","th"},
			{"LANG_Test2", "en","ko","jp","cn","tw","th"},
			{"LANG_Test3", "en","ko","jp","cn","tw","th"},
			{"LANG_Test4", "en","ko","jp","cn","tw","th"},
			{"LANG_Test5", "en","ko","jp","cn","tw","th"},
			{"LANG_Test6", "en","ko","jp","cn","tw","th"},
			{"LANG_Test7", "en","ko","jp","cn","tw","th"},
			{"LANG_Test8", "en","ko","jp","cn","tw","th"},
			
			{"REQUEST_RUBY", "Please, give me one ruby", "루비 하나만 주세요", "ルビーを一つください", "就送我一个红宝石嘛","拜托給我紅寶石嘛><","\r\nได้โปรด~ขอรูบี้1อัน"},
			{"RESPONSE_SEND","Here your ruby is", "여기 루비 있어요","ルビーありますよ","这里有红宝石","紅寶石來囉^^","\r\nนี่ไง! รูบี้ของคุณ"},
			{"SEND_RUBY","Give you one ruby","루비 하나 줄게","ルビーを一つあげるね","给你一个红宝石噢","給你一個紅寶石^Q^","\r\nให้รูบี้คุณ 1 อัน"},
			{"INVITE","Let's play together", "같이 놀자","一緒に遊ぼう","一起来玩玩吧", "快來和我一起玩咩","\r\nลองมาเล่นด้วยกัน"},
			{"LOGOUT_MSG","Are you sure to log out?", "진짜 할꺼야?","本当にログアウトするの?","真要退出吗？","您確定要登出？","คุณแน่ใจว่าจะออกจากระบบ?"},
			{"FANPAGE_MENU", "Fan Page", "팬페이지","ファンページ","范派袼","FB粉絲頁","\r\nเว็ปไซด์"},
			{"INBOX_MENU", "Inbox", "수신함","受信箱","收件箱","收件箱","\r\nกล่องขาเข้า"},
			{"INVITE_MENU", "Invite friend", "초대하기","招待する","邀请","邀請好友","\r\nเชิญชวน"},
			{"REQUEST_MENU", "Request a ruby", "루비 조르기","ルビーのおねだり","捆绑红宝石","紅寶石請求","\r\nขอรูบี้"},
			{"SEND_MENU", "Give a ruby", "루비 선물하기","ルビーのプレゼント","赠送红宝石","紅寶石贈送","\r\nให้รูบี้"},
			{"LOGOUT_MENU", "Log out", "로그아웃하기","ログアウトする","退出","登出","ออกจากระบบ"},
			{"REQUEST_BUTTON", "Request", "조르기","おねだり","捆绑","請求","ส่งคำร้อง"},
			{"SEND_BUTTON", "Give a gift", "선물하기","プレゼント","赠送","贈送","มอบให้เพื่อน"},
			{"BACK_BUTTON", "Back", "뒤로","後ろへ","后退","返回","กลับ"},
			{"OK_BUTTON", "Confirm", "확인","確認","确认","確認","ยืนยัน"},
			{"RUBY_COUNT", "Daily {0},  {1} / {2}", "하루 {0}개   {1} / {2}","Daily {0}  {1} / {2}","Daily {0},  {1} / {2}","每日 {0},  {1} / {2}","ประจำวัน {0},  {1} / {2}"},
			{"RUBY_ALERT_TITLE", "Receive failed", "획득 실패","Receive failed","Receive failed","接收失敗","รับล้มเหลว"},
			{"RUBY_ALERT_MSG", "Can't get anymore today.", "오늘은 더 이상 얻을 수 없어요.","Can't get anymore today.","Can't get anymore today.","今天無法再領取了喲！","ไม่สามารถรับได้อีกต่อไปในวันนี้"},
			
			{"already used coupon", "The coupon has already been used", "이미 사용 된 쿠폰입니다","既に使用されているクーポンです","该优惠券已被使用","序號代碼已被使用","\r\nคูปองได้ถูกใช้แล้ว"},
			{"invalid coupon", "The coupon can not be used", "사용 할 수 없는 쿠폰입니다","使用することができないクーポンです","該優惠券不能使用","序號代碼無法使用","\r\nคูปองใช้ไม่ได้"},
			{"used in group coupon", "Can be used only once per device.","한 기기당 한번만 사용 가능합니다.","唯一のデバイスごとに\r\n一度使用することができます。","可以只使用一次，每个设备。","同一台手機只能使用一次喔！！","\r\nสามารถใช้ได้แค่1ครั้ง\r\nต่ออุปกรณ์"},
			
			{"FACEBOOK_REWARD_MSG1", "You make a friend.\r\nSo, give you some reward" ,"당신에게 친구가 1명이 생겼습니다.\r\n보상을드립니다","友人が 1人できました。\r\n補償を致します。","朋友有 1人。\r\n會得到回報。","增加好友1人。\n可獲得獎勵。","\r\nมีเพื่อน 1 คน ก็จะได้รับรางวัล"},
			{"FACEBOOK_REWARD_MSG2", "You make 5 friends.\r\nSo, give you some reward","당신에게 친구가 5명이 생겼습니다.\r\n보상을드립니다","友人が 5人できました。\r\n補償を致します。","朋友有 5人。\r\n會得到回報。","增加好友5人。\n可獲得獎勵。","\r\nมีเพื่อน  5 คน  ก็จะได้รับรางวัล"},
			{"FACEBOOK_REWARD_MSG3", "You make 10 friends.\r\nSo, give you some reward","당신에게 친구가 10명이 생겼습니다.\r\n보상을드립니다","友人が 10人できました。\r\n補償を致します。","朋友有 10人。\r\n會得到回報。","增加好友10人。\n可獲得獎勵。","\r\nมีเพื่อน 1 0 คน ก็จะได้รับรางวัล"},
			{"CONGRATULATIONS", "Congratulations", "축하합니다","おめでとうございます","恭喜","","แสดงความยินดี"},
			{"FACEBOOK_INFO", "Play with your friends.\r\nWill get some rubies", "친구와 함께 플레이 하세요.\r\n루비를 드려요","友達と一緒にプレイしてください。\r\nルビーを致します","请一起玩的朋友。\r\n我红宝石","邀請朋友一起玩可獲得紅寶石","\r\nเชิญชวนเพื่อนมาเล่น\nแล้วก็จะได้รับรูบี้"},
			{"FULLSHOP_INFO", "Products are\nsold in all stores.\nYou should\narrange clothes\nin stores.", "모든 상점이\n물건을 팔고있어요.\n상점의 옷들을\n정리해야 합니다.","全てのショップで\n品物を売っています。\nショップの衣装を\n整理してください。","所有的商店都在卖衣服,\n需要整理一下\n商店里的衣服了。","所有商店都有衣服販售,\n需要整理一下 \n商店裡的衣服了.","ร้านค้าทั้งหมดกำลังข\nายเสื้อผ้าเสื้อผ้าในร้านค้าต้อ\nงจัดให้เรียบร้อยหน่อย"},
			{"BEGINNER_GIFT", "The gift arrived ~ !!", "선물이 도착했어요~!!","ギフトが届きました〜！","礼物赶到〜!!","獎勵送達~ !!","ของที่ระลึกมาถึง ~ !!"},
			
			{"HELP_INFO0", "손가락으로 실타래를 터치 후 이동하여 같은 실타래 3개가 연결되면 없앨 수 있습니다.", "손가락으로 실타래를 터치 후 이동하여 같은 실타래 3개가 연결되면 없앨 수 있습니다.", "손가락으로 실타래를 터치 후 이동하여 같은 실타래 3개가 연결되면 없앨 수 있습니다.","用手指触摸毛线团、 向左滑动一下、 和其他2个同色毛线团、 匹配成一条直线、 就可以一起消除它们","用手指觸摸毛線團、向左滑動一下、\n和其他兩個同色毛線團、\n連接成一條直線、就可以一起消除它們","TH"},
			{"HELP_INFO1", "같은 실타래 4개가 세로로 연결되면 터질 때 가로한줄을 없애주는 특수한 실타래를 얻을 수 있습니다.", "같은 실타래 4개가 세로로 연결되면 터질 때 가로한줄을 없애주는 특수한 실타래를 얻을 수 있습니다.", "같은 실타래 4개가 세로로 연결되면 터질 때 가로한줄을 없애주는 특수한 실타래를 얻을 수 있습니다.","4个同色毛线团连成直线后、 即可获得1个特殊毛线团、 特殊毛线团有强大的效果、 试试看吧!","4個同色毛線團連成垂直的直線後，\n即可獲得1個特殊毛線團。\n特殊毛線團有強大的效果，試試看吧！","TH"},
			{"HELP_INFO2", "같은 실타래 4개가 가로로 연결되면 터질 때 세로한줄을 없애주는 특수한 실타래를 얻을 수 있습니다.", "같은 실타래 4개가 가로로 연결되면 터질 때 세로한줄을 없애주는 특수한 실타래를 얻을 수 있습니다.", "같은 실타래 4개가 가로로 연결되면 터질 때 세로한줄을 없애주는 특수한 실타래를 얻을 수 있습니다.","4个同色毛线团连成直线后、 即可获得1个特殊毛线团、 特殊毛线团有强大的效果、 试试看吧!", "4個同色毛線團連成水平的直線後，\n即可獲得1個特殊毛線團。\n特殊毛線團有強大的效果，試試看吧！","TH"},
			{"HELP_INFO3", "실타래 5개가 직선이 아닌 모양으로 연결되면 터질 때 주위를 없애주는 특수한 실타래를 얻을 수 있습니다.", "실타래 5개가 직선이 아닌 모양으로 연결되면 터질 때 주위를 없애주는 특수한 실타래를 얻을 수 있습니다.", "실타래 5개가 직선이 아닌 모양으로 연결되면 터질 때 주위를 없애주는 특수한 실타래를 얻을 수 있습니다.","向上图这样、 触摸滑动毛线团、 使之与同色的毛线团、组成一个T形、 即可消除它们、 并获得1个特殊毛线团、 试试看通过这个方式得到的毛线团的威力吧! ","像上圖這樣， 觸摸滑動毛線團，\n使它與同色的毛線團 組成一個T型\n即可消除它們 並獲得1個特殊毛線團\n試試看透過這方式得到的毛線團威力吧!","TH"},
			{"HELP_INFO4", "실타래 5개가 직선으로 연결되면 같은 색의 실타래를 없애주는 특수한 실타래를 얻을 수 있습니다.", "실타래 5개가 직선으로 연결되면 같은 색의 실타래를 없애주는 특수한 실타래를 얻을 수 있습니다.", "실타래 5개가 직선으로 연결되면 같은 색의 실타래를 없애주는 특수한 실타래를 얻을 수 있습니다.","向上图这样、 触摸滑动毛线团、 使之与同色毛线团匹配、 5个连成直线、 即可消除它们、 并获得特殊毛线团、 它可是威力无穷哦!","像上圖這樣， 觸摸滑動毛線團，\n讓它與同色毛線團連線， 5個連成直線\n即可消除它們並獲得特殊毛線團，\n它的威力非常強大唷!","TH"},
			{"HELP_INFO5", "Sales Item Description","판매되는 아이템 설명","販売アイテム説明","道具说明", "TW","TH"},
			{"HELP_INFO6", "Sales Item Description","판매되는 아이템 설명","販売アイテム説明","道具说明", "TW","TH"},
			
			{"MOREAPPS_PROJECT1", "Ones! is Like Threes! Meets Tetris","테트리스와 Threes!가 만나다. 원스!","Tetris X Threes! = Ones!","Tetris X Threes! = Ones!",string.Empty,"Tetris X Threes! = Ones!"},
			
			{"ATTEND", "DAILY GIFT", "연속출석", "連続出席", "连续出席", "簽到", "เข้าสู่ระบบ"},
			{"RECEIVE", "RECEIVE", "즉시받기", "受け取る", "立即签到", "立即領取","ได้รับแล้ว"},
			{"DAILYGIFT", "It will reset everyday", "아침 9시를 기준으로 초기화됩니다.", "毎日リセットされます。", "我会被重置的每一天。", "每天將會進行重置","มันจะตั้งค่าในชีวิตประจำวัน"},
			{"INITIALIZE", "Play with your facebook friends.\r\nWill get some rubies" ,"게임 데이터는 기기에 저장됩니다.\r\n기기를 초기화 하거나 앱을 제거하시면\r\n모든 정보가 사라집니다.","友達と一緒にプレイしてください。\r\nルビーを致します","请一起玩的朋友。\r\n我红宝石","邀請朋友一起玩可獲得紅寶石","\r\nเชิญชวนเพื่อนมาเล่น\nแล้วก็จะได้รับรูบี้"},
			{"RETRY_AD", "Play again for free after watching ad.", "광고를 보시면 무료로 다시 할 수 있습니다.", "宣伝見れば、無料で再びプレイすることができます","可以再次免费玩，如果看广告","觀看廣告後，可免費再玩一次。","\r\nหลังจากชมโฆษณา ก็จะสามารถเล่นได้อีกครั้ง"},
			{"VIEW_AD", "VIEW", "보기", "見る", "看","觀看","ดูู"},
			
			{"ITEM_AD", "Use this item for free after watching ad.", "광고를 보면 아이템을 사용 할 수 있습니다.", "見た後広告がアイテムを使用していました。","后广告见状不得不使用的项目。","觀看廣告後，可免費使用此道具。","\r\nหลังจากชมโฆษณา ก็จะสามารถใช้ไอเท็มนี้ได้"},
			
			{"GOLD", "GOLD", "골드", "金", "金币", "金幣","\r\nเหรียญทอง"},
			{"RUBY", "RUBY", "루비", "ルビー", "红宝石", "紅寶石","\r\nรูบี้ "},
			{"SHOP", "SHOP", "상점", "ショップ", "商城", "商城" , "ร้านค้า"},
			{"INVENTORY", "INVENTORY", "아이템 목록", "商品目録", "背包", "背包","กระเป๋า"},	
			
			{"ITEM_TITLE0", "PIN","핀", "ピン", "大头针","大頭針","กรรไกรเล็ก"},
			{"ITEM_TITLE1","CHEESE","치즈", "チーズ","奶酪", "奶酪","ชีส"},
			{"ITEM_TITLE2","SPIDER","거미","スパイダー", "蜘蛛","蜘蛛","แมงมุม"},
			{"ITEM_TITLE3","HORIZONTAL\r\nSCISSORS", "가로방향\r\n가위", "水平はさみ", "横剪刀","橫剪刀","กรรไกร\r\nแนวนอน"},
			{"ITEM_TITLE4","VERTICAL\r\nSCISSORS", "세로방향\r\n가위", "垂直はさみ","竖剪刀","豎剪刀","กรรไกร\r\nแนวตั้ง"},
			{"ITEM_TITLE5", "CROSS\r\nBOMB", "십자폭탄", "クロス爆弾", "十字弹","十字彈", "ระเบิดครอส"},
			{"ITEM_TITLE6","XBOMB","X-폭탄","X爆弾", "散发弹","散彈槍","ระเบิด\r\nลูกซอง"},
			{"ITEM_TITLE7","COLOR\r\nCHALK","색깔 초크","色付きの\r\nチョーク","染色笔","染色筆","ปากกา\r\nเปลี่ยนสี"},
			
			{"PROFILE", "PROFILE", "프로필", "プロフィール", "创建角色" ,"創建角色","ประวัติย่อ"},	
			{"COUPON", "COUPON", "쿠폰","クーポン","兑奖中心","兌獎中心","คูปอง"},
			{"COUPON_INPUT", "Please type coupon code", "쿠폰 코드를 입력하세요", "クーポンコードを入力してください", "请输入优惠券代码","請輸入序號代碼","\r\nใส่รหัสแลกเปลี่ยน"},
			{"ROOKIE_GIFT", "BEGINNER GIFT", "초보자 선물","初心者ギフト","初学者礼品","新手獎勵","ของขวัญ"},
			{"ROOKIE_10LEVEL", "You can receive Clearing\r\nthe 10 levels, a reward.", "10레벨을 깨면 보상을\r\n받을 수 있습니다.", "あなたが 10レベル をクリア\r\nした場合は報われることができる。","您可以接收清除10级，奖励。","通過10級關卡，可領取獎勵。","\r\nคุณจะได้รับรางวัล\r\nถ้าถึง LV 10"},
			{"ROOKIE_50LEVEL", "You can receive Clearing\r\nthe 50 levels, a reward.", "50레벨을 깨면 보상을\r\n받을 수 있습니다.", "あなたが 50レベル をクリア\r\nした場合は報われることができる。","您可以接收清除50级，奖励。","通過50級關卡，可領取獎勵。","\r\nคุณจะได้รับรางวัล\r\nถ้าถึง LV 50"},
			{"ROOKIE_100LEVEL", "You can receive Clearing\r\nthe 100 levels, a reward.", "100레벨을 깨면 보상을\r\n받을 수 있습니다.", "あなたが 100レベル をクリア\r\nした場合は報われることができる。","您可以接收清除100级，奖励。","通過100級關卡，可領取獎勵。","\r\nคุณจะได้รับรางวัล\r\nถ้าถึง LV 100"},
			{"ROOKIE_GETREWARD", "RECEIVED.", "보상을 받았습니다.", "受け取った","好评","已接收","\r\nได้รับแล้ว"},
			
			{"OPTION_SOUND", "SOUND EFFECT", "효과음","効果音","效果音","音效","เอฟเฟคเสียง"},
			{"OPTION_BG", "BACKGROUND SOUND", "배경음","背景音","背景音","音樂","เสียงพื้นหลัง"},
			{"OPTION_HELP", "HELP", "도움말" , "ヘルプ", "帮助","幫助","ช่วยเหลือ"},
			{"OPTION_NOTICE", "NOTIFICATION" , "알림 켜기/끄기", "お知らせ", "通知","通知","ประกาศ"},
			{"OPTION_CREDITS", "CREDITS", "만든사람들", "製作者","制作人","製作團隊","ผู้ผลิต"},
			{"OPTION_BACK", "BACK", "나가기","バック","退出","退出","ออกจากระบบ"},
			{"FRIENDS", "FRIENDS", "친구","フレンズ","朋友","朋友","เพื่อน"},
			{"GETRUBY", "FREE RUBY", "루비얻기","ルビー得る","兑奖中心","兌獎中心","ศูนย์แลกรางวัล"},
			{"CANCLE_BUTTON", "Cancel", "취소", "キャンセル","取消","取消","\r\nครั้งหน้า"},
			{"BUY", "Buy", "구매","買う","收购","購買","\r\nซื้อ"},
			{"RUBY_CONFIRM", "Use {0} RUBY.", "루비를 {0}개 사용합니다.", "{0} ルビーを使用します。", "使用{0}颗红宝石","使用{0}紅寶石","\r\nยืนยันการใช้รูบี้ {0} อัน "},
			{"GAMEROLE_INFO", "Please move along\r\nthe finger", "손가락을 따라 움직여보세요", "指に沿って移動し\r\nてください","请沿着手指移动","沿著毛線團移動你的手指\n連接三個或更多同色毛線\n團就可以消除它","\r\nเลื่อนนิ้วของคุณไปตามไหมพรม\r\nที่คุณต้องการ\r\nเพื่อที่จะจับคู่ไหมพรมสีเดียวกัน\r\nให้ได้ 3 ก้อนขึ้นไป"},
			{"INAPP_REWARD","\r\nReceives {0} rubies.","\r\n{0} 루비를 받습니다.\r\n구매 감사합니다.","\r\n{0} ルビーを受信します。","\r\n接收 {0} 颗红宝石。","\n收到{0}紅寶石","\r\nได้รับรูบี้ {0}อัน"},
			{"BAN_MSG", "The game play is stopped.\r\nPlease contact us \r\nfor the details.\r\ncs@support.example", "게임 실행이 정지되었습니다.\r\n해당 사항에 대한 문의는 \r\ncs@support.example \r\n으로 해주시기 바랍니다.", "ゲームの実行が停止されました\r\nその事項についての\r\nお問い合わせは\r\ncs@support.example\r\nにしてください。", "游戏已暂停，\r\n请与我们联系了\r\n解详细情况如下\r\ncs@support.example。","遊戲已停止運作，\n如有疑問請洽詢客服\n<<help@publisher.example>>","\r\nเกมส์ได้หยุดการทำงาน\nโปรดติดต่อเพื่อสอบถาม\nรายละเอียดเพิ่ม\nhelp@publisher.example"},
			
			{"CS_INPUT", "please contact 《cs@support.example》\r\nfor any question " , "문의사항은《cs@support.example》\r\n로 해주시기바랍니다.", "  すべての質問に対して\r\n  「cs@support.example」\r\n   をご連絡ください", "请联系'cs@support.example'\r\n的任何问题","有任何問題歡迎洽詢「官方客服信箱」","\r\nกรุณาติดต่อ 'help@publisher.example'\r\nสำหรับคำถามเพิ่มเติม"},
			{"CS_TITLE","Customer Service","고객 지원","顧客サービス","顾客服务","客服中心","บริการลูกค้า"},
			{"CS_CODE","Service Support Code","서비스 지원 코드","サービスサポートコード","服务支持代码","服務支援資訊","\r\nสนับสนุนการบริการ"},
			{"REQUEST_KEY_MSG", "Please,\ngive me stage{0} key", "스테이지{0} 열쇠 주세요", "ステージ{0}の鍵ください","请给我舞台{0}键","拜偷~請給我第{0}關\n通關鑰匙(伸)","\nขอ{0}กุญแจปลดล๊อคด่าน"},
			{"REQUEST_KEY_TITLE", "Request stage key", "열쇠 요청", "鍵要求","密钥请求","通關鑰匙請求","\nคำขอกุญแจปลดล๊อคด่าน"},
			{"RESPONSE_KEY_MSG", "Give you stage{0} key", "스테이지{0} 열쇠 줄게" , "あなたにステージ{0}の鍵あげる", "我给你一个关键阶段{0}","送你第{0}大關通關鑰匙","\nให้{0}กุญแจปลดล๊อคด่าน"},
			{"RESPONSE_KEY_TITLE", "Give stage key", "열쇠 주기","鍵あげる","的关键时期","通關鑰匙贈送","\nให้กุญแจปลดล๊อคด่าน"},
			{"REQUEST_KEY", "Request", "열쇠 요청", "鍵要求","密钥请求","請求鍵","ขอกุญแจ"},
			{"REQUEST_OPEN", "OPEN", "열기", "オープン","开放","開啟","\nเปิด"},
			
			{"TITLESTORY0", "en", "ko", "jp", "cn","嗨~你好呀，歡迎來到時裝設計學院！\n我就是天才設計師「冬己」，\n英文名是「ddung」\n初次見面，請多多指教喲 (* ﾟ∀ ﾟ*)/\n看到了吧，我正在努力工作ing，\n有沒有好勤奮？","th"},
			{"TITLESTORY1", "en", "ko", "jp", "cn","別看我只有4歲，我的本事可不小喔！\n之前設計「龍蝦裝」還曾在電影中展出\n我有個小願望，想幫志玲姐姐作造型呢！\n(*^__^*)嘻嘻……","th"},
			{"TITLESTORY2", "en", "ko", "jp", "cn","「時裝學院」就是我們設計衣服的地方\n以後你會天天來報到的，哈哈~\n想獲得美麗、可愛、又時尚的衣服嗎？\n那你要在「時裝學院」多多努力了，fighting!!!","th"},
			{"TITLESTORY3", "en", "ko", "jp", "cn","在這裡你可以成立自己的「服裝商店」，\n做好的衣服，會拿到「服裝商店」出售，\n跟顧客「討價還價」，會賣到更好價格哦！","th"},
			{"TITLESTORY4", "en", "ko", "jp", "cn","喲呵~新來的設計師助理是吧！\n我呢，是這個「時裝學院」的院長，\n名字叫「偶都賣」，嗯哼~~","th"},
			{"TITLESTORY5", "en", "ko", "jp", "cn","不知道你的實力如何，\n不過，我不在乎你的過去~\n從今天開始，好好加油吧！\n你一定會愛上這個學院的！喲呵呵~","th"},
			
			{"MINIGAME_LOCK", "Select your\nmini game\n{0} Levels from\nAvailable.", "선택하신 미니게임은\n레벨 {0}부터\n이용가능합니다.","選択した\nミニゲームは、\nレベル{0}から\n利用可能です。","选择你的小游戏\n{0}从水平\n可用。","TW","th"},
			{"VIEW_REWARD","Rewards","보상 보기","補償見る","查看奖励","Rewards","Rewards"},
			{"RECEIVE_REWARD","Get Reward","보상 받기","補償獲得","获得奖励","Get Reward","Get Reward"},
			{"RECEIVE_COMPLETE","Received","획득 완료","獲得完了","收购完成","Received","Received"},
			{"VIEW_RESULT","Result","결과 보기","結果見る","查看结果","Result","Result"},
			{"RANKGAME_BACK","PlayGame","게임하기","ゲームする","玩游戏","PlayGame","PlayGame"},
			{"TIME_MODE","Time Mode","타임 모드","タイムモード","时间模式","Time Mode","Time Mode"},
			{"TURN_MODE","Turn Mode","턴 모드","ターンモード","反过来模式","Turn Mode","Turn Mode"},
			{"PROFILE_NAME","Name","이름","名前","名字","Name","Name"},
			{"PROFILE_WARNING","- When set, you can not modify it.", "- 한번 설정하면 수정할 수 없습니다.\n- 비속어를 사용하시면\n  게임 이용이 정지될 수 있습니다.","- 一度設定すると、変更できません。","- 当设置，你不能修改它。","- When set, you can not modify it.","- When set, you can not modify it."},
			{"PROFILE_NOTICE","Please set up\nyour profile first.","프로필 설정을\n먼저 해주세요.","プロファイルの\n設定を 先に\nしてください。","请设置您的\n个人资料第一。","Please set up\nyour profile first.","Please set up\nyour profile first."},
			{"RANKGAME_NEW_NOTICE","Ranking mode is\nnewly added.\nTry a challenge!","랭킹 모드가 새롭게\n추가 되었습니다.\n도전해 보세요!","ランキングモードが\n新たに追加\nされました。\n挑戦して\nみてください！","排名模式，\n新加入的。\n尝试挑战！","Ranking mode is\nnewly added.\nTry a challenge!","Ranking mode is\nnewly added.\nTry a challenge!"},
			{"RETRY","Retry","재시도","リトライ","重试","Retry","Retry"},
			{"NETWORK_FAIL","The network communication\nhas failed.","네트워크 통신에\n실패했습니다.","ネットワーク通信に\n失敗しました。","网络通信出现故障。","The network communication\nhas failed.","The network communication\nhas failed."},
			{"PROFILE_ENTER_NAME", "Please enter your name", "이름을 입력하세요", "名前を入力してください", "请输入您的姓名", "Please enter your name", "Please enter your name"},
			{"PROFILE_SHORT_NAME", "Please enter at least 3 characters", "3자 이상 입력해 주세요", "3文字以上を入力してください", "请输入至少3个字符", "Please enter at least 3 characters", "Please enter at least 3 characters"},
			{"PROFILE_INVALID_NAME", "Name is not available.", "사용할 수 없는 이름입니다.", "使用できない名前です。", "这个名字是无法使用。" , "Name is not available.", "Name is not available."},
			{"RANKGAME_VERSION_LOW", "Game version is \ntoo low to play.", "게임 버전이 낮아서\n플레이 할 수 없습니다.", "ゲームのバージョンが\n低いため、プレイすることが\nできません。", "这个版本的游戏，\n你可以不玩低。", "Game version is \ntoo low to play.", "Game version is \ntoo low to play."},
			{"RANKGAME_LOCK","Ranking mode\n{0} Levels from\nEntry is possible.","랭킹 게임은\n레벨 {0}부터\n입장 가능 합니다.","ランキングモード\n{0}のレベルから\nエントリが可能です","排名模式\n{0}从水平\n条目是可能的","TW","TH"},
			{"RANKGAME_INFO", "Enjoy Time mode & Turn mode! \n1 ruby will be rewarded for participating \neach day. Rewards will be given after \n{0:00} hour {1:00} mins. \nItems can be carried only one \nfor each kind. \n(Remaining items will be\nreturned at the end)", "타임모드와 턴모드를 즐기세요~ \n참여만 해도 루비 1개가 보상되어집니다. \n보상은 {0:00}시간 {1:00}분 뒤에 제공 되어집니다. \n아~공정한 경쟁을 위해 보유한 아이템들은 \n1개씩만 들고 입장하게 됩니다.\n~(안쓰시면 돌려드려요 ^^)", "タイムモードとターンモードを\nお楽しみください〜\n参加だけでもルビー 一つが補償されます。\n補償は {0:00}時間 {1:00}分の後に提供されます。\nまた 、公正な競争のために保有している\nアイテムは、1つだけ持って\n入場することになります。\n（ 使わないと返します～）", "Enjoy Time mode & Turn mode! \n1 ruby will be rewarded for participating \neach day. Rewards will be given after \n{0:00} hour {1:00} mins. \nItems can be carried only one \nfor each kind. \n(Remaining items will be returned at the end)","TW","TH"},
			{"RANKGAME_CLOSED","Closed","금일 종료","本日終了","今天关闭","Closed","Closed"},
			{"RANKGAME_REMAIN","Remain Time {0:00}:{1:00}:{2:00}","남은 시간 {0:00}:{1:00}:{2:00}","残り時間 {0:00}:{1:00}:{2:00}","剩余时间 {0:00}:{1:00}:{2:00}","Remain Time {0:00}:{1:00}:{2:00}","Remain Time {0:00}:{1:00}:{2:00}"},
			{"RANK_GAME","Ranking","랭킹게임","ランキング","排名游戏","Ranking","Ranking"},
			{"RANKGAME_REWARD_REMAIN","Rewards will be given after {0:00} hour {1:00} mins.","보상은 {0:00}시간 {1:00}분 뒤에 제공 되어집니다.","補償は {0:00}時間 {1:00}分の後に提供されます。","Rewards will be given after {0:00} hour {1:00} mins.","Rewards will be given after {0:00} hour {1:00} mins.","Rewards will be given after {0:00} hour {1:00} mins."},
			};
		
		/// <summary>
		/// Loading-screen texts with the same column layout as sLangs. Each row becomes one entry
		/// of the rotation queue, in row order, and the "AD" row can be left out by
		/// InitializeLoadingMessage.
		/// </summary>
		private static string[,] sLoadingMessages = 
		{
			{"AD", "The advertisement will be \ndisappeared after your payment.", "인앱결제를 하시면 광고물이 사라집니다.","広告は、お支払い後に消失しま","该广告将在您付款后消失。","邀請朋友一起玩可獲得紅寶石","\r\nเชิญชวนเพื่อนมาเล่น\nแล้วก็จะได้รับรูบี้"},
			{"FACEBOOK_INFO", "Play with your facebook friends.\r\nWill get some rubies", "페이스북 친구와 함께 플레이 하세요.\r\n루비를 드려요","友達と一緒にプレイしてください。\r\nルビーを致します","请一起玩的朋友。\r\n我红宝石","邀請朋友一起玩可獲得紅寶石","\r\nเชิญชวนเพื่อนมาเล่น\nแล้วก็จะได้รับรูบี้"},
			{"INIT" ,"Play with your facebook friends.\r\nWill get some rubies","게임 데이터는 기기에 저장됩니다.\r\n기기를 초기화 하거나 앱을 제거하시면\r\n모든 정보가 사라집니다.","友達と一緒にプレイしてください。\r\nルビーを致します","请一起玩的朋友。\r\n我红宝石","邀請朋友一起玩可獲得紅寶石","\r\nเชิญชวนเพื่อนมาเล่น\nแล้วก็จะได้รับรูบี้"},
			};
		
		/// <summary>
		/// Column index into both tables and into the suffix arrays. Normal values are 1 to 6. The
		/// initial 0 points at the key column and at the "_" entry of LangStr and GetFileName until
		/// Initialize runs.
		/// </summary>
		private static int iCurrentLanguage = 0;
		/// <summary>
		/// Returns the raw column index, so 1 means English and 6 means Thai, following the sLangs
		/// column order.
		/// </summary>
		public static int GetCurLang()
		{
			return iCurrentLanguage;
		}
		
		/// <summary>
		/// Rotation queue for loading messages. It is empty until InitializeLoadingMessage fills
		/// it, and Dequeue on an empty queue throws an InvalidOperationException.
		/// </summary>
		private static Queue<string> cLoadingMessages_ = new Queue<string>();
		
		/// <summary>
		/// Translates a three- or two-letter language code into a column index and then runs the
		/// numeric Initialize. These accepted codes match LangStr's array, not the values in the
		/// "LANG" row.
		/// </summary>
		public static void Initialize(string sLangCode)
		{
			int iLangCode = 1;
			// Only exact, case-sensitive matches count. For example, "kor" gives 2, while "KOR" or
			// "ko" falls to the default.
			switch(sLangCode)
			{
			case "eng" : iLangCode = 1; break;
			case "kor" : iLangCode = 2; break;
			case "jpn" : iLangCode = 3; break;
			case "cn"  : iLangCode = 4; break;
			case "tw"  : iLangCode = 5; break;
			case "th"  : iLangCode = 6; break;
			
			// Any unrecognised code, including an empty string, selects English (column 1) instead
			// of failing.
			default   : iLangCode = 1; break;
			}
			
			// Both overloads end here, so the lookup table is rebuilt whichever entry point is
			// used.
			Initialize(iLangCode);
		}
		
		/// <summary>
		/// Sets the active column and rebuilds the lookup dictionary. There is no range check: a
		/// value above 6 or below 0 makes InitializeLangTable throw an IndexOutOfRangeException,
		/// and 0 maps every key to itself. The loading message queue is not rebuilt here, so
		/// InitializeLoadingMessage must be called again after a language change.
		/// </summary>
		public static void Initialize(int iLangCode)
		{
			// Must be assigned before InitializeLangTable runs, because that method reads
			// iCurrentLanguage to choose the column.
			iCurrentLanguage = iLangCode;
			
			InitializeLangTable();
		}
		
		/// <summary>
		/// Returns the code of the active language, using the same spellings that
		/// Initialize(string) accepts. For example, index 3 gives "jpn", and the uninitialised
		/// index 0 gives "_".
		/// </summary>
		public static string LangStr()
		{
			string[] sLangArr = { "_", "eng", "kor", "jpn", "cn", "tw", "th" };
			return sLangArr[iCurrentLanguage];
		}
		
		/// <summary>
		/// Replaces the whole dictionary with the active language's column, so strings from a
		/// previously selected language do not remain after a switch.
		/// </summary>
		public static void InitializeLangTable()
		{
			cLangs_ = new Dictionary<string, string>();
			
			// GetLength(0) is the row count of the 2D array, so every row is visited in
			// declaration order.
			for (int iIdx = 0; iIdx < sLangs.GetLength(0); iIdx++)
			{
				string sKey = sLangs[iIdx, 0];
				string sValue = sLangs[iIdx, iCurrentLanguage];
				
				// Dictionary.Add throws an ArgumentException on a repeated key. Catching it keeps
				// the first row's value, logs the clash with the key name, and lets the remaining
				// rows still load.
				try
				{
					cLangs_.Add(sKey, sValue);
				}
				catch (Exception e)
				{
					GalsafenDebug.Log(e.ToString() + "/" + sKey);
				}
			}
		}
		
		/// <summary>
		/// Returns the text for a key in the active language. Missing keys are not caught, so the
		/// dictionary indexer throws a KeyNotFoundException.
		/// </summary>
		public static string Get(string sKey)
		{
			// When the DataSave singleton's sLang_ is "HK", five keys return fixed Traditional
			// Chinese texts instead of the table value. Every other key, and every key when sLang_
			// is anything else, goes to the dictionary. This check runs before the dictionary is
			// touched.
			if( MonoSingleton<DataSave>.inst.sLang_ == "HK" )
			{
				if( sKey == "TITLESTORY0")
					return "嗨~你好呀，歡迎來到時裝設計學院！\n我就是天才設計師「冬己」，英文名是「DDung」\n初次見面，請多多指教喲 (* ﾟ∀ ﾟ*)/\n看到了吧，我正在努力工作，有沒有好勤奮？";
				else if( sKey == "TITLESTORY1")
					return "別看我只有4歲，我的本事可不小喔！\n之前設計的唐裝還曾在電影中展出\n我有個小願望，想幫湯唯姐姐作造型呢！";
				else if( sKey == "TITLESTORY4")
					return "喲呵~新來的設計師助理是吧！\n我呢，是這個「時裝學院」的院長，\n名字叫「我都賣」！";
				else if( sKey == "REQUEST_KEY_MSG")
					return "請給我{0}個通關鑰匙";
				else if( sKey == "RESPONSE_KEY_MSG")
					return "送你{0}個通關鑰匙";
			}
			// Normal path: the dictionary built by InitializeLangTable for the current column.
			return cLangs_[sKey];
		}
		
		/// <summary>
		/// file 이름 앞부분과 뒷부분을 주면 해당 언어에 맞는 파일이름을 
		/// 만들어서 return 한다.
		/// ex) HeaderFont => HeaderFont-eng, HeaderFont-kor
		/// </summary>
		public static string GetFileName(string sPrefix, string sSuffix = "")
		{
			string[] sLang = { "_", "-eng", "-kor", "-jpn", "-cn", "-tw", "-th" };	//enum Language와 순서 일치 시켜야 함.
			
			// Plain concatenation of prefix, language suffix and suffix. For example, with index
			// 2, GetFileName("Font", "_data") gives "Font-kor_data". Before Initialize, index 0
			// gives "Font__data".
			string sFileName = sPrefix + sLang[iCurrentLanguage] + sSuffix;
			
			return sFileName;
		}
		
		/// <summary>
		/// Rebuilds the rotation queue from sLoadingMessages in the current language. Clearing
		/// first means repeated calls do not duplicate entries. With bNoad true, the "AD" row is
		/// skipped, so the queue holds 2 messages instead of 3.
		/// </summary>
		public static void InitializeLoadingMessage(bool bNoad)
		{
			cLoadingMessages_.Clear();
			
			for (int iIdx = 0; iIdx < sLoadingMessages.GetLength(0); iIdx++)
			{
				string sKey = sLoadingMessages[iIdx, 0];
				string sValue = sLoadingMessages[iIdx, iCurrentLanguage];
				// The key is compared before enqueueing, so the skipped row never enters the
				// queue.
				if(bNoad && sKey == "AD")
					continue;
				cLoadingMessages_.Enqueue(sValue);
			}
		}
		
		/// <summary>
		/// Round-robin: the head message is returned and also moved to the back, so the queue
		/// length never changes. With three entries A, B, C, successive calls return A, B, C, A,
		/// and so on.
		/// </summary>
		public static string GetLoadingMessage()
		{
			string sMessage = cLoadingMessages_.Dequeue();
			// Re-enqueueing the same message is what makes the sequence cycle instead of running
			// out after one pass.
			cLoadingMessages_.Enqueue(sMessage);
			
			return sMessage;
		}
		
		/// <summary>
		/// Replaces every case-insensitive occurrence of each listed word in sText with asterisks
		/// and returns true if at least one replacement was made. The caller's string is updated
		/// through ref. sText must not be null, because IndexOf is called on it.
		/// </summary>
		public static bool CheckCurse(ref string sText)
		{
			bool bCurse = false;
			
			foreach (string sCurse in sCurseList)
			{
				int iIndex = sText.IndexOf(sCurse, StringComparison.OrdinalIgnoreCase);		//대소문자 구분없이 검색한다.
				
				// Each pass rescans from the start of the string. This still ends because the
				// replaced characters are all '*' and can no longer match the word. Overlapping or
				// repeated occurrences are masked one at a time until none remain.
				while (iIndex >= 0)
				{
					bCurse = true;
					
					// The mask has the same length as the word, so the text keeps its length. For
					// example, a four-letter match at index 3 in a 10-character string becomes
					// "****" at indexes 3 to 6, and the result is still 10 characters.
					sText = ChangeCurse(sText, sCurse, iIndex);
					
					iIndex = sText.IndexOf(sCurse, StringComparison.OrdinalIgnoreCase);	//다음 욕설을 검색한다.
				}
			}
			
			// False means sText was left unchanged.
			return bCurse;
		}
		
		/// <summary>
		/// Returns sText with the characters at iStartIndex, for the length of sCurse, replaced by
		/// the same number of asterisks. It relies on the caller passing an index where the word
		/// was actually found, so the removal stays within the string.
		/// </summary>
		private static string ChangeCurse(string sText, string sCurse, int iStartIndex)
		{
			int iCurseLength = sCurse.Length;
			
			// Masks are built once per length and then reused from cFilterList_ for every later
			// word of that length.
			if (cFilterList_.ContainsKey(iCurseLength) == false)
			{
				// 32 is only the starting capacity, so longer words still produce a full-length
				// mask.
				StringBuilder cBuilder = new StringBuilder(32);
				
				for (int iCount = 0; iCount < iCurseLength; ++iCount)
				{
					cBuilder.Append("*");
				}
				
				cFilterList_.Add(iCurseLength, cBuilder.ToString());
			}
			
			// Removing and then inserting at the same index swaps the matched characters for the
			// mask while leaving the text before and after it in place.
			sText = sText.Remove(iStartIndex, iCurseLength);
			sText = sText.Insert(iStartIndex, cFilterList_[iCurseLength]);
			
			return sText;
		}
	}
}
