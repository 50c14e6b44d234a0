// Stand-in for the DataEye analytics SDK: sends nothing anywhere, only keeps the events it is told in Events.
using System.Collections.Generic;
using UnityEngine;

public class DataEyeSDK : MonoBehaviour
{
    public static DataEyeSDK Instance;
    public readonly List<string> Events = new List<string>();

    public const string Achieve = "Achieve";
    public const string AddAquaSize = "AddAquaSize";
    public const string AddBagSlot = "AddBagSlot";
    public const string AquaList = "AquaList";
    public const string Bag = "Bag";
    public const string BeginFishing = "BeginFishing";
    public const string BeginGame = "BeginGame";
    public const string BuyAqua = "BuyAqua";
    public const string BuyItemStr = "BuyItemStr";
    public const string BuyTicket = "BuyTicket";
    public const string CashToEnergy = "CashToEnergy";
    public const string CashToGold = "CashToGold";
    public const string CastingRod = "CastingRod";
    public const string EnterFishingScene = "EnterFishingScene";
    public const string EnterLoading = "EnterLoading";
    public const string EnterMainUI = "EnterMainUI";
    public const string EnterWorldMapUI = "EnterWorldMapUI";
    public const string EventAquaParam_SaleAll = "EventAquaParam_SaleAll";
    public const string EventAquaParam_SaleAllMax = "EventAquaParam_SaleAllMax";
    public const string EventBagParam_CloseAllUI = "EventBagParam_CloseAllUI";
    public const string EventBagParam_CloseList = "EventBagParam_CloseList";
    public const string EventBagParam_DragFish = "EventBagParam_DragFish";
    public const string EventBagParam_MoveFish = "EventBagParam_MoveFish";
    public const string EventBagParam_OpenAllUI = "EventBagParam_OpenAllUI";
    public const string EventBagParam_OpenList = "EventBagParam_OpenList";
    public const string EventBagParam_SaleFish = "EventBagParam_SaleFish";
    public const string EventBagParam_ScaleCamera = "EventBagParam_ScaleCamera";
    public const string EventBagParam_ShowItem = "EventBagParam_ShowItem";
    public const string EventPayCancel = "EventPayCancel";
    public const string EventPayFail = "EventPayFail";
    public const string EventPaySuccess = "EventPaySuccess";
    public const string EventRequestCode = "EventRequestCode";
    public const string EventSysSettingsParam_AdjustBK = "EventSysSettingsParam_AdjustBK";
    public const string EventSysSettingsParam_AdjustEffBK = "EventSysSettingsParam_AdjustEffBK";
    public const string EventSysSettingsParam_CloseBK = "EventSysSettingsParam_CloseBK";
    public const string EventSysSettingsParam_CloseEffBK = "EventSysSettingsParam_CloseEffBK";
    public const string EventSysSettingsParam_CloseVirbe = "EventSysSettingsParam_CloseVirbe";
    public const string EventSysSettingsParam_OpenBK = "EventSysSettingsParam_OpenBK";
    public const string EventSysSettingsParam_OpenEffBK = "EventSysSettingsParam_OpenEffBK";
    public const string EventSysSettingsParam_OpenVirbe = "EventSysSettingsParam_OpenVirbe";
    public const string Event_AchieveDone = "Event_AchieveDone";
    public const string Event_AquariumBuy = "Event_AquariumBuy";
    public const string Event_AquariumIncreaseSize = "Event_AquariumIncreaseSize";
    public const string Event_CastingRod = "Event_CastingRod";
    public const string Event_CastingRodParamAdd = "Event_CastingRodParamAdd";
    public const string Event_CurMap = "Event_CurMap";
    public const string FishBook = "FishBook";
    public const string FishingEnd = "FishingEnd";
    public const string FishingSuccSellFish = "FishingSuccSellFish";
    public const string GameItem = "GameItem";
    public const string InAqua = "InAqua";
    public const string InChest = "InChest";
    public const string InGameShowByClick = "InGameShowByClick";
    public const string InGameUI = "InGameUI";
    public const string Lesson = "Lesson";
    public const string LevelFail_LineBreak = "LevelFail_LineBreak";
    public const string LevelFail_OverTension = "LevelFail_OverTension";
    public const string LevelFail_Retry = "LevelFail_Retry";
    public const string LevelUp = "LevelUp";
    public const string MainBottom = "MainBottom";
    public const string MapBottom = "MapBottom";
    public const string Operation = "Operation";
    public const string Pause = "Pause";
    public const string PlayerPay = "PlayerPay";
    public const string Quest = "Quest";
    public const string RefreshDailyQuest = "RefreshDailyQuest";
    public const string RepairRod = "RepairRod";
    public const string SallAllFish = "SallAllFish";
    public const string Shop = "Shop";
    public const string Source = "Source";
    public const string SysSettings = "SysSettings";
    public const string UpdateItem = "UpdateItem";
    public const string VirMoney_Cash = "VirMoney_Cash";
    public const string VirMoney_Energy = "VirMoney_Energy";
    public const string VirMoney_Gold = "VirMoney_Gold";
    public const string WorldMapUI = "WorldMapUI";

    void Awake() { Instance = this; }

    void Keep(params object[] parts) { Events.Add(string.Join(" ", parts)); }

    public void Init(string strGameVer, string strChannel) { Keep("Init", strGameVer, strChannel); }
    public void OnEvent(string strEventId) { Keep(strEventId); }
    public void OnEvent(string strEventId, string strLabel) { Keep(strEventId, strLabel); }
    public void OnEvent(string strEventId, Dictionary<string, string> dicParam)
    {
        Keep(strEventId, dicParam == null ? "" : string.Join(",", dicParam));
    }
    public void OnEventBegin_Time(string strEventId) { Keep(strEventId, "begin"); }
    public void OnEventEnd_Time(string strEventId) { Keep(strEventId, "end"); }
    public void OnAquariumEvent(string strEventId, string strAquaID) { Keep(strEventId, strAquaID); }
    public void OnVirtualMoneyChanged(string strReason, string strMoneyType, long nAdd, long nTotal) { Keep(strReason, strMoneyType, nAdd, nTotal); }
    public void PaymentSuccess(string strOrderID, string strItem, int nMoney, string strCurrency, string strPayType) { Keep("PaymentSuccess", strOrderID, strItem, nMoney, strCurrency, strPayType); }
    public void BuyItem(string strItemID, int nCount, int nPrice, string strMoneyType, string strReason) { Keep("BuyItem", strItemID, nCount, nPrice, strMoneyType, strReason); }
    public void GetItem(string strItemID, int nCount, string strReason) { Keep("GetItem", strItemID, nCount, strReason); }
    public string GetEnergyEventName(int nAdd, int nPrice) { return VirMoney_Energy + nAdd + "_" + nPrice; }
    public string GetGoldEventName(int nAdd, int nPrice) { return VirMoney_Gold + nAdd + "_" + nPrice; }
    public static string GetItemType(string strItemID) { return strItemID.Split('_')[0]; }
}
