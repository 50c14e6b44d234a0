using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The player kept on this device: the saved record (Data), play statistics, gifts, tanks and the
/// lesson state. Everything is written as JSON under persistentDataPath through the records' own
/// Write(JSONObject) and read back through their Read(JSONObject).
/// </summary>
public class UserInfo
{
	/// <summary>
	/// Chapters in play order: SetTutNextChapter steps with += 1. LessonInGameReeling names the
	/// reeling lesson too, so the 8 names cover values 0 to 6.
	/// </summary>
	public enum LessonInGame { LessonCasting, LessonReeling, LessonInGameReeling = LessonReeling, LessonEquip, LessonDragging, LessonPowerZone, LessonStun, LessonEnd }

	// Each chapter's steps in play order; the dialog steps forward with ++ until Max. The first
	// step is where PreStart restarts the chapter.
	public enum LessonInGameCasting { Summary, HitPoint, Casting, Complete, Max }
	public enum LessonInGameReeling { Summary, Intro, ReelPressOn, ReelPressOff, Start, Fighting, HighTension, LowTension, Complete, Max }
	public enum LessonInGameEquip { EnterShop, Introduce, Select, Desc, Detail, Buy, Equip, Back, Complete, Max }
	public enum LessonInGameDraggin { Start, PauseFighting, PreSummary, Summary, PostSummary, HighTension, LowTension, Fighting, Jerking, JerkingOK, Reeling, ReelingOK, FreeFighting, Complete, Max }
	public enum LessonInGamePowerZone { Start, PreIntro, Intro, Find, PostFind, Summary, PostSummary, PreExPowerZone1, PreExPowerZone2, ExPowerZone, Fail, Success01, Success02, Max }
	public enum LessonInGameStun { ComboSummary, Summary, InduceCombo, FirstCombo, Combo, ExCombo, Start, PreRealFighting, RealFighting, Use, Reeling, ReelingOK, Complete, Reward, Max }

	public enum BeginnerGuide { WorldMapGuide, GuideEnd }

	/// <summary>Full: no refill running. Update: below the cap, the refill timer runs.</summary>
	public enum EnergyState { Full, Update }

	public const int MaxEnergy = 15;
	public const int EnergySecond = 300;
	public const int DefaultSlot = 20;

	public static readonly UserInfo Instance = new UserInfo();

	public static FishingUserInfo Data;
	public static FishingPlayData PlayData;
	public static UserGiftData GiftData;
	public static AquaData m_AquaData = new AquaData();
	public static FishingResFish LastFishRes;
	public static Dictionary<int, LevelUpRewardData> MapLevelReward = new Dictionary<int, LevelUpRewardData>();
	public static bool m_bBreakLineNoti;
	public static BeginnerGuide eBeginnerGuide;
	public static DateTime FirstTime;
	public static bool bFirstTime;
	public static int LeftEnergySecond;

	public static LessonInGame eCurrLesson_InGame;
	public static LessonInGame ePrevLesson_InGame;
	public static LessonInGameCasting eCurrLesson_InGameCasting;
	public static LessonInGameReeling eCurrLesson_InGameReeling;
	public static LessonInGameEquip eCurrLesson_InGameEquip;
	public static LessonInGameDraggin eCurrLesson_InGameDragging;
	public static LessonInGamePowerZone eCurrLesson_InGamePowerZone;
	public static LessonInGameStun eCurrLesson_InGameStun;

	public List<FishingAchievement> m_listLastAchievement = new List<FishingAchievement>();

	public static bool LessonEnd { get { return eCurrLesson_InGame == LessonInGame.LessonEnd; } }

	public static BCryptList<FishingQuestParam> ListQuestParam { get { return Data.m_listQuestParam; } }

	public static DateTime LastDailyQuestDate
	{
		get { return _UnityUtil.SafeDateParse(Data.m_strDailyQuestDate); }
		set { Data.m_strDailyQuestDate = DateText(value); }
	}

	static string SavePath { get { return MakeSaveDir() + "/UserInfo.txt"; } }

