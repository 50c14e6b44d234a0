using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's purse, level, catches and tanks kept on the device, for MsgManager's local mode.
/// Every change is saved at once. The level follows the exp only through SetLevel: the top bar
/// raises it with its level-up popup once the exp reaches the level's next total.
/// </summary>
public class LocalMsg
{
	// Casts since the last landed fish (each raises the boss's chance), and since the player last
	// gave up a fight (each makes a running quest's target fish likelier).
	int m_nBossTry;
	int m_nQuestTry;

	// A map's boss comes at its present row's odds. A map without one (Quiet Bay, the lessons' map, where the row's
	// trial gift would come in the middle of the first lesson) brings its boss at these odds, chosen as no table
	// gives them.
	const float BossRatio = 0.1f;
	const float BossRatioAddition = 0.05f;

	public static int Cash { get { return UserInfo.Data.m_iCash; } }

	public static int Gold { get { return UserInfo.Data.m_iGold; } }

	public static int Energy { get { return UserInfo.Data.m_iEnergy; } }

	/// <summary>Refused, changing nothing, when the purse would go below zero.</summary>
	static bool AddToPurse(int nHave, int nAdd, Action<int> set)
	{
		if (nHave + nAdd < 0)
			return false;
		set(nHave + nAdd);
		UserInfo.Save();
		return true;
	}

	public bool AddCash(int nAdd) { return AddToPurse(Cash, nAdd, n => UserInfo.Data.m_iCash = n); }

	public bool AddGold(int nAdd) { return AddToPurse(Gold, nAdd, n => UserInfo.Data.m_iGold = n); }

	public bool AddEnergy(int nAdd) { return AddToPurse(Energy, nAdd, n => UserInfo.Data.m_iEnergy = n); }

	public bool AddExp(int nAdd)
	{
		UserInfo.Data.m_iExp += nAdd;
		UserInfo.Save();
		return true;
	}

	public bool SetLevel(int nLevel)
	{
		if (UserInfo.Data.m_iLevel != nLevel)
		{
			UserInfo.Data.m_iLevel = nLevel;
			AchievementInfo.UpdateAchievementLvUp();
			UserInfo.Save();
		}
		return true;
	}

	/// <summary>
	/// Draws the fish for a cast on the current map. The map's boss comes at its present's ratio (or
	/// the odds above), raised by its addition for every cast since the last landed fish; else a map fish is drawn,
	/// rare ones (4 stars up) favoured by the equipment's rare factor and running quests' targets
	/// by the casts since the player last gave up. Its length falls in the map's range, pushed up
	/// by the size factor; gold and exp are the fish's gold for each grade step, raised by the
	/// equipment's options and boosters.
	/// </summary>
	public void RequestFish(ReqFishData req, FishingReqFish.ResFunc func)
	{
		MapData map = MapInfo.currentMap;
		PresentData present = BaseGameData.GetPresent_ByMapId(map.m_strID);
		MapFishData pick = null;
		float fBossRatio = present != null ? present.m_BossRatioOriginal + present.m_BossRatioAddition * m_nBossTry : BossRatio + BossRatioAddition * m_nBossTry;
		if (UnityEngine.Random.value < fBossRatio)
			pick = map.m_fishes.Find(d => d.m_strFishID == map.m_strBossFishID);
		m_nBossTry++;
		m_nQuestTry++;
		if (pick == null)
			pick = DrawFish(map, req.m_fRare);

		FishData fish = BaseGameData.GetFish(pick.m_strFishID);
		float fLength = pick.m_fFishMinSize + (pick.m_fFishMaxSize - pick.m_fFishMinSize) * Mathf.Min(1f, UnityEngine.Random.value * (1f + req.m_fSize));
		int nGrade = Mathf.Clamp(GameData.GetFishGrade(pick.m_strFishID, fLength) - 1, 0, 6);
		int nBase = fish == null ? 0 : Mathf.RoundToInt(fish.m_fGold * (nGrade + 1));
		EquipAbilityInfo ability = EquipInfo.GetLastEquipAbility();

		FishingResFish res = new FishingResFish();
		res.m_strFishID = pick.m_strFishID;
		res.m_fFishLength = fLength;
		res.m_iFishGrade = nGrade;
		res.m_iRewardGoldBefore = nBase;
		res.m_iRewardExpBefore = nBase;
		res.m_iRewardGold = Mathf.RoundToInt(nBase * (1f + ability.CommonOptionGold + ability.BoosterGold));
		res.m_iRewardExp = Mathf.RoundToInt(nBase * (1f + ability.CommonOptionExp + ability.BoosterExp));
		res.m_iRewardPoint = Mathf.RoundToInt(fLength * 100f);
		res.m_strRewardItemID = string.Empty;
		res.m_strDropItemID = string.Empty;
		UserInfo.LastFishRes = res;
		func(res);
	}

