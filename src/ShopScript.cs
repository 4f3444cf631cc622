/*
 * Runs the shop panel with four tabs: gold, ruby, item and package sets. Rubies buy gold, items
 * and bundles, and rubies themselves are bought through Google in-app billing. Start caches child
 * objects by path, builds the product tables and tab contents, then hides the panel at zero scale.
 * Open and Close tween that scale, and outside the "Store" and "RankGame" scenes they also pause
 * and resume the game through Time.timeScale. SetMode picks the visible tab, and spending with too
 * few rubies falls back to the ruby tab. A ruby purchase is held in fields by SuccessBuyRuby and
 * granted only later by ReceiveGetRuby.
 */
using UnityEngine;
using System;
using System.Text;
using BraroRa;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Start finds MainObject, Back, ReceiveRubyPopup and NoCreditCardInfo as direct children of this
/// object, so the script must sit on the parent of those objects.
/// </summary>
public class ShopScript : MonoBehaviour
{
    /// <summary>
    /// Start leaves this panel inactive at zero scale; Open reactivates it and tweens it to full
    /// size, and Close shrinks and deactivates it again.
    /// </summary>
    protected GameObject cMainObjects_; // 상점에 들어가는 부모. 쓰리그처럼 뛰어나오는건 여기 스크립트를 쓰자.
    /// <summary>
    /// Backdrop that Open turns on and Close turns off before the shrink tween starts.
    /// </summary>
    protected GameObject cBack_;
    protected GameObject cContentObject_;   // 보일 컨텐츠들이 자식으로 들어가는 곳
    protected GameObject cTabObject_;   // 탭 오브젝트
    protected GameObject cGoldTab_;
    protected GameObject cRubyTab_;
    protected GameObject cItemTab_;
    protected GameObject cSetTab_;

    /// <summary>
    /// Within this class only BuyGold reads and writes this flag, setting it on entry and clearing
    /// it after the purchase logic.
    /// </summary>
    protected bool bProcess_;       // 버튼 연타 방지를 위한 버튼 처리 끝나기 전까지 본 값은 true

    #region Gold 관련
    protected GameObject cGoldContent_;
    protected GameObject cGold0_;         // 1 gold / 1000 ruby
    protected List<GoldProductInfo> cGoldProductInfoList_ = null; // Gold Product 정보

    protected class GoldProductInfo
    {
        public int iPrice_;   // 고정 루비 Count
        public int iRewardGold_;   // 지급 골드 Count
    }
    #endregion

    #region Ruby 관련
    protected GameObject cRubyTemplate_;
    protected GameObject cRubyContent_;     // Ruby 컨테이너 오브젝트
    /// <summary>
    /// Filled in Start; each entry's iBillingIdx_ matches the name of a button child under the ruby
    /// content, and sName_ is the product id passed to GoogleIAB.purchaseProduct.
    /// </summary>
    protected List<RubyProductInfo> cRubyProductInfoList_ = null;
    protected GameObject cRubyOBTPopup_;    // 루비관련 OBT 기간 공지 팝업
    protected GameObject cNoCreditCardBtn_; // 문화상품권 + 해상통신요금합산 팝업 띄우는 버튼
    protected GameObject cNoCreditCardInfo_;// 문화상품권 + 해상통신요금합산 팝업
    protected GameObject cReceiveRubyPopup_;
    protected SysFontText cReceiveRubyText_;
    protected tk2dSprite cReceiveRubyBtnText_;
    protected tk2dUIItem cReceiveRubyBtn_;

    /// <summary>
    /// Pending purchase set by SuccessBuyRuby and held until ReceiveGetRuby grants it from the
    /// receive popup.
    /// </summary>
    protected string ReceiveOrderID_ = string.Empty;
    protected string ReceiveProductID_ = string.Empty;
    protected int ReceiveRuby_ = 0;

    /// <summary>
    /// One billing product, identified both by index (button name) and by product id (store
    /// lookup).
    /// </summary>
    protected class RubyProductInfo
    {
        public int iBillingIdx_;
        public string sName_ = string.Empty;
        public int iBaseRuby_;  // 기본 지급 루비
        public int iBonusRuby_; // 보너스 지급 루비

        public RubyProductInfo(int iBillingIdx, string sName, int iBase, int iBonus)
        {
            iBillingIdx_ = iBillingIdx;
            sName_ = sName;
            iBaseRuby_ = iBase;
            iBonusRuby_ = iBonus;
        }

        /// <summary>
        /// Total rubies granted for the product, e.g. billing index 3 gives 250 + 100 = 350.
        /// </summary>
        public int GetRewardRuby()
        {
            return iBaseRuby_ + iBonusRuby_;
        }
    }
    #endregion

    #region Item 관련
    protected GameObject cItemContent_;   // Item 컨테이너 오브젝트
    /// <summary>
    /// Numeric MinorType of the selected category; ItemTypeClicked sets it from the category
    /// object's name, and it indexes both cItemProductMap_ and CurrentITEM. It starts at 0.
    /// </summary>
    protected int iCurItemCategory_;    // 현재 선택된 카테고리
    protected class ItemProductInfo
    {
        public MinorType eItemType_;
        public int iPrice_;     // item의 가격
        public int iCount_;     // item의 개수

        public ItemProductInfo(MinorType eType, int iPrice, int iCount)
        {
            eItemType_ = eType;
            iPrice_ = iPrice;
            iCount_ = iCount;
        }
    }

    /// <summary>
    /// Six price tiers per item type, rebuilt by InitItemProducts on every Open; list index j
    /// belongs to the button named j + 1.
    /// </summary>
    protected Dictionary<MinorType, List<ItemProductInfo>> cItemProductMap_ = new Dictionary<MinorType, List<ItemProductInfo>>();
    /// <summary>
    /// Tier chosen in ItemProductClicked and charged later in BuyItemClicked.
    /// </summary>
    protected ItemProductInfo cCurItemProductInfo_;

    // 카테고리 선택
    protected GameObject cCategoryContainer_;
    /// <summary>
    /// Marker that ItemTypeClicked moves onto the selected category button.
    /// </summary>
    protected GameObject cStarMarker_;
    protected List<GameObject> cItemCategoryList_ = new List<GameObject>();
    // 카테고리 선택 후 개수 선택
    protected GameObject cItemBuyPopup_;
    protected tk2dSprite cItemBuyPopupIcon_;
    protected tk2dSprite cItemBuyPopupBtnText_;
    protected tk2dTextMesh cItemBuyPopupCount_;
    protected tk2dTextMesh cItemBuyPopupPrice_;
    protected tk2dTextMesh cItemBuyPopupPriceShadow_;
    protected SysFontText cItemBuyPopupMessage_;

    // SetMenu
    protected GameObject cSetContent_;
    /// <summary>
    /// BackButtonClicked checks whether this popup is active to decide whether Back closes it or
    /// the shop.
    /// </summary>
    protected GameObject cSetItemBuyPopup_; // 세트 아이템 구매 버튼
    protected GameObject cSetItemTemplate_; // 세트 아이템 템플릿
    /// <summary>
    /// Rebuilt by InitSetItemStuff; each row object is named with its list index, which
    /// SetItemButtonClicked parses back to find the bundle.
    /// </summary>
    protected List<SetItemInfo> cSetStuffList_; // 세트아이템 정보 리스트
    /// <summary>
    /// Bundle shown in the popup; cleared on exit and after each buy attempt, and the buy handler
    /// does nothing while it is null.
    /// </summary>
    protected SetItemInfo cCurrentSetItemInfo_;
    protected GameObject cSetItemScrollArea_;
    protected GameObject cSetItemContainer_;
    protected SysFontText cSetItemPopupMessage_;
    protected class SetItemInfo
    {
        public string sName_ = string.Empty;
        public int iPrice_;
        public int iGold_;
        /// <summary>
        /// Item counts indexed by MinorType value; the array has eMax slots, so any slot the
        /// constructor does not set stays 0.
        /// </summary>
        public int[] iItem_ = new int[(int)MinorType.eMax];