	/// <summary>Dates are saved in the form SafeDateParse reads back.</summary>
	static string DateText(DateTime date)
	{
		return date.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
	}

	public static string MakeSaveDir()
	{
		string strDir = Application.persistentDataPath + "/Save";
		Directory.CreateDirectory(strDir);
		return strDir;
	}

	#region save
	/// <summary>
	/// Reads the saved player; with no save file the player starts new, at the tables' first level
	/// with the default tackle (the negative CommonValue UIDs) equipped and full energy.
	/// </summary>
	public void Load()
	{
		Data = new FishingUserInfo();
		PlayData = new FishingPlayData();
		GiftData = new UserGiftData();
		m_listLastAchievement.Clear();
		if (!File.Exists(SavePath))
		{
			Data.m_iLevel = BaseGameData.GetLevelByExp(0);
			Data.m_iEnergy = MaxEnergy;
			Data.m_iSlotRod = DefaultSlot;
			ItemRodData rod = BaseGameData.GetItemRod(CommonValue.DEFAULT_ROD_ID);
			FishingEquipment e = Data.m_equipment;
			e.m_nRodUID = AddDefault(CommonValue.DEFAULT_ROD_UID, CommonValue.DEFAULT_ROD_ID, rod == null ? 1 : rod.m_iEquipInitCount);
			ItemReelData reel = BaseGameData.GetItemReel(CommonValue.DEFAULT_REEL_ID);
			e.m_nReelUID = AddDefault(CommonValue.DEFAULT_REEL_UID, CommonValue.DEFAULT_REEL_ID, reel == null ? 1 : reel.m_iMaxDuration);
			e.m_nLineUID = AddDefault(CommonValue.DEFAULT_LINE_UID, CommonValue.DEFAULT_LINE_ID, 1);
			e.m_nLureUID = AddDefault(CommonValue.DEFAULT_LURE_UID, CommonValue.DEFAULT_LURE_ID, 1);
			GiftData.InitData();
			FirstTime = DateTime.Now;
			bFirstTime = false;
			return;
		}
		JSONObject json = new JSONObject(File.ReadAllText(SavePath));
		Data.Read(json["User"]);
		PlayData.Read(json["Play"]);
		GiftData.LoadDataFromJson(json);
		AchievementInfo.AchieveLoad(json);
		FirstTime = _UnityUtil.SafeDateParse(json["FirstTime"].str);
		bFirstTime = json["bFirstTime"].b;
	}

	static long AddDefault(long nUID, string strItemID, int nCount)
	{
		Data.m_listItem.Add(new FishingItem { m_nItemUID = nUID, m_strItemID = strItemID, m_iCount = nCount, m_strAttr = string.Empty });
		return nUID;
	}

	public static void Save()
	{
		SaveNow();
	}

	/// <summary>
	/// Does nothing before Load, so an early quit cannot overwrite the save with an empty player.
	/// Recent achievements are written oldest last, as AchievementInfo.AchieveLoad inserts each
	/// one at the front.
	/// </summary>
	public static void SaveNow()
	{
		if (Data == null)
			return;
		JSONObject json = JSONObject.obj, user = JSONObject.obj, play = JSONObject.obj, recent = JSONObject.arr;
		Data.Write(user);
		json.SetField("User", user);
		PlayData.Write(play);
		json.SetField("Play", play);
		GiftData.SaveToJson(ref json);
		List<FishingAchievement> list = Instance.m_listLastAchievement;
		for (int i = list.Count - 1; i >= 0; --i)
		{
			JSONObject obj = JSONObject.obj;
			obj.SetField("ID", AchievementInfo.GetAchievementID(list[i].m_iAchievementID));
			obj.SetField("Val", list[i].m_strDate);
			recent.Add(obj);
		}
		json.SetField("AchieveRecent", recent);
		json.SetField("FirstTime", DateText(FirstTime));
		json.SetField("bFirstTime", bFirstTime);
		File.WriteAllText(SavePath, json.ToString());
		m_AquaData.Save();
	}
	#endregion

