/*
 * Builds the record that shop and bag lists show for one item: from a game-table row (rod, reel,
 * bait, line, etc.), from an aquarium or stage index, or as a placeholder slot. CreateOrNull asks
 * BaseGameData which table an ID belongs to and calls the matching constructor. Each table
 * constructor fills defaults, copies the row, and then lets a LiveShopItemPriceInfo entry for that
 * ID replace prices and count. SetLiveData later swaps in live prices and keeps the earlier ones
 * in the Original properties. UpdateMyItem turns a shop entry into an owned bag entry with a sell
 * price and a sort key, while the static helpers sort lists and pick one currency.
 */
using UnityEngine;

public class ShopItemData
{
    /// <summary>
    /// Each wrapper backs the same-named m_i property at the end of the class through its val
    /// member. Every constructor except the PayType one creates all nineteen wrappers before the
    /// first property write.
    /// </summary>
    BCryptInt __iBuyCount;
    BCryptInt __iCashDiscountPrice1;
    BCryptInt __iCashDiscountPrice2;
    BCryptInt __iCashPrice;
    BCryptInt __iDuration;
    BCryptInt __iGoldPrice;
    BCryptInt __iHaveCount;
    BCryptInt __iLevel;
    BCryptInt __iLiveCashPrice1;
    BCryptInt __iLiveCashPrice2;
    BCryptInt __iMaxDuration;
    BCryptInt __iOriginalBuyCount;
    BCryptInt __iOriginalCashPrice;
    BCryptInt __iOriginalGoldPrice;
    BCryptInt __iRepairGoldPrice;
    BCryptInt __iSellGoldPrice;
    BCryptInt64 __ItemUID;
    BCryptInt __iTotalRepairGoldPrice;
    BCryptInt __iUpgrade;
    public bool m_bBest;
    public bool m_bConnectGacha;
    public bool m_bConsumable;
    public bool m_bEvent;
    public bool m_bNew;
    public BagViewType m_viewType;
    public bool m_bRepairable;
    public BagViewItemType m_viewItemType;
    /// <summary>
    /// CompareShopOrder and CompareDisplayOrder sort on these two values in ascending order;
    /// SetLiveData can replace the shop order afterwards.
    /// </summary>
    public int m_iShopOrder;
    public int m_iDisplayOrder;
    /// <summary>
    /// Constructors start this at -99, and it changes only through SetGachaLevel.
    /// </summary>
    public int m_iGachaLevel;
    public int m_iGrade;
    public int m_iOpenLevel;
    public ShopSlot m_slot;
    public string m_strIcon;
    public string m_strItemID;
    public string m_strLiveEvent;
    public string m_strModelPath;
    public string m_strName;
    public string m_strRodOption;
    /// <summary>
    /// UpdateMyItem sets this to 0 for unowned entries and to 1000 to 5000 by item type for owned
    /// ones; placeholder slots get 6000.
    /// </summary>
    public int m_sortKey;

    /// <summary>
    /// Builds a minimal aquarium or stage entry from a position index. Only the view item type,
    /// name, icon and buy count are set, and m_viewType is left at its default.
    /// </summary>
    public ShopItemData(PayType eType, int nIndex)
    {
        if (eType == PayType.Aquarium)
        {
            this.m_viewItemType = BagViewItemType.Aquarium;
            // nIndex must be 0 to 7 here, or the array access throws IndexOutOfRangeException. The
            // icon suffix is the index itself, so 2 gives "aquariumItem2".
            string[] strAquaNames = new string[] { "奇幻世界", "媚影世界", "烂珊瑚", "神秘海底", "礁石成群", "水草海洋", "蓝色光影", "魔力海底" };
            this.m_strName = strAquaNames[nIndex];
            this.m_strIcon = "aquariumItem" + nIndex.ToString();
            // Only the buy-count wrapper is created in this constructor, so it exists before the
            // m_iBuyCount write below; the other wrappers are not created here.
            this.__iBuyCount = new BCryptInt(true);
            this.m_iBuyCount = 1;
        }
        else if (eType == PayType.Stage)
        {
            this.m_viewItemType = BagViewItemType.Stage;
            // nIndex must be 0 to 4 here. The icon suffix is one-based, so nIndex 0 gives
            // "stageitem1".
            string[] strIslandNames = new string[] { "塔妙妮岛", "万努来雾岛", "奥利洪岛", "萨哈林岛", "弗兰格尔岛" };
            this.m_strName = strIslandNames[nIndex];
            this.m_strIcon = "stageitem" + (nIndex + 1).ToString();
            this.__iBuyCount = new BCryptInt(true);
            this.m_iBuyCount = 1;
        }
    }

