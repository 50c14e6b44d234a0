using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The game tables that GameData.Load builds from the data bundle, and their lookups. A lookup by
/// an id that no row has gives null; the value getters then give 0 and the Is* checks false.
/// </summary>
public class BaseGameData
{
	public static List<FishData> ListFish = new List<FishData>();
	public static List<MapData> ListMap = new List<MapData>();
	public static List<AquaFishData> ListAquaFish = new List<AquaFishData>();
	public static List<AchievementData> ListAchievement = new List<AchievementData>();
	public static List<FishBookData> ListFishBook = new List<FishBookData>();
	public static List<ItemReqCodeData> ListReqCode = new List<ItemReqCodeData>();

	protected static List<MapFishData> s_listMapFish = new List<MapFishData>();
	protected static List<AcvaristData> s_listAquarium = new List<AcvaristData>();
	protected static List<ItemRodData> s_listRod = new List<ItemRodData>();
	protected static List<ItemReelData> s_listReel = new List<ItemReelData>();
	protected static List<ItemLineData> s_listLine = new List<ItemLineData>();
	protected static List<ItemBaitData> s_listBait = new List<ItemBaitData>();
	protected static List<ItemEtcData> s_listEtc = new List<ItemEtcData>();
	protected static List<ItemBoxData> s_listBox = new List<ItemBoxData>();
	protected static List<LevelData> s_listLevel = new List<LevelData>();
	protected static List<UpgradeData> s_listUpgrade = new List<UpgradeData>();
	protected static List<RodOptionData> s_listRodOption = new List<RodOptionData>();
	protected static List<QuestData> s_listQuest = new List<QuestData>();
	protected static List<DailyQuestResetData> s_listDailyReset = new List<DailyQuestResetData>();
	protected static List<GiftData> s_listGift = new List<GiftData>();
	protected static List<PresentData> s_listPresent = new List<PresentData>();
	protected static List<PayData> s_listPay = new List<PayData>();
	protected static List<GachaData> s_listGacha = new List<GachaData>();

	public static FishData GetFish(string id) { return ListFish.Find(d => d.m_strID == id); }
	public static MapData GetMap(string id) { return ListMap.Find(d => d.m_strID == id); }
	public static AquaFishData GetAquaFish(string fishId) { return ListAquaFish.Find(d => d.m_strFishID == fishId); }
	public static AcvaristData GetAquarium(string id) { return s_listAquarium.Find(d => d.m_strID == id); }
	public static AchievementData GetAchievement(string id) { return ListAchievement.Find(d => d.m_strID == id); }
	public static FishBookData GetFishBook(string id) { return ListFishBook.Find(d => d.m_strFishBookID == id); }
	public static GiftData GetGiftData(string type) { return s_listGift.Find(d => d.GiftType == type); }
	public static PresentData GetPresent_ByMapId(string mapId) { return s_listPresent.Find(d => d.m_MapId == mapId); }
	public static ItemRodData GetItemRod(string id) { return s_listRod.Find(d => d.m_strID == id); }
	public static ItemReelData GetItemReel(string id) { return s_listReel.Find(d => d.m_strID == id); }
	public static ItemLineData GetItemLine(string id) { return s_listLine.Find(d => d.m_strID == id); }
	public static ItemBaitData GetItemLure(string id) { return s_listBait.Find(d => d.m_strID == id); }
	public static ItemBaitData GetItemBait(string id) { return GetItemLure(id); }
	public static ItemEtcData GetItemEtc(string id) { return s_listEtc.Find(d => d.m_strID == id); }
	public static ItemEtcData GetItemDrink(string id) { return IsBooster(id) ? GetItemEtc(id) : null; }

	/// <summary>The IDs of every rod, reel, lure, line and other item, table by table.</summary>
	public static List<string> GetItemIDs()
	{
		List<string> ids = s_listRod.ConvertAll(d => d.m_strID);
		ids.AddRange(s_listReel.ConvertAll(d => d.m_strID));
		ids.AddRange(s_listBait.ConvertAll(d => d.m_strID));
		ids.AddRange(s_listLine.ConvertAll(d => d.m_strID));
		ids.AddRange(s_listEtc.ConvertAll(d => d.m_strID));
		return ids;
	}

	public static bool IsFish(string id) { return GetFish(id) != null; }
	public static bool IsMap(string id) { return GetMap(id) != null; }
	public static bool IsQuest(string id) { return s_listQuest.Exists(d => d.m_strID == id); }
	public static bool IsRod(string id) { return GetItemRod(id) != null; }
	public static bool IsReel(string id) { return GetItemReel(id) != null; }
	public static bool IsLine(string id) { return GetItemLine(id) != null; }
	public static bool IsLure(string id) { return GetItemLure(id) != null; }
	public static bool IsEtc(string id) { return GetItemEtc(id) != null; }

