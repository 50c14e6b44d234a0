using System;
using UnityEngine;

/// <summary>
/// The bag and shop screen. It does what the item detail popups ask: buy, buy more, equip, repair,
/// upgrade or sell the item, or go to the chests.
/// </summary>
public class UI_Bag : IView_Tiny
{
    public enum BagDetailEvent
    {
        BuyCash,
        BuyGold,
        BuyMore,
        Close,
        EquipIt,
        GoChest,
        RepairIt,
        ResetRodOption,
        SellIt,
        UpgradeIt,
    }

    static UI_Bag _instance;
    public static UI_Bag Instance { get { return _instance; } }

    public Action m_delegateHide;
    ISubscriber m_subDetail;

    protected override void Awake()
    {
        base.Awake();
        _instance = this;
        m_subDetail = EventManager.Subscribe(UIEVENT.OnBagDetailEvent.ToString());
        m_subDetail.Handler = OnBagDetailEvent;
    }

    void OnDestroy()
    {
        m_subDetail.Unsubscribe();
        _instance = null;
    }

    void OnBagDetailEvent(object[] args)
    {
        ShopItemData data = (ShopItemData)args[1];
        switch ((BagDetailEvent)args[0])
        {
            case BagDetailEvent.BuyCash:
                Send("BUY_ITEM", data, data.m_iBuyCount, 0, data.m_iCashPrice);
                break;
            case BagDetailEvent.BuyGold:
                Send("BUY_ITEM", data, data.m_iBuyCount, data.m_iGoldPrice, 0);
                break;
            case BagDetailEvent.BuyMore:
                Ask("_BuyContinue", data, data.m_iBuyCount, "BUY_ITEM", data.m_iGoldPrice, data.m_iCashPrice);
                break;
            case BagDetailEvent.EquipIt:
                UserInfo.Instance.Equip(data.m_nItemUID);
                UserInfo.Save();
                break;
            case BagDetailEvent.GoChest:
                ViewTiny_TreasureChest chest = ViewTiny_TreasureChest.Instance;
                chest.m_iEntryIdxFromBoxBtn = 0;
                chest.In(Pose.Fast);
                break;
            case BagDetailEvent.RepairIt:
                Ask("_Shop_Repair", data, data.m_iMaxDuration, "REPAIR_ROD", data.m_iTotalRepairGoldPrice, 0);
                break;
            case BagDetailEvent.SellIt:
                PhantomOfService.Instance.SellItem(data.m_nItemUID, res =>
                {
                    if (!res.IsReturnFail)
                        ViewInner_BagItemInfo.Instance._Out();
                });
                break;
            case BagDetailEvent.UpgradeIt:
                ItemRodData rod = BaseGameData.GetItemRod(data.m_strItemID);
                ItemReelData reel = BaseGameData.GetItemReel(data.m_strItemID);
                Ask("_Shop_UpgradeTitle", data, 0, "UPGRADE_ITEM", rod != null ? rod.m_iUpgradeGoldPrice : reel.m_iUpgradeGoldPrice, rod != null ? rod.m_iUpgradeCashPrice : reel.m_iUpgradeCashPrice);
                break;
        }
    }

    /// <summary>The shop buy popup showing the prices; the currency chosen there sends the request.</summary>
    static void Ask(string title, ShopItemData data, int count, string action, int gold, int cash)
    {
        ViewTiny_ShopBuy popup = InstantiateIt("ViewTiny_ShopBuy") as ViewTiny_ShopBuy;
        popup.TitleName = title;
        popup.Init(count, data.m_iGrade, data.m_strIcon);
        if (gold > 0)
            popup.GoldPrice = gold;
        if (cash > 0)
            popup.CashPrice = cash;
        popup.BtnGroupType(cash <= 0 ? ViewTiny_ShopBuy.BtnTypeWithGroup.OnlyGold : gold <= 0 ? ViewTiny_ShopBuy.BtnTypeWithGroup.OnlyCash : ViewTiny_ShopBuy.BtnTypeWithGroup.Between);
        popup.ActJudge = b =>
        {
            if (b == ViewTiny_ShopBuy.ButtonType.UseGold || b == ViewTiny_ShopBuy.ButtonType.UseCash)
                Send(action, data, count, b == ViewTiny_ShopBuy.ButtonType.UseGold ? gold : 0, b == ViewTiny_ShopBuy.ButtonType.UseCash ? cash : 0);
            popup.Hide();
        };
        popup.Show();
    }

