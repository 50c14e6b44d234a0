using System;
using UnityEngine;

/// <summary>
/// The bag and shop screen. It equips the item when the item detail popup asks.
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
            case BagDetailEvent.EquipIt:
                UserInfo.Instance.Equip(data.m_nItemUID);
                UserInfo.Save();
                break;
        }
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