	/// <summary>
	/// Boosters are etc items with a booster type (1 exp, 2 gold, 3 rare, 4 damage, 5 size, 6 stun,
	/// 7 named damage).
	/// </summary>
	public static bool IsBooster(string id)
	{
		ItemEtcData d = GetItemEtc(id);
		return d != null && d.m_iBoosterType > 0;
	}

	public static bool IsGold(string id) { return id == CommonValue.GOLD_ID; }
	public static bool IsCash(string id) { return id == CommonValue.CASH_ID; }
	public static bool IsEnergy(string id) { return id == CommonValue.ENERGY_ID; }
	public static bool IsKey_Copper(string id) { return id == CommonValue.Key_Copper_ID; }
	public static bool IsKey_Silver(string id) { return id == CommonValue.Key_Silver_ID; }
	public static bool IsKey_King(string id) { return id == CommonValue.Key_King_ID; }
	public static bool IsKey(string id) { return IsKey_Copper(id) || IsKey_Silver(id) || IsKey_King(id); }

	/// <summary>
	/// Items that are used up: rods and reels with a duration, and every line, lure and etc item.
	/// </summary>
	public static bool IsConsumable(string id)
	{
		ItemRodData rod = GetItemRod(id);
		if (rod != null)
			return rod.m_iMaxDuration > 0;
		ItemReelData reel = GetItemReel(id);
		if (reel != null)
			return reel.m_iMaxDuration > 0;
		return IsLine(id) || IsLure(id) || IsEtc(id);
	}

	/// <summary>
	/// The grade of any rod, reel, line, lure or etc item; 0 for another id.
	/// </summary>
	public static int GetGrade(string id)
	{
		if (IsRod(id)) return GetItemRod(id).m_iGrade;
		if (IsReel(id)) return GetItemReel(id).m_iGrade;
		if (IsLine(id)) return GetItemLine(id).m_iGrade;
		if (IsLure(id)) return GetItemLure(id).m_iGrade;
		if (IsEtc(id)) return GetItemEtc(id).m_iGrade;
		return 0;
	}

	public static string GetMapBossID(string mapId)
	{
		MapData d = GetMap(mapId);
		return d == null ? null : d.m_strBossFishID;
	}

	/// <summary>
	/// Growth gold of a catch grade, 0 (D) to 6 (SSS).
	/// </summary>
	public static int GetGrowthGoldPerGrade(int grade, FishData d)
	{
		int[] arr = { d.m_iGoldPerGrowthD, d.m_iGoldPerGrowthC, d.m_iGoldPerGrowthB, d.m_iGoldPerGrowthA, d.m_iGoldPerGrowthS, d.m_iGoldPerGrowthSS, d.m_iGoldPerGrowthSSS };
		return arr[grade];
	}

	/// <summary>
	/// Pay rows of a pay type for a channel; a row with an empty platform serves every channel.
	/// </summary>
	public static List<PayData> GetPayData(string type, string channel)
	{
		return s_listPay.FindAll(d => d.m_sIndex == type && (d.m_strPlatform == channel || d.m_strPlatform == string.Empty));
	}

	// ---------------- levels: exp is the player's total, each row gives the totals that reach it and the next level

	static LevelData GetLevel(int level) { return s_listLevel.Find(d => d.m_iLevel == level); }

	public static int GetLevelByExp(int exp)
	{
		int level = 1;
		foreach (LevelData d in s_listLevel)
		{
			if (exp >= d.m_iNeedExpToThisLv && d.m_iLevel > level)
				level = d.m_iLevel;
		}
		return level;
	}

	public static int GetMaxExp(int level)
	{
		LevelData d = GetLevel(level);
		return d == null ? 0 : d.m_iNeedExpToNextLv;
	}

	/// <summary>
	/// How far exp has come from this level's total to the next one, 0 to 1.
	/// </summary>
	public static float GetExpPercent(int level, int exp)
	{
		LevelData d = GetLevel(level);
		if (d == null || d.m_iNeedExpToNextLv <= d.m_iNeedExpToThisLv)
			return 0f;
		float f = (float)(exp - d.m_iNeedExpToThisLv) / (d.m_iNeedExpToNextLv - d.m_iNeedExpToThisLv);
		return Math.Max(0f, Math.Min(1f, f));
	}

	public static float GetLevelBonusDamage(int level)
	{
		LevelData d = GetLevel(level);
		return d == null ? 0f : d.m_fLvDamage;
	}

	public static float GetLevelBonusLength(int level)
	{
		LevelData d = GetLevel(level);
		return d == null ? 0f : d.m_fLvLineLength;
	}

	// ---------------- tackle values

	static float UpgradeBonus(int upgrade)
	{
		UpgradeData d = s_listUpgrade.Find(u => u.m_iStep == upgrade);
		return d == null ? 0f : d.m_fBonusDamage;
	}

