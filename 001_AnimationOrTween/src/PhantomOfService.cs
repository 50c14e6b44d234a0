using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's own service on the device: it answers the screens' requests from the tables and the
/// player's data as a server would, applies the answer and hands it to the callback. A return code
/// below zero refuses the request and changes nothing.
/// </summary>
public class PhantomOfService : MonoBehaviour
{
	// Buying: -2 not enough cash, -3 not enough gold, -4 no free bag slot; -1 nothing to sell.
	const int Fail = -1, NotEnoughCash = -2, NotEnoughGold = -3, BagFull = -4;

	static PhantomOfService s_instance;

	public static PhantomOfService Instance
	{
		get
		{
			if (s_instance == null)
			{
				GameObject go = new GameObject("PhantomOfService");
				DontDestroyOnLoad(go);
				s_instance = go.AddComponent<PhantomOfService>();
			}
			return s_instance;
		}
	}

	public void SendRequest(FishingReqBuyCashItem req, FishingReqBuyCashItem.ResFunc func)
	{
		FishingResBuyCashItem res = req.NewRes;
		res.m_strAction = req.m_strAction;
		res.m_strItemID = req.m_strItemID;
		res.m_iReturnCode = JudgeBuy(req, res);
		PhantomLoadFromService.ParseData_BuyItem(res, req);
		if (!res.IsReturnFail)
		{
			// A new draw of the daily quests gives the reset's reward for the player's level, which the reset popup shows.
			DailyQuestResetData reset = req.m_strAction == "REFRESH_DAILYQUEST" ? BaseGameData.GetQuestDaily_ResetData(UserInfo.Data.m_iLevel) : null;
			if (reset != null)
				Give(reset.m_strItemID, reset.m_iCount, null, DataEyeSDK.RefreshDailyQuest);
			UserInfo.Save();
		}
		func(res);
	}

	/// <summary>
	/// Prices the request from the tables: an item at the shop price of the currency the screen
	/// chose, a map ticket at the map's cash price, a repair at the missing durability, a rod's or
	/// reel's next upgrade step at its upgrade price in the currency chosen, a new draw of the daily quests at its
	/// price in cash.
	/// </summary>
	static int JudgeBuy(FishingReqBuyCashItem req, FishingResBuyCashItem res)
	{
		FishingUserInfo data = UserInfo.Data;
		FishingItem item = UserInfo.Instance.GetItem(req.m_nItemUID);
		if (req.m_strAction == "BUY_ITEM")
		{
			ShopItemData shop = ShopItemData.CreateOrNull(req.m_strItemID);
			if (shop == null || string.IsNullOrEmpty(shop.m_strItemID))
				return Fail;
			res.m_iCash = req.m_iCashPrice > 0 ? shop.m_iCashPrice : 0;
			res.m_iGold = req.m_iCashPrice > 0 ? 0 : shop.m_iGoldPrice;
			res.m_iItemCount = shop.m_iBuyCount;
			// Tackle is always a new bag item; anything else stacks on the one the player has.
			FishingItem have = IsTackle(req.m_strItemID) ? null : UserInfo.Instance.FindItem(req.m_strItemID);
			res.m_nItemUID = have == null ? 0 : have.m_nItemUID;
			res.m_strItemAttr = IsTackle(req.m_strItemID) ? BaseGameData.GetRandomRodOption(shop.m_iGrade) : string.Empty;
			if (have == null && data.m_listItem.Count >= data.m_iSlotRod)
				return BagFull;
		}
		else if (req.m_strAction == "BUY_TICKET" && BaseGameData.GetMap(req.m_strItemID) != null)
		{
			res.m_iCash = BaseGameData.GetMap(req.m_strItemID).m_iReqCash;
		}
		else if (req.m_strAction == "REPAIR_ROD" && item != null)
		{
			ShopItemData shop = ShopItemData.Create(item.m_strItemID);
			shop.UpdateMyItem(item);
			res.m_nItemUID = item.m_nItemUID;
			res.m_iItemCount = shop.m_iMaxDuration;
			res.m_iGold = shop.m_iTotalRepairGoldPrice;
		}
		else if (req.m_strAction == "UPGRADE_ITEM" && item != null && BaseGameData.CanUpgrade(item.m_strItemID, item.m_iUpgrade + 1))
		{
			ItemRodData rod = BaseGameData.GetItemRod(item.m_strItemID);
			ItemReelData reel = BaseGameData.GetItemReel(item.m_strItemID);
			res.m_iCash = req.m_iCashPrice > 0 ? (rod != null ? rod.m_iUpgradeCashPrice : reel.m_iUpgradeCashPrice) : 0;
			res.m_iGold = req.m_iCashPrice > 0 ? 0 : (rod != null ? rod.m_iUpgradeGoldPrice : reel.m_iUpgradeGoldPrice);
			res.m_nItemUID = item.m_nItemUID;
			res.m_iItemUpgrade = item.m_iUpgrade + 1;
			res.m_strItemAttr = item.m_strAttr;
		}
		else if (req.m_strAction == "REFRESH_DAILYQUEST")
		{
			res.m_iCash = DailyRefreshCash();
		}
		else
		{
			return Fail;
		}
		if (res.m_iCash > data.m_iCash)
			return NotEnoughCash;
		if (res.m_iGold > data.m_iGold)
			return NotEnoughGold;
		return 0;
	}