    /// <summary>
    /// Bait rows are shown with the Lure view type. The first block resets every field to a
    /// default, and the second block overwrites most of them from the row.
    /// </summary>
    public ShopItemData(ItemBaitData data)
    {
        this.m_viewType = Bag_ShopType.VIEWTYPE;
        this.__ItemUID = new BCryptInt64(true);
        this.m_strItemID = string.Empty;
        this.m_strName = string.Empty;
        this.__iGoldPrice = new BCryptInt(true);
        this.__iCashPrice = new BCryptInt(true);
        this.__iCashDiscountPrice1 = new BCryptInt(true);
        this.__iCashDiscountPrice2 = new BCryptInt(true);
        this.__iSellGoldPrice = new BCryptInt(true);
        this.__iRepairGoldPrice = new BCryptInt(true);
        this.__iTotalRepairGoldPrice = new BCryptInt(true);
        this.m_iDisplayOrder = 0x270f;
        this.m_strModelPath = string.Empty;
        this.m_strIcon = string.Empty;
        this.__iLevel = new BCryptInt(true);
        this.__iBuyCount = new BCryptInt(true);
        this.__iHaveCount = new BCryptInt(true);
        this.m_iGrade = 1;
        this.__iDuration = new BCryptInt(true);
        this.__iMaxDuration = new BCryptInt(true);
        this.__iUpgrade = new BCryptInt(true);
        this.m_strRodOption = string.Empty;
        this.m_strLiveEvent = string.Empty;
        this.__iOriginalGoldPrice = new BCryptInt(true);
        this.__iOriginalCashPrice = new BCryptInt(true);
        this.__iOriginalBuyCount = new BCryptInt(true);
        this.__iLiveCashPrice1 = new BCryptInt(true);
        this.__iLiveCashPrice2 = new BCryptInt(true);
        this.m_iGachaLevel = -99;
        this.m_iOpenLevel = 1;
        this.m_viewItemType = BagViewItemType.Lure;
        this.m_strItemID = data.m_strID;
        // The display name is looked up by item ID, so the row's ID doubles as the localization
        // key.
        this.m_strName = LocalizationFish.Get(data.m_strID, new object[0]);
        this.m_iGoldPrice = data.m_iBuyGold;
        this.m_iCashPrice = data.m_iBuyCash;
        this.m_iShopOrder = data.m_iShopOrder;
        this.m_iDisplayOrder = data.m_iDisplayOrder;
        this.m_strModelPath = data.m_strModel;
        this.m_strIcon = data.m_strIcon;
        this.m_iLevel = data.m_iLevel;
        // This flag later decides whether UpdateMyItem copies the owned count into the have count
        // and duration.
        this.m_bConsumable = BaseGameData.IsConsumable(data.m_strID);
        this.m_iBuyCount = data.m_iCount;
        this.m_iGrade = data.m_iGrade;
        this.m_slot = ShopSlot.Item;
        this.m_iOpenLevel = data.m_iOpenLevel;
        // A live price entry with the same item ID replaces the table's cash price, gold price and
        // buy count. The count here is copied even when it is zero or negative, while SetLiveData
        // copies only a positive count.
        if (LiveShopItemPriceInfo.InstanceList.ContainsKey(this.m_strItemID))
        {
            LiveShopItemPriceInfo info = LiveShopItemPriceInfo.InstanceList[this.m_strItemID];
            this.m_iCashPrice = info.CashPrice;
            this.m_iGoldPrice = info.GoldPrice;
            this.m_iBuyCount = info.Count;
        }
    }

    /// <summary>
    /// Same steps as the bait constructor, with the Etc view type and an ItemEtcData row.
    /// </summary>
    public ShopItemData(ItemEtcData data)
    {
        this.m_viewType = Bag_ShopType.VIEWTYPE;
        this.__ItemUID = new BCryptInt64(true);
        this.m_strItemID = string.Empty;
        this.m_strName = string.Empty;
        this.__iGoldPrice = new BCryptInt(true);
        this.__iCashPrice = new BCryptInt(true);
        this.__iCashDiscountPrice1 = new BCryptInt(true);
        this.__iCashDiscountPrice2 = new BCryptInt(true);
        this.__iSellGoldPrice = new BCryptInt(true);
        this.__iRepairGoldPrice = new BCryptInt(true);
        this.__iTotalRepairGoldPrice = new BCryptInt(true);
        this.m_iDisplayOrder = 0x270f;
        this.m_strModelPath = string.Empty;
        this.m_strIcon = string.Empty;
        this.__iLevel = new BCryptInt(true);
        this.__iBuyCount = new BCryptInt(true);
        this.__iHaveCount = new BCryptInt(true);
        this.m_iGrade = 1;
        this.__iDuration = new BCryptInt(true);
        this.__iMaxDuration = new BCryptInt(true);
        this.__iUpgrade = new BCryptInt(true);
        this.m_strRodOption = string.Empty;
        this.m_strLiveEvent = string.Empty;
        this.__iOriginalGoldPrice = new BCryptInt(true);
        this.__iOriginalCashPrice = new BCryptInt(true);
        this.__iOriginalBuyCount = new BCryptInt(true);
        this.__iLiveCashPrice1 = new BCryptInt(true);
        this.__iLiveCashPrice2 = new BCryptInt(true);
        this.m_iGachaLevel = -99;
        this.m_iOpenLevel = 1;
        this.m_viewItemType = BagViewItemType.Etc;
        this.m_strItemID = data.m_strID;
        this.m_strName = LocalizationFish.Get(data.m_strID, new object[0]);
        this.m_iGoldPrice = data.m_iBuyGold;
        this.m_iCashPrice = data.m_iBuyCash;
        this.m_iShopOrder = data.m_iShopOrder;
        this.m_iDisplayOrder = data.m_iDisplayOrder;
        this.m_strModelPath = data.m_strModel;
        this.m_strIcon = data.m_strIcon;
        this.m_iLevel = data.m_iLevel;
        this.m_bConsumable = BaseGameData.IsConsumable(data.m_strID);
        this.m_iBuyCount = data.m_iCount;
        this.m_iGrade = data.m_iGrade;
        this.m_slot = ShopSlot.Item;
        this.m_iOpenLevel = data.m_iOpenLevel;
        if (LiveShopItemPriceInfo.InstanceList.ContainsKey(this.m_strItemID))
        {
            LiveShopItemPriceInfo info = LiveShopItemPriceInfo.InstanceList[this.m_strItemID];
            this.m_iCashPrice = info.CashPrice;
            this.m_iGoldPrice = info.GoldPrice;
            this.m_iBuyCount = info.Count;
        }
    }

