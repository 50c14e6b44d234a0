using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Builds the tables from the data bundle's text, a JSON object holding one array of rows per
/// table under the row class's name, and gives the texts and rules derived from them.
/// </summary>
public class GameData : BaseGameData
{
	public static void Load(string strText)
	{
		Json.Value root = new Json.Value(DataProtect.DecryptTextStr(strText));
		ListFish = Table(root, "FishData", v => new FishData(v));
		s_listMapFish = Table(root, "MapFishData", v => new MapFishData(v));
		ListMap = Table(root, "MapData", v => new MapData(v));
		ListAquaFish = Table(root, "AquaFishData", v => new AquaFishData(v));
		s_listAquarium = Table(root, "AcvaristData", v => new AcvaristData(v));
		s_listRod = Table(root, "ItemRodData", v => new ItemRodData(v));
		s_listReel = Table(root, "ItemReelData", v => new ItemReelData(v));
		s_listLine = Table(root, "ItemLineData", v => new ItemLineData(v));
		s_listBait = Table(root, "ItemBaitData", v => new ItemBaitData(v));
		s_listEtc = Table(root, "ItemEtcData", v => new ItemEtcData(v));
		s_listBox = Table(root, "ItemBoxData", v => new ItemBoxData(v));
		s_listLevel = Table(root, "LevelData", v => new LevelData(v));
		s_listUpgrade = Table(root, "UpgradeData", v => new UpgradeData(v));
		s_listRodOption = Table(root, "RodOptionData", v => new RodOptionData(v));
		s_listQuest = Table(root, "QuestData", v => new QuestData(v));
		s_listDailyReset = Table(root, "DailyQuestResetData", v => new DailyQuestResetData(v));
		ListAchievement = Table(root, "AchievementData", v => new AchievementData(v));
		s_listGift = Table(root, "GiftData", v => new GiftData(v));
		s_listPresent = Table(root, "PresentData", v => new PresentData(v));
		s_listPay = Table(root, "PayData", v => new PayData(v));
		s_listGacha = Table(root, "GachaData", v => new GachaData(v));
		ListFishBook = Table(root, "FishBookData", v => new FishBookData(v));
		ListReqCode = Table(root, "ItemReqCodeData", v => new ItemReqCodeData(v));
		EnergyShopInfo.InstanceList = Table(root, "EnergyShopInfo", v => new EnergyShopInfo { Order = v["Order"].asInt(), ItemID = v["ItemID"].asString(), AddEnergy = v["AddEnergy"].asInt(), CashPrice = v["CashPrice"].asInt() });
		LiveShopItemPriceInfo.InstanceList.Clear();
		foreach (LiveShopItemPriceInfo p in Table(root, "LiveShopItemPriceInfo", v => new LiveShopItemPriceInfo { ItemID = v["ItemID"].asString(), CashPrice = v["CashPrice"].asInt(), GoldPrice = v["GoldPrice"].asInt(), Count = v["Count"].asInt() }))
			LiveShopItemPriceInfo.InstanceList[p.ItemID] = p;
		UserInfo.MapLevelReward.Clear();
		foreach (LevelUpRewardData r in Table(root, "LevelUpRewardData", v => new LevelUpRewardData { level = v["level"].asInt(), title = v["title"].asString(), desc = v["desc"].asString() }))
			UserInfo.MapLevelReward[r.level] = r;

		// Second pass, fish before the map fish that look them up.
		ListFish.ForEach(GameDataLoadSecond.Proc);
		s_listMapFish.ForEach(GameDataLoadSecond.Proc);
		ListMap.ForEach(GameDataLoadSecond.Proc);
		ListAquaFish.ForEach(GameDataLoadSecond.Proc);
		s_listBox.ForEach(GameDataLoadSecond.Proc);
		s_listQuest.ForEach(GameDataLoadSecond.Proc);
		ListAchievement.ForEach(GameDataLoadSecond.Proc);
		List<GachaItemData> items = Table(root, "GachaItemData", v => new GachaItemData(v));
		foreach (GachaData g in s_listGacha)
			g.m_listItem = items.FindAll(i => i.m_strGachaID == g.m_strID);
	}