	#region items
	public FishingItem GetItem(long nUID)
	{
		return Data.m_listItem.Find(d => d.m_nItemUID == nUID);
	}

	public FishingItem FindItem(string strItemID)
	{
		return Data.m_listItem.Find(d => d.m_strItemID == strItemID);
	}

	public bool IsExists(long nUID)
	{
		return GetItem(nUID) != null;
	}

	/// <summary>
	/// Adds the item as owned and marks it new. An item with no UID, or one already taken, gets
	/// the next free UID, written back into the item so the caller can equip it.
	/// </summary>
	public void AddItem_Enhance(FishingItem item)
	{
		if (item.m_nItemUID == 0 || IsExists(item.m_nItemUID))
		{
			long nMax = 0;
			foreach (FishingItem d in Data.m_listItem)
				nMax = Math.Max(nMax, d.m_nItemUID);
			item.m_nItemUID = nMax + 1;
		}
		Data.m_listItem.Add(item);
		PlayData.m_listNewItem.Add(new FishingKeyValue { m_strID = item.m_nItemUID.ToString(), m_strValue = item.m_strItemID });
	}

	public void DeleteItem(long nUID)
	{
		Data.m_listItem.RemoveAll(d => d.m_nItemUID == nUID);
	}

	public void SetItemCount(long nUID, int nCount)
	{
		FishingItem item = GetItem(nUID);
		if (item != null)
			item.m_iCount = nCount;
	}

	public bool IsNewItem(long nUID)
	{
		string strUID = nUID.ToString();
		return PlayData.m_listNewItem.Exists(d => d.m_strID == strUID);
	}

	/// <summary>
	/// Puts the owned item in the slot of its kind; a booster goes to the first empty booster slot.
	/// -1 is the default rod's UID.
	/// </summary>
	public void Equip(long nUID)
	{
		FishingItem item = GetItem(nUID);
		if (item == null)
			return;
		string id = item.m_strItemID;
		FishingEquipment e = Data.m_equipment;
		if (BaseGameData.IsRod(id)) { e.m_nRodUID = nUID; e.m_strLastRodID = id; }
		else if (BaseGameData.IsReel(id)) { e.m_nReelUID = nUID; e.m_strLastReelID = id; }
		else if (BaseGameData.IsLine(id)) { e.m_nLineUID = nUID; e.m_strLastLineID = id; }
		else if (BaseGameData.IsLure(id)) { e.m_nLureUID = nUID; e.m_strLastLureID = id; }
		else if (e.m_nSodaUID_1 == 0) e.m_nSodaUID_1 = nUID;
		else if (e.m_nSodaUID_2 == 0) e.m_nSodaUID_2 = nUID;
		else if (e.m_nSodaUID_3 == 0) e.m_nSodaUID_3 = nUID;
	}

	/// <summary>Takes the booster out of the slots it is in (the bag's unequip).</summary>
	public void Unequip(long nUID)
	{
		FishingEquipment e = Data.m_equipment;
		if (e.m_nSodaUID_1 == nUID) e.m_nSodaUID_1 = 0;
		if (e.m_nSodaUID_2 == nUID) e.m_nSodaUID_2 = 0;
		if (e.m_nSodaUID_3 == nUID) e.m_nSodaUID_3 = 0;
	}

	public bool IsEquip(long nUID)
	{
		FishingEquipment e = Data.m_equipment;
		return nUID == e.m_nRodUID || nUID == e.m_nReelUID || nUID == e.m_nLineUID || nUID == e.m_nLureUID
			|| nUID == e.m_nSodaUID_1 || nUID == e.m_nSodaUID_2 || nUID == e.m_nSodaUID_3;
	}
	#endregion

	#region records, marks, events
	/// <summary>Keeps one record per fish: the longest, with its date.</summary>
	public void AppendFish(FishingRecord record)
	{
		FishingRecord best = GetMyBestRecord(record.m_strFishID);
		if (best == null)
			Data.m_listRecord.Add(record);
		else if (best.m_fFishLength < record.m_fFishLength)
			best.Set(record);
	}