    /// <summary>
    /// Same steps as the bait constructor, with the Line view type and an ItemLineData row.
    /// </summary>
    public ShopItemData(ItemLineData data)
    {
        this.m_viewType = Bag_ShopType.VIEWTYPE;
        this.m_viewItemType = BagViewItemType.Line;
        this.__ItemUID = new BCryptInt64(true);
        this.m_strItemID = string.Empty;
        this.m_strName = string.Empty;
        this.__iGoldPrice = new BCryptInt(true);
        this.__iCashPrice = new BCryptInt(true);
        this.__iCashDiscountPrice1 = new BCryptInt(true);
        this.__iCashDiscountPrice2 = new BCryptInt(true);
        this.__iSellGoldPrice = new BCryptInt(true);
        this.__iRepairGoldPrice = new BCryptInt(true);
        this.__iTotalRepairGoldPrice = new BCryptInt(true);
        this.m_iDisplayOrder = 0x270f;
        this.m_strModelPath = string.Empty;
        this.m_strIcon = string.Empty;
        this.__iLevel = new BCryptInt(true);
        this.__iBuyCount = new BCryptInt(true);
        this.__iHaveCount = new BCryptInt(true);
        this.m_iGrade = 1;
        this.__iDuration = new BCryptInt(true);
        this.__iMaxDuration = new BCryptInt(true);
        this.__iUpgrade = new BCryptInt(true);
        this.m_strRodOption = string.Empty;
        this.m_strLiveEvent = string.Empty;
        this.__iOriginalGoldPrice = new BCryptInt(true);
        this.__iOriginalCashPrice = new BCryptInt(true);
        this.__iOriginalBuyCount = new BCryptInt(true);
        this.__iLiveCashPrice1 = new BCryptInt(true);
        this.__iLiveCashPrice2 = new BCryptInt(true);
        this.m_iGachaLevel = -99;
        this.m_iOpenLevel = 1;
        this.m_viewItemType = BagViewItemType.Line;
        this.m_strItemID = data.m_strID;
        this.m_strName = LocalizationFish.Get(data.m_strID, new object[0]);
        this.m_iGoldPrice = data.m_iBuyGold;
        this.m_iCashPrice = data.m_iBuyCash;
        this.m_iShopOrder = data.m_iShopOrder;
        this.m_iDisplayOrder = data.m_iDisplayOrder;
        this.m_strModelPath = data.m_strModel;
        this.m_strIcon = data.m_strIcon;
        this.m_iLevel = data.m_iLevel;
        this.m_bConsumable = BaseGameData.IsConsumable(data.m_strID);
        this.m_iBuyCount = data.m_iCount;
        this.m_iGrade = data.m_iGrade;
        this.m_slot = ShopSlot.Item;
        this.m_iOpenLevel = data.m_iOpenLevel;
        if (LiveShopItemPriceInfo.InstanceList.ContainsKey(this.m_strItemID))
        {
            LiveShopItemPriceInfo info = LiveShopItemPriceInfo.InstanceList[this.m_strItemID];
            this.m_iCashPrice = info.CashPrice;
            this.m_iGoldPrice = info.GoldPrice;
            this.m_iBuyCount = info.Count;
        }
    }