	/// <summary>
	/// Rods and reels upgrade to the steps the upgrade table has.
	/// </summary>
	public static bool CanUpgrade(string id, int upgrade)
	{
		return (IsRod(id) || IsReel(id)) && s_listUpgrade.Exists(u => u.m_iStep == upgrade);
	}

	/// <summary>
	/// Damage raised by the upgrade step's bonus: 100 with bonus 0.2 gives 120.
	/// </summary>
	public static int GetRodAttr1Val(ItemRodData d, int upgrade) { return (int)(d.m_fDamage * (1f + UpgradeBonus(upgrade))); }
	public static int GetReelAttr1Val(ItemReelData d, int upgrade) { return (int)(d.m_fDamage * (1f + UpgradeBonus(upgrade))); }
	public static float GetLineAttr1Val(ItemLineData d) { return d.m_fLineTension; }
	public static int GetLineAttr2Val(ItemLineData d) { return (int)d.m_fLength; }
	public static float GetLureAttr1Val(ItemBaitData d) { return d.m_fBigFishRatio; }
	public static float GetLureAttr2Val(ItemBaitData d) { return d.m_iRareRatio; }

	/// <summary>
	/// Draws min(grade, 5) different options from the option table, weighted by their ratio, each
	/// valued base + add × grade: "D_0.06,G_0.05". Grade 0 or less gives an empty string.
	/// </summary>
	public static string GetRandomRodOption(int grade)
	{
		List<RodOptionData> pool = new List<RodOptionData>(s_listRodOption);
		List<string> res = new List<string>();
		for (int n = Math.Min(grade, 5); n > 0 && pool.Count > 0; n--)
		{
			RodOptionData pick = DrawWeighted(pool, o => o.m_fRatio);
			pool.Remove(pick);
			res.Add(pick.m_strKey + (pick.m_fBase + pick.m_fAdd * grade).ToString(CultureInfo.InvariantCulture));
		}
		return string.Join(",", res.ToArray());
	}

	/// <summary>
	/// Draws one entry at random in proportion to its weight; the last when the draw runs past them.
	/// </summary>
	public static T DrawWeighted<T>(List<T> list, Func<T, float> weight)
	{
		float total = 0f;
		foreach (T t in list)
			total += weight(t);
		float r = UnityEngine.Random.Range(0f, total);
		foreach (T t in list)
		{
			if (r < weight(t))
				return t;
			r -= weight(t);
		}
		return list[list.Count - 1];
	}

	// ---------------- gacha: the row of the chest's type with the highest minimum level reached

	static GachaData GetGacha(ChestType type, int level)
	{
		GachaData res = null;
		foreach (GachaData d in s_listGacha)
		{
			if (d.m_iType == (int)type && d.m_iMinLevel <= level && (res == null || d.m_iMinLevel > res.m_iMinLevel))
				res = d;
		}
		return res;
	}

	public static GachaData GetCashGacha(int level) { return GetGacha(ChestType.King, level); }
	public static GachaData GetGoldGacha(int level) { return GetGacha(ChestType.Silver, level); }
	public static GachaData GetTicketGacha(int level) { return GetGacha(ChestType.Copper, level); }

	// ---------------- quests: types below 10 are main quests, 11 to 13 the three daily pools

	public static QuestData GetQuest(string id) { return s_listQuest.Find(d => d.m_strID == id); }
	public static List<QuestData> GetMainQuestList() { return s_listQuest.FindAll(d => d.m_iType < 10); }
	public static List<QuestData> GetQuestList_Daily(int type) { return s_listQuest.FindAll(d => d.m_iType == type); }

	/// <summary>
	/// The reset reward of the highest level row at or below the player's level.
	/// </summary>
	public static DailyQuestResetData GetQuestDaily_ResetData(int level)
	{
		DailyQuestResetData res = null;
		foreach (DailyQuestResetData d in s_listDailyReset)
		{
			if (d.m_iLevel <= level && (res == null || d.m_iLevel > res.m_iLevel))
				res = d;
		}
		return res;
	}

	// ---------------- column parsing for the second load pass: lists are comma-separated

	public static List<string> MakeArrayString(string text)
	{
		return new List<string>(text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
	}

	public static List<int> MakeArrayInt(string text)
	{
		return MakeArrayString(text).ConvertAll(s => int.Parse(s, CultureInfo.InvariantCulture));
	}

	public static Vector3 MakeVector3(string text)
	{
		List<float> v = MakeArrayString(text).ConvertAll(s => float.Parse(s, CultureInfo.InvariantCulture));
		return v.Count < 3 ? Vector3.zero : new Vector3(v[0], v[1], v[2]);
	}

	public static List<MapFishData> MakeMapFishArray(string mapId)
	{
		return s_listMapFish.FindAll(d => d.m_strMapID == mapId);
	}
}