	MapFishData DrawFish(MapData map, float fRare)
	{
		List<string> listTarget = new List<string>();
		foreach (QuestDataAndParam quest in QuestInfo.Instance.GetQuestList_Running())
		{
			if (quest.m_data != null && !quest.IsComplete)
				listTarget.Add(quest.m_data.m_strPerformTarget);
		}
		List<MapFishData> list = map.m_fishes.FindAll(d => d.m_strFishID != map.m_strBossFishID);
		if (list.Count == 0)
			list = map.m_fishes;
		return BaseGameData.DrawWeighted(list, d =>
		{
			FishData fish = BaseGameData.GetFish(d.m_strFishID);
			return (fish != null && fish.m_iRareRate >= 4 ? 1f + fRare : 1f) * (listTarget.Contains(d.m_strFishID) ? 1 + m_nQuestTry : 1);
		});
	}

	/// <summary>Counts the landed fish for the catch achievements.</summary>
	public void CheckSuccessFish()
	{
		AchievementInfo.UpdateAchievementRareUp();
	}

	public void ClearBossRatio()
	{
		m_nBossTry = 0;
	}

	public void ClearQuestTargetRatio()
	{
		m_nQuestTry = 0;
	}

	static bool HasRoom(string strAquaID)
	{
		FishingAquarium aqua = UserInfo.m_AquaData.GetAqua(strAquaID);
		AcvaristData data = BaseGameData.GetAquarium(strAquaID);
		return aqua != null && data != null && aqua.m_listAquaFish.Count < data.m_iMaxSize;
	}

	/// <summary>The tank a caught fish goes to: the main tank while it has room, else the first
	/// other with room; empty when all are full.</summary>
	public string GetPutAquaID()
	{
		if (HasRoom(UserInfo.Data.m_strMainAquaID))
			return UserInfo.Data.m_strMainAquaID;
		FishingAquarium aqua = UserInfo.m_AquaData.m_listAquarium.Find(d => HasRoom(d.m_strAquariumID));
		return aqua == null ? string.Empty : aqua.m_strAquariumID;
	}

	public void RequesetPutAqua(string strID, FishingAquaFish objAquaFish)
	{
		FishingAquarium aqua = UserInfo.m_AquaData.GetAqua(strID);
		if (aqua == null)
			return;
		objAquaFish.m_strAquariumID = strID;
		aqua.m_listAquaFish.Add(objAquaFish);
		UserInfo.Save();
	}

	public void SetMainAqua(string strAquaID)
	{
		UserInfo.Data.m_strMainAquaID = strAquaID;
		UserInfo.Save();
	}

	public void BuyAqua(string strAquaID)
	{
		if (UserInfo.m_AquaData.GetAqua(strAquaID) != null)
			return;
		UserInfo.m_AquaData.m_listAquarium.Add(new FishingAquarium { m_strAquariumID = strAquaID });
		if (string.IsNullOrEmpty(UserInfo.Data.m_strMainAquaID))
			UserInfo.Data.m_strMainAquaID = strAquaID;
		UserInfo.Save();
	}

	/// <summary>The tank becomes its kind's next size; returns its new id (the old one when it is
	/// the largest).</summary>
	public string IncreaseAquaSize(string strAquaID)
	{
		FishingAquarium aqua = UserInfo.m_AquaData.GetAqua(strAquaID);
		string strNextID = UserInfo.m_AquaData.GetNextAquariumID(strAquaID);
		if (aqua == null || strNextID == null)
			return strAquaID;
		aqua.m_strAquariumID = strNextID;
		aqua.m_nAquariumUpgrade++;
		foreach (FishingAquaFish fish in aqua.m_listAquaFish)
			fish.m_strAquariumID = strNextID;
		if (UserInfo.Data.m_strMainAquaID == strAquaID)
			UserInfo.Data.m_strMainAquaID = strNextID;
		UserInfo.Save();
		return strNextID;
	}

	/// <summary>Takes the fish at the given places out of the tank.</summary>
	public bool SaleAllFish(string strAqua, List<int> ListIndex)
	{
		BCryptList<FishingAquaFish> list = UserInfo.m_AquaData.GetAquaData(strAqua);
		List<FishingAquaFish> listSold = new List<FishingAquaFish>();
		foreach (int i in ListIndex)
		{
			if (i < 0 || i >= list.Count)
				return false;
			listSold.Add(list[i]);
		}
		foreach (FishingAquaFish fish in listSold)
			list.Remove(fish);
		UserInfo.Save();
		return true;
	}

	public void ChangeFishPos(string strCurAqua, int nIndex, string strNewAqua, out bool bRet)
	{
		BCryptList<FishingAquaFish> list = UserInfo.m_AquaData.GetAquaData(strCurAqua);
		bRet = nIndex >= 0 && nIndex < list.Count && HasRoom(strNewAqua);
		if (!bRet)
			return;
		FishingAquaFish fish = list[nIndex];
		list.Remove(fish);
		RequesetPutAqua(strNewAqua, fish);
	}
}