	public static FishingRecord GetMyBestRecord(string strFishID)
	{
		return Data.m_listRecord.Find(d => d.m_strFishID == strFishID);
	}

	public float GetMyBestFish(string strFishID)
	{
		FishingRecord record = GetMyBestRecord(strFishID);
		return record == null ? 0f : record.m_fFishLength;
	}

	/// <summary>The fish book's reward was taken at this grade or higher.</summary>
	public bool IsFishbookComplete(string strFishBookID, int iRewardGrade)
	{
		int iGrade;
		FishingKeyValue book = Data.m_listFishbook.Find(d => string.Compare(d.m_strID, strFishBookID, true) == 0);
		return book != null && int.TryParse(book.m_strValue, out iGrade) && iGrade >= iRewardGrade;
	}

	public static FishingKeyValue GetFirstEnter(string strID)
	{
		return Data.m_listFirstEnter.Find(d => string.Compare(d.m_strID, strID, true) == 0);
	}

	public void AppendFirstEnter(string strID)
	{
		if (GetFirstEnter(strID) == null)
			Data.m_listFirstEnter.Add(new FishingKeyValue { m_strID = strID, m_strValue = "1" });
		Save();
	}

	public void RemoveFirstEnter(string strID)
	{
		Data.m_listFirstEnter.RemoveAll(d => string.Compare(d.m_strID, strID, true) == 0);
	}

	/// <summary>A map the player's level opens and that was never entered.</summary>
	public bool IsNewMap(string strMapID)
	{
		MapData map = BaseGameData.GetMap(strMapID);
		return map != null && Data.m_iLevel >= map.m_iRequiresLevel && GetFirstEnter(strMapID) == null;
	}

	public void AppendEvent(string strID, string strValue)
	{
		FishingKeyValue data = Data.m_listEventComplete.Find(d => d.m_strID == strID);
		if (data == null)
			Data.m_listEventComplete.Add(new FishingKeyValue { m_strID = strID, m_strValue = strValue });
		else
			data.m_strValue = strValue;
	}

	static string RequestCodeID(int nRow, int nCol)
	{
		return "ReqCode_" + nRow + "_" + nCol;
	}

	/// <summary>True when the invitation code at this row and column was already used.</summary>
	public bool GetRequestCode(int nRow, int nCol)
	{
		return Data.m_listEventComplete.Exists(d => d.m_strID == RequestCodeID(nRow, nCol));
	}

	public void EnableRequestCode(int nRow, int nCol)
	{
		AppendEvent(RequestCodeID(nRow, nCol), "1");
		Save();
	}

	public string GetIDFA()
	{
		return SystemInfo.deviceUniqueIdentifier;
	}

	public static float GetPayPrice(PayType eType)
	{
		return Singleton<MsgManager>.Instance.GetPayCost(eType).m_fConsumerPrices;
	}
	#endregion

	#region energy
	/// <summary>
	/// Adds one energy for every EnergySecond since the last refill, up to MaxEnergy, and sets
	/// LeftEnergySecond to the time to the next one. At the cap the refill clock follows now.
	/// </summary>
	public EnergyState RefreshEnergy()
	{
		DateTime now = DateTime.Now;
		DateTime last = _UnityUtil.SafeDateParse(Data.m_dateLastTime);
		if (Data.m_iEnergy >= MaxEnergy || last > now)
			last = now;
		int nAdd = (int)((now - last).TotalSeconds / EnergySecond);
		if (nAdd > 0)
		{
			Data.m_iEnergy = Math.Min(MaxEnergy, Data.m_iEnergy + nAdd);
			last = last.AddSeconds(nAdd * EnergySecond);
		}
		Data.m_dateLastTime = DateText(last);
		if (Data.m_iEnergy >= MaxEnergy)
		{
			LeftEnergySecond = 0;
			return EnergyState.Full;
		}
		LeftEnergySecond = EnergySecond - (int)(now - last).TotalSeconds;
		return EnergyState.Update;
	}
	#endregion