	/// <summary>A new draw of the daily quests costs the cash that completing the current ones takes (CompleteByCash).</summary>
	public static int DailyRefreshCash()
	{
		int nCash = 0;
		QuestInfo.Instance.GetQuestList_Daily().ForEach(q => nCash += q.m_data.m_iCompleteByCash);
		return nCash;
	}

	/// <summary>
	/// Sells a bag item at its table's sell price (lures and lines for each one held); the answer
	/// carries the gold held after the sale.
	/// </summary>
	public void SellItem(long nItemUID, Action<FishingResSellItem> func)
	{
		FishingResSellItem res = new FishingResSellItem();
		FishingItem item = UserInfo.Instance.GetItem(nItemUID);
		ShopItemData shop = item == null ? null : ShopItemData.CreateOrNull(item.m_strItemID);
		if (shop == null)
		{
			res.m_iReturnCode = FishingResSellItem.ReturnCode_Fail_DB;
		}
		else
		{
			shop.UpdateMyItem(item);
			UserInfo.Instance.DeleteItem(nItemUID);
			Singleton<MsgManager>.Instance.AddGold(DataEyeSDK.Bag, shop.m_iSellGoldPrice);
			UserInfo.Save();
		}
		res.m_iGold = UserInfo.Data.m_iGold;
		func(res);
	}

	public void SendRequest(FishingReqFishReward req, Action<FishingResFishReward> func)
	{
		FishingResFishReward res = new FishingResFishReward();
		res.m_iReturnCode = BaseGameData.IsFish(req.m_strFishID) ? 0 : Fail;
		PhantomLoadFromService.ParseData_FishRecord(res, req);
		func(res);
	}

	/// <summary>
	/// Pays a fish book's reward for a grade once: the grade taken is kept in the player's fish
	/// book list, and in the fish book the screen reads, and a grade at or below it is refused.
	/// </summary>
	public void SendRequest(FishingReqFishBookReward req, FishingReqFishBookReward.ResFunc func)
	{
		FishingResFishBookReward res = req.NewRes;
		string strBookID = req.m_strFishbookID, strItemID = null;
		int nCount = 0;
		if (BaseGameData.GetFishBook(strBookID) != null)
			FishBookInfo.Instance.GetRewardItemInfo(strBookID, req.m_iRewardGrade, out strItemID, out nCount);
		if (string.IsNullOrEmpty(strItemID) || UserInfo.Instance.IsFishbookComplete(strBookID, req.m_iRewardGrade))
		{
			res.m_iReturnCode = Fail;
		}
		else
		{
			Give(strItemID, nCount, null, DataEyeSDK.FishBook);
			res.m_iAddGold = BaseGameData.IsGold(strItemID) ? nCount : 0;
			res.m_iAddCash = BaseGameData.IsCash(strItemID) ? nCount : 0;
			FishingKeyValue book = UserInfo.Data.m_listFishbook.Find(d => string.Compare(d.m_strID, strBookID, true) == 0);
			if (book == null)
			{
				book = new FishingKeyValue { m_strID = strBookID };
				UserInfo.Data.m_listFishbook.Add(book);
			}
			book.m_strValue = req.m_iRewardGrade.ToString();
			FishBookInfo.Instance.GetDataParam(strBookID).m_iRewardGrade = req.m_iRewardGrade;
			UserInfo.Save();
		}
		func(res);
	}