    /// <summary>
    /// Reel rows differ from the bait path in two ways. The model comes from m_strReelModel, and
    /// the buy count, current duration and maximum duration all come from the row's maximum
    /// duration.
    /// </summary>
    public ShopItemData(ItemReelData data)
    {
        this.m_viewType = Bag_ShopType.VIEWTYPE;
        this.m_viewItemType = BagViewItemType.Reel;
        this.__ItemUID = new BCryptInt64(true);
        this.m_strItemID = string.Empty;
        this.m_strName = string.Empty;
        this.__iGoldPrice = new BCryptInt(true);
        this.__iCashPrice = new BCryptInt(true);
        this.__iCashDiscountPrice1 = new BCryptInt(true);
        this.__iCashDiscountPrice2 = new BCryptInt(true);
        this.__iSellGoldPrice = new BCryptInt(true);
        this.__iRepairGoldPrice = new BCryptInt(true);
        this.__iTotalRepairGoldPrice = new BCryptInt(true);
        this.m_iDisplayOrder = 0x270f;
        this.m_strModelPath = string.Empty;
        this.m_strIcon = string.Empty;
        this.__iLevel = new BCryptInt(true);
        this.__iBuyCount = new BCryptInt(true);
        this.__iHaveCount = new BCryptInt(true);
        this.m_iGrade = 1;
        this.__iDuration = new BCryptInt(true);
        this.__iMaxDuration = new BCryptInt(true);
        this.__iUpgrade = new BCryptInt(true);
        this.m_strRodOption = string.Empty;
        this.m_strLiveEvent = string.Empty;
        this.__iOriginalGoldPrice = new BCryptInt(true);
        this.__iOriginalCashPrice = new BCryptInt(true);
        this.__iOriginalBuyCount = new BCryptInt(true);
        this.__iLiveCashPrice1 = new BCryptInt(true);
        this.__iLiveCashPrice2 = new BCryptInt(true);
        this.m_iGachaLevel = -99;
        this.m_iOpenLevel = 1;
        this.m_viewItemType = BagViewItemType.Reel;
        this.m_strItemID = data.m_strID;
        this.m_strName = LocalizationFish.Get(data.m_strID, new object[0]);
        this.m_iGoldPrice = data.m_iBuyGold;
        this.m_iCashPrice = data.m_iBuyCash;
        this.m_iShopOrder = data.m_iShopOrder;
        this.m_iDisplayOrder = data.m_iDisplayOrder;
        this.m_strModelPath = data.m_strReelModel;
        this.m_strIcon = data.m_strIcon;
        this.m_iLevel = data.m_iLevel;
        this.m_bConsumable = BaseGameData.IsConsumable(data.m_strID);
        // For example, a row maximum of 50 sets buy count, duration and maximum all to 50.
        // UpdateMyItem later overwrites the duration with the owned count for consumable reels.
        this.m_iBuyCount = data.m_iMaxDuration;
        this.m_iDuration = data.m_iMaxDuration;
        this.m_iMaxDuration = data.m_iMaxDuration;
        this.m_iGrade = data.m_iGrade;
        this.m_slot = ShopSlot.Item;
        this.m_iRepairGoldPrice = data.m_iRepairGoldPrice;
        // The table's repairable flag is kept only when a positive repair price exists. A row with
        // price 0 and the flag true ends up not repairable.
        if (this.m_iRepairGoldPrice > 0)
        {
            this.m_bRepairable = data.m_bRepairable;
        }
        else
        {
            this.m_bRepairable = false;
        }
        this.m_bConnectGacha = data.m_bConnectGacha;
        this.m_iOpenLevel = data.m_iOpenLevel;
        if (LiveShopItemPriceInfo.InstanceList.ContainsKey(this.m_strItemID))
        {
            LiveShopItemPriceInfo info = LiveShopItemPriceInfo.InstanceList[this.m_strItemID];
            this.m_iCashPrice = info.CashPrice;
            this.m_iGoldPrice = info.GoldPrice;
            this.m_iBuyCount = info.Count;
        }
    }

    /// <summary>
    /// Rod rows follow the reel path exactly, except that the model comes from m_strModel.
    /// </summary>
    public ShopItemData(ItemRodData data)
    {
        this.m_viewType = Bag_ShopType.VIEWTYPE;
        this.m_viewItemType = BagViewItemType.Rod;
        this.__ItemUID = new BCryptInt64(true);
        this.m_strItemID = string.Empty;
        this.m_strName = string.Empty;
        this.__iGoldPrice = new BCryptInt(true);
        this.__iCashPrice = new BCryptInt(true);
        this.__iCashDiscountPrice1 = new BCryptInt(true);
        this.__iCashDiscountPrice2 = new BCryptInt(true);
        this.__iSellGoldPrice = new BCryptInt(true);
        this.__iRepairGoldPrice = new BCryptInt(true);
        this.__iTotalRepairGoldPrice = new BCryptInt(true);
        this.m_iDisplayOrder = 0x270f;
        this.m_strModelPath = string.Empty;
        this.m_strIcon = string.Empty;
        this.__iLevel = new BCryptInt(true);
        this.__iBuyCount = new BCryptInt(true);
        this.__iHaveCount = new BCryptInt(true);
        this.m_iGrade = 1;
        this.__iDuration = new BCryptInt(true);
        this.__iMaxDuration = new BCryptInt(true);
        this.__iUpgrade = new BCryptInt(true);
        this.m_strRodOption = string.Empty;
        this.m_strLiveEvent = string.Empty;
        this.__iOriginalGoldPrice = new BCryptInt(true);
        this.__iOriginalCashPrice = new BCryptInt(true);
        this.__iOriginalBuyCount = new BCryptInt(true);
        this.__iLiveCashPrice1 = new BCryptInt(true);
        this.__iLiveCashPrice2 = new BCryptInt(true);
        this.m_iGachaLevel = -99;
        this.m_iOpenLevel = 1;
        this.m_viewItemType = BagViewItemType.Rod;
        this.m_strItemID = data.m_strID;
        this.m_strName = LocalizationFish.Get(data.m_strID, new object[0]);
        this.m_iGoldPrice = data.m_iBuyGold;
        this.m_iCashPrice = data.m_iBuyCash;
        this.m_iShopOrder = data.m_iShopOrder;
        this.m_iDisplayOrder = data.m_iDisplayOrder;
        this.m_strModelPath = data.m_strModel;
        this.m_strIcon = data.m_strIcon;
        this.m_iLevel = data.m_iLevel;
        this.m_bConsumable = BaseGameData.IsConsumable(data.m_strID);
        // Buy count equals maximum duration, as for reels.
        this.m_iBuyCount = data.m_iMaxDuration;
        this.m_iDuration = data.m_iMaxDuration;
        this.m_iMaxDuration = data.m_iMaxDuration;
        this.m_iGrade = data.m_iGrade;
        this.m_slot = ShopSlot.Item;
        this.m_iRepairGoldPrice = data.m_iRepairGoldPrice;
        if (this.m_iRepairGoldPrice > 0)
        {
            this.m_bRepairable = data.m_bRepairable;
        }
        else
        {
            this.m_bRepairable = false;
        }
        this.m_bConnectGacha = data.m_bConnectGacha;
        this.m_iOpenLevel = data.m_iOpenLevel;
        if (LiveShopItemPriceInfo.InstanceList.ContainsKey(this.m_strItemID))
        {
            LiveShopItemPriceInfo info = LiveShopItemPriceInfo.InstanceList[this.m_strItemID];
            this.m_iCashPrice = info.CashPrice;
            this.m_iGoldPrice = info.GoldPrice;
            this.m_iBuyCount = info.Count;
        }
    }

