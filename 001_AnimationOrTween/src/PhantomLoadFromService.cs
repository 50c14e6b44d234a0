/*
 * Applies the results of a shop request and a fish-reward request to the local player state.
 * ParseData_BuyItem does nothing for a failed response. Otherwise it dispatches on m_strAction,
 * charging m_iCash and m_iGold as negative additions through MsgManager and updating items,
 * tickets, daily quests, bag slots or repairs. Once the tutorial has ended, it then updates quests
 * and saves, for any non-failing action. ParseData_FishRecord records a successful catch, updates
 * the fish book, may announce a completed book, and saves.
 */
using UnityEngine;

public class PhantomLoadFromService
{
    public static void ParseData_BuyItem(FishingResBuyCashItem res, FishingReqBuyCashItem req)
    {
        if (res.IsReturnFail)
        {
            return;
        }
        int iCash = res.m_iCash;
        int iGold = res.m_iGold;
        // 购买道具
        if ("BUY_ITEM" == res.m_strAction)
        {
            Singleton<MsgManager>.Instance.AddCash(DataEyeSDK.BuyItemStr, -iCash);
            Singleton<MsgManager>.Instance.AddGold(DataEyeSDK.BuyItemStr, -iGold);

            // An item whose UID is already held only gains the response's count. A new one is
            // built from the response with upgrade level 0.
            FishingItem tData = UserInfo.Instance.GetItem(res.m_nItemUID);
            if (tData == null)
            {
                tData = new FishingItem();
                tData.m_nItemUID = res.m_nItemUID;
                tData.m_strItemID = res.m_strItemID;
                tData.m_iCount = res.m_iItemCount;
                tData.m_strAttr = res.m_strItemAttr;
                tData.m_iUpgrade = 0;
                UserInfo.Instance.AddItem_Enhance(tData);
            }
            else
            {
                tData.m_iCount += res.m_iItemCount;
            }

            string strPayType = DataEyeSDK.GameItem + "-" + DataEyeSDK.GetItemType(res.m_strItemID);
            //道具购买花销统计
            if (iCash != 0)
            {
                DataEyeSDK.Instance.BuyItem(res.m_strItemID, res.m_iItemCount, iCash, DataEyeSDK.VirMoney_Cash, DataEyeSDK.Shop);
                GoogleData.buy_prop(EBuyPropType.Prop, strPayType, true, iCash);
            }
            if (iGold != 0)
            {
                DataEyeSDK.Instance.BuyItem(res.m_strItemID, res.m_iItemCount, iGold, DataEyeSDK.VirMoney_Gold, DataEyeSDK.Shop);
                GoogleData.buy_prop(EBuyPropType.Prop, strPayType, false, iGold);
            }
        }
        // 购买船票
        else if ("BUY_TICKET" == res.m_strAction)
        {
            Singleton<MsgManager>.Instance.AddCash(DataEyeSDK.BuyTicket, -iCash);
            Singleton<MsgManager>.Instance.AddGold(DataEyeSDK.BuyTicket, -iGold);

            //设置本地,扣除地点.
            UserInfo.Instance.AppendFirstEnter(req.m_strItemID);
        }
        //钻石刷新一个日常
        else if ("REFRESH_DAILYQUEST" == res.m_strAction)
        {
            Singleton<MsgManager>.Instance.AddCash(DataEyeSDK.RefreshDailyQuest, -iCash);
            Singleton<MsgManager>.Instance.AddGold(DataEyeSDK.RefreshDailyQuest, -iGold);
            // The daily quests are drawn anew as their list is next asked for: now.
            QuestInfo.RefreshDaily = true;
            QuestInfo.Instance.GetQuestList_Daily();
            if (DebugSwitch.bOn)
            {
                Debug.Log("ACTION_REFRESH_DAILYQUEST");
            }
        }
        else if ("UPGRADE_ITEM" == res.m_strAction)
        {
            Singleton<MsgManager>.Instance.AddCash(DataEyeSDK.UpdateItem, -iCash);
            Singleton<MsgManager>.Instance.AddGold(DataEyeSDK.UpdateItem, -iGold);
            FishingItem tItem = UserInfo.Instance.GetItem(res.m_nItemUID);
            // The item with m_nItemUID must exist, since there is no null check here, unlike the
            // repair branch.
            tItem.m_iUpgrade = res.m_iItemUpgrade;
            tItem.m_strAttr = res.m_strItemAttr;
        }
        else if ("BUY_INVENSLOT" == res.m_strAction)
        {
            Singleton<MsgManager>.Instance.AddCash(DataEyeSDK.AddBagSlot, -iCash);
            Singleton<MsgManager>.Instance.AddGold(DataEyeSDK.AddBagSlot, -iGold);
            DataEyeSDK.Instance.OnEvent(DataEyeSDK.AddBagSlot, res.m_iSlotSize.ToString());
            if (DebugSwitch.bOn)
            {
                Debug.Log("ACTION_BUY_INVENSLOT: " + res.m_iSlotSize);
            }
            // The slot count is replaced by the response's total, not increased.
            UserInfo.Data.m_iSlotRod = res.m_iSlotSize;
            if (DebugSwitch.bOn)
            {
                Debug.Log("UserInfo.Data.m_iSlotRod = " + UserInfo.Data.m_iSlotRod);
            }
        }
        else if ("REPAIR_ROD" == res.m_strAction)
        {
            if (DebugSwitch.bOn)
            {
                Debug.Log("ACTION_REPAIR_ROD");
            }
            FishingItem tFind = UserInfo.Instance.GetItem(res.m_nItemUID);
            if (tFind != null)
            {
                // A repair replaces the count with the response's value. A missing item is
                // skipped, but money is still charged.
                tFind.m_iCount = res.m_iItemCount;

                if (DebugSwitch.bOn)
                {
                    Debug.Log("Repair Rod: uid=" + tFind.m_nItemUID + ", id=" + tFind.m_strItemID + ", count=" + tFind.m_iCount);
                }
            }

            Singleton<MsgManager>.Instance.AddCash(DataEyeSDK.RepairRod, -iCash);
            Singleton<MsgManager>.Instance.AddGold(DataEyeSDK.RepairRod, -iGold);
        }

        // Quests and saving are skipped until the in-game tutorial has ended.
        if (UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonEnd)
        {
            // A buy and an upgrade count for the quests of their own condition; a repair or a ticket for none.
            UserInfo.UpdateQuest_Item(res.m_strItemID, "BUY_ITEM" == res.m_strAction ? QuestAndAchievementCommon.QuestCondition_Buy
                : "UPGRADE_ITEM" == res.m_strAction ? QuestAndAchievementCommon.QuestCondition_Upgrade : null);
            UserInfo.SaveNow();
            // Outside gameplay, completed quests are shown at once. In gameplay, only the quest
            // panel is refreshed.
            if (!UISceneManager.IsInGame)
            {
                UserInfo.CheckQuestCompleteAndShow();
            }
            else
            {
                ViewInner_EquipQuest.Refresh();
            }
        }
    }

    public static void ParseData_FishRecord(FishingResFishReward res, FishingReqFishReward req)
    {
        if (!res.IsReturnFail)
        {
            // The catch data comes from the request, and only the date is taken at the time of
            // parsing.
            FishingRecord tRecord = new FishingRecord()
            {
                m_strFishID = req.m_strFishID,
                m_fFishLength = req.m_fFishLength,
                m_strDate = _UnityUtil.GetDate8Now(),
            };
            if (DebugSwitch.UserLog)
            {
                Debug.Log("捕获钓鱼数据存档:" + tRecord.m_strFishID);
            }
            UserInfo.Instance.AppendFish(tRecord);
            FishBookInfo.Instance.UpdateFishBook(tRecord.m_strFishID, tRecord.m_fFishLength);
            // A catch that completes a book, or raises a complete one's grade, is announced once.
            if (FishBookInfo.Instance.IsNewComplete)
            {
                FishBookInfo.Instance.ResetCompleteFlag();
                ViewTiny_FishBookComplete popup = ViewTiny_FishBookComplete.Instance;
                popup.m_delegateClose = delegate { };
                popup.Show();
            }
            // Saves right away so the catch and book update persist.
            UserInfo.SaveNow();
        }
    }
}