	#region lesson
	/// <summary>
	/// A finished chapter is kept as a first-enter mark under its name; the current chapter is the
	/// one after the last finished.
	/// </summary>
	public LessonInGame GetLessonInGame()
	{
		LessonInGame eLesson = LessonInGame.LessonCasting;
		for (LessonInGame e = LessonInGame.LessonCasting; e <= LessonInGame.LessonEnd; ++e)
		{
			if (GetFirstEnter(e.ToString()) != null)
				eLesson = e == LessonInGame.LessonEnd ? e : e + 1;
		}
		return eLesson;
	}

	public bool IsInGameLessonFirst(LessonInGame eLesson)
	{
		return GetFirstEnter(eLesson.ToString()) == null;
	}

	public void SaveLessonInGame(LessonInGame eLesson)
	{
		AppendFirstEnter(eLesson.ToString());
	}
	#endregion

	#region quests
	static void UpdateQuest(Predicate<QuestDataAndParam> match, int nAdd)
	{
		foreach (QuestDataAndParam q in QuestInfo.Instance.GetQuestList_Running())
		{
			if (nAdd > 0 && q.m_data != null && !q.IsComplete && match(q))
				q.m_param.m_strParam = (q.Progress + nAdd).ToString();
		}
		CompleteQuests();
	}

	/// <summary>Running quests whose condition is met are marked done and handed to QuestInfo.</summary>
	static void CompleteQuests()
	{
		foreach (QuestDataAndParam q in QuestInfo.Instance.GetQuestList_Running())
		{
			if (q.IsComplete && q.m_param.m_strParam != QuestInfo.CompleteParam)
			{
				q.m_param.m_strParam = QuestInfo.CompleteParam;
				QuestInfo.Instance.CompleteOnce(q);
			}
		}
	}

	/// <summary>
	/// Whether a daily quest's reward was taken: the player's record of completed dailies (m_QuestComplete) keeps the
	/// date of each claim in the slot of the quest's place among the saved dailies. A new draw of the dailies clears it.
	/// </summary>
	public static bool IsDailyClaimed(FishingQuestParam param)
	{
		FishingQuestCompleteV2 c = Data.m_QuestComplete;
		int i = Data.m_listQuestDailyParam.IndexOf(param);
		return !string.IsNullOrEmpty(i == 0 ? c.m_strDailyDate1 : i == 1 ? c.m_strDailyDate2 : i == 2 ? c.m_strDailyDate3 : null);
	}

	/// <summary>Keeps the claim of a daily quest's reward; a quest not among the dailies keeps none.</summary>
	public static void ClaimDaily(FishingQuestParam param)
	{
		FishingQuestCompleteV2 c = Data.m_QuestComplete;
		int i = Data.m_listQuestDailyParam.IndexOf(param);
		if (i == 0) c.m_strDailyDate1 = _UnityUtil.GetDate8Now();
		else if (i == 1) c.m_strDailyDate2 = _UnityUtil.GetDate8Now();
		else if (i == 2) c.m_strDailyDate3 = _UnityUtil.GetDate8Now();
	}

	/// <summary>Each main quest completed is paid here, once; a daily one waits for its row's claim.</summary>
	public static void CheckQuestCompleteAndShow()
	{
		CompleteQuests();
		foreach (QuestDataAndParam q in QuestInfo.Instance.GetQuestList_Complete().FindAll(q => q.Type == QuestType.Main))
			PhantomOfService.Instance.QuestReward(q.m_data.m_strID);
		QuestInfo.Instance.UpdateQuestMark();
	}

	static bool IsQuest(QuestDataAndParam q, string strCategory, string strTarget)
	{
		return q.m_data.m_strCategory == strCategory && (q.CheckTargetAll() || q.CheckPerformTarget(strTarget));
	}

	public static void UpdateQuest_CatchAny()
	{
		string strFishID = _TargetFishInfo.currentFish.m_strID;
		UpdateQuest(q => IsQuest(q, QuestAndAchievementCommon.QuestType_Fish, strFishID), 1);
	}