    /// <summary>
    /// Builds a placeholder slot with no table row behind it. All fields keep their defaults except
    /// slot, sort key, and the orders and name set below.
    /// </summary>
    public ShopItemData(ShopSlot slot)
    {
        this.m_viewType = Bag_ShopType.VIEWTYPE;
        this.m_viewItemType = BagViewItemType.Etc;
        this.__ItemUID = new BCryptInt64(true);
        this.m_strItemID = string.Empty;
        this.m_strName = string.Empty;
        this.__iGoldPrice = new BCryptInt(true);
        this.__iCashPrice = new BCryptInt(true);
        this.__iCashDiscountPrice1 = new BCryptInt(true);
        this.__iCashDiscountPrice2 = new BCryptInt(true);
        this.__iSellGoldPrice = new BCryptInt(true);
        this.__iRepairGoldPrice = new BCryptInt(true);
        this.__iTotalRepairGoldPrice = new BCryptInt(true);
        // Any slot value not matched below keeps this 9999 display order and a shop order of 0.
        this.m_iDisplayOrder = 0x270f;
        this.m_strModelPath = string.Empty;
        this.m_strIcon = string.Empty;
        this.__iLevel = new BCryptInt(true);
        this.__iBuyCount = new BCryptInt(true);
        this.__iHaveCount = new BCryptInt(true);
        this.m_iGrade = 1;
        this.__iDuration = new BCryptInt(true);
        this.__iMaxDuration = new BCryptInt(true);
        this.__iUpgrade = new BCryptInt(true);
        this.m_strRodOption = string.Empty;
        this.m_strLiveEvent = string.Empty;
        this.__iOriginalGoldPrice = new BCryptInt(true);
        this.__iOriginalCashPrice = new BCryptInt(true);
        this.__iOriginalBuyCount = new BCryptInt(true);
        this.__iLiveCashPrice1 = new BCryptInt(true);
        this.__iLiveCashPrice2 = new BCryptInt(true);
        this.m_iGachaLevel = -99;
        this.m_iOpenLevel = 1;
        this.m_slot = slot;
        // A placeholder's sort key of 6000 is above every key UpdateMyItem assigns (0 to 5000).
        this.m_sortKey = 0x1770;
        if (slot == ShopSlot.Empty)
        {
            // Empty gets 999998 and Entry and Close get 999999. With the ascending comparers,
            // Empty therefore sorts just before Entry and Close, and all three come after any
            // entry with a smaller order.
            this.m_iDisplayOrder = this.m_iShopOrder = 0xf423e;
            this.m_strName = LocalizationFish.Get("*EmptySlot", new object[0]);
        }
        else if (slot == ShopSlot.Entry)
        {
            this.m_iDisplayOrder = this.m_iShopOrder = 0xf423f;
        }
        else if (slot == ShopSlot.Close)
        {
            this.m_iDisplayOrder = this.m_iShopOrder = 0xf423f;
        }
        else if (DebugSwitch.bOn)
        {
            Debug.LogError("unknown slot: " + slot);
        }
    }

