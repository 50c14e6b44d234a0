/*
 * Routes the game's fishing, achievement-reward, aquarium, currency, energy, real-money and
 * gift-pack requests to a local store reached through Singleton<LocalMsg>, and reports each change
 * to an analytics hub. Init must run first, because the methods that test m_bLocal return early,
 * or return true, 0 or an empty string, until Init sets it. Spending in-game money goes through
 * SpendMoney, which checks the balance, deducts through AddCash or AddGold and only then runs the
 * caller's action. The only other instance state is the confirm popup, which allows one
 * confirmation at a time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MsgManager
{
    /// <summary>
    /// The popup that ConfirmConsumeCash has open. While it is non-null, further ConfirmConsumeCash
    /// calls are ignored until the popup's judge callback clears it.
    /// </summary>
    private ViewTiny_Common m_viewConfirm;
    /// <summary>
    /// Set only by Init. Until then it is false, and every method that tests it skips its work.
    /// </summary>
    private bool m_bLocal;

    public void Init()
    {
        m_bLocal = true;
    }

    public void RequestFish(FishingReqFish.ResFunc func)
    {
        FishingEquipment tEquip = UserInfo.Data.m_equipment;

        EquipAbilityInfo tEquipAbility = EquipInfo.GetLastEquipAbility();

        // Base size and base rarity are stored scaled by 100 and booster rarity by 10000, while
        // the other terms are added as they are. Example: BaseFishSize 150, CommonOptionBig 0.2
        // and BoosterBig 0.1 give 1.5 + 0.2 + 0.1 = 1.8. BaseFishRare 50, CommonOptionRare 0.1 and
        // BoosterRare 500 give 0.5 + 0.1 + 0.05 = 0.65.
        float fSize = tEquipAbility.BaseFishSize / 100f + tEquipAbility.CommonOptionBig + tEquipAbility.BoosterBig;
        float fRare = tEquipAbility.BaseFishRare / 100f + tEquipAbility.CommonOptionRare + tEquipAbility.BoosterRare / 10000f;

        // Rarity is passed before size, unlike the order in which they are computed.
        ReqFishData req = new ReqFishData(tEquip.m_nRodUID, tEquip.m_nReelUID, tEquip.m_nLureUID, fRare, fSize);

        if (m_bLocal)
        {
            // func is handed to LocalMsg. When m_bLocal is false, nothing calls it.
            Singleton<LocalMsg>.Instance.RequestFish(req, func);
        }
    }

    public void RequestAchieve(FishingReqEventReward req, RequestAchieveCall res)
    {
        if (m_bLocal)
        {
            // Records whether any cash or gold was granted, so the top bar is refreshed once after
            // the loop rather than once per reward.
            bool bCash = false;
            // 设置已领取.
            List<AchievementData> listQuest = AchievementInfo.GetAchievementListData();
            // Every entry whose ID matches is handled, and res is called once per match. If no
            // entry matches, nothing is marked and res is never called.
            for (int i = 0; i < listQuest.Count; ++i)
            {
                if (listQuest[i].m_strID == req.m_strEventID)
                {
                    FishingKeyValue val = new FishingKeyValue();
                    val.m_strID = req.m_strEventID;
                    // Completion is recorded before the reward is looked at, so an entry whose
                    // reward is "0" is still marked as claimed.
                    UserInfo.Data.m_listAchievementComplete.Add(val);
                    //设置奖励.
                    int iCount = listQuest[i].m_iRewardItemCnt;
                    string strItemID = listQuest[i].m_strRewardItemID;
                    // "0" means the entry carries no reward item. The callback still fires and the
                    // loop moves on to the next entry.
                    if (strItemID == "0")
                    {
                        res(null);
                        continue;
                    }

                    bool bRod = BaseGameData.IsRod(strItemID);
                    bool bReel = BaseGameData.IsReel(strItemID);
                    bool bLure = BaseGameData.IsLure(strItemID);
                    bool bLine = BaseGameData.IsLine(strItemID);
                    bool bEtc = BaseGameData.IsEtc(strItemID);
                    bool bCashItem = BaseGameData.IsCash(strItemID);
                    bool bGold = BaseGameData.IsGold(strItemID);

                    // Cash is tested before gold, and both before the equipment categories. An ID
                    // in none of them is still marked complete and reported through res, but
                    // nothing is granted.
                    if (bCashItem)
                    {
                        AddCash(DataEyeSDK.Achieve, iCount);
                        bCash = true;
                    }
                    else if (bGold)
                    {
                        AddGold(DataEyeSDK.Achieve, iCount);
                        bCash = true;
                    }
                    else if (bRod || bReel || bLure || bLine || bEtc)
                    {
                        // An item already in the bag only has its count raised, and the new count
                        // is written back through SetItemCount. Otherwise a new item is created.
                        FishingItem tFind = UserInfo.Instance.FindItem(strItemID);
                        if (tFind != null)
                        {
                            tFind.m_iCount += iCount;
                            UserInfo.Instance.SetItemCount(tFind.m_nItemUID, tFind.m_iCount);
                        }
                        else
                        {
                            FishingItem tItem = new FishingItem();
                            tItem.m_strItemID = strItemID;
                            tItem.m_iCount = iCount;
                            // Only new rods and reels get a random attribute string rolled from
                            // their grade, and an upgrade level of 0. Both roll through
                            // GetRandomRodOption. Other categories keep the item's defaults.
                            if (bRod || bReel)
                            {
                                if (bRod)
                                {
                                    ItemRodData tRodData = BaseGameData.GetItemRod(strItemID);
                                    tItem.m_strAttr = BaseGameData.GetRandomRodOption(tRodData.m_iGrade);
                                }
                                else
                                {
                                    ItemReelData tReelData = BaseGameData.GetItemReel(strItemID);
                                    tItem.m_strAttr = BaseGameData.GetRandomRodOption(tReelData.m_iGrade);
                                }
                                tItem.m_iUpgrade = 0;
                            }
                            UserInfo.Instance.AddItem_Enhance(tItem);
                        }

                        DataEyeSDK.Instance.GetItem(strItemID, iCount, DataEyeSDK.Achieve);
                    }
                    
                    res(null);
                }
            }
            
            if (bCash)
            {
                // The top bar may not exist in the current scene, so it is refreshed only when its
                // instance is present.
                if (View_UserInfo_TopBar.Info_Instance)
                {
                    View_UserInfo_TopBar.Info_Instance.UpdateValueWithInActive();
                }
            }
        }
    }

    public string GetPutAquaID()
    {
        if (m_bLocal)
        {
            return Singleton<LocalMsg>.Instance.GetPutAquaID();
        }
        else
        {
            return string.Empty;
        }
    }

    public void RequesetPutAqua(string strID, FishingAquaFish objAquaFish)
    {
        if (m_bLocal)
        {
            Singleton<LocalMsg>.Instance.RequesetPutAqua(strID, objAquaFish);
        }
    }

    public void SetMainAqua(string strAquaID)
    {
        if (m_bLocal)
        {
            Singleton<LocalMsg>.Instance.SetMainAqua(strAquaID);
            //水槽事件.
            DataEyeSDK.Instance.OnAquariumEvent(DataEyeSDK.Event_AquariumIncreaseSize, strAquaID);
        }
    }

    /// <summary>
    /// Shared spending gate. Cash selects the Jewel charge screen and gold selects the Gold one. If
    /// the balance is below nPrice, the charge UI opens and OKCall never runs. Example: with 80
    /// gold and a price of 100, the gold charge UI opens; with 120 gold, AddGold(-100) leaves 20.
    /// An exactly equal balance passes. OKCall runs whatever AddCash or AddGold returns.
    /// </summary>
    private void SpendMoney(string strReason, bool bCash, int nPrice, System.Action OKCall)
    {
        BuyType mType = BuyType.Jewel;
        bool bLess = false;
        if (bCash)
        {
            if (UserInfo.Data.m_iCash < nPrice)
            {
                bLess = true;
            }
        }
        else
        {
            mType = BuyType.Gold;
            if (UserInfo.Data.m_iGold < nPrice)
            {
                bLess = true;
            }
        }
        if (bLess)
        {
            Singleton<UIBuyManager>.Instance.ShowChargeUI(mType, null);
        }
        else
        {
            if (bCash)
            {
                AddCash(strReason, -nPrice);
                if (OKCall != null)
                {
                    OKCall();
                }
            }
            else
            {
                AddGold(strReason, -nPrice);
                if (OKCall != null)
                {
                    OKCall();
                }
            }
        }
    }

    public void BuyAqua(string strAquaID, bool bCash, int nPrice, System.Action OkCall)
    {
        if (!m_bLocal)
        {
            return;
        }
        // The aquarium is bought only inside the success action, so a short balance leaves it
        // unbought and OkCall uncalled.
        SpendMoney(DataEyeSDK.BuyAqua, bCash, nPrice, delegate()
        {
            Singleton<LocalMsg>.Instance.BuyAqua(strAquaID);
            if (OkCall != null)
            {
                OkCall();
            }
            //水槽事件.
            DataEyeSDK.Instance.OnAquariumEvent(DataEyeSDK.Event_AquariumBuy, strAquaID);
        });
    }

    public void IncreaseAquaSize(string strAquaID, bool bCash, int nPrice, System.Action<string> OkCall)
    {
        if (!m_bLocal)
        {
            return;
        }
        SpendMoney(DataEyeSDK.AddAquaSize, bCash, nPrice, delegate()
        {
            // OkCall and the event both receive the ID that LocalMsg returns, not strAquaID.
            string strRetID = Singleton<LocalMsg>.Instance.IncreaseAquaSize(strAquaID);
            if (OkCall != null)
            {
                OkCall(strRetID);
            }
            //水槽增加容量事件.
            DataEyeSDK.Instance.OnAquariumEvent(DataEyeSDK.Event_AquariumIncreaseSize, strRetID);
        });
    }

    public void SaleAllFish(string strAqua, List<int> ListIndex, int nTotalGold, int nTotalCash)
    {
        if (!m_bLocal)
        {
            return;
        }
        // The caller computes the totals. They are credited only when LocalMsg reports that the
        // sale went through, and both credits are made even when one of them is zero.
        bool bRet = Singleton<LocalMsg>.Instance.SaleAllFish(strAqua, ListIndex);
        if (bRet)
        {
            AddGold(DataEyeSDK.SallAllFish, nTotalGold);
            AddCash(DataEyeSDK.SallAllFish, nTotalCash);
        }
    }

    public void ChangeFishPos(string strCurAqua, int nIndex, string strNewAqua, out bool bRet)
    {
        if (!m_bLocal)
        {
            // Outside local mode the move is reported as successful, although nothing is moved.
            bRet = true;
            return;
        }
        //移动
        Singleton<LocalMsg>.Instance.ChangeFishPos(strCurAqua, nIndex, strNewAqua, out bRet);
    }

    public void BuyEnergy(int nAdd, int nPrice, System.Action CallBack)
    {
        if (!m_bLocal)
        {
            return;
        }
        // Energy is always paid for in cash, which is why the second argument is fixed to true.
        SpendMoney(DataEyeSDK.CashToEnergy, true, nPrice, delegate()
        {
            AddEnergy(DataEyeSDK.CashToEnergy, nAdd);
            if (CallBack != null)
            {
                CallBack();
            }

            string strName = DataEyeSDK.Instance.GetEnergyEventName(nAdd, nPrice);
            DataEyeSDK.Instance.OnEvent(DataEyeSDK.CashToEnergy, strName);
        });
    }

    public void BuyGold(int nAdd, int nPrice, System.Action CallBack)
    {
        if (!m_bLocal)
        {
            return;
        }
        // Converts cash into gold. The cash price is deducted first, then nAdd gold is granted.
        SpendMoney(DataEyeSDK.CashToGold, true, nPrice, delegate()
        {
            AddGold(DataEyeSDK.CashToGold, nAdd);
            if (CallBack != null)
            {
                CallBack();
            }
            string strName = DataEyeSDK.Instance.GetGoldEventName(nAdd, nPrice);
            DataEyeSDK.Instance.OnEvent(DataEyeSDK.CashToGold, strName);
        });
    }

    public void BuyCash(TPayMsg tPayMsg, System.Action<PayRetType> CallBack = null)
    {
        if (!m_bLocal)
        {
            return ;
        }
        // Without a connection, the player sees the network-lost message and CallBack gets Cancel.
        // No payment is started.
        bool bWeb = CheckWebConnection.IsWebConnected();
        if (!bWeb)
        {
            ViewTiny_Common.InstantiateSimple("_Network_Lost", true);
            if (CallBack != null)
            {
                CallBack(PayRetType.PayRetCancel);
            }
            return;
        }
        // SinglePay runs this when the payment finishes. It grants and reports according to the
        // result, then forwards eType to CallBack for every result type.
        System.Action<PayRetType, string> mRecvCall = delegate(PayRetType eType, string strRet)
        {
            // 购买逻辑
            string strPayType = ((PayType)tPayMsg.m_nPayType).ToString();
            if (eType == PayRetType.PayRetOk)
            {
                // Cash, gold and energy are each granted only when the pack's amount for them is
                // positive.
                if (tPayMsg.m_nAddCash > 0)
                {
                    AddCash(DataEyeSDK.PlayerPay, tPayMsg.m_nAddCash);
                }
                if (tPayMsg.m_nAddGold > 0)
                {
                    AddGold(DataEyeSDK.PlayerPay, tPayMsg.m_nAddGold);
                }
                if (tPayMsg.m_nAddEnergy > 0)
                {
                    AddEnergy(DataEyeSDK.PlayerPay, tPayMsg.m_nAddEnergy);
                }
                
                // Posts a success report with the pay type, cost, the GetIDFA value from
                // UtilManager on the object named preStart, and the player level. The null
                // callback means the response is ignored. That object must exist, or the Find
                // result is dereferenced as null.
                string strWebUrl = "http://cloud.bmob.cn/" + IOSPackageMessage.GetWebCloudStr() + "/PayRet";
                Dictionary<string, string> tDict = new Dictionary<string, string>();
                tDict.Add("strType", ((PayType)tPayMsg.m_nPayType).ToString());
                tDict.Add("strMoney", tPayMsg.m_nCostMoney.ToString());
                string strIDFA = GameObject.Find("preStart").GetComponent<UtilManager>().GetIDFA();
                tDict.Add("strIDFA", strIDFA);
                tDict.Add("level", UserInfo.Data.m_iLevel.ToString());
                HTTPOperation.Instance.PostMsg(strWebUrl, tDict, null);

                string strPayType1 = Singleton<SinglePay>.Instance.GetPayType();
                string strOrderID = Singleton<SinglePay>.Instance.GetOrderID((PayType)tPayMsg.m_nPayType);
                DataEyeSDK.Instance.PaymentSuccess(strOrderID, strPayType, tPayMsg.m_nCostMoney, "CNY", strPayType1);
                //购买成功.
                DataEyeSDK.Instance.OnEvent(tPayMsg.m_strSrc, strPayType);
                string strTongJi = strPayType + " " + DataEyeSDK.EventPaySuccess;
                DataEyeSDK.Instance.OnEvent(strTongJi, (Dictionary<string, string>)null);
            }
            else if (eType == PayRetType.PayRetFail)
            {
                DataEyeSDK.Instance.OnEvent(DataEyeSDK.EventPayFail, strPayType);
                string strPayType1 = Singleton<SinglePay>.Instance.GetPayType();
                // For this one SDK type, strRet is split on colons and needs at least four fields.
                // The first two are shown to the player, and the third and fourth are reported as
                // error type and message. Example: "A:B:C:D" shows "A:B" and reports C and D. With
                // fewer fields, nothing is shown or posted.
                if (strPayType1 == PaySDKType.GooglePlay.ToString())
                {
                    string[] strArr = strRet.Split(':');
                    if (strArr.Length >= 4)
                    {
                        string strMVil = strArr[0] + ":" + strArr[1];
                        Singleton<MsgManager>.Instance.MessageBox(strMVil);
                        //上报失败消息.
                        string strWebUrl = "http://cloud.bmob.cn/" + IOSPackageMessage.GetWebCloudStr() + "/PayFail";
                        Dictionary<string, string> tDict = new Dictionary<string, string>();
                        tDict.Add("strErrType", strArr[2]);
                        tDict.Add("strErrMsg", strArr[3]);
                        tDict.Add("strType", ((PayType)tPayMsg.m_nPayType).ToString());
                        tDict.Add("strMoney", tPayMsg.m_nCostMoney.ToString());
                        string strIDFA = GameObject.Find("preStart").GetComponent<UtilManager>().GetIDFA();
                        tDict.Add("strIDFA", strIDFA);
                        tDict.Add("level", UserInfo.Data.m_iLevel.ToString());
                        HTTPOperation.Instance.PostMsg(strWebUrl, tDict, null);
                    }
                }
            }
            else if (eType == PayRetType.PayRetCancel)
            {
                DataEyeSDK.Instance.OnEvent(DataEyeSDK.EventPayCancel, strPayType);
            }

            if (CallBack != null)
            {
                CallBack(eType);
            }
        };
        // Starts the payment. The outcome arrives later through mRecvCall, not before Pay returns.
        Singleton<SinglePay>.Instance.Pay((PayType)tPayMsg.m_nPayType, mRecvCall);
    }

    /// <summary>
    /// Reports a raw failure string with the device value and player level. It does not test
    /// m_bLocal.
    /// </summary>
    public void PostFailRet(string strRet)
    {
        string strWebUrl = "http://cloud.bmob.cn/" + IOSPackageMessage.GetWebCloudStr() + "/OnPayRelFail";
        Dictionary<string, string> tDict = new Dictionary<string, string>();
        tDict.Add("strErrMsg", strRet);
        string strIDFA = GameObject.Find("preStart").GetComponent<UtilManager>().GetIDFA();
        tDict.Add("strIDFA", strIDFA);
        tDict.Add("level", UserInfo.Data.m_iLevel.ToString());
        HTTPOperation.Instance.PostMsg(strWebUrl, tDict, null);
    }

    /// <summary>
    /// A negative nAdd deducts. Only when LocalMsg accepts the change is it logged, with the new
    /// balance LocalMsg.Cash, and the cash particle played. Outside local mode it returns true and
    /// changes nothing.
    /// </summary>
    public bool AddCash(string strReason, int nAdd)
    {
        if (!m_bLocal)
        {
            return true;
        }
        bool bRetOK = Singleton<LocalMsg>.Instance.AddCash(nAdd);
        if (bRetOK)
        {
            DataEyeSDK.Instance.OnVirtualMoneyChanged(strReason, DataEyeSDK.VirMoney_Cash, nAdd, LocalMsg.Cash);
            UIParticleCtrl.PlayCash(nAdd, Vector3.zero);
        }
        return bRetOK;
    }

    /// <summary>
    /// Works the same way as AddCash, but plays no particle effect.
    /// </summary>
    public bool AddEnergy(string strReason, int nAdd)
    {
        if (!m_bLocal)
        {
            return true;
        }
        bool bRetOK = Singleton<LocalMsg>.Instance.AddEnergy(nAdd);
        if (bRetOK)
        {
            DataEyeSDK.Instance.OnVirtualMoneyChanged(strReason, DataEyeSDK.VirMoney_Energy, nAdd, LocalMsg.Energy);
        }
        return bRetOK;
    }

    public bool AddGold(string strReason, int nAdd)
    {
        if (!m_bLocal)
        {
            return true;
        }
        bool bRetOK = Singleton<LocalMsg>.Instance.AddGold(nAdd);
        if (bRetOK)
        {
            DataEyeSDK.Instance.OnVirtualMoneyChanged(strReason, DataEyeSDK.VirMoney_Gold, nAdd, LocalMsg.Gold);
            UIParticleCtrl.PlayGold(nAdd, Vector3.zero);
        }
        return bRetOK;
    }

    /// <summary>
    /// Shows at most one confirmation. A call made while one is open is dropped without running
    /// either callback.
    /// </summary>
    public void ConfirmConsumeCash(int nCash, System.Action CancelCallBack, System.Action OkCallBack)
    {
        if (m_viewConfirm != null)
        {
            return;
        }
        m_viewConfirm = ViewTiny_Common.InstantiateIt();
        m_viewConfirm.m_lblContent.text = LocalizationFish.Get("_ConfirmPayWithJewel", nCash);
        // With ActHide null, only the judge callback clears m_viewConfirm. If the popup closes
        // some other way, later confirmations stay blocked.
        m_viewConfirm.ActHide = null;
        m_viewConfirm.ActJudge1 = delegate(ViewTiny_Common popup, bool yes)
        {
            popup.Hide();
            if (yes)
            {
                if (OkCallBack != null)
                {
                    OkCallBack();
                }
            }
            else
            {
                if (CancelCallBack != null)
                {
                    CancelCallBack();
                }
            }
            // Cleared after the chosen callback runs, so the next ConfirmConsumeCash call can open
            // a new popup.
            m_viewConfirm = null;
        };
        m_viewConfirm.Show();
    }

    /// <summary>
    /// Outside local mode, returns 0 instead of a balance.
    /// </summary>
    public int GetGold()
    {
        if (!m_bLocal)
        {
            return 0;
        }
        return LocalMsg.Gold;
    }

    public int GetCash()
    {
        if (!m_bLocal)
        {
            return 0;
        }
        return LocalMsg.Cash;
    }

    /// <summary>
    /// Outside local mode, returns true without adding experience.
    /// </summary>
    public bool AddExp(int nAdd)
    {
        if (!m_bLocal)
        {
            return true;
        }
        bool bRet = Singleton<LocalMsg>.Instance.AddExp(nAdd);
        return bRet;
    }

    public bool SetLevel(int nLevel)
    {
        if (!m_bLocal)
        {
            return true;
        }
        bool bRet = Singleton<LocalMsg>.Instance.SetLevel(nLevel);
        return bRet;
    }

    /// <summary>
    /// Looks up the cost rows by the pay type's name and the build channel, and returns the first
    /// one. An empty list throws ArgumentOutOfRangeException.
    /// </summary>
    public PayData GetPayCost(PayType tType)
    {
        string strChannel = BuildManager.GetChannel();
        List<PayData> tList = BaseGameData.GetPayData(tType.ToString(), strChannel);
        return tList[0];
    }

    /// <summary>
    /// Marks the gift as bought before granting anything and saves at the end. Every branch returns
    /// true.
    /// </summary>
    public bool OnGiveGift(PayType ePayType)
    {
        bool bRet = false;
        string strPayType = ePayType.ToString();
        UserInfo.GiftData.SetGiftBuy(ePayType);
        //分发物品
        if (ePayType >= PayType.PayType_Com01 && ePayType <= PayType.PayType_Com04)
        {
            PayData payData = this.GetPayCost(ePayType);
            int nCash = (payData.m_iGetNumberPurchase + payData.m_iGiveNumber);
            if (nCash > 0)
            {
                AddCash(DataEyeSDK.EventRequestCode, nCash);
                string strEvent = DataEyeSDK.EventRequestCode + ":" + strPayType;
                DataEyeSDK.Instance.OnEvent(strEvent, (Dictionary<string, string>)null);
            }
            bRet = true;
        }
        else if (ePayType == PayType.PayType_Pubushuicao)
        {
            // This pack grants every default aquarium through LocalMsg, without going through
            // SpendMoney.
            List<string> listID = UserInfo.m_AquaData.GetDefAquaIDList();
            for (int i = 0; i < listID.Count; ++i)
            {
                Singleton<LocalMsg>.Instance.BuyAqua(listID[i]);
            }
            bRet = true;
        }
        else if (ePayType == PayType.PayType_GunLan_5)
        {
            // This pack grants nothing here beyond the bought mark and the save.
            bRet = true;
        }
        else
        {
            GiftBaseData tGiftData = UserInfo.GiftData.GetGiftSysData(ePayType);
            // Any other pay type grants the contents of its gift entry.
            List<ShopItemData> tList = tGiftData.GetShopItemData();
            for (int i = 0; i < tList.Count; ++i)
            {
                string strID = tList[i].m_strItemID;
                int nGrade = tList[i].m_iGrade;

                string strAttr;
                if (tList[i].m_viewItemType == BagViewItemType.Rod ||
                    tList[i].m_viewItemType == BagViewItemType.Reel)
                {
                    // Rods and reels roll a random attribute string from the entry's grade.
                    // Everything else gets an empty one.
                    strAttr = BaseGameData.GetRandomRodOption(nGrade);
                }
                else
                {
                    strAttr = string.Empty;
                }

                int nCount = tList[i].m_iBuyCount;
                // Gold and gems in a gift are the player's money, not bag items.
                if (BaseGameData.IsGold(strID) || BaseGameData.IsCash(strID))
                {
                    if (BaseGameData.IsGold(strID))
                        AddGold(strPayType, nCount);
                    else
                        AddCash(strPayType, nCount);
                    continue;
                }
                FishingItem tItem = new FishingItem()
                {
                    m_strItemID = strID,
                    m_strAttr = strAttr,
                    m_iCount = nCount,
                    m_iUpgrade = 0,
                };

                UserInfo.Instance.AddItem_Enhance(tItem);
                DataEyeSDK.Instance.GetItem(tItem.m_strItemID, tItem.m_iCount, strPayType);
            }
            bRet = true;
        }
        UserInfo.Save();
        return bRet;
    }

    /// <summary>
    /// Maps pay types to title keys. Several types share a title, and any unlisted type gets an
    /// empty string.
    /// </summary>
    public string GetGiftTitle(PayType eType)
    {
        string strRes = string.Empty;
        if (eType == PayType.OneCentGift)
        {
            strRes = "GiftFirstgift";
        }
        else if(eType == PayType.FirstPlayerGift)
        {
            strRes = "GiftScene1";
        }
        else if (eType == PayType.FirstLevelPlayerGift)
        {
            strRes = "GiftScene2";
        }
        else if (eType == PayType.PayType_Timelimit_Sale1 || eType == PayType.ThreeDayTime)
        {
            strRes = "GiftLimitTime_Boosters";
        }
        else if (eType == PayType.PayType_Timelimit_Sale3)
        {
            strRes = "GiftLimitTime_Key";
        }
        else if (eType == PayType.PayType_Timelimit_Sale4 || eType == PayType.OnceTime)
        {
            strRes = "GiftLimitTime_Equip";
        }
        else if (eType == PayType.PayType_Timelimit_Sale2)
        {
            strRes = "GiftLimitTime_Mix";
        }
        return strRes;
    }

    public void ShowBuyMessage(PayType eType, int nAdd, System.Action Call)
    {
        // With a positive nAdd, Call is passed as both the hide and the confirm action. Otherwise
        // a plain success box appears and Call is not used.
        if (nAdd > 0)
        {
            string strMsg = LocalizationFish.Get("_Congratulations", nAdd);
            Singleton<MsgManager>.Instance.MessageBox(strMsg, Call, Call);
        }
        else
        {
            Singleton<MsgManager>.Instance.MessageBox(LocalizationFish.Get("_purchasesucceeded"));
        }
    }

    /// <summary>
    /// Returns null for an empty ID or for an ID in none of the tested categories. The first
    /// category that matches wins.
    /// </summary>
    public ShopItemData CreateShopData(string strItem, int nCount)
    {
        if (strItem == string.Empty)
        {
            return null;
        }

        ShopItemData tShopItem = null;

        if (BaseGameData.IsRod(strItem))
        {
            tShopItem = new ShopItemData(BaseGameData.GetItemRod(strItem));
        }
        //鱼竿轮
        else if (BaseGameData.IsReel(strItem))
        {
            tShopItem = new ShopItemData(BaseGameData.GetItemReel(strItem));
        }
        //钓线
        else if (BaseGameData.IsLine(strItem))
        {
            tShopItem = new ShopItemData(BaseGameData.GetItemLine(strItem));
            // Only stackable categories take nCount. Rods and reels keep whatever buy count the
            // constructor sets.
            tShopItem.m_iBuyCount = nCount;
        }
        //诱饵
        else if (BaseGameData.IsLure(strItem))
        {
            tShopItem = new ShopItemData(BaseGameData.GetItemLure(strItem));
            tShopItem.m_iBuyCount = nCount;
        }
        //杂物
        else if (BaseGameData.IsEtc(strItem))
        {
            tShopItem = new ShopItemData(BaseGameData.GetItemEtc(strItem));
            tShopItem.m_iBuyCount = nCount;
        }
        //饮料
        else if (BaseGameData.IsBooster(strItem))
        {
            tShopItem = new ShopItemData(BaseGameData.GetItemDrink(strItem));
            tShopItem.m_iBuyCount = nCount;
        }
        return tShopItem;
    }

    /// <summary>
    /// Opens a new one-button popup on every call, with no check for one already open. Confirming
    /// only hides it.
    /// </summary>
    public void MessageBox(string strMsg)
    {
        ViewTiny_Common mView = ViewTiny_Common.InstantiateIt();
        mView.ActHide = null;
        mView.ActJudge1 = delegate(ViewTiny_Common p, bool bYes)
        {
            p.Hide();
        };
        mView.ContentText(strMsg, false);
        mView.Btn1Text("_Confirm", true);
        mView.Show();
    }

    /// <summary>
    /// HideCall runs when the popup hides, and Judge1Call runs after it has been hidden by the
    /// confirm button.
    /// </summary>
    public void MessageBox(string strMsg, System.Action HideCall, System.Action Judge1Call)
    {
        ViewTiny_Common mView = ViewTiny_Common.InstantiateIt();
        mView.ActHide = delegate(ViewTiny_Common p)
        {
            if (HideCall != null)
            {
                HideCall();
            }
        };
        mView.ActJudge1 = delegate(ViewTiny_Common p, bool bYes)
        {
            p.Hide();
            if (Judge1Call != null)
            {
                Judge1Call();
            }
        };
        mView.ContentText(strMsg, false);
        mView.Btn1Text("_Confirm", true);
        mView.Show();
    }
}