	public static void UpdateQuest_AquaPushFish(string strFishID)
	{
		UpdateQuest(q => IsQuest(q, QuestAndAchievementCommon.QuestType_Acvarist, strFishID) && q.m_data.m_strPerformCondition == QuestAndAchievementCommon.QuestCondition_Add, 1);
	}

	/// <summary>An action on an item counts for the equipment quests of the condition it meets (buyit, upgradeit, equip).</summary>
	public static void UpdateQuest_Item(string strItemID, string strCondition)
	{
		UpdateQuest(q => IsQuest(q, QuestAndAchievementCommon.QuestType_Equipment, strItemID) && q.m_data.m_strPerformCondition == strCondition, 1);
	}

	/// <summary>Skill quests count the stuns and drags used in the fight just ended.</summary>
	public static void UpdateQuest_SkillUse()
	{
		UpdateQuest(q => q.m_data.m_strCategory == QuestAndAchievementCommon.QuestType_Skills && q.m_data.m_strPerformCondition != "notuse", QuestInfo.UseStunCount + QuestInfo.UseDraggingCount);
	}

	public static void UpdateQuest_SkillNotUse()
	{
		UpdateQuest(q => q.m_data.m_strCategory == QuestAndAchievementCommon.QuestType_Skills && q.m_data.m_strPerformCondition == "notuse", QuestInfo.UseStunCount + QuestInfo.UseDraggingCount == 0 ? 1 : 0);
	}

	/// <summary>Box quests name the chest by its key: jewel the king, gold the silver, key the copper.</summary>
	public static bool CheckQuest_TreasureChest(QuestDataAndParam quest, string strKeyID)
	{
		string c = quest.m_data.m_strPerformCondition;
		return quest.m_data.m_strCategory == QuestAndAchievementCommon.QuestType_Box
			&& (c == QuestAndAchievementCommon.QuestCondition_BoxCashKey && strKeyID == CommonValue.Key_King_ID
			|| c == QuestAndAchievementCommon.QuestCondition_BoxGoldKey && strKeyID == CommonValue.Key_Silver_ID
			|| c == QuestAndAchievementCommon.QuestCondition_BoxlKey && strKeyID == CommonValue.Key_Copper_ID);
	}

	public static void UpdateQuest_TreasureChest(string strKeyID)
	{
		UpdateQuest(q => CheckQuest_TreasureChest(q, strKeyID), 1);
	}
	#endregion

	/// <summary>
	/// The player's tanks, kept in their own file. Derives from the tables to walk the aquarium
	/// rows: a kind's rows share BaseID, the first of them (ID == BaseID) is its default tank and
	/// each later row is the next size.
	/// </summary>
	public class AquaData : BaseGameData
	{
		public BCryptList<FishingAquarium> m_listAquarium = new BCryptList<FishingAquarium>();

		static string FilePath { get { return MakeSaveDir() + "/Aquarium.txt"; } }

		public void LoadLocalDevice()
		{
			m_listAquarium.Clear();
			if (!File.Exists(FilePath))
				return;
			foreach (JSONObject json in new JSONObject(File.ReadAllText(FilePath)).list)
			{
				FishingAquarium aqua = new FishingAquarium();
				aqua.Read(json);
				m_listAquarium.Add(aqua);
			}
		}

		public void Save()
		{
			JSONObject arr = JSONObject.arr;
			foreach (FishingAquarium aqua in m_listAquarium)
			{
				JSONObject json = JSONObject.obj;
				aqua.Write(json);
				arr.Add(json);
			}
			File.WriteAllText(FilePath, arr.ToString());
		}

		public FishingAquarium GetAqua(string strAquaID)
		{
			return m_listAquarium.Find(d => d.m_strAquariumID == strAquaID);
		}

		/// <summary>The tank's fish; an empty list for a tank the player does not have.</summary>
		public BCryptList<FishingAquaFish> GetAquaData(string strAquaID)
		{
			FishingAquarium aqua = GetAqua(strAquaID);
			return aqua == null ? new BCryptList<FishingAquaFish>() : aqua.m_listAquaFish;
		}