    /// <summary>
    /// Returns 1 to 4 for the bait's fish-size weights. It gives 4 when the 100 value is strictly
    /// above the other three, then 3 when the 75 value beats 25 and 50, then 2 when 50 beats 25,
    /// and otherwise 1. Ties fall to the smaller bucket. With 25=1, 50=2, 75=5, 100=5, the 100
    /// value fails against 75, and 75 beats 25 and 50, so the result is 3.
    /// </summary>
    public static int BaitSize(ItemBaitData bait)
    {
        if ((bait.m_fFishSize100 > bait.m_fFishSize25) && ((bait.m_fFishSize100 > bait.m_fFishSize50) && (bait.m_fFishSize100 > bait.m_fFishSize75)))
        {
            return 4;
        }
        if ((bait.m_fFishSize75 > bait.m_fFishSize25) && (bait.m_fFishSize75 > bait.m_fFishSize50))
        {
            return 3;
        }
        if (bait.m_fFishSize50 > bait.m_fFishSize25)
        {
            return 2;
        }
        return 1;
    }

    /// <summary>
    /// Ascending comparison by display order, in the shape List.Sort expects. Comparing with == and
    /// &gt; rather than subtracting avoids overflow when the two values are far apart.
    /// </summary>
    public static int CompareDisplayOrder(ShopItemData a, ShopItemData b)
    {
        if (a.m_iDisplayOrder == b.m_iDisplayOrder)
        {
            return 0;
        }
        if (a.m_iDisplayOrder > b.m_iDisplayOrder)
        {
            return 1;
        }
        return -1;
    }

    /// <summary>
    /// Same pattern as CompareDisplayOrder, applied to the shop order, which SetLiveData may have
    /// replaced.
    /// </summary>
    public static int CompareShopOrder(ShopItemData a, ShopItemData b)
    {
        if (a.m_iShopOrder == b.m_iShopOrder)
        {
            return 0;
        }
        if (a.m_iShopOrder > b.m_iShopOrder)
        {
            return 1;
        }
        return -1;
    }

    /// <summary>
    /// Never returns null: an ID that CreateOrNull cannot map becomes an Empty placeholder slot.
    /// </summary>
    public static ShopItemData Create(string strItemID)
    {
        ShopItemData data = CreateOrNull(strItemID);
        if (data != null)
        {
            return data;
        }
        return new ShopItemData(ShopSlot.Empty);
    }

    /// <summary>
    /// The table checks run in a fixed order (rod, reel, lure, line, etc.), and the first match
    /// decides the constructor. The literal IDs "entry" and "empty" are tested only after the table
    /// lookups. Close slots cannot be built from an ID, and any other unknown ID returns null.
    /// </summary>
    public static ShopItemData CreateOrNull(string strItemID)
    {
        if (BaseGameData.IsRod(strItemID))
        {
            return new ShopItemData(BaseGameData.GetItemRod(strItemID));
        }
        if (BaseGameData.IsReel(strItemID))
        {
            return new ShopItemData(BaseGameData.GetItemReel(strItemID));
        }
        if (BaseGameData.IsLure(strItemID))
        {
            // A lure ID is answered with the bait row, so lures use the ItemBaitData constructor.
            return new ShopItemData(BaseGameData.GetItemBait(strItemID));
        }
        if (BaseGameData.IsLine(strItemID))
        {
            return new ShopItemData(BaseGameData.GetItemLine(strItemID));
        }
        if (BaseGameData.IsEtc(strItemID))
        {
            return new ShopItemData(BaseGameData.GetItemEtc(strItemID));
        }
        if ("entry" == strItemID)
        {
            return new ShopItemData(ShopSlot.Entry);
        }
        if ("empty" == strItemID)
        {
            return new ShopItemData(ShopSlot.Empty);
        }
        return null;
    }

    /// <summary>
    /// Returns the first positive value among gold, shell and dollar. If none is positive it
    /// returns dollar as is, so (0, 5, 3) gives 5 and (0, 0, 0) gives 0.
    /// </summary>
    public static int MakePriceInt(int gold, int shell, int dollar)
    {
        if (gold > 0)
        {
            return gold;
        }
        if (shell > 0)
        {
            return shell;
        }
        return dollar;
    }

    /// <summary>
    /// String form of MakePriceInt, using the same precedence, so (7, 5, 3) gives "7".
    /// </summary>
    public static string MakePriceString(int gold, int shell, int dollar)
    {
        if (gold > 0)
        {
            return gold.ToString();
        }
        if (shell > 0)
        {
            return shell.ToString();
        }
        return dollar.ToString();
    }

    /// <summary>
    /// Gold wins when gold is positive, then shell, then dollar. When all three are zero or
    /// negative it still returns Gold, so (0, 0, 0) gives Gold while MakePriceInt gives 0.
    /// </summary>
    public static PriceType MakePriceType(int gold, int shell, int dollar)
    {
        if (gold <= 0)
        {
            if (shell > 0)
            {
                return PriceType.Shell;
            }
            if (dollar > 0)
            {
                return PriceType.Dollar;
            }
        }
        return PriceType.Gold;
    }

    public void SetBestTag(bool bBest)
    {
        this.m_bBest = bBest;
    }

    public void SetEventTag(bool bEvent)
    {
        this.m_bEvent = bEvent;
    }

