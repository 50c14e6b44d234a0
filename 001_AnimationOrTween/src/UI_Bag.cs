using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The bag and shop screen: a row per item of its tab (the shop's goods, or the player's items), a tap
/// on a row opening the item's detail popup. It does what the item detail popups ask: buy, buy more,
/// equip, repair, upgrade or sell the item, or go to the chests.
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
    public UIButton m_btnClose;
    /// <summary>The tabs, by BagViewItemType (All to Etc).</summary>
    public UIButton[] m_arrBtnTab;
    public UIGrid m_grid;
    public GameObject m_goItem;
    ISubscriber m_subDetail;
    readonly List<GameObject> m_listRow = new List<GameObject>();
    readonly List<GameObject> m_listMark = new List<GameObject>();
    readonly List<ShopItemData> m_listData = new List<ShopItemData>();

    protected override void Awake()
    {
        base.Awake();
        _instance = this;
        EventDelegate.Add(m_btnClose.onClick, Hide);
        for (int i = 0; i < m_arrBtnTab.Length; i++)
        {
            BagViewItemType eType = (BagViewItemType)i;
            EventDelegate.Add(m_arrBtnTab[i].onClick, () => { Bag_ShopType.ITEMTYPE = eType; ShowList(); });
        }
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
                if (UserInfo.Instance.IsEquip(data.m_nItemUID))
                    UserInfo.Instance.Unequip(data.m_nItemUID);
                else
                {
                    UserInfo.Instance.Equip(data.m_nItemUID);
                    if (UserInfo.LessonEnd)
                    {
                        UserInfo.UpdateQuest_Item(data.m_strItemID, QuestAndAchievementCommon.QuestCondition_Equip);
                        UserInfo.CheckQuestCompleteAndShow();
                    }
                }
                UserInfo.Save();
                ShowList();
                NextLessonStep(UserInfo.LessonInGameEquip.Equip, UserInfo.LessonInGameEquip.Back);
                break;
            case BagDetailEvent.GoChest:
                ViewTiny_TreasureChest chest = ViewTiny_TreasureChest.Instance;
                chest.m_iEntryIdxFromBoxBtn = 0;
                chest.In(Pose.Fast);
                break;
            case BagDetailEvent.RepairIt:
                Ask("_Shop_Repair", data, data.m_iMaxDuration, "REPAIR_ROD", data.m_iTotalRepairGoldPrice, 0);
                break;
            case BagDetailEvent.ResetRodOption:
                ResetRodOption(data);
                break;
            case BagDetailEvent.SellIt:
                PhantomOfService.Instance.SellItem(data.m_nItemUID, res =>
                {
                    if (!res.IsReturnFail)
                    {
                        ViewInner_BagItemInfo.Instance._Out();
                        ShowList();
                    }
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
            {
                SoundManager.Instance.PlayUISound(UI_SOUND.PURCHASE);
                Instance.ShowList();
                ShowItemNow(data);
                NextLessonStep(UserInfo.LessonInGameEquip.Detail, UserInfo.LessonInGameEquip.Equip);
            }
        });
    }

    /// <summary>
    /// A rod's or reel's options drawn again for its grade, for one option reset ticket; refused without one.
    /// </summary>
    void ResetRodOption(ShopItemData data)
    {
        FishingItem ticket = UserInfo.Instance.FindItem(CommonValue.RESET_RODOPTION_ID);
        if (ticket == null)
        {
            ViewTiny_Common.InstantiateSimple("_Shop_NoResetTicket", true);
            return;
        }
        if (--ticket.m_iCount <= 0)
            UserInfo.Instance.DeleteItem(ticket.m_nItemUID);
        UserInfo.Instance.GetItem(data.m_nItemUID).m_strAttr = BaseGameData.GetRandomRodOption(data.m_iGrade);
        UserInfo.Save();
        ShowList();
        ShowItemNow(data);
    }

    /// <summary>The open item popup shows the bag item as it is now: its upgrade, durability, count or options.</summary>
    static void ShowItemNow(ShopItemData data)
    {
        FishingItem item = UserInfo.Instance.GetItem(data.m_nItemUID);
        if (item == null)
            return;
        data.UpdateMyItem(item);
        ViewInner_BagItemInfo.Instance.UpdateUI();
    }

    /// <summary>
    /// The equip lesson's steps go on when the player does what each asks, as nothing in the lesson sends them:
    /// the shop opened, a row picked, an item bought, one equipped, the screen closed. The pages between them
    /// (Introduce, Desc, Complete), which the lesson hides or shows only in the fishing scene, are passed over; the
    /// lesson is saved as done as it ends.
    /// </summary>
    static void NextLessonStep(UserInfo.LessonInGameEquip eStep, UserInfo.LessonInGameEquip eTo)
    {
        if (UserInfo.eCurrLesson_InGame != UserInfo.LessonInGame.LessonEquip || UserInfo.eCurrLesson_InGameEquip != eStep)
            return;
        UserInfo.eCurrLesson_InGameEquip = eTo;
        if (eTo == UserInfo.LessonInGameEquip.Max)
        {
            ViewTiny_Dialog dialog = IViewInner.InstantiateIt("ViewTiny_Dialog") as ViewTiny_Dialog;
            dialog.SaveInGameEquipTutorialComplete();
            dialog.SetTutNextChapter();
        }
    }

    public void Show()
    {
        In(Pose.Fast);
        ShowList();
        if (Bag_ShopType.VIEWTYPE == BagViewType.Shop)
            NextLessonStep(UserInfo.LessonInGameEquip.EnterShop, UserInfo.LessonInGameEquip.Select);
    }

    public void ShowGotoInMy(int nItemUID, BagViewItemType eType)
    {
        Bag_ShopType.VIEWTYPE = BagViewType.Bag;
        Bag_ShopType.ITEMTYPE = eType;
        Show();
    }

    public void ShowGotoInShop(int nItemUID, BagViewItemType eType)
    {
        Bag_ShopType.VIEWTYPE = BagViewType.Shop;
        Bag_ShopType.ITEMTYPE = eType;
        Show();
    }

    public void Hide()
    {
        Out(Pose.Fast);
        NextLessonStep(UserInfo.LessonInGameEquip.Back, UserInfo.LessonInGameEquip.Max);
        if (m_delegateHide != null)
            m_delegateHide();
    }

    public override void OnTinyEscape()
    {
        Hide();
    }

    /// <summary>
    /// The rows of the tab: in the shop, the goods of its kind that have a price or a chest, by shop
    /// order (not gold, which the charge offer sells); in the bag, the player's items of its kind.
    /// </summary>
    void ShowList()
    {
        m_listData.Clear();
        bool bShop = Bag_ShopType.VIEWTYPE == BagViewType.Shop;
        if (bShop)
            foreach (string strID in BaseGameData.GetItemIDs())
                m_listData.Add(ShopItemData.Create(strID));
        else
            foreach (FishingItem item in UserInfo.Data.m_listItem)
            {
                ShopItemData data = ShopItemData.Create(item.m_strItemID);
                data.UpdateMyItem(item);
                m_listData.Add(data);
            }
        m_listData.RemoveAll(d => bShop && (d.m_iGoldPrice <= 0 && d.m_iCashPrice <= 0 && !d.m_bConnectGacha || BaseGameData.IsGold(d.m_strItemID)));
        m_listData.RemoveAll(d => Bag_ShopType.ITEMTYPE != BagViewItemType.All && d.m_viewItemType != Bag_ShopType.ITEMTYPE);
        if (bShop)
            m_listData.Sort(ShopItemData.CompareShopOrder);
        ShowGridItems(m_grid, m_goItem, m_listRow, m_listData.Count, (go, i) =>
        {
            go.name = "Item" + i;
            EventDelegate.Add(go.GetComponent<UIButton>().onClick, () => OnRow(i));
            m_listMark.Add(null);
        });
        for (int i = 0; i < m_listData.Count; i++)
        {
            ShopItemData data = m_listData[i];
            m_listRow[i].GetComponentInChildren<ViewInner_GoodsItem>().InitData(bShop ? data.m_iBuyCount : data.m_iHaveCount, data.m_iGrade, data.m_strIcon);
            m_listRow[i].transform.FindChild("lblName").GetComponent<UILabel>().text = data.m_strName;
        }
        UpdateDoingQuestList();
        UpdateQuestMarkInShop();
    }

    /// <summary>Opens the row's item in the detail popup.</summary>
    void OnRow(int i)
    {
        ViewInner_BagItemInfo info = ViewInner_BagItemInfo.Instance;
        info.m_data = m_listData[i];
        info.m_viewType = Bag_ShopType.VIEWTYPE;
        info._In();
        NextLessonStep(UserInfo.LessonInGameEquip.Select, UserInfo.LessonInGameEquip.Detail);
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

    /// <summary>
    /// In the equip lesson, the lesson's arrow points at what its step asks for: the first row, the
    /// detail popup's gold button, then the close button.
    /// </summary>
    public void InitTutArrow()
    {
        Transform tmTarget = null;
        if (UserInfo.eCurrLesson_InGameEquip == UserInfo.LessonInGameEquip.Select && m_listRow.Count > 0)
            tmTarget = m_listRow[0].transform;
        else if (UserInfo.eCurrLesson_InGameEquip == UserInfo.LessonInGameEquip.Detail)
            tmTarget = ViewInner_BagItemInfo.Instance.m_btnBuyGold.transform;
        else if (UserInfo.eCurrLesson_InGameEquip == UserInfo.LessonInGameEquip.Back)
            tmTarget = m_btnClose.transform;
        if (tmTarget != null && UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonEquip)
            Singleton<InGameProc>.Instance.m_LessonCtrl.InitLessonArrow2(0f, new Vector3(0f, 90f, 0f), tmTarget);
    }

    /// <summary>In the bag, marks the rows whose item a running equip or upgrade quest names.</summary>
    public void UpdateDoingQuestList()
    {
        if (Bag_ShopType.VIEWTYPE == BagViewType.Bag)
            MarkRows(id => QuestInfo.Instance.CheckQuest_EquipItem(id) || QuestInfo.Instance.CheckQuest_UpgradeItem(id));
    }

    /// <summary>The level opens goods: the rows are shown again.</summary>
    public void UpdateLevelBonusInfo()
    {
        if (Running)
            ShowList();
    }

    /// <summary>In the shop, marks the rows whose item a running buy quest names.</summary>
    public void UpdateQuestMarkInShop()
    {
        if (Bag_ShopType.VIEWTYPE == BagViewType.Shop)
            MarkRows(QuestInfo.Instance.CheckQuest_BuyItem);
    }

    void MarkRows(Predicate<string> quest)
    {
        for (int i = 0; i < m_listData.Count; i++)
        {
            bool bMark = quest(m_listData[i].m_strItemID);
            if (bMark && m_listMark[i] == null)
                m_listMark[i] = UnityUtil.LoadQuestMark(m_listRow[i].transform, new Vector3(0f, 40f, 0f));
            else if (!bMark && m_listMark[i] != null)
                Destroy(m_listMark[i]);
        }
    }
}