        public SetItemInfo(string sName, int iPrice, int iGold, int iPin, int iCheese, int iSpider, int iHScissors, int iVScissors, int iCrossBomb, int iXBomb, int iPaint)
        {
            sName_ = sName;
            // Outside the Store and RankGame scenes a bundle costs double, e.g. a listed 30
            // becomes 60; InitItemProducts applies the same rule to single items.
            if (Application.loadedLevelName != "Store" && Application.loadedLevelName != "RankGame")
            {
                iPrice_ = iPrice * 2;
            }
            else
            {
                iPrice_ = iPrice;
            }

            iGold_ = iGold;
            iItem_[(int)MinorType.ePin] = iPin;
            iItem_[(int)MinorType.eCheese] = iCheese;
            iItem_[(int)MinorType.eSpider] = iSpider;
            iItem_[(int)MinorType.eHScissors] = iHScissors;
            iItem_[(int)MinorType.eVScissors] = iVScissors;
            iItem_[(int)MinorType.eCrossBomb] = iCrossBomb;
            iItem_[(int)MinorType.eXBomb] = iXBomb;
            iItem_[(int)MinorType.ePaint] = iPaint;
        }

        /// <summary>
        /// Counts distinct reward kinds, not quantities: positive gold counts once, and each item
        /// slot with a positive count adds one. The first bundle (5 ePin, 5 eHScissors, 5
        /// eVScissors, no gold) gives 3.
        /// </summary>
        public int GetRewardCount()
        {
            int iCount = 0;
            if (iGold_ > 0) iCount++;
            for (int i = 0; i < iItem_.Length; i++)
            {
                if (iItem_[i] > 0) iCount++;
            }
            return iCount;
        }
    }
    #endregion

    protected Dictionary<Mode, GameObject> cContentMap_ = new Dictionary<Mode, GameObject>();     // <모드, 오브젝트> 를 쌍으로 가지는 Map
    /// <summary>
    /// Current tab; each tab click handler returns early when its tab is already the current one.
    /// </summary>
    protected Mode eMode_;

    /// <summary>
    /// eNone has no case in SetMode, so passing it leaves every tab off and every content hidden.
    /// </summary>
    protected enum Mode
    {
        eNone,
        eGold,
        eRuby,
        eItem,
        eSet,
    }