    /// <summary>
    /// Overwrites the -99 starting value set by the constructors.
    /// </summary>
    public void SetGachaLevel(int iLevel)
    {
        this.m_iGachaLevel = iLevel;
    }

    /// <summary>
    /// Applies a live item price and keeps the current values in the Original properties. A null
    /// argument leaves the object unchanged.
    /// </summary>
    public void SetLiveData(LiveShopItemPriceInfo livedata)
    {
        if (livedata != null)
        {
            // The originals must be copied before the live values are written, or they would hold
            // the live prices. A second call copies the first call's live values into the
            // originals.
            this.m_iOriginalGoldPrice = this.m_iGoldPrice;
            this.m_iOriginalCashPrice = this.m_iCashPrice;
            this.m_iOriginalBuyCount = this.m_iBuyCount;
            // The shop order is logged before and after the replacement.
            Debug.Log(this.m_strItemID + "/" + this.m_iShopOrder);
            this.m_iShopOrder = livedata.ShopOrder;
            Debug.Log(this.m_strItemID + "/live-" + this.m_iShopOrder);
            this.m_iGoldPrice = livedata.GoldPrice;
            this.m_iCashPrice = livedata.CashPrice;
            // The buy count changes only for a positive live count, so a live count of 0 keeps the
            // previous count.
            if (livedata.Count > 0)
            {
                this.m_iBuyCount = livedata.Count;
            }
            // Item live data carries no extra cash prices, so both are cleared to 0.
            this.m_iLiveCashPrice1 = 0;
            this.m_iLiveCashPrice2 = 0;
            this.m_strLiveEvent = livedata.EventName;
        }
    }

    /// <summary>
    /// Applies live package pricing the same way: originals are saved first, and a null argument is
    /// ignored.
    /// </summary>
    public void SetLiveData(LiveShopPackagePriceInfo livedata)
    {
        if (livedata != null)
        {
            this.m_iOriginalGoldPrice = this.m_iGoldPrice;
            this.m_iOriginalCashPrice = this.m_iCashPrice;
            this.m_iOriginalBuyCount = this.m_iBuyCount;
            this.m_iShopOrder = livedata.ShopOrder;
            // Package pricing is cash only, so gold is forced to 0 and the two extra cash prices
            // come from the package. The buy count is left unchanged.
            this.m_iGoldPrice = 0;
            this.m_iCashPrice = livedata.CashPrice;
            this.m_iLiveCashPrice1 = livedata.CashPrice1;
            this.m_iLiveCashPrice2 = livedata.CashPrice2;
            this.m_strLiveEvent = livedata.EventName;
        }
    }

    /// <summary>
    /// Converts this entry into an owned bag item from a FishingItem. It takes the UID, new-flag,
    /// rod or reel option name and owned counts, then derives the sell price and sort key.
    /// </summary>
    public void UpdateMyItem(FishingItem item)
    {
        this.m_nItemUID = item.m_nItemUID;
        // The new-flag is looked up by UID, so the UID has to be copied first.
        this.m_bNew = UserInfo.Instance.IsNewItem(this.m_nItemUID);
        this.m_viewType = BagViewType.Bag;
        // Rods and reels get a full name built from ID, upgrade level and attribute string, in
        // place of the plain localized name.
        if ((this.m_viewItemType == BagViewItemType.Rod) || (this.m_viewItemType == BagViewItemType.Reel))
        {
            this.m_strRodOption = item.m_strAttr;
            this.m_strName = GameData.LocalizationRodFullName(item.m_strItemID, item.m_iUpgrade, this.m_strRodOption);
        }
        if (this.m_bConsumable)
        {
            if ((this.m_viewItemType == BagViewItemType.Rod) || (this.m_viewItemType == BagViewItemType.Reel))
            {
                // For consumable rods and reels, the owned count stands for the remaining
                // durability, so it becomes both duration and have count.
                int ownedCount = item.m_iCount;
                this.m_iDuration = ownedCount;
                this.m_iHaveCount = ownedCount;
                // Repair cost is missing durability times the unit repair price. With max 100,
                // duration 40 and price 3, the total is (100 - 40) * 3 = 180.
                this.m_iTotalRepairGoldPrice = (this.m_iMaxDuration - this.m_iDuration) * this.m_iRepairGoldPrice;
                this.m_iUpgrade = item.m_iUpgrade;
            }
            else
            {
                this.m_iHaveCount = item.m_iCount;
            }
        }
        // Sell price and sort key are reset first, so an entry whose UID is not positive ends with
        // 0 for both.
        this.m_iSellGoldPrice = 0;
        this.m_sortKey = 0;
        if (this.m_nItemUID > 0L)
        {
            if (this.m_viewItemType == BagViewItemType.Rod)
            {
                ItemRodData itemRod = BaseGameData.GetItemRod(this.m_strItemID);
                this.m_iSellGoldPrice = itemRod.m_iSellGold;
                this.m_sortKey = 0x3e8;
            }
            else if (this.m_viewItemType == BagViewItemType.Reel)
            {
                ItemReelData itemReel = BaseGameData.GetItemReel(this.m_strItemID);
                this.m_iSellGoldPrice = itemReel.m_iSellGold;
                this.m_sortKey = 0x7d0;
            }
            else if (this.m_viewItemType == BagViewItemType.Lure)
            {
                ItemBaitData itemLure = BaseGameData.GetItemLure(this.m_strItemID);
                // The table's sell gold covers a whole pack, so it is divided by the pack count
                // using integer division. With sell 100 and count 30 the unit price is 3, and
                // holding 7 gives 21. A count of 0 throws DivideByZeroException.
                int unitSellGold = itemLure.m_iSellGold / itemLure.m_iCount;
                this.m_iSellGoldPrice = unitSellGold * this.m_iHaveCount;
                this.m_sortKey = 0xbb8;
            }
            else if (this.m_viewItemType == BagViewItemType.Line)
            {
                ItemLineData itemLine = BaseGameData.GetItemLine(this.m_strItemID);
                // Same per-unit calculation as for lures, using the line row's sell gold and pack
                // count.
                int unitSellGold = itemLine.m_iSellGold / itemLine.m_iCount;
                this.m_iSellGoldPrice = unitSellGold * this.m_iHaveCount;
                this.m_sortKey = 0xfa0;
            }
            else
            {
                // Etc items and any other type get sort key 5000 and keep a sell price of 0.
                this.m_sortKey = 0x1388;
            }
        }
    }