		public string GetAquaName(string strAquaID)
		{
			FishingAquarium aqua = GetAqua(strAquaID);
			return aqua == null || string.IsNullOrEmpty(aqua.m_strAquariumName) ? strAquaID : aqua.m_strAquariumName;
		}

		public string GetNextAquariumID(string strAquaID)
		{
			int i = s_listAquarium.FindIndex(d => d.m_strID == strAquaID);
			int j = i < 0 ? -1 : s_listAquarium.FindIndex(i + 1, d => d.m_strBaseID == s_listAquarium[i].m_strBaseID);
			return j < 0 ? null : s_listAquarium[j].m_strID;
		}

		public List<string> GetDefAquaIDList()
		{
			return s_listAquarium.FindAll(d => d.m_strID == d.m_strBaseID).ConvertAll(d => d.m_strID);
		}

		FishingAquaFish FishAt(string strAquaID, int nIndex)
		{
			BCryptList<FishingAquaFish> list = GetAquaData(strAquaID);
			return nIndex >= 0 && nIndex < list.Count ? list[nIndex] : null;
		}

		/// <summary>Minutes since the fish went into the tank, and how far it has grown over all its
		/// growth steps (m_iGrowMax, each m_iTotalGrowTime minutes long), 0 to 100.</summary>
		static int GetGrowth(FishingAquaFish fish, out int nPro)
		{
			int nMinute = (int)(DateTime.Now - _UnityUtil.SafeDateParse(fish.m_strFishMoveDate)).TotalMinutes;
			int nTotalTime = fish.m_iTotalGrowTime * fish.m_iGrowMax;
			nPro = nTotalTime <= 0 ? 100 : Mathf.Clamp(nMinute * 100 / nTotalTime, 0, 100);
			return nMinute;
		}

		/// <summary>
		/// A fish fully grown is worth its catch gold plus the growth gold of each of its steps, or its
		/// table's growth cash when it grows for cash (m_bBoosterGold false).
		/// </summary>
		public bool GetTotalMoney(string strAquaID, int nIndex, out bool bCash, out int nTotalMoney)
		{
			FishingAquaFish fish = FishAt(strAquaID, nIndex);
			bCash = fish != null && !fish.m_bBoosterGold;
			nTotalMoney = 0;
			if (fish == null)
				return false;
			FishData data = BaseGameData.GetFish(fish.m_strFishID);
			nTotalMoney = !bCash ? fish.m_iFishGold + fish.m_iTotalGrowGold * fish.m_iGrowMax : data == null ? 0 : data.m_iGrowthCompleteCash;
			return true;
		}

		/// <summary>Worth now: cash grows from 0, gold from the catch gold, in step with the growth.</summary>
		public bool GetCurMoney(string strAquaID, int nIndex, out bool bCash, out int nCurMoney, out int nPro)
		{
			int nTotal;
			nCurMoney = nPro = 0;
			if (!GetTotalMoney(strAquaID, nIndex, out bCash, out nTotal))
				return false;
			FishingAquaFish fish = FishAt(strAquaID, nIndex);
			GetGrowth(fish, out nPro);
			nCurMoney = bCash ? nTotal * nPro / 100 : fish.m_iFishGold + (nTotal - fish.m_iFishGold) * nPro / 100;
			return true;
		}

		/// <summary>Minutes left and in all; -1 left for a slot with no fish.</summary>
		public void GetCurTimeLeft(string strAquaID, int nIndex, out int nLeftTime, out int nTotalTime)
		{
			FishingAquaFish fish = FishAt(strAquaID, nIndex);
			int nPro;
			nTotalTime = fish == null ? 0 : fish.m_iTotalGrowTime * fish.m_iGrowMax;
			nLeftTime = fish == null ? -1 : Math.Max(0, nTotalTime - GetGrowth(fish, out nPro));
		}
	}
}