	/// <summary>
	/// Pays a finished quest's reward (gold, exp and its items) once: while it waits in QuestInfo's
	/// list of finished quests, which it then leaves; a daily's claim is kept. Returns whether it was paid.
	/// </summary>
	public bool QuestReward(string strQuestID)
	{
		QuestDataAndParam qp = QuestInfo.Instance.GetQuestList_Complete().Find(q => q.m_data.m_strID == strQuestID);
		if (qp == null)
			return false;
		QuestInfo.Instance.GetQuestList_Complete().Remove(qp);
		UserInfo.ClaimDaily(qp.m_param);
		Give(CommonValue.GOLD_ID, qp.m_data.m_iRewardGold, null, DataEyeSDK.Quest);
		Singleton<MsgManager>.Instance.AddExp(qp.m_data.m_iRewardExp);
		for (int i = 0; i < qp.m_data.m_arrRewardItem.Count; i++)
			Give(qp.m_data.m_arrRewardItem[i], qp.m_data.m_arrRewardItemParam[i], null, DataEyeSDK.Quest);
		UserInfo.Save();
		return true;
	}

	/// <summary>
	/// One chest draw: the screen drew the item from the chest's gacha table; the price is paid in
	/// gold, cash or keys (codes -2 to -6 of FishingResGacha when short) and the item is given.
	/// </summary>
	public void Judge_TreasureChest(FishingReqGacha req, Action<FishingResGacha> func, Action errCall)
	{
		FishingResGacha res = JudgeGacha(new FishingReqGacha[] { req }, req.m_iCashPrice);
		if (!res.IsReturnFail)
		{
			FishingItem item = Give(req.m_strItemID, req.m_iItemCount, req.m_strItemAttr, DataEyeSDK.InChest);
			res.m_nItemUID = item.m_nItemUID;
			res.m_strItemID = item.m_strItemID;
			res.m_iItemCount = item.m_iCount;
			res.m_strItemAttr = item.m_strAttr;
			Holdings(res);
		}
		func(res);
	}

	/// <summary>
	/// Ten king chest draws at once, for the price the chest screen shows: ten draws less 40 cash.
	/// </summary>
	public void Judge_TreasureChest10(FishingReqGacha[] reqs, Action<FishingResGacha, List<FishingItem>> func, Action errCall)
	{
		int nCash = -40;
		foreach (FishingReqGacha req in reqs)
			nCash += req.m_iCashPrice;
		FishingResGacha res = JudgeGacha(reqs, Math.Max(0, nCash));
		List<FishingItem> list = null;
		if (!res.IsReturnFail)
		{
			list = new List<FishingItem>();
			foreach (FishingReqGacha req in reqs)
				list.Add(Give(req.m_strItemID, req.m_iItemCount, req.m_strItemAttr, DataEyeSDK.InChest));
			Holdings(res);
		}
		func(res, list);
	}

	static FishingResGacha JudgeGacha(FishingReqGacha[] reqs, int nCash)
	{
		FishingUserInfo data = UserInfo.Data;
		int nGold = 0, nCopper = 0, nSilver = 0, nKing = 0;
		foreach (FishingReqGacha req in reqs)
		{
			nGold += req.m_iGoldPrice;
			nCopper += req.m_iGachaTicketPrice;
			nSilver += req.m_iGachaGoldTicketPrice;
			nKing += req.m_iGachaCashTicketPrice;
		}
		FishingResGacha res = new FishingResGacha();
		if (nGold > data.m_iGold)
			res.m_iReturnCode = FishingResGacha.ReturnCode_Fail_NotEnough_Gold;
		else if (nCash > data.m_iCash)
			res.m_iReturnCode = FishingResGacha.ReturnCode_Fail_NotEnough_Cash;
		else if (nCopper > data.m_iBoxKey_Copper)
			res.m_iReturnCode = FishingResGacha.ReturnCode_Fail_NotEnough_GachaTicket;
		else if (nSilver > data.m_iBoxKey_Silver)
			res.m_iReturnCode = FishingResGacha.ReturnCode_Fail_NotEnough_GachaGoldTicket;
		else if (nKing > data.m_iBoxKey_King)
			res.m_iReturnCode = FishingResGacha.ReturnCode_Fail_NotEnough_GachaCashTicket;
		else
		{
			if (nGold > 0)
				Singleton<MsgManager>.Instance.AddGold(DataEyeSDK.InChest, -nGold);
			if (nCash > 0)
				Singleton<MsgManager>.Instance.AddCash(DataEyeSDK.InChest, -nCash);
			data.m_iBoxKey_Copper -= nCopper;
			data.m_iBoxKey_Silver -= nSilver;
			data.m_iBoxKey_King -= nKing;
		}
		return res;
	}