    /// <summary>
    /// Each m_i property below reads and writes the val member of its same-named wrapper field. The
    /// wrapper must already exist, which every constructor except the PayType one guarantees.
    /// </summary>
    public int m_iBuyCount
    {
        get
        {
            return this.__iBuyCount.val;
        }
        set
        {
            this.__iBuyCount.val = value;
        }
    }

    public int m_iCashDiscountPrice1
    {
        get
        {
            return this.__iCashDiscountPrice1.val;
        }
        set
        {
            this.__iCashDiscountPrice1.val = value;
        }
    }

    public int m_iCashDiscountPrice2
    {
        get
        {
            return this.__iCashDiscountPrice2.val;
        }
        set
        {
            this.__iCashDiscountPrice2.val = value;
        }
    }

    public int m_iCashPrice
    {
        get
        {
            return this.__iCashPrice.val;
        }
        set
        {
            this.__iCashPrice.val = value;
        }
    }

    public int m_iDuration
    {
        get
        {
            return this.__iDuration.val;
        }
        set
        {
            this.__iDuration.val = value;
        }
    }

    public int m_iGoldPrice
    {
        get
        {
            return this.__iGoldPrice.val;
        }
        set
        {
            this.__iGoldPrice.val = value;
        }
    }

    public int m_iHaveCount
    {
        get
        {
            return this.__iHaveCount.val;
        }
        set
        {
            this.__iHaveCount.val = value;
        }
    }

    public int m_iLevel
    {
        get
        {
            return this.__iLevel.val;
        }
        set
        {
            this.__iLevel.val = value;
        }
    }

    public int m_iLiveCashPrice1
    {
        get
        {
            return this.__iLiveCashPrice1.val;
        }
        set
        {
            this.__iLiveCashPrice1.val = value;
        }
    }

    public int m_iLiveCashPrice2
    {
        get
        {
            return this.__iLiveCashPrice2.val;
        }
        set
        {
            this.__iLiveCashPrice2.val = value;
        }
    }

    public int m_iMaxDuration
    {
        get
        {
            return this.__iMaxDuration.val;
        }
        set
        {
            this.__iMaxDuration.val = value;
        }
    }

    public int m_iOriginalBuyCount
    {
        get
        {
            return this.__iOriginalBuyCount.val;
        }
        set
        {
            this.__iOriginalBuyCount.val = value;
        }
    }

    public int m_iOriginalCashPrice
    {
        get
        {
            return this.__iOriginalCashPrice.val;
        }
        set
        {
            this.__iOriginalCashPrice.val = value;
        }
    }

    public int m_iOriginalGoldPrice
    {
        get
        {
            return this.__iOriginalGoldPrice.val;
        }
        set
        {
            this.__iOriginalGoldPrice.val = value;
        }
    }

    public int m_iRepairGoldPrice
    {
        get
        {
            return this.__iRepairGoldPrice.val;
        }
        set
        {
            this.__iRepairGoldPrice.val = value;
        }
    }

    public int m_iSellGoldPrice
    {
        get
        {
            return this.__iSellGoldPrice.val;
        }
        set
        {
            this.__iSellGoldPrice.val = value;
        }
    }

    public int m_iTotalRepairGoldPrice
    {
        get
        {
            return this.__iTotalRepairGoldPrice.val;
        }
        set
        {
            this.__iTotalRepairGoldPrice.val = value;
        }
    }

    public int m_iUpgrade
    {
        get
        {
            return this.__iUpgrade.val;
        }
        set
        {
            this.__iUpgrade.val = value;
        }
    }

    /// <summary>
    /// The item UID uses the 64-bit wrapper. UpdateMyItem treats a value above 0 as an owned item.
    /// </summary>
    public long m_nItemUID
    {
        get
        {
            return this.__ItemUID.val;
        }
        set
        {
            this.__ItemUID.val = value;
        }
    }
}
