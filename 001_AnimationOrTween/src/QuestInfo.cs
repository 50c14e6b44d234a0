/*
 * Keeps the player's main and daily quest state in a lazily created singleton. Load joins saved
 * progress from UserInfo with quest data from BaseGameData, indexes main quests by ID and by map
 * with each map list sorted by quest ID, and draws or restores up to three dailies through
 * SetDailyQuest. It then re-queues dailies that are finished but unclaimed and prunes duplicate
 * and unknown saved params. GetQuestList_Running builds the current set from unfinished dailies
 * plus the first unfinished main quest of each map, and the CheckQuest_ and CheckRunningQuest_
 * queries scan that set. Load must run before anything that reads the static completion queue,
 * because Load creates it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class QuestInfo : QuestAndAchievementCommon
{
    /// <summary>
    /// When set, the next SetDailyQuest call draws new dailies whatever the date; SetDailyQuest
    /// clears it again, so each request causes one redraw.
    /// </summary>
    public static bool RefreshDaily;
    public static bool NPCTaking;

    public const string PerformTarget_OWN = "own";
    public const string PerformTarget_None = "none";

    /// <summary>
    /// Saved param value that marks a quest as finished. GetQuestRunning_MapId and
    /// GetQuestList_Running treat a quest as done only when IsComplete is true and its param equals
    /// this value.
    /// </summary>
    public const string CompleteParam = "c";

    private Dictionary<string, string> _dicQuestChain;
    /// <summary>
    /// Queue of completed quests waiting to be handled. It is static and created anew by each Load,
    /// CompleteOnce appends to it, and RemoveComplete_First drops its front.
    /// </summary>
    private static List<QuestDataAndParam> _listComplete;
    /// <summary>
    /// Set as a side effect of GetQuestRunning_MapId to the last finished quest it passed before a
    /// running one.
    /// </summary>
    private QuestDataAndParam _prevMainQuest;


    public static List<string> ListForInGameLanding = new List<string>();
    public static List<string> ListForInGameReady = new List<string>();
    public static List<string> ListForOther = new List<string>();

    /// <summary>
    /// Per-play counters that Reset_ValueOfQuestCount zeroes together; there are five combo slots.
    /// </summary>
    public static int[] m_arrComboSuccess = new int[5];
    public static int UseDraggingCount;
    public static int UseStunCount;

    private static QuestInfo _instance = new QuestInfo();

    /// <summary>
    /// Main quests per map ID, in quest ID order after Load. The map rows show a quest's position
    /// here as progress.
    /// </summary>
    public Dictionary<string, List<QuestDataAndParam>> DicMapQuest = new Dictionary<string, List<QuestDataAndParam>>();


    /// <summary>
    /// Current dailies keyed by quest ID. Every SetDailyQuest call rebuilds them, either by drawing
    /// or from saved params.
    /// </summary>
    private Dictionary<string, QuestDataAndParam> _dicCurrDailyQuest = new Dictionary<string, QuestDataAndParam>();


    /// <summary>
    /// Created on the first Load and reused afterwards. It orders a map's quests by
    /// string.CompareTo of their IDs, so order within a map follows the IDs, not the save order.
    /// </summary>
    private static Comparison<QuestDataAndParam> _comParisonOfMapQuest;
    private Dictionary<string, QuestDataAndParam> _dicQuest = new Dictionary<string, QuestDataAndParam>();

    public static QuestInfo Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new QuestInfo();
            }
            return _instance;
        }
    }


    public void Load()
    {
        // A new list on every Load, so completions queued before a reload are dropped; the daily
        // pass below re-queues those still waiting for a claim.
        _listComplete = new List<QuestDataAndParam>();

        var questParams = UserInfo.ListQuestParam;
        QuestDataAndParam data = null;

        // Cleared so that repeated Load calls do not stack entries, since AddMainQuest appends to
        // the map lists.
        _dicQuest.Clear();
        DicMapQuest.Clear();

        // 把UserInfo里的任务进度和任务数据结合
        if (questParams.Count > 0)
        {
            foreach (var qparam in questParams)
            {
                data = new QuestDataAndParam(qparam);

                data.Type = QuestType.Main;
                AddMainQuest(data);
            }
        }
        else
        {
            // With no saved progress, one empty param is seeded per main quest and added to
            // UserInfo, so later progress has a record to write into.
            FishingQuestParam qParam = null;
            foreach (var md in BaseGameData.GetMainQuestList())
            {
                qParam = new FishingQuestParam();

                qParam.m_strQuestID = md.m_strID;
                qParam.m_strParam = string.Empty;

                UserInfo.ListQuestParam.Add(qParam);

                data = new QuestDataAndParam(qParam);
                data.Type = QuestType.Main;
                AddMainQuest(data);
            }
        }

        // Lists are sorted only after every quest has been added. The m_iQuestIdxInMap set by
        // AddMainQuest is therefore the add position, not the sorted one; GetQuestRunning_MapId
        // reassigns it for the running quest.
        foreach (var list in DicMapQuest.Values)
        {
            if (_comParisonOfMapQuest == null)
            {
                _comParisonOfMapQuest = delegate(QuestDataAndParam p1, QuestDataAndParam p2) { return p1.m_data.m_strID.CompareTo(p2.m_data.m_strID); };
            }
            list.Sort(_comParisonOfMapQuest);
        }

        // 从userinfo加载每日任务的进度
        // 每个人只有3个每日任务
        SetDailyQuest();
        // Dailies saved as complete and not yet claimed wait again for their row's claim.
        foreach (var m in _dicCurrDailyQuest.Values)
        {
            m.Type = QuestType.Daily;
            if (m.m_param.m_strParam == CompleteParam && !UserInfo.IsDailyClaimed(m.m_param))
                CompleteOnce(m);
        }

        //生成任务类型
        MakeJudgeType();

		// 防呆：检查有没有重复"记录"的任务
		for (int i = 0; i < UserInfo.ListQuestParam.Count; ++i)
		{
			var prev = UserInfo.ListQuestParam[i];
			// j moves only on a mismatch. A removal shortens the list, so the loop reads position
			// j again instead of stepping past the entry that shifted into it.
			for (int j = i + 1; j < UserInfo.ListQuestParam.Count; ) // next j
			{
				var next = UserInfo.ListQuestParam[j];
				if (prev.m_strQuestID != next.m_strQuestID)
					++j;
				else
				{
					if (DebugSwitch.QuestLog)
						Debug.LogWarning("UserInfo.Load: duplicate quest_id=" + next.m_strQuestID);
					UserInfo.ListQuestParam.Remove(next);
				}
			}
		}

		// 防呆：检查有没有不存在的任务
		for (int i = 0; i < UserInfo.ListQuestParam.Count; )
		{
			var item = UserInfo.ListQuestParam[i];
			if (BaseGameData.IsQuest(item.m_strQuestID))
				++i;
			else
				UserInfo.ListQuestParam.Remove(item);
		}
		// Same cleanup for saved daily params. SetDailyQuest, which runs before this, has
		// already left them out of _dicCurrDailyQuest.
		for (int i = 0; i < UserInfo.Data.m_listQuestDailyParam.Count; )
		{
			var item = UserInfo.Data.m_listQuestDailyParam[i];
			if (BaseGameData.IsQuest(item.m_strQuestID))
				++i;
			else
			{
				if (DebugSwitch.QuestLog)
					Debug.Log("UserInfo.Load: unknown quest_id=" + item.m_strQuestID);
				UserInfo.Data.m_listQuestDailyParam.Remove(item);
			}
		}
	}

    /// <summary>
    /// Queues a quest unless one with the same ID, compared ignoring case, is already queued, so
    /// repeated completion events add it once. This throws if Load has not yet created the queue.
    /// </summary>
    public void CompleteOnce(QuestDataAndParam qp)
    {
        var list = Instance.GetQuestList_Complete();
        QuestDataAndParam item = null;
        for (int i = 0; i < list.Count; ++i)
        {
            item = list[i];
            if (string.Compare(item.m_data.m_strID, qp.m_data.m_strID, true) == 0)
            {
                return;
            }
        }
        _listComplete.Add(qp);
    }

    public void ClearCompleteList()
    {
        _listComplete.Clear();
    }

    /// <summary>
    /// Quests whose data did not resolve are skipped. The ID index keeps the first entry for an ID,
    /// but the map list appends on every call, so the index is the list length at the time of
    /// adding.
    /// </summary>
    private void AddMainQuest(QuestDataAndParam qp)
    {
        if (qp.m_data != null)
        {
            var qid = qp.m_data.m_strID;
            var mid = qp.m_data.m_strMap;
            if (!_dicQuest.ContainsKey(qid))
                _dicQuest.Add(qid, qp);
            if (!DicMapQuest.ContainsKey(mid))
                DicMapQuest.Add(mid, new List<QuestDataAndParam>());
            qp.m_iQuestIdxInMap = DicMapQuest[mid].Count;
            DicMapQuest[mid].Add(qp);
        }
    }

    /// <summary>
    /// True when any running quest, daily or main, has the category. GetQuestList_Running is
    /// rebuilt on each call and also updates quest fields.
    /// </summary>
    public bool CheckRunningQuest_Category(string strCompareCategory)
    {
        var runningQuest = Instance.GetQuestList_Running();
        bool result = false;

		foreach(var item in runningQuest)
        {
            if(item.m_data.m_strCategory == strCompareCategory)
            {
                result = true;
            }
        }

        return result;
    }

    public bool CheckRunningQuest_MapWithCategory(string strCompareMap, string strCompareCategory)
    {
        var runningQuest = Instance.GetQuestList_Running();
        bool result = false;

		foreach(var rq in runningQuest)
        {
            if(rq.m_data.m_strMap == strCompareMap && rq.m_data.m_strCategory == strCompareCategory)
            {
                result = true;
            }
        }

        return result;
    }

    /// <summary>
    /// True when a running quest has the category and its perform condition equals any entry of the
    /// array; stops at the first such quest.
    /// </summary>
    public bool CheckRunningQuest_Matching(string strCompareCategory, string[] strCompareCondition)
    {
        var runningQuest = Instance.GetQuestList_Running();
        bool result = false;

        foreach (var rq in runningQuest)
        {
            if (rq.m_data.m_strCategory != strCompareCategory)
                continue;
            for (int j = 0; j < strCompareCondition.Length; ++j)
            {
                if (rq.m_data.m_strPerformCondition == strCompareCondition[j])
                {
                    result = true;
                    break;
                }
            }
            if (result)
                return result;
        }

        return result;
    }


    /// <summary>
    /// Returns the stored list itself, so any change a caller makes alters the index. An unknown
    /// map gets a fresh empty list that is not stored.
    /// </summary>
    public List<QuestDataAndParam> GetQuestList_ByMapID(string mapid)
    {
        if (DicMapQuest.ContainsKey(mapid))
        {
            return DicMapQuest[mapid];
        }
        return new List<QuestDataAndParam>();
    }

    /// <summary>
    /// Only main quests are indexed here, so a daily quest ID returns null.
    /// </summary>
    public QuestDataAndParam GetQuest_ByID(string questid)
    {
        if (_dicQuest.ContainsKey(questid))
        {
            return _dicQuest[questid];
        }
        return null;
    }

    public List<QuestDataAndParam> GetQuestList_Complete()
    {
        return _listComplete;
    }

    /// <summary>
    /// Calls SetDailyQuest first, so reading the dailies after the refresh moment has passed draws
    /// and saves new ones. Returns a new list on each call.
    /// </summary>
    public List<QuestDataAndParam> GetQuestList_Daily()
    {
        SetDailyQuest();

        var res = new List<QuestDataAndParam>();
        foreach (var m in _dicCurrDailyQuest.Values)
            res.Add((QuestDataAndParam)m);
        return res;
    }

    /// <summary>
    /// Walks the map's sorted quests and returns the first unfinished one, setting its index to its
    /// position, which equals the number of finished quests before it. Example: [A done, B done, C]
    /// records B as the previous main quest and returns C with index 2. A quest with IsComplete but
    /// a param other than CompleteParam counts as running. Returns null for an unknown map or when
    /// every quest is finished.
    /// </summary>
    public QuestDataAndParam GetQuestRunning_MapId(string mapid)
    {
        List<QuestDataAndParam> list = GetQuestList_ByMapID(mapid);

        QuestDataAndParam qp = null;
        for (int i = 0; i < list.Count; ++i)
        {
            qp = list[i];
            if (qp.IsComplete && qp.m_param.m_strParam.CompareTo(CompleteParam) == 0)
            {
                _prevMainQuest = qp;
            }
            else
            {
                qp.Type = QuestType.Main;
                qp.m_iQuestIdxInMap = i;
                return qp;
            }
        }

        return null;
    }

    /// <summary>
    /// Dailies come first, then at most one main quest per map in BaseGameData.ListMap order. Each
    /// map scan may overwrite _prevMainQuest, so afterwards it holds the finished quest seen last
    /// in the scan.
    /// </summary>
    public List<QuestDataAndParam> GetQuestList_Running()
    {
        var res = new List<QuestDataAndParam>();

        foreach (var m in _dicCurrDailyQuest.Values)
        {
            if (!m.IsComplete || m.m_param.m_strParam.CompareTo(CompleteParam) != 0)
            {
                m.Type = QuestType.Daily;
                res.Add(m);
            }
        }

        QuestDataAndParam t = null;
        for (int i = 0, len = BaseGameData.ListMap.Count; i < len; ++i)
        {
            t = GetQuestRunning_MapId(BaseGameData.ListMap[i].m_strID);
            if (t != null)
                res.Add(t);
        }

        return res;
    }

    public QuestDataAndParam GetQuestMain_Previous()
    {
        return _prevMainQuest;
    }

    /// <summary>
    /// Weighted random pick among the quests of one type level. The total counts every quest's
    /// weight, including those filtered out below, and target falls in 1..total. Eligible quests
    /// (player level within min..max, max above zero, category not collect, no current daily with
    /// the same category and condition) subtract their weight, and the first one that drives target
    /// below zero is returned with an empty param.
    /// </summary>
    private QuestDataAndParam GetQuestDaily_Random(int typeLevel)
    {
        var list = BaseGameData.GetQuestList_Daily(typeLevel);
        int probTotal = 0;
        foreach (var m in list)
            probTotal += m.m_iProbablity;

        bool bValidData = false;
        bool bLobbyIsRunning = false;

        int prob = 0;
        // Example: eligible weights 30 and 70 with a total of 100. Target 1..29 picks the first;
        // target 30 leaves 0 after the first quest, so the second is picked.
        int target = UnityEngine.Random.Range(1, probTotal + 1);
        // Snapshot of the current dailies. SetDailyQuest clears the dictionary before its three
        // draws and adds each result, so later draws avoid the category and condition of earlier
        // ones.
        List<QuestDataAndParam> listRunning = new List<QuestDataAndParam>(_dicCurrDailyQuest.Values);
        var userLevel = BaseGameData.GetLevelByExp(UserInfo.Data.m_iExp);
        var specialLevel = 0;
        if (specialLevel > 0 && userLevel >= specialLevel)
            userLevel = specialLevel - 1;
        // If a pass ends without a pick, target keeps its reduced value and the pass repeats, but
        // only while the last eligible quest visited had a positive weight. No eligible quest, or
        // a zero weight on the last one, ends in null.
        do
        {
            bValidData = false;
            foreach (var m in list)
            {
                if (userLevel < m.m_iMinLevel || m.m_iMaxLevel <= 0 || userLevel > m.m_iMaxLevel || m.m_strCategory == "collect")
                    continue;
                bLobbyIsRunning = false;
                foreach (QuestDataAndParam l in listRunning)
                {
                    if (l.m_data.m_strCategory == m.m_strCategory && l.m_data.m_strPerformCondition == m.m_strPerformCondition)
                    {
                        bLobbyIsRunning = true;
                        break;
                    }
                }
                if (!bLobbyIsRunning)
                {
                    prob = m.m_iProbablity;
                    if (prob > 0)
                        bValidData = true;
                    else
                        bValidData = false;
                    target -= prob;
                    if (target < 0)
                    {
                        return new QuestDataAndParam(new FishingQuestParam { m_strQuestID = m.m_strID, m_strParam = string.Empty });
                    }
                }
            }
        } while (bValidData);
        if (DebugSwitch.QuestLog)
        {
            Debug.Log("bValidData false");
        }
        return null;
    }

    /// <summary>
    /// Time left until the stored next-refresh moment; it turns negative once that moment has
    /// passed.
    /// </summary>
    public TimeSpan GetRemainTime()
    {
        var remainTime = UserInfo.LastDailyQuestDate - DateTime.Now;
        return remainTime;
    }

    /// <summary>
    /// Unlike the running-list filter, this check skips every quest whose IsComplete is true,
    /// whatever its param. The item ID is matched against the perform target ignoring case.
    /// </summary>
    public bool CheckQuest_BuyItem(string strItemID)
    {
        var runningQuest = Instance.GetQuestList_Running();

        foreach (QuestDataAndParam item in runningQuest)
        {
            if (item.IsComplete)
                continue;
            if (item.m_data.m_strCategory == "equipment" && item.m_data.m_strPerformCondition == "buyit"
                && string.Compare(strItemID, item.m_data.m_strPerformTarget, true) == 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Same scan as CheckQuest_BuyItem, with the condition equip.
    /// </summary>
    public bool CheckQuest_EquipItem(string strItemID)
    {
        var runningQuest = Instance.GetQuestList_Running();

        foreach (QuestDataAndParam item in runningQuest)
        {
            if (item.IsComplete)
                continue;
            if (item.m_data.m_strCategory == "equipment" && item.m_data.m_strPerformCondition == "equip"
                && string.Compare(strItemID, item.m_data.m_strPerformTarget, true) == 0)
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// Same scan as CheckQuest_BuyItem, with the condition upgradeit.
    /// </summary>
    public bool CheckQuest_UpgradeItem(string strItemID)
    {
        var runningQuest = Instance.GetQuestList_Running();

        foreach (QuestDataAndParam item in runningQuest)
        {
            if (item.IsComplete)
                continue;
            if (item.m_data.m_strCategory == "equipment" && item.m_data.m_strPerformCondition == "upgradeit"
                && string.Compare(strItemID, item.m_data.m_strPerformTarget, true) == 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Rebuilds the three static category lists. They are cleared first so repeated Load calls do
    /// not grow them. Some categories sit in more than one list, for example pulledoff, anger,
    /// dribble and skills in both in-game lists.
    /// </summary>
    private void MakeJudgeType()
    {
        ListForInGameLanding.Clear();
        ListForInGameReady.Clear();
        ListForOther.Clear();

        ListForInGameLanding.Add("fishing");
        ListForInGameLanding.Add("fishsize");
        ListForInGameLanding.Add("rangein");
        ListForInGameLanding.Add("rangeout");

        ListForInGameLanding.Add("gather");
        ListForInGameLanding.Add("raredown");
        ListForInGameLanding.Add("timeup");
        ListForInGameLanding.Add("timedown");
        ListForInGameLanding.Add("pulledoff");
        ListForInGameLanding.Add("anger");
        ListForInGameLanding.Add("dribble");

        ListForInGameLanding.Add("skills");


        ListForInGameReady.Add("acvarist");
        ListForInGameReady.Add("species");
        ListForInGameReady.Add("equipment");
        ListForInGameReady.Add("pulledoff");
        ListForInGameReady.Add("anger");
        ListForInGameReady.Add("dribble");

        ListForInGameReady.Add("skills");
        ListForInGameReady.Add("box");

        ListForOther.Add("species");
        ListForOther.Add("equipment");
        ListForOther.Add("acvarist");
        ListForOther.Add("box");
    }

    /// <summary>
    /// Drops the oldest queued completion, since CompleteOnce appends at the end; does nothing on
    /// an empty queue.
    /// </summary>
    public void RemoveComplete_First()
    {
        if (_listComplete.Count > 0)
            _listComplete.RemoveAt(0);
    }

    public void Reset_ValueOfQuestCount()
    {
        for (int i = 0; i < m_arrComboSuccess.Length; ++i)
        {
            m_arrComboSuccess[i] = 0;
        }

        UseStunCount = 0;
        UseDraggingCount = 0;
    }

    /// <summary>
    /// Draws new daily quests when none are saved, RefreshDaily is set or the saved next draw time (the midnight
    /// after the last draw) has passed. Otherwise it rebuilds them from the saved params. A duplicate saved ID makes
    /// Dictionary.Add throw.
    /// </summary>
    private void SetDailyQuest()
    {
        bool flag = false;
        string date = UserInfo.Data.m_strDailyQuestDate;
        flag = DateTime.Now > _UnityUtil.SafeDateParse(date);

        // 每日任务需要刷新
        if (UserInfo.Data.m_listQuestDailyParam.Count == 0 || RefreshDaily || flag)
        {
            if (DebugSwitch.QuestLog)
            {
                Debug.Log("捕捉到每日任务需求刷新:------------------------------------");
                Debug.Log("flag:" + flag);
                Debug.Log("UserInfo.Data.m_listQuestDailyParam.Count:" + UserInfo.Data.m_listQuestDailyParam.Count);
                Debug.Log("m_bRefreshDaily:" + RefreshDaily);
                Debug.Log("捕捉完毕------------------------------------");
            }
            _dicCurrDailyQuest.Clear();

            QuestDataAndParam qp = null;
            // Cleared before drawing so that one request causes exactly one redraw.
            RefreshDaily = false;
            // Each draw may return null, so fewer than three dailies can result.
            qp = GetQuestDaily_Random(11);
            if (qp != null)
                _dicCurrDailyQuest.Add(qp.m_param.m_strQuestID, qp);
            qp = GetQuestDaily_Random(12);
            if (qp != null)
                _dicCurrDailyQuest.Add(qp.m_param.m_strQuestID, qp);
            qp = GetQuestDaily_Random(13);
            if (qp != null)
                _dicCurrDailyQuest.Add(qp.m_param.m_strQuestID, qp);

            // The saved daily params are replaced only after all three draws, by the drawn quests' own
            // (empty) params in dictionary enumeration order, so the progress they make is saved. The dailies drawn
            // over no longer wait for a claim, and their claims are cleared.
            _listComplete.RemoveAll(q => UserInfo.Data.m_listQuestDailyParam.Contains(q.m_param));
            UserInfo.Data.m_QuestComplete_Set(new FishingQuestCompleteV2());
            UserInfo.Data.m_listQuestDailyParam.Clear();

            foreach (var m in _dicCurrDailyQuest.Values)
                UserInfo.Data.m_listQuestDailyParam.Add(m.m_param);

            // If the stored refresh moment has passed, it is moved to the coming midnight before
            // the save.
            UpdateQuestDaily_LastDate();
            UserInfo.SaveNow();
            if (DebugSwitch.QuestLog)
            {
                Debug.Log("每日任务信息已存储");
            }
        }
        else
        {
            // Saved params whose quest data no longer resolves are left out here; Load later
            // removes them from the save.
            _dicCurrDailyQuest.Clear();
            foreach (var m in UserInfo.Data.m_listQuestDailyParam)
            {
                var dq = new QuestDataAndParam(m);
                if (dq.m_data != null)
                    _dicCurrDailyQuest.Add(m.m_strQuestID, dq);
            }
        }
    }

    /// <summary>
    /// Acts only once the stored moment has passed. It sets the moment to the start of tomorrow by
    /// adding a day and subtracting the hours, minutes and seconds, which keeps any sub-second part
    /// of now. Example: 15:20:10 today becomes 00:00:00 tomorrow. Returns whether the moment moved.
    /// </summary>
    public bool UpdateQuestDaily_LastDate()
    {
        if (DateTime.Now > UserInfo.LastDailyQuestDate)
        {
            if (DebugSwitch.QuestLog)
            {
                Debug.Log("每日任务可刷新. 可刷新时间:" + UserInfo.LastDailyQuestDate + "../当前时间:" + DateTime.Now);
            }

            var time = DateTime.Now;
            time = time.AddDays(1);
            var span = new TimeSpan(time.Hour, time.Minute, time.Second);
            time = time.Subtract(span);

            UserInfo.LastDailyQuestDate = time;
            UserInfo.Save();
            if (DebugSwitch.QuestLog)
            {
                Debug.Log("今日每日任务已刷新....." + "下次每日任务刷新时间 : " + UserInfo.LastDailyQuestDate);
            }

            return true;
        }

        return false;
    }

	/// <summary>
	/// Refreshes quest markers on the views of the active scene, where the first matching scene
	/// flag wins. It then refreshes the bag as well when the bag is running.
	/// </summary>
	public void UpdateQuestMark()
    {
        if (UISceneManager.IsInAqua)
        {
            if (UI_Aquarium.Instance != null)
                UI_Aquarium.Instance.Init();
            if (View_BarBottom.Instance.gameObject.activeSelf)
                View_BarBottom.Instance.UpdateQuestMark();
        }
        else if (UISceneManager.IsTreasureChest)
        {
            ViewTiny_TreasureChest.Instance.UpdateQuestMark();
            if (View_BarBottom.Instance.gameObject.activeSelf)
                View_BarBottom.Instance.UpdateQuestMark();
        }
        else if (UISceneManager.IsInGame)
        {
            View_BarTop.Instance.UpdateQuestMark();
            View_MenuInGame.Instance.UpdateQuestMark();
            ViewInner_EquipQuest.Instance.UpdateQuestMark();
        }
        else if (UISceneManager.IsInMain)
        {
            View_BarBottom.Instance.UpdateQuestMark();
        }
        else if (UISceneManager.IsInWorldMap)
        {
            View_BarBottom.Instance.UpdateQuestMark();
        }

        if (UI_Bag.Instance != null && UI_Bag.Instance.Running)
        {
            UI_Bag.Instance.UpdateDoingQuestList();
            UI_Bag.Instance.UpdateQuestMarkInShop();
            ViewInner_BagItemInfo.Instance.UpdateUI();
            if (View_BarBottom.Instance.gameObject.activeSelf)
                View_BarBottom.Instance.UpdateQuestMark();
        }    
    }
}