	static List<T> Table<T>(Json.Value root, string name, Func<Json.Value, T> make)
	{
		List<T> list = new List<T>();
		foreach (JSONObject row in root[name].list)
			list.Add(make(new Json.Value(row)));
		return list;
	}

	public static void SettingQuestData(QuestData data)
	{
		data.m_strCategory = data.m_strCategory.ToLower();
	}

	// ---------------- fish grade: 1 (D) to 7 (SSS), the number of the fish's grade lengths reached

	public static int GetFishGrade(FishingRecord record)
	{
		return record == null ? 0 : GetFishGrade(record.m_strFishID, record.m_fFishLength);
	}

	/// <summary>
	/// 0 for an unknown fish or a length below its first grade length.
	/// </summary>
	public static int GetFishGrade(string strFishId, float fLength)
	{
		FishData d = GetFish(strFishId);
		if (d == null)
			return 0;
		float[] grades = { d.m_fGrade1, d.m_fGrade2, d.m_fGrade3, d.m_fGrade4, d.m_fGrade5, d.m_fGrade6, d.m_fGrade7 };
		int grade = 0;
		while (grade < grades.Length && fLength >= grades[grade])
			grade++;
		return grade;
	}

	// ---------------- attribute texts of the item screens; an unknown id gives an empty string

	public static string GetRodAttr1(string id, int upgrade)
	{
		ItemRodData d = GetItemRod(id);
		return d == null ? string.Empty : GetRodAttr1Val(d, upgrade).ToString();
	}

	public static string GetReelAttr1(string id, int upgrade)
	{
		ItemReelData d = GetItemReel(id);
		return d == null ? string.Empty : GetReelAttr1Val(d, upgrade).ToString();
	}

	/// <summary>
	/// Lure ratios are percentages: 2.5 shows "2.5%".
	/// </summary>
	public static string GetLureAttr1(string id)
	{
		ItemBaitData d = GetItemLure(id);
		return d == null ? string.Empty : string.Format("{0:0.#}%", GetLureAttr1Val(d));
	}

	public static string GetLureAttr2(string id)
	{
		ItemBaitData d = GetItemLure(id);
		return d == null ? string.Empty : string.Format("{0:0.#}%", d.m_fShopDisplayRareRatio);
	}

	/// <summary>
	/// Line tension is a fraction: 0.05 shows "5%".
	/// </summary>
	public static string GetLineAttr1(string id)
	{
		ItemLineData d = GetItemLine(id);
		return d == null ? string.Empty : string.Format("{0:0.###}%", GetLineAttr1Val(d) * 100f);
	}

	public static string GetLineAttr2(string id)
	{
		ItemLineData d = GetItemLine(id);
		return d == null ? string.Empty : LocalizationFish.GetLengthOfLineDistanceInt(GetLineAttr2Val(d));
	}

	/// <summary>
	/// The value of a booster by its type, with its name ("_Booster_" + type) in strName. Rare
	/// boosters count in hundredths of a percent, the others in fractions: both show "+50%".
	/// </summary>
	public static string GetBoosterAttr1(string id, ref string strName)
	{
		ItemEtcData d = GetItemEtc(id);
		if (d == null || d.m_iBoosterType < 1 || d.m_iBoosterType > 7)
			return string.Empty;
		float[] values = { d.m_fExpBooster, d.m_fGoldBooster, d.m_fRareBooster / 10000f, d.m_fDamageBooster, d.m_fSizeBooster, d.m_fStunBooster, d.m_fNamedDamageBooster };
		strName = LocalizationFish.Get("_Booster_" + d.m_iBoosterType);
		return string.Format("+{0:0.#}%", values[d.m_iBoosterType - 1] * 100f);
	}

	/// <summary>
	/// A lure fits the maps whose id starts with its map head id; one without a head fits all.
	/// </summary>
	public static bool IsBaitFitCurMainMap(ItemBaitData lure)
	{
		return string.IsNullOrEmpty(lure.m_strMapHeadID) || MapInfo.currentMap.m_strID.StartsWith(lure.m_strMapHeadID);
	}