	static void Holdings(FishingResGacha res)
	{
		FishingUserInfo data = UserInfo.Data;
		res.m_iCash = data.m_iCash;
		res.m_iGold = data.m_iGold;
		res.m_iGachaTicket = data.m_iBoxKey_Copper;
		res.m_iGachaGoldTicket = data.m_iBoxKey_Silver;
		res.m_iGachaCashTicket = data.m_iBoxKey_King;
		UserInfo.Save();
	}

	/// <summary>
	/// The item the last catch dropped, given once.
	/// </summary>
	public void JudgeGetDropItem()
	{
		FishingResFish res = UserInfo.LastFishRes;
		if (res == null || string.IsNullOrEmpty(res.m_strDropItemID) || res.m_iDropItemCount <= 0)
			return;
		Give(res.m_strDropItemID, res.m_iDropItemCount, null, DataEyeSDK.FishingEnd);
		res.m_iDropItemCount = 0;
		UserInfo.Save();
	}

	/// <summary>
	/// A key fished up goes to the player's keys of its chest.
	/// </summary>
	public void JudgeGotAKey(string strKeyID)
	{
		Give(strKeyID, 1, null, DataEyeSDK.FishingEnd);
		UserInfo.Save();
	}

	static bool IsTackle(string strItemID)
	{
		return BaseGameData.IsRod(strItemID) || BaseGameData.IsReel(strItemID);
	}

	/// <summary>
	/// Gives a reward: gold, cash and energy to the player's purse, keys to their count, tackle as a
	/// new bag item (with a drawn option when none is given), anything else onto the bag item of
	/// that id. Returns what was given.
	/// </summary>
	static FishingItem Give(string strItemID, int nCount, string strAttr, string strReason)
	{
		MsgManager msg = Singleton<MsgManager>.Instance;
		FishingUserInfo data = UserInfo.Data;
		FishingItem item = new FishingItem { m_strItemID = strItemID, m_iCount = nCount, m_strAttr = strAttr ?? string.Empty };
		if (BaseGameData.IsGold(strItemID))
			msg.AddGold(strReason, nCount);
		else if (BaseGameData.IsCash(strItemID))
			msg.AddCash(strReason, nCount);
		else if (BaseGameData.IsEnergy(strItemID))
			msg.AddEnergy(strReason, nCount);
		else if (BaseGameData.IsKey_King(strItemID))
			data.m_iBoxKey_King += nCount;
		else if (BaseGameData.IsKey_Silver(strItemID))
			data.m_iBoxKey_Silver += nCount;
		else if (BaseGameData.IsKey_Copper(strItemID))
			data.m_iBoxKey_Copper += nCount;
		else
		{
			FishingItem have = IsTackle(strItemID) ? null : UserInfo.Instance.FindItem(strItemID);
			if (have != null)
			{
				have.m_iCount += nCount;
				item.m_nItemUID = have.m_nItemUID;
			}
			else
			{
				if (strAttr == null && IsTackle(strItemID))
					item.m_strAttr = BaseGameData.GetRandomRodOption(BaseGameData.GetGrade(strItemID));
				UserInfo.Instance.AddItem_Enhance(item);
			}
			DataEyeSDK.Instance.GetItem(strItemID, nCount, strReason);
		}
		return item;
	}
}