    /// <summary>Asks the service, paying in the currency whose price is given; a refusal for want of money or room says so.</summary>
    static void Send(string action, ShopItemData data, int count, int gold, int cash)
    {
        FishingReqBuyCashItem req = new FishingReqBuyCashItem { m_strAction = action, m_nItemUID = data.m_nItemUID, m_strItemID = data.m_strItemID, m_iItemCount = count, m_iGoldPrice = gold, m_iCashPrice = cash };
        PhantomOfService.Instance.SendRequest(req, res =>
        {
            if (res.IsReturn(-2))
                ViewTiny_Common.FastType_NotEnoughJewel();
            else if (res.IsReturn(-3))
                ViewTiny_Common.FastType_NotEnoughGold();
            else if (res.IsReturn(-4))
                ViewTiny_Common.FastType_BagSlotFull();
            else if (!res.IsReturnFail)
                SoundManager.Instance.PlayUISound(UI_SOUND.PURCHASE);
        });
    }

    public void Show()
    {
        In(Pose.Fast);
    }

    public void ShowGotoInMy(int nItemUID, BagViewItemType eType)
    {
        Show();
    }

    public void ShowGotoInShop(int nItemUID, BagViewItemType eType)
    {
        Show();
    }

    public void Hide()
    {
        Out(Pose.Fast);
        if (m_delegateHide != null)
            m_delegateHide();
    }

    public EquipAbilityInfo GetAbilityInfoMe()
    {
        return EquipInfo.currentAbility;
    }

    /// <summary>The ability with the item shown in the detail popup put on instead of its kind.</summary>
    public EquipAbilityInfo GetAbilityInfoShowNow()
    {
        ShopItemData data = ViewInner_BagItemInfo.Instance.m_data;
        EquipAbilityInfo info = new EquipAbilityInfo();
        bool rod = data.m_viewItemType == BagViewItemType.Rod, reel = data.m_viewItemType == BagViewItemType.Reel;
        bool lure = data.m_viewItemType == BagViewItemType.Lure, line = data.m_viewItemType == BagViewItemType.Line;
        ItemRodData itemRod = rod ? BaseGameData.GetItemRod(data.m_strItemID) : EquipInfo.currentRod;
        ItemReelData itemReel = reel ? BaseGameData.GetItemReel(data.m_strItemID) : EquipInfo.currentReel;
        ItemBaitData itemLure = lure ? BaseGameData.GetItemLure(data.m_strItemID) : EquipInfo.currentLure;
        ItemLineData itemLine = line ? BaseGameData.GetItemLine(data.m_strItemID) : EquipInfo.currentLine;
        if (itemRod != null)
            info.SetRod(itemRod, rod ? data.m_strRodOption : EquipInfo.currentRodOption, rod ? data.m_iUpgrade : EquipInfo.currentRodUpgrade);
        if (itemReel != null)
            info.SetReel(itemReel, reel ? data.m_strRodOption : EquipInfo.currentReelOption, reel ? data.m_iUpgrade : EquipInfo.currentReelUpgrade);
        if (itemLure != null)
            info.SetLure(itemLure);
        if (itemLine != null)
            info.SetLine(itemLine);
        if (EquipInfo.currentBoosters.Length > 0)
            info.SetBooster(EquipInfo.currentBoosters);
        return info;
    }

    public void InitTutArrow()
    {
    }

    public void UpdateDoingQuestList()
    {
    }

    public void UpdateLevelBonusInfo()
    {
    }

    public void UpdateQuestMarkInShop()
    {
    }
}