	// ---------------- rod and reel options: "KKvalue" entries joined by commas, KK a key of EquipAbilityInfo

	public static List<RodOptionValue> ParsingRodOption(string option)
	{
		List<RodOptionValue> list = new List<RodOptionValue>();
		foreach (string s in MakeArrayString(option ?? string.Empty))
			list.Add(new RodOptionValue { m_strKey = s.Substring(0, 2), m_fValue = float.Parse(s.Substring(2), CultureInfo.InvariantCulture) });
		return list;
	}

	/// <summary>
	/// The option's text "_Option_" + key with its value in whole percent.
	/// </summary>
	public static string LocalizationRodOptionNameValue(RodOptionValue v, bool bColor)
	{
		return LocalizationFish.Get("_Option_" + v.m_strKey, Mathf.RoundToInt(v.m_fValue * 100f));
	}

	/// <summary>
	/// The item's name, with "+n" for an upgrade.
	/// </summary>
	public static string LocalizationRodFullName(string id, int upgrade, string option)
	{
		string name = LocalizationFish.Get(id);
		return upgrade > 0 ? name + " +" + upgrade : name;
	}

	/// <summary>
	/// Adds each option's value to the ability's rod (bRod) or reel fields; gold, exp, size, rare
	/// and stun options are common to both.
	/// </summary>
	public static void ParsingEquipOption(EquipAbilityInfo a, string option, bool bRod)
	{
		foreach (RodOptionValue o in ParsingRodOption(option))
		{
			float v = o.m_fValue;
			switch (o.m_strKey)
			{
			case EquipAbilityInfo.Key_Damage: if (bRod) a.RodOptionDamageAdd += v; else a.ReelOptionDamageAdd += v; break;
			case EquipAbilityInfo.Key_DamageStun: if (bRod) a.RodOptionDamageStun += v; else a.ReelOptionDamageStun += v; break;
			case EquipAbilityInfo.Key_DamageJerking: if (bRod) a.RodOptionDamageJerking += v; else a.ReelOptionDamageJerking += v; break;
			case EquipAbilityInfo.Key_SeaWater: if (bRod) a.RodOptionDamageSeaWater += v; else a.ReelOptionDamageSeaWater += v; break;
			case EquipAbilityInfo.Key_FreshWater: if (bRod) a.RodOptionDamageFreshWater += v; else a.ReelOptionDamageFreshWater += v; break;
			case EquipAbilityInfo.Key_LargeFish: if (bRod) a.RodOptionDamageLargeFish += v; else a.ReelOptionDamageLargeFish += v; break;
			case EquipAbilityInfo.Key_SmallFish: if (bRod) a.RodOptionDamageSmallFish += v; else a.ReelOptionDamageSmallFish += v; break;
			case EquipAbilityInfo.Key_Map1: if (bRod) a.RodOptionDamageMap1 += v; else a.ReelOptionDamageMap1 += v; break;
			case EquipAbilityInfo.Key_Map2: if (bRod) a.RodOptionDamageMap2 += v; else a.ReelOptionDamageMap2 += v; break;
			case EquipAbilityInfo.Key_Map3: if (bRod) a.RodOptionDamageMap3 += v; else a.ReelOptionDamageMap3 += v; break;
			case EquipAbilityInfo.Key_Map4: if (bRod) a.RodOptionDamageMap4 += v; else a.ReelOptionDamageMap4 += v; break;
			case EquipAbilityInfo.Key_Map5: if (bRod) a.RodOptionDamageMap5 += v; else a.ReelOptionDamageMap5 += v; break;
			case EquipAbilityInfo.Key_Gold: a.CommonOptionGold += v; break;
			case EquipAbilityInfo.Key_Exp: a.CommonOptionExp += v; break;
			case EquipAbilityInfo.Key_Big: a.CommonOptionBig += v; break;
			case EquipAbilityInfo.Key_Rare: a.CommonOptionRare += v; break;
			case EquipAbilityInfo.Key_StunGaugeBonus: a.CommonOptionStunGaugeBonus += v; break;
			}
		}
	}
}