    // Use this for initialization
    void Start()
    {
        // Publishes this shop's GameObject through DataSave.inst.ShopBoard.
        DataSave.inst.ShopBoard = this.gameObject;

        // Main Object
        cMainObjects_ = transform.Find("MainObject").gameObject;
        // Shifted with pX(40f) here and pX(-40f) at the end of Start, bracketing the setup while
        // the panel is active.
        cMainObjects_.transform.position = cMainObjects_.transform.position.pX(40f);
        cMainObjects_.SetActive(true);

        cBack_ = transform.Find("Back").gameObject;
        cBack_.SetActive(false);

        cMainObjects_.transform.Find("Title/Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("SHOP");

        // Get Objects
        cTabObject_ = cMainObjects_.transform.Find("Tab").gameObject;
        cContentObject_ = cMainObjects_.transform.Find("Content").gameObject;
        cGoldTab_ = cTabObject_.transform.Find("Gold").gameObject;
        cRubyTab_ = cTabObject_.transform.Find("Ruby").gameObject;
        cItemTab_ = cTabObject_.transform.Find("Item").gameObject;
        cSetTab_ = cTabObject_.transform.Find("Set").gameObject;

        cGoldTab_.transform.Find("Title/Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("GOLD");
        cRubyTab_.transform.Find("Title/Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("RUBY");
        cItemTab_.transform.Find("Title/Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("ITEM");
        cSetTab_.transform.Find("Title/Text").GetComponent<SysFontText>().Text = BraroRa.Lang.Get("PACKAGE");

        cGoldContent_ = cContentObject_.transform.Find("Gold").gameObject;
        cRubyContent_ = cContentObject_.transform.Find("Ruby").gameObject;
        // The item tab's content is the child named Item_New.
        cItemContent_ = cContentObject_.transform.Find("Item_New").gameObject;
        cSetContent_ = cContentObject_.transform.Find("Set").gameObject;

        cRubyOBTPopup_ = cMainObjects_.transform.Find("RubyPopup").gameObject;
        cRubyOBTPopup_.SetActive(false);

        cReceiveRubyPopup_ = transform.Find("ReceiveRubyPopup").gameObject;
        cReceiveRubyBtn_ = cReceiveRubyPopup_.transform.Find("BtnPinkmini").GetComponent<tk2dUIItem>();
        cReceiveRubyText_ = cReceiveRubyPopup_.transform.Find("Message/Text").GetComponent<SysFontText>();
        cReceiveRubyBtnText_ = cReceiveRubyPopup_.transform.Find("BtnPinkmini/BtnTEXT").GetComponent<tk2dSprite>();
        // The caption sprite is chosen by a localized file name, so the button art follows the
        // current language.
        cReceiveRubyBtnText_.spriteId = cReceiveRubyBtnText_.GetSpriteIdByName(BraroRa.Lang.GetFileName("next", string.Empty));
        cReceiveRubyPopup_.SetActive(false);

        // Five products with billing indices 0 to 4; the reward is base plus bonus, e.g. index 1
        // grants 50 + 10 = 60 rubies.
        cRubyProductInfoList_ = new List<RubyProductInfo> {
            new RubyProductInfo(0, "com.zenlalix.ddungruby5", 5, 0),
            new RubyProductInfo(1, "com.zenlalix.ddungruby50", 50, 10),
            new RubyProductInfo(2, "com.zenlalix.ddungruby100", 100, 30),
            new RubyProductInfo(3, "com.zenlalix.ddungruby250", 250, 100),
            new RubyProductInfo(4, "com.zenlalix.ddungruby500", 500, 250),
        };

        cNoCreditCardInfo_ = transform.Find("NoCreditCardInfo").gameObject;
        cNoCreditCardInfo_.SetActive(false);
        // Starts at zero scale so ShowNoCreditCardInfo can tween it up to full size.
        cNoCreditCardInfo_.transform.localScale = Vector3.zero;

        cCategoryContainer_ = cItemContent_.transform.Find("Category").gameObject;
        cStarMarker_ = cItemContent_.transform.Find("Star").gameObject;
        cItemBuyPopup_ = cItemContent_.transform.Find("BuyPopup").gameObject;
        cItemBuyPopupBtnText_ = cItemBuyPopup_.transform.Find("BtnPinkmini/CaptionImage").GetComponent<tk2dSprite>();
        cItemBuyPopupIcon_ = cItemBuyPopup_.transform.Find("Icon").GetComponent<tk2dSprite>();
        cItemBuyPopupCount_ = cItemBuyPopup_.transform.Find("Icon/ItemCOUNT").GetComponent<tk2dTextMesh>();
        cItemBuyPopupPrice_ = cItemBuyPopup_.transform.Find("Ruby/Number").GetComponent<tk2dTextMesh>();
        cItemBuyPopupPriceShadow_ = cItemBuyPopup_.transform.Find("Ruby/Number/NumberS").GetComponent<tk2dTextMesh>();
        cItemBuyPopupMessage_ = cItemBuyPopup_.transform.Find("ConfirmMessage/Text").GetComponent<SysFontText>();

        cSetItemBuyPopup_ = cSetContent_.transform.Find("Btn").gameObject;
        cSetItemTemplate_ = cSetContent_.transform.Find("SetTemplate").gameObject;
        cSetItemScrollArea_ = cSetContent_.transform.Find("ScrollArea").gameObject;
        cSetItemContainer_ = cSetContent_.transform.Find("ScrollArea/Container").gameObject;
        cSetItemPopupMessage_ = cSetItemBuyPopup_.transform.Find("ConfirmMessage/Text").GetComponent<SysFontText>();

        // SetActive(true)로 해야 position을 변경할 수 있다
        cGoldContent_.SetActive(true);
        cRubyContent_.SetActive(true);
        cItemContent_.SetActive(true);
        cSetContent_.SetActive(true);

        // 기본탭이 골드탭으로 설정
        SetMode(Mode.eGold);

        // These read the product tables and objects cached above, so they must run after those
        // lookups.
        InitRubyStuff();
        InitItemProducts();
        InitSetItemStuff();
        // Leaves the panel inactive at zero scale; Open reactivates it and scales it to one.
        cMainObjects_.transform.position = cMainObjects_.transform.position.pX(-40f);
        cMainObjects_.transform.localScale = Vector3.zero;
        cMainObjects_.SetActive(false);
    }

    /// <summary>
    /// Shows each listed product's button by looking up the child named with its billing index.
    /// </summary>
    void InitRubyStuff()
    {
        for (int i = 0; i < cRubyProductInfoList_.Count; i++ )
        {
            RubyProductInfo cInfo = cRubyProductInfoList_[i];
            // The billing index is the child name, e.g. index 2 finds the child "2".
            GameObject cObj = cRubyContent_.transform.Find(cInfo.iBillingIdx_.ToString()).gameObject;
            if (cObj == null)
            {
                Debug.Log("Can't find ruby product");
                continue;
            }
            cObj.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the no-credit-card button and moves each product row vertically by billing index
    /// through sY.
    /// </summary>
    void RelocateRubyProductsForThai()
    {
        // Fixed to true, so every ternary below takes its first value: indices 0 and 1 get -0.5, 2
        // and 3 get -5.5, and 4 gets -10.5.
        bool bThai = true;
        cNoCreditCardBtn_.SetActive(bThai);

        for (int i = 0; i < cRubyProductInfoList_.Count; i++)
        {
            RubyProductInfo cInfo = cRubyProductInfoList_[i];
            Transform cTransform = cRubyContent_.transform.Find(cInfo.iBillingIdx_.ToString());

            if (cTransform == null)
            {
                continue;
            }

            switch (cInfo.iBillingIdx_)
            {
                case 0: cTransform.localPosition = cTransform.localPosition.sY(bThai ? -0.5f : 1.5f); break;
                case 1: cTransform.localPosition = cTransform.localPosition.sY(bThai ? -0.5f : 1.5f); break;
                case 2: cTransform.localPosition = cTransform.localPosition.sY(bThai ? -5.5f : -4.0f);break;
                case 3: cTransform.localPosition = cTransform.localPosition.sY(bThai ? -5.5f : -4.0f);break;
                case 4: cTransform.localPosition = cTransform.localPosition.sY(bThai ? -10.5f : -9.5f);break;
                case 5: cTransform.localPosition = cTransform.localPosition.sY(bThai ? -10.5f : -9.5f);break;
            }
        }
    }

    /// <summary>
    /// Rebuilds the six price tiers for every item type, then writes counts, prices and
    /// descriptions onto the SubInfos panels and hooks each tier button to ItemProductClicked.
    /// </summary>
    void InitItemProducts()
    {
        // Covers every MinorType from ePin up to the one just before eMax.
        for (MinorType eType = MinorType.ePin; eType <= MinorType.eMax - 1; eType++)
        {
            cItemProductMap_[eType] = new List<ItemProductInfo>();
            // Per-type price multiplier; the default case logs and keeps 1.
            int iPriceOffset = 1;

            switch (eType)
            {
                case MinorType.ePin: iPriceOffset = 1; break;
                case MinorType.eCheese: iPriceOffset = 2; break;
                case MinorType.eSpider: iPriceOffset = 2; break;
                case MinorType.eHScissors: iPriceOffset = 3; break;
                case MinorType.eVScissors: iPriceOffset = 3; break;
                case MinorType.eCrossBomb: iPriceOffset = 4; break;
                case MinorType.eXBomb: iPriceOffset = 4; break;
                case MinorType.ePaint: iPriceOffset = 5; break;
                default:
                    GalsafenDebug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!Invalid Item type!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
                    break;
            }

            // Outside Store and RankGame the multiplier doubles, e.g. eHScissors goes from 3 to 6.
            if (Application.loadedLevelName != "Store" && Application.loadedLevelName != "RankGame")
            {
                iPriceOffset *= 2;
            }

            // Tiers as (count, price factor): 1→1, 5→5, 15→14, 30→27, 50→45, 99→85, so the unit
            // price never rises with pack size. With multiplier 3, 99 scissors cost 3 × 85 = 255
            // rubies.
            cItemProductMap_[eType].Add(new ItemProductInfo(eType, (iPriceOffset * 1), 1));
            cItemProductMap_[eType].Add(new ItemProductInfo(eType, (iPriceOffset * 5), 5));
            cItemProductMap_[eType].Add(new ItemProductInfo(eType, (iPriceOffset * 14), 15));
            cItemProductMap_[eType].Add(new ItemProductInfo(eType, (iPriceOffset * 27), 30));
            cItemProductMap_[eType].Add(new ItemProductInfo(eType, (iPriceOffset * 45), 50));
            cItemProductMap_[eType].Add(new ItemProductInfo(eType, (iPriceOffset * 85), 99));
        }

        for (int i = 0; i < (int)(MinorType.eMax); i++ )
        {
            // Panels are named by type index, e.g. "SubInfos/3ITEM".
            Transform cSubInfo = cItemContent_.transform.Find(string.Format("SubInfos/{0}ITEM", i));
            if (cSubInfo == null)
            {
                GalsafenDebug.Log(string.Format("Can't find item sub info {0}", i));
                continue;
            }

            SysFontText cSubInfoText = cSubInfo.Find("ITEM_INFO_BOX/Text").GetComponent<SysFontText>();
            // Descriptions come from the keys ITEMINFO_0, ITEMINFO_1 and so on.
            cSubInfoText.Text = BraroRa.Lang.Get("ITEMINFO_" + i);
            cSubInfoText.FontSize = 50;

            List<ItemProductInfo> cItemList = cItemProductMap_[(MinorType)i];
            if (cItemList == null)
            {
                GalsafenDebug.Log(string.Format("Can't find item product list {0}", i));
                continue;
            }

            // Buttons are named "1" to "6" and map to list index j = name − 1, the same mapping
            // ItemProductClicked uses.
            for (int j = 0; j < 6; j++)
            {
                Transform cProductIcon = cSubInfo.Find((j + 1).ToString());
                if (cProductIcon == null)
                {
                    GalsafenDebug.Log(string.Format("Can't find item product {0}", j));
                    continue;
                }
                
                if (cItemList.Count < j)
                {
                    GalsafenDebug.Log(string.Format("Can't find item info {0]", j));
                    continue;
                }

                // Removing before adding keeps exactly one handler per button, even though this
                // method runs again on every Open.
                cProductIcon.GetComponent<tk2dUIItem>().OnClickUIItem -= ItemProductClicked;
                cProductIcon.GetComponent<tk2dUIItem>().OnClickUIItem += ItemProductClicked;
                cProductIcon.Find("Icon/ItemCOUNT").GetComponent<tk2dTextMesh>().text = cItemList[j].iCount_.ToString();
                cProductIcon.Find("Ruby/Number").GetComponent<tk2dTextMesh>().text = cItemList[j].iPrice_.ToString();
                // The shadow text always matches the main price text.
                cProductIcon.Find("Ruby/Number/NumberS").GetComponent<tk2dTextMesh>().text = cItemList[j].iPrice_.ToString();
            }
        }
    }

    /// <summary>
    /// Writes counts and prices onto BuyITEM components under objects named 0ITEM to 7ITEM, with
    /// price = count × the category offset. For example, category 1 has offset 30, so 15 items cost
    /// 450.
    /// </summary>
    void InitItemPrice()
    {
        for (int i = 0; i < 8; i++)
        {
            GameObject cItemCategory = cItemContent_.transform.Find(string.Format("{0}ITEM", i)).gameObject;
            int iOffset = 0;
            switch (i)
            {
                case 0:
                    iOffset = 10;
                    break;
                case 1:
                    iOffset = 30;
                    break;
                case 2:
                    iOffset = 30;
                    break;
                case 3:
                    iOffset = 20;
                    break;
                case 4:
                    iOffset = 20;
                    break;
                case 5:
                    iOffset = 20;
                    break;
                case 6:
                    iOffset = 20;
                    break;
                case 7:
                    iOffset = 30;
                    break;
                default:
                    GalsafenDebug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!Invalid Item type!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
                    break;
            }
            int iCount = 0;
            for (int j = 0; j < 6; j++)
            {
                GameObject cBuyItemButton = cItemCategory.transform.Find((j + 1).ToString()).gameObject;
                switch (j)
                {
                    case 0:
                        iCount = 1;
                        break;
                    case 1:
                        iCount = 5;
                        break;
                    case 2:
                        iCount = 15;
                        break;
                    case 3:
                        iCount = 30;
                        break;
                    case 4:
                        iCount = 50;
                        break;
                    case 5:
                        iCount = 99;
                        break;
                    default:
                        GalsafenDebug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!Invalid item count!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
                        // Unreachable for j from 0 to 5; 999 marks an unexpected index.
                        iCount = 999;
                        break;
                }

                cBuyItemButton.GetComponent<BuyITEM>().ItemCount = iCount;
                cBuyItemButton.GetComponent<BuyITEM>().ItemPrice = iCount * iOffset;
            }
        }
    }

    /// <summary>
    /// Rebuilds the bundle list and recreates one row per bundle under the scroll container. Reward
    /// icons and plus signs are laid out by the number of reward kinds.
    /// </summary>
    void InitSetItemStuff()
    {
        // Every bundle's name is the localized BUY text; each price goes through the SetItemInfo
        // doubling rule.
        cSetStuffList_ = new List<SetItemInfo>
        {
            //                     name           price gold  pin ccck spi hir vir crz xzb vck
            new SetItemInfo(Lang.Get("BUY"), 30,   0,    5,  0,   0,  5,  5,  0,  0,  0),
            new SetItemInfo(Lang.Get("BUY"), 45,   0,    0,  5,   0,  0,  0,  5,  5,  0),
            new SetItemInfo(Lang.Get("BUY"), 35,   0,    0,  0,   5,  5,  5,  0,  0,  0),
            new SetItemInfo(Lang.Get("BUY"), 45,   0,    0,  0,   5,  0,  0,  5,  5,  0),
            new SetItemInfo(Lang.Get("BUY"), 35,   0,    5,  5,   0,  0,  0,  0,  0,  5),
        };

        // 초기화
        foreach (Transform cChild in cSetItemContainer_.transform)
        {
            // Old rows are cleared because this runs on every Open; Unity defers Destroy to the
            // end of the frame, so the loop over the children is not disturbed.
            Destroy(cChild.gameObject);
        }

        int iStuffCount = cSetStuffList_.Count;
        // Each row takes 8 units, e.g. 5 bundles give a content length of 40.
        cSetItemScrollArea_.GetComponent<tk2dUIScrollableArea>().ContentLength = 8 * (float)iStuffCount;
        for (int i = 0; i < iStuffCount; i++)
        {
            SetItemInfo cInfo = cSetStuffList_[i];
            int iRewardCount = cInfo.GetRewardCount();
            // Layouts exist only for up to six reward kinds; a bundle with more gets no row.
            if (iRewardCount > 6)
            {
                Debug.Log("Too may reward in setitem info");
                continue;
            }

            GameObject cContainer = Instantiate(cSetItemTemplate_) as GameObject;
            // The row name is the list index that SetItemButtonClicked converts back, so it must
            // match the position in cSetStuffList_.
            cContainer.name = i.ToString();
            cContainer.SetActive(true);
            cContainer.transform.parent = cSetItemContainer_.transform;
            // Rows step down 8 units from y = −4.5, e.g. row 2 sits at −4.5 − 16 = −20.5.
            cContainer.transform.localPosition = new Vector3(0.0f, -4.5f - ((float)i * 8.0f), -1.0f);
            cContainer.transform.Find("Name/Text").GetComponent<SysFontText>().Text = cInfo.sName_;

            // Counts the icons placed so far so each one takes the next layout slot; gold comes
            // first, then items in MinorType order.
            int iRewardIndex = 0;
            if (cInfo.iPrice_ > 0)
            {
                cContainer.transform.Find("Ruby/Number").GetComponent<tk2dTextMesh>().text = cInfo.iPrice_.ToString();
                cContainer.transform.Find("Ruby/Number/NumberS").GetComponent<tk2dTextMesh>().text = cInfo.iPrice_.ToString();
            }

            if (cInfo.iGold_ > 0)
            {
                GameObject cGoldIcon = cContainer.transform.Find("Icons/Gold").gameObject;
                cGoldIcon.SetActive(true);
                cGoldIcon.transform.Find("Count").GetComponent<tk2dTextMesh>().text = cInfo.iGold_.ToString();
                SetItemIconPosSetting(ref cGoldIcon, iRewardIndex, iRewardCount);
                iRewardIndex++;
            }

            for (int j = 0; j < cInfo.iItem_.Length; j++)
            {
                if (cInfo.iItem_[j] > 0)
                {
                    // Item icons are found by MinorType index, e.g. "Icons/3".
                    GameObject cItemIcon = cContainer.transform.Find(string.Format("Icons/{0}", j)).gameObject;
                    cItemIcon.SetActive(true);
                    cItemIcon.transform.Find("Count").GetComponent<tk2dTextMesh>().text = cInfo.iItem_[j].ToString();
                    SetItemIconPosSetting(ref cItemIcon, iRewardIndex, iRewardCount);
                    iRewardIndex++;
                }
            }

            // Plus signs sit between icons; one reward kind activates none. Four kinds use two
            // signs, one centred in each row of the 2×2 grid.
            switch (iRewardCount)
            {
                case 2:
                    cContainer.transform.Find("Plus/0").gameObject.SetActive(true);
                    cContainer.transform.Find("Plus/0").localPosition = new Vector3(-2.0f, 0.0f, -0.2f);
                    break;
                case 3:
                    cContainer.transform.Find("Plus/0").gameObject.SetActive(true);
                    cContainer.transform.Find("Plus/0").localPosition = new Vector3(-4.0f, 0.0f, -0.2f);
                    cContainer.transform.Find("Plus/1").gameObject.SetActive(true);
                    cContainer.transform.Find("Plus/1").localPosition = new Vector3( 0.0f, 0.0f, -0.2f);
                    break;
                case 4:
                    cContainer.transform.Find("Plus/0").gameObject.SetActive(true);
                    cContainer.transform.Find("Plus/0").localPosition = new Vector3(-2.0f,  1.8f, -0.2f);
                    cContainer.transform.Find("Plus/1").gameObject.SetActive(true);
                    cContainer.transform.Find("Plus/1").localPosition = new Vector3(-2.0f, -1.95f, -0.2f);
                    break;
                case 5:
                    cContainer.transform.Find("Plus/0").gameObject.SetActive(true);
                    cContainer.transform.Find("Plus/0").localPosition = new Vector3(-2.0f,  1.8f, -0.2f);
                    cContainer.transform.Find("Plus/1").gameObject.SetActive(true);
                    cContainer.transform.Find("Plus/1").localPosition = new Vector3(-4.0f, -1.95f, -0.2f);
                    cContainer.transform.Find("Plus/2").gameObject.SetActive(true);
                    cContainer.transform.Find("Plus/2").localPosition = new Vector3( 0.0f, -1.95f, -0.2f);
                    break;
                case 6:
                    cContainer.transform.Find("Plus/0").gameObject.SetActive(true);
                    cContainer.transform.Find("Plus/0").localPosition = new Vector3(-4.0f,  1.8f, -0.2f);
                    cContainer.transform.Find("Plus/1").gameObject.SetActive(true);
                    cContainer.transform.Find("Plus/1").localPosition = new Vector3( 0.0f,  1.8f, -0.2f);
                    cContainer.transform.Find("Plus/2").gameObject.SetActive(true);
                    cContainer.transform.Find("Plus/2").localPosition = new Vector3(-4.0f, -1.95f, -0.2f);
                    cContainer.transform.Find("Plus/3").gameObject.SetActive(true);
                    cContainer.transform.Find("Plus/3").localPosition = new Vector3( 0.0f, -1.95f, -0.2f);
                    break;
            }
        }
    }

    // Icon간의 position을 세팅
    void SetItemIconPosSetting(ref GameObject cObject, int iIndex, int iTotalCount)
    {
        // Up to three kinds share one row, 4 units apart; four to six kinds use two rows 3.75
        // apart. For four kinds, index 3 goes to x = −4 + 1×4 = 0 and y = 1.8 − 1×3.75 = −1.95.
        switch (iTotalCount)
        {
            case 1: cObject.transform.localPosition = new Vector3(-2.0f, 0.0f, 0); break;
            case 2: cObject.transform.localPosition = new Vector3(-4.0f + iIndex * 4.0f, 0, 0); break;
            case 3: cObject.transform.localPosition = new Vector3(-6.0f + iIndex * 4.0f, 0, 0); break;
            case 4: cObject.transform.localPosition = new Vector3(-4.0f + (iIndex % 2) * 4.0f, 1.8f - (iIndex / 2) * 3.75f, 0); break;
            case 5: 
                // Five kinds put two icons on top at x −4 and 0. The column comes from iIndex % 3,
                // so on the bottom row indices 2, 3 and 4 land at x 2, −6 and −2.
                if( iIndex < 2 )
                    cObject.transform.localPosition = new Vector3(-4.0f + (iIndex % 3) * 4.0f, 1.8f, 0);
                 else
                     cObject.transform.localPosition = new Vector3(-6.0f + (iIndex % 3) * 4.0f, -1.95f, 0);
                break;
            // Six kinds form a 3×2 grid; index 4 lands at x = −6 + 1×4 = −2 and y = 1.8 − 3.75 =
            // −1.95.
            case 6: cObject.transform.localPosition = new Vector3(-6.0f + (iIndex % 3) * 4.0f, 1.8f - (iIndex / 3) * 3.75f, 0); break;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Opens on whichever tab SetMode last selected.
    /// </summary>
    public void OpenButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();
        Open();
    }

    #region Open 관련
    /// <summary>
    /// 골드구입 탭으로 이동
    /// </summary>
    public void OpenGoldShopClicked()
    {
        DataSave.inst.ClickaudioPlay();
        SetMode(Mode.eGold);
        // 인게임이면서 다이얼로그 팝업에서 상점 쪽으로 넘어올 경우, 오른쪽으로 40만큼 치우친 곳에서 열리는 이슈가 있어서 OnEnable 초기화가 안되어서 처리
        if (Application.loadedLevelName == "GameScene"
            || Application.loadedLevelName == "GameScene2")
            cMainObjects_.transform.localPosition = cMainObjects_.transform.localPosition.sZ(-60f);

        Open();
    }

    /// <summary>
    /// 루비구입 탭으로 이동
    /// </summary>
    public void OpenRubyShopClicked()
    {
        DataSave.inst.ClickaudioPlay();
        SetMode(Mode.eRuby);
        Open();
    }

    /// <summary>
    /// 아이템구입 탭으로 이동
    /// </summary>
    public void OpenItemShopClicked()
    {
        DataSave.inst.ClickaudioPlay();
        SetMode(Mode.eItem);
        Open();
    }

    /// <summary>
    /// 아이템 상점 열고 선택된 카테고리로 보여줌.
    /// </summary>
    /// <param name="iCategory"></param>
    public void OpenItemShopWithCategory(int iCategory)
    {
        DataSave.inst.ClickaudioPlay();
        SetMode(Mode.eItem);
        // Scale is set to one around ItemTypeChange and back to zero before Open. The star marker
        // copies a world position, which would collapse at zero scale.
        cMainObjects_.transform.localScale = Vector3.one;
        ItemTypeChange(iCategory);
        cMainObjects_.transform.localScale = Vector3.zero;
        Open();
    }
    #endregion

    private void CloseButtonClicked()
    {
        DataSave.inst.ClickaudioPlay();
        Close();
    }

    public void BackButtonClicked()
    {
        // Back closes the innermost layer first: the item buy popup, then the bundle popup,
        // otherwise the whole shop.
        if (cItemBuyPopup_.activeSelf)
        {
            CloseItemPopup();
        }
        else if (cSetItemBuyPopup_.activeSelf)
        {
            SetItemPopupExitClicked();
        }
        else
        {
            CloseButtonClicked();
        }
    }

    #region Open, Close
    /// <summary>
    /// 게임내 상점 Open
    /// </summary>
    void Open()
    {
        // Pauses the game outside Store and RankGame; the tweens use estimated time, so they still
        // animate at timeScale 0.
        if (Application.loadedLevelName != "Store" && Application.loadedLevelName != "RankGame")
            Time.timeScale = 0;

        // While a rank game is running the shop does not open.
        if (Application.loadedLevelName == "RankGame" && GameManager1.inst.RankGameStart)
        {
            return;
        }

        // Show effect.
        cBack_.SetActive(true);
        DataSave.inst.CashAudioPlay();
        // Counts and product rows are refreshed on every open, which is why the init methods clear
        // or unsubscribe before rebuilding.
        ItemCountUpdate();
        InitItemProducts();
        InitSetItemStuff();
        cMainObjects_.SetActive(true);

        // Grows from the zero scale left by Start or Close to full size over 0.3 seconds.
        LTDescr ltDescr = LeanTween.scale(cMainObjects_, Vector3.one, 0.3f);
        ltDescr.setEase(LeanTweenType.easeOutBack);
        ltDescr.setUseEstimatedTime(true);
    }

    /// <summary>
    /// 게임내 상점 Close
    /// </summary>
    void Close()
    {
        // Resumes time under the same scene test that Open uses to pause it.
        if (Application.loadedLevelName != "Store" && Application.loadedLevelName != "RankGame")
            Time.timeScale = 1;

        cBack_.SetActive(false);
        LTDescr ltDescr = LeanTween.scale(cMainObjects_, Vector3.zero, 0.3f);
        ltDescr.setEase(LeanTweenType.easeInBack);
        ltDescr.setUseEstimatedTime(true);
        // Deactivation waits for the shrink to finish; the local z is then reset with sZ(-25f),
        // whereas OpenGoldShopClicked sets −60 in the game scenes.
        ltDescr.onComplete += () =>
        {
            cMainObjects_.SetActive(false);
            cMainObjects_.transform.localPosition = cMainObjects_.transform.localPosition.sZ(-25f);
        }; 
     }

    #endregion

    #region 탭 관련

    // 모든 탭을 다 해제하고, 컨텐츠도 다 해제한다.
    void SetMode(Mode eMode)
    {
        // Resets every tab toggle to off and enabled and hides every content, then turns on the
        // chosen tab and content. The chosen toggle is left on with its component disabled.
        eMode_ = eMode;

        // 초기화
        cGoldTab_.GetComponent<tk2dUIToggleButton>().IsOn = false;
        cRubyTab_.GetComponent<tk2dUIToggleButton>().IsOn = false;
        cItemTab_.GetComponent<tk2dUIToggleButton>().IsOn = false;
        cSetTab_.GetComponent<tk2dUIToggleButton>().IsOn = false;
        cGoldTab_.GetComponent<tk2dUIToggleButton>().enabled = true;
        cRubyTab_.GetComponent<tk2dUIToggleButton>().enabled = true;
        cItemTab_.GetComponent<tk2dUIToggleButton>().enabled = true;
        cSetTab_.GetComponent<tk2dUIToggleButton>().enabled = true;
        cGoldContent_.SetActive(false);
        cRubyContent_.SetActive(false);
        cItemContent_.SetActive(false);
        cSetContent_.SetActive(false);
        cTabObject_.SetActive(true);

        switch (eMode)
        {
            case Mode.eGold:
                cGoldTab_.GetComponent<tk2dUIToggleButton>().IsOn = true;
                cGoldTab_.GetComponent<tk2dUIToggleButton>().enabled = false;
                cGoldContent_.SetActive(true);
                break;
            case Mode.eRuby:
                cRubyTab_.GetComponent<tk2dUIToggleButton>().IsOn = true;
                cRubyTab_.GetComponent<tk2dUIToggleButton>().enabled = false;
                cRubyContent_.SetActive(true);
                Debug.Log("* DDung: Ruby Shop");
                // Entering the ruby tab also asks GoogleIABEventListener to query all purchases.
                GoogleIABEventListener.inst.queryAllPurchases();
                break;
            case Mode.eItem:
                cItemTab_.GetComponent<tk2dUIToggleButton>().IsOn = true;
                cItemTab_.GetComponent<tk2dUIToggleButton>().enabled = false;
                cItemContent_.SetActive(true);
                break;
            case Mode.eSet:
                cSetTab_.GetComponent<tk2dUIToggleButton>().IsOn = true;
                cSetTab_.GetComponent<tk2dUIToggleButton>().enabled = false;
                cSetContent_.SetActive(true);
                break;
            default:
                // Any unlisted mode leaves every content hidden.
                Debug.Log("Invalid Mode");
                return;
        }
    }
    #endregion

    #region 골드 구입
    void GoldTabClicked()
    {
        // An already current tab gets neither the click sound nor a reset.
        if (eMode_ == Mode.eGold) {
            return;
        }

        DataSave.inst.ClickaudioPlay();
        SetMode(Mode.eGold);
    }

    /// <summary>
    /// The button name selects the package: "0" is 1 ruby for 1000 gold, "1" is 10 for 10000, "2"
    /// is 50 for 50000 and "3" is 99 for 100000. With enough rubies it adds gold, animates coins
    /// and deducts rubies; otherwise it switches to the ruby tab.
    /// </summary>
    void BuyGold(tk2dUIItem cObject)
    {
        DataSave.inst.ClickaudioPlay();

        if (bProcess_)
            return;

        bProcess_ = true;

        int iRequireRuby = 0;
        int iGainGold = 0;
        int iCoinCount = 0;

        // 골드 구입
        switch (cObject.name)
        {
            case "0":
                iRequireRuby = 1;
                iGainGold = 1000;
                // The coin count only sets how many coins the animation moves, not how much gold
                // is given.
                iCoinCount = 5;
                break;
            case "1":
                iRequireRuby = 10;
                iGainGold = 10000;
                iCoinCount = 10;
                break;
            case "2":
                iRequireRuby = 50;
                iGainGold = 50000;
                iCoinCount = 15;
                break;
            case "3":
                iRequireRuby = 99;
                iGainGold = 100000;
                iCoinCount = 30;
                break;
            default:
                Debug.Log("Invalid Gold Type");
                return;
        }

        // 루비소지 확인
        int iCurrentRubyCount = DataSave.inst.RubyNum();

        // A balance exactly equal to the price is enough.
        if (iCurrentRubyCount >= iRequireRuby)
        {
            // In game scenes the shop closes and time resumes before the rewards animate.
            if (Application.loadedLevelName != "Store" && Application.loadedLevelName != "RankGame")
                Close();
            MoneyInfo.inst.MoneyChange(iGainGold);
            StartCoroutine(MoneyInfo.inst.CoinMoving(iCoinCount, cObject.transform.position.pZ(-55), MoneyInfo.inst.CoinObject.transform.position.pZ(-55)));
            RubyInfo.inst.RubyChange(-iRequireRuby, false);
            // The ruby animation is capped at 10, e.g. the 99-ruby package moves 10 rubies.
            RubyInfo.inst.RubyMove(iRequireRuby > 10 ? 10 : iRequireRuby, RubyInfo.inst.RubyObject.transform.position.pZ(-10), cObject.transform.position.pZ(RubyInfo.inst.RubyObject.transform.position.z - 10));
        }
        else
        {
            // With too few rubies the purchase is skipped and the ruby tab is shown, which also
            // triggers the purchase query.
            SetMode(Mode.eRuby);
        }

        bProcess_ = false;
    }

    #endregion

    #region Ruby 구입
    private void OpenRubyOBTPopup()
    {
        cRubyOBTPopup_.SetActive(true);
    }

    private void CloseRubyOBTPopup()
    {
        DataSave.inst.ClickaudioPlay();
        cRubyOBTPopup_.SetActive(false);
    }

    void RubyTabClicked()
    {
        if (eMode_ == Mode.eRuby)
            return;

        DataSave.inst.ClickaudioPlay();
        SetMode(Mode.eRuby);
    }

    /// <summary>
    /// Looks up the product by the button name as billing index and starts a purchase with its
    /// product id; an unknown index is logged and ignored.
    /// </summary>
    void BuyRuby(tk2dUIItem cObject)
    {
        DataSave.inst.ClickaudioPlay();
        int iIndex = Convert.ToInt32(cObject.name);
        RubyProductInfo cInfo = cRubyProductInfoList_.Find(x => x.iBillingIdx_ == iIndex);
        if( cInfo == null )
        {
            Debug.Log(string.Format("Try buy failed. product [Index:{0}] is not exist", iIndex));
            return;
        }

        // Without a network connection an alert is shown and no purchase is started.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            EtceteraAndroid.showAlert(string.Empty, StringBag.GetString("NETWORK_ERROR"), StringBag.GetString("CONFIRM"));
        }
        else
        {
            GoogleIAB.purchaseProduct(cInfo.sName_);
        }
    }
    
    /// <summary>
    /// Matches the product by id and ignores an unknown one. The reward is not granted here: it is
    /// stored with the order id and shown in the popup until ReceiveGetRuby runs.
    /// </summary>
    public void SuccessBuyRuby(string sName, string sOrderID)
    {
        RubyProductInfo cInfo = cRubyProductInfoList_.Find(x => x.sName_ == sName);
        if( cInfo == null )
        {
            return;
        }

        if (Application.loadedLevelName != "Store" && Application.loadedLevelName != "RankGame")
        {
            Close();
        }

        ReceiveRuby_ = cInfo.GetRewardRuby();
        ReceiveOrderID_ = sOrderID;
        ReceiveProductID_ = sName;
        
        // INAPP_REWARD is a format string taking the total rubies, e.g. 350 for billing index 3.
        cReceiveRubyText_.Text = string.Format(BraroRa.Lang.Get("INAPP_REWARD"), cInfo.GetRewardRuby());
        cReceiveRubyPopup_.SetActive(true);
    }

    /// <summary>
    /// Grants the stored rubies with their order and product ids, then hides the popup and clears
    /// the amount and order id; ReceiveProductID_ is left unchanged.
    /// </summary>
    void ReceiveGetRuby()
    {
        // One animated ruby per 50 plus one, e.g. 350 rubies animate 7 + 1 = 8 and 5 rubies
        // animate 1.
        int iFastRubyCount = ReceiveRuby_ / 50 + 1;
        RubyInfo.inst.FastRubyChange(ReceiveRuby_, true, ReceiveOrderID_, ReceiveProductID_);
        RubyInfo.inst.RubyMove(iFastRubyCount, cReceiveRubyPopup_.transform.position.pZ(-55), RubyInfo.inst.RubyObject.transform.position.pZ(-55));

        cReceiveRubyPopup_.SetActive(false);
        ReceiveRuby_ = 0;
        ReceiveOrderID_ = string.Empty;
    }

    void ResultBuyRuby(int iState, string sResult)
    {
        // Only logs the state and result text it receives.
        Debug.Log(string.Format("MiguSDKBilling result [{0}] [{1}]", iState, sResult));
    }

    /// <summary>
    /// Activates the popup and tweens it up from zero scale; CloseNoCreditCardinfo shrinks it back
    /// and deactivates it when the tween completes, leaving zero scale for the next show.
    /// </summary>
    void ShowNoCreditCardInfo()
    {
        DataSave.inst.ClickaudioPlay();
        cNoCreditCardInfo_.SetActive(true);

        LTDescr ltDescr = LeanTween.scale(cNoCreditCardInfo_, Vector3.one, 0.3f);
        ltDescr.setEase(LeanTweenType.easeOutBack);
        ltDescr.setUseEstimatedTime(true);
    }

    void CloseNoCreditCardinfo()
    {
        DataSave.inst.ClickaudioPlay();

        LTDescr ltDescr = LeanTween.scale(cNoCreditCardInfo_, Vector3.zero, 0.3f);
        ltDescr.setEase(LeanTweenType.easeInBack);
        ltDescr.setUseEstimatedTime(true);
        ltDescr.onComplete += () =>
        {
            cNoCreditCardInfo_.SetActive(false);
        };
    }
    #endregion

    #region Item 구입

    // 아이템 카테고리 현수치 업데이트
    void ItemCountUpdate()
    {
        // Each category child's name is its item type index, and its Count text shows how many of
        // that item CurrentITEM holds.
        foreach (Transform cSubInfo in cCategoryContainer_.transform)
        {
            int iType = Convert.ToInt32(cSubInfo.name);
            tk2dTextMesh cCounter = cSubInfo.Find("Count").GetComponent<tk2dTextMesh>();
            int iCurHas = MonoSingleton<CurrentITEM>.inst.GetItem(iType);
            cCounter.text = iCurHas.ToString();
        }
    }

    void ItemTabClicked()
    {
        if (eMode_ == Mode.eItem)
            return;

        DataSave.inst.ClickaudioPlay();
        SetMode(Mode.eItem);
    }

    // 카테고리 select
    void ItemTypeClicked(tk2dUIItem cObject)
    {
        // Turns off the previous selection by looking it up with the stored index, then turns on
        // the clicked toggle and moves the marker onto it.
        Transform cLastSelected = cCategoryContainer_.transform.Find(iCurItemCategory_.ToString());
        if (cLastSelected != null)
        {
            cLastSelected.GetComponent<tk2dUIToggleButton>().IsOn = false;
        }

        cObject.GetComponent<tk2dUIToggleButton>().IsOn = true;
        cStarMarker_.transform.position = cObject.transform.position.pZ(0.1f);
        // The category index comes from the object name, numbered the same as MinorType.
        iCurItemCategory_ = Convert.ToInt32(cObject.name);
    }

    /// <summary>
    /// Set Mode에서 아이템 상점을 클릭하여 열 경우에 Mode 내부에서 강제호출하여 활성화
    /// </summary>
    /// <param name="iType"></param>
    void ItemTypeChange(int iType)
    {
        // An index with no matching category child is ignored.
        Transform cInfo = cCategoryContainer_.transform.Find(iType.ToString());
        if (cInfo != null)
        {
            ItemTypeClicked(cInfo.GetComponent<tk2dUIItem>());
        }
    }

    // 구매정보 팝업 오픈
    void ItemProductClicked(tk2dUIItem cObject)
    {
        // Ignores clicks while the buy popup is already open.
        if (cItemBuyPopup_.activeSelf)
            return;

        cItemBuyPopupBtnText_.transform.FindChild("SYSFONT").gameObject.SetActive(false);
        cItemBuyPopupBtnText_.spriteId = cItemBuyPopupBtnText_.GetSpriteIdByName(BraroRa.Lang.GetFileName("buy", string.Empty));

        cItemBuyPopupMessage_.Text = BraroRa.Lang.Get("BUYITEM");

        // The icon follows the selected category; an index outside 0 to 7 keeps the previous
        // sprite.
        switch (iCurItemCategory_)
        {
            case 0:
                cItemBuyPopupIcon_.spriteId = cItemBuyPopupIcon_.GetSpriteIdByName("bbb0001");
                break;
            case 1:
                cItemBuyPopupIcon_.spriteId = cItemBuyPopupIcon_.GetSpriteIdByName("bbb0004");
                break;
            case 2:
                cItemBuyPopupIcon_.spriteId = cItemBuyPopupIcon_.GetSpriteIdByName("bbb0005");
                break;
            case 3:
                cItemBuyPopupIcon_.spriteId = cItemBuyPopupIcon_.GetSpriteIdByName("bbb0002");
                break;
            case 4:
                cItemBuyPopupIcon_.spriteId = cItemBuyPopupIcon_.GetSpriteIdByName("bbb0003");
                break;
            case 5:
                cItemBuyPopupIcon_.spriteId = cItemBuyPopupIcon_.GetSpriteIdByName("bbb0006");
                break;
            case 6:
                cItemBuyPopupIcon_.spriteId = cItemBuyPopupIcon_.GetSpriteIdByName("bbb0007");
                break;
            case 7:
                cItemBuyPopupIcon_.spriteId = cItemBuyPopupIcon_.GetSpriteIdByName("bbb0008");
                break;
        }

        // Button names "1" to "6" map to tiers 0 to 5, e.g. button "4" is the 30-item tier.
        int iProduct = Convert.ToInt32(cObject.name) - 1;

        // The chosen tier is kept for BuyItemClicked.
        cCurItemProductInfo_ = cItemProductMap_[(MinorType)iCurItemCategory_][iProduct];
        cItemBuyPopupCount_.text = cCurItemProductInfo_.iCount_.ToString();
        cItemBuyPopupPrice_.text = cCurItemProductInfo_.iPrice_.ToString();
        cItemBuyPopupPriceShadow_.text = cCurItemProductInfo_.iPrice_.ToString();

        cItemBuyPopup_.SetActive(true);
    }

    // 구매개수 선택 후 구매버튼
    void BuyItemClicked()
    {
        // Closes the popup first, then with enough rubies adds the items, refreshes counts and
        // deducts the price. At multiplier 1, fifteen ePin cost 14 rubies.
        DataSave.inst.ClickaudioPlay();
        cItemBuyPopup_.SetActive(false);

        if (DataSave.inst.RubyNum() >= cCurItemProductInfo_.iPrice_)
        {
            MonoSingleton<CurrentITEM>.inst.AddItem(iCurItemCategory_, cCurItemProductInfo_.iCount_);
            // After AddItem, ChangeCount is called and ItemCountUpdate refreshes this shop's
            // category counters.
            MonoSingleton<CurrentITEM>.inst.ChangeCount();
            ItemCountUpdate();
            if (Application.loadedLevelName != "Store" && Application.loadedLevelName != "RankGame")
                Close();
            MonoSingleton<RubyInfo>.inst.FastRubyChange(-cCurItemProductInfo_.iPrice_, false, string.Empty, string.Empty);
            // The ruby animation is capped at 10 however high the price.
            MonoSingleton<RubyInfo>.inst.RubyMove(cCurItemProductInfo_.iPrice_ > 10 ? 10 : cCurItemProductInfo_.iPrice_, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-50), transform.position.pZ(-50));
        }
        else
        {
            // With too few rubies nothing is added or deducted, and the ruby tab opens.
            SetMode(Mode.eRuby);
        }
    }

    // 아이템 구매팝업 취소버튼
    void CloseItemPopup()
    {
        DataSave.inst.ClickaudioPlay();
        cItemBuyPopup_.SetActive(false);
    }
    #endregion

    #region Set 구입
    // 세트 탭 클릭
    void SetTabClicked()
    {
        if (eMode_ == Mode.eSet) return;
        DataSave.inst.ClickaudioPlay();
        SetMode(Mode.eSet);
    }

    /// <summary>
    /// Opens the bundle popup for the row whose name is its list index. It hides every reward icon
    /// under Black, then shows and places one icon per reward kind.
    /// </summary>
    void SetItemButtonClicked(tk2dUIItem cObject)
    {
        DataSave.inst.ClickaudioPlay();
        cSetItemBuyPopup_.SetActive(true);

        cSetItemPopupMessage_.Text = BraroRa.Lang.Get("BUYITEM");

        // 공콘 다 off 
        foreach (Transform cStuff in cSetItemBuyPopup_.transform.Find("Black"))
        {
            cStuff.gameObject.SetActive(false);
        }

        // 리스트에서 아이템 정보 확인
        int iIndex = Convert.ToInt32(cObject.name);
        SetItemInfo cInfo = cSetStuffList_[iIndex];
        cCurrentSetItemInfo_ = cInfo;
        tk2dSprite cBuyBtnSprite = cSetItemBuyPopup_.transform.Find("BtnPinkmini/Sprite0").GetComponent<tk2dSprite>();
        cBuyBtnSprite.spriteId = cBuyBtnSprite.GetSpriteIdByName(BraroRa.Lang.GetFileName("buy", string.Empty));
        cBuyBtnSprite.transform.FindChild("SYSFONT").gameObject.SetActive(false);

        // 아이콘 세팅
        cSetItemBuyPopup_.transform.Find("Ruby/Number").GetComponent<tk2dTextMesh>().text = cInfo.iPrice_.ToString();
        cSetItemBuyPopup_.transform.Find("Ruby/Number/NumberS").GetComponent<tk2dTextMesh>().text = cInfo.iPrice_.ToString();

        int iIndexer = 0;
        // Up to three kinds share one row at y −5.9; more use rows from −4.2, 3.4 apart and three
        // per row, with icons 4 apart from x 6. The fourth kind lands at (6, −4.2 − 3.4 = −7.6).
        int iTypeCount = cInfo.GetRewardCount();

        if (cInfo.iGold_ > 0)
        {
            cSetItemBuyPopup_.transform.Find("Black/Gold").gameObject.SetActive(true);
            if (iTypeCount <= 3)
            {
                cSetItemBuyPopup_.transform.Find("Black/Gold").localPosition = new Vector3(6.0f + iIndexer % 3 * 4, -5.9f, -0.1f);
            }
            else
            {
                cSetItemBuyPopup_.transform.Find("Black/Gold").localPosition = new Vector3(6.0f + iIndexer % 3 * 4, -4.2f - (iIndexer / 3) * 3.4f, -0.1f);
            }

            cSetItemBuyPopup_.transform.Find("Black/Gold/Icon/ItemCOUNT").GetComponent<tk2dTextMesh>().text = cInfo.iGold_.ToString();
            iIndexer++;
        }

        for (int i = 0; i < cInfo.iItem_.Length; i++)
        {
            if (cInfo.iItem_[i] > 0)
            {
                cSetItemBuyPopup_.transform.Find(string.Format("Black/{0}", (i))).
                    gameObject.SetActive(true);

                if (iTypeCount <= 3)
                {
                    cSetItemBuyPopup_.transform.Find(string.Format("Black/{0}", (i))).localPosition = 
                        new Vector3(6.0f + iIndexer % 3 * 4, -5.9f, -0.1f);
                }
                else
                {
                    cSetItemBuyPopup_.transform.Find(string.Format("Black/{0}", (i))).localPosition = 
                        new Vector3(6.0f + iIndexer % 3 * 4, -4.2f - ((iIndexer / 3) * 3.4f), -0.1f);
                }

                cSetItemBuyPopup_.transform.Find(string.Format("Black/{0}/Icon/ItemCOUNT", (i)))
                    .GetComponent<tk2dTextMesh>().text = cInfo.iItem_[i].ToString();

                iIndexer++;
            }
        }
    }

    /// <summary>
    /// Clearing the selection here makes a later buy call without an open popup do nothing.
    /// </summary>
    void SetItemPopupExitClicked()
    {
        DataSave.inst.ClickaudioPlay();
        cCurrentSetItemInfo_ = null;
        cSetItemBuyPopup_.SetActive(false);
    }

    // 세트아이템 구입
    void SetItemPopupBuyClicked(tk2dUIItem cObject)
    {
        if (cCurrentSetItemInfo_ == null)
        {
            Debug.Log("Current SetItem info is null");
            return;
        }

        DataSave.inst.ClickaudioPlay();
        cSetItemBuyPopup_.SetActive(false);

        // A balance equal to the price is enough; otherwise nothing is granted and the ruby tab
        // opens.
        if( DataSave.inst.RubyNum() >= cCurrentSetItemInfo_.iPrice_ )
        {
            if (cCurrentSetItemInfo_.iGold_ > 0)
            {
                MonoSingleton<MoneyInfo>.inst.MoneyChange(cCurrentSetItemInfo_.iGold_);
                // The animation moves one coin per 1000 gold; every listed bundle has 0 gold, so
                // this branch does not run for them.
                StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(cCurrentSetItemInfo_.iGold_ / 1000, transform.gameObject.transform.position.pZ(-50),
                    MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position.pZ(-50)));
            }

            for (int i = 0; i < cCurrentSetItemInfo_.iItem_.Length; i++)
            {
                if (cCurrentSetItemInfo_.iItem_[i] > 0)
                {
                    // Item index i is the MinorType value, the same index BuyItemClicked passes to
                    // AddItem.
                    MonoSingleton<CurrentITEM>.inst.AddItem(i, cCurrentSetItemInfo_.iItem_[i]);
                }
            }
            MonoSingleton<CurrentITEM>.inst.ChangeCount();
            ItemCountUpdate();

            if (Application.loadedLevelName != "Store" && Application.loadedLevelName != "RankGame")
                Close();

            MonoSingleton<RubyInfo>.inst.FastRubyChange(-cCurrentSetItemInfo_.iPrice_, false, string.Empty, string.Empty);
            // The ruby animation is capped at 10, e.g. a 45-ruby bundle moves 10.
            MonoSingleton<RubyInfo>.inst.RubyMove(cCurrentSetItemInfo_.iPrice_ > 10 ? 10 : cCurrentSetItemInfo_.iPrice_, 
                MonoSingleton<RubyInfo>.inst.RubyObject.transform.position.pZ(-50), transform.position.pZ(RubyInfo.inst.RubyObject.transform.position.z - 50));
        }
        else
        {
            SetMode(Mode.eRuby);
        }

        // The selection is cleared whether or not the purchase went through.
        cCurrentSetItemInfo_ = null;
    }

    #endregion
}
