/*
 * Tracks the player's progress through fish books. The books come from a flat list in
 * BaseGameData.ListFishBook, where each entry with index 0 opens a main book and the entries after
 * it are sub books of up to three fish each. Init must run once to create the collections; it then
 * calls SetFishBookDataInfo, which builds one FishBookDataParam per entry from the user's fishing
 * records and rewarded grades, and rolls sub-book counts up into their main book.
 * SetCurrentMapFishInfo caches the best lengths for the current map's fish, and UpdateFishBook,
 * given a fish id and length, uses that cache and the records to mark books complete or make
 * rewards pending again. UpdateRewardComplete clears a pending reward, and the query methods read
 * the shared dictionary.
 */
using System;
using System.Collections.Generic;

public class FishBookInfo
{
    /// <summary>
    /// Positions in BaseGameData.ListFishBook of the main-book entries, in list order;
    /// GetMainFishBookData maps a main-book number through this list.
    /// </summary>
    private List<int> m_listMainBookIdx;
    /// <summary>
    /// One entry per fish book id, for main and sub books alike; keys use the default
    /// case-sensitive comparer, even though most other id matches ignore case.
    /// </summary>
    private Dictionary<string, FishBookDataParam> m_dicFishBookInfo;
    /// <summary>
    /// Filled for the current map by SetCurrentMapFishInfo, where a length of 0 means not caught
    /// yet; CountingCurrMapGotFish also adds book fish that it finds only in the records.
    /// </summary>
    private Dictionary<string, float> m_dicCurrMapGotInfo; // FishId, FishLength
    /// <summary>
    /// Set by UpdateFishBook when a book becomes complete or a complete book gets a better grade;
    /// it stays true until ResetCompleteFlag.
    /// </summary>
    private bool m_bNewComplete = false;
    private static FishBookInfo s_instance = null;

    /// <summary>
    /// Created lazily on first access, but the instance still needs Init before use, because its
    /// collections stay null until then.
    /// </summary>
    public static FishBookInfo Instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new FishBookInfo();
            return s_instance;
        }
    }

    public bool IsNewComplete
    {
        get
        {
            return m_bNewComplete;
        }
    }

    public void ResetCompleteFlag()
    {
        m_bNewComplete = false;
    }

    /// <summary>
    /// Must run before any other member that touches the collections; calling it again replaces
    /// them and rebuilds all book data.
    /// </summary>
    public void Init()
    {
        m_listMainBookIdx = new List<int>();
        m_dicFishBookInfo = new Dictionary<string, FishBookDataParam>();
        m_dicCurrMapGotInfo = new Dictionary<string, float>();

        SetFishBookDataInfo();
    }

    /// <summary>
    /// Set Fish Data
    /// </summary>
    public void SetFishBookDataInfo()
    {
        FishBookDataParam data = null;
        int iIdx = 0;
        int iRewardCnt = 0;
        // Clearing first lets this method rebuild from scratch. The current-map cache is emptied
        // too and is refilled only by SetCurrentMapFishInfo or by the record fallback in
        // CountingCurrMapGotFish.
        m_listMainBookIdx.Clear();
        m_dicFishBookInfo.Clear();
        m_dicCurrMapGotInfo.Clear();

        // Holds the id of the most recent main entry, and sub entries are attached to it, so the
        // list must begin with a main entry for the lookups below to find one.
        string strMainBookId = null;
        foreach (FishBookData obj in BaseGameData.ListFishBook)
        {
            data = new FishBookDataParam();
            data.Init();

            // An index of 0 marks a main book; it gets no counts of its own here, only the sums
            // added by its sub books.
            if (obj.m_iIdx == 0)
            {
                strMainBookId = obj.m_strFishBookID;
                data.m_data = obj;
                data.m_strMainBookID = strMainBookId;
                // m_iCurrIdx is the list position, which IsExistNewComplete uses to find the sub
                // books that follow a main book.
                data.m_iCurrIdx = iIdx;
                data.m_iNextIdx = iIdx + 1;
                m_listMainBookIdx.Add(iIdx);
                m_dicFishBookInfo.Add(obj.m_strFishBookID, data);
            }
            else
            {
                iRewardCnt = 0;

                data.m_data = obj;
                data.m_strMainBookID = strMainBookId;
                data.m_iCurrIdx = iIdx;
                data.m_iNextIdx = iIdx + 1;
                
                // Counts how many of the book's non-empty fish slots have a record, and stores the
                // lowest grade among them, or 1 if none are caught.
                data.m_iGotFishCount = CountingGotFishInBook(obj, out data.m_iGotFishGrade);

                data.m_bBookComplete = false;
                data.m_bRewardComplete = false;

                CountingGotFishInBook(obj, out data.m_iGotFishGrade);
                iRewardCnt = GetFishCountInBook(obj);
                // A sub book is complete when every non-empty slot has a record; e.g. slots A, B
                // and "0" need two caught fish.
                if (data.m_iGotFishCount == iRewardCnt)
                {
                    data.m_bBookComplete = true;

                    foreach (FishingKeyValue keyValue in UserInfo.Data.m_listFishbook)
                    {
                        if (String.Compare(keyValue.m_strID, obj.m_strFishBookID, true) == 0)
                        {
                            // The stored value is the grade already rewarded, and a failed parse
                            // gives 0. The reward is pending while the book's grade is above it: a
                            // got grade of 3 with a stored 2 is pending, while a stored 3 is done.
                            // Without a stored entry the reward stays pending.
                            int.TryParse(keyValue.m_strValue, out data.m_iRewardGrade);
                            if (data.m_iGotFishGrade > data.m_iRewardGrade)
                            {
                                data.m_bRewardComplete = false;
                            }
                            else
                            {
                                data.m_bRewardComplete = true;
                            }

                            break;
                        }
                    }
                }

                // Add throws on a duplicate book id, so ids in ListFishBook must be unique.
                m_dicFishBookInfo.Add(obj.m_strFishBookID, data);

                FishBookDataParam mainBook = m_dicFishBookInfo[strMainBookId];
                // The main book's count is the total of caught fish across its sub books.
                mainBook.m_iGotFishCount += data.m_iGotFishCount;

                // m_iCompleteCnt on the main book counts sub books that are complete but still
                // have a reward to claim; UpdateRewardComplete decrements it.
                if (data.m_bRewardComplete == false && data.m_bBookComplete == true)
                {
                    m_dicFishBookInfo[strMainBookId].m_iCompleteCnt += 1;

                    if (DebugSwitch.FishBookLog)
                    {
                        UnityEngine.Debug.LogWarning("MainFishBook Info. id : " + obj.m_strFishBookID +
                             ", CompleteCnt : " + m_dicFishBookInfo[strMainBookId].m_iCompleteCnt);
                    }
                }
            }

            iIdx++;
        }
        
        return;
    }

    public void SetCurrentMapFishInfo()
    {
        // Rebuilt on every call, so fish from a previous map are dropped.
        m_dicCurrMapGotInfo.Clear();

        string strFishId = null;
        float fFishLength = 0f;
        foreach (MapFishData fish in MapInfo.currentMap.m_fishes)
        {
            fFishLength = 0f;
            strFishId = fish.m_strFishID;

            // Takes the first record whose id matches ignoring case; with no match, the fish is
            // cached with length 0, meaning not caught.
            foreach (FishingRecord record in UserInfo.Data.m_listRecord)
            {
                if (String.Compare(record.m_strFishID, strFishId, true) == 0)
                {
                    fFishLength = record.m_fFishLength;
                    break;
                }
            }

            // A fish listed twice on the map keeps a single entry.
            if (m_dicCurrMapGotInfo.ContainsKey(strFishId) == false)
            {
                m_dicCurrMapGotInfo.Add(strFishId, fFishLength);
            }
            else
            {
                m_dicCurrMapGotInfo[strFishId] = fFishLength;
            }
        }
    }

    /// <summary>
    /// An id of "0", compared ignoring case, marks an empty slot among a book's three fish slots.
    /// </summary>
    private bool CheckValidFishId(string strFishId)
    {
        if (String.Compare(strFishId, "0", true) == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns 0 to 3, the number of non-empty fish slots, which is the catch count a book needs to
    /// be complete.
    /// </summary>
    private int GetFishCountInBook(FishBookData data)
    {
        int iCnt = 0;
        if (CheckValidFishId(data.m_strFishID1))
        {
            iCnt++;
        }
        if (CheckValidFishId(data.m_strFishID2))
        {
            iCnt++;
        }
        if (CheckValidFishId(data.m_strFishID3))
        {
            iCnt++;
        }
        return iCnt;
    }

    /// <summary>
    /// For each valid slot only the first matching record counts, so a fish is counted at most
    /// once.
    /// </summary>
    private int CountingGotFishInBook(FishBookData data, out int iGotFishGrade)
    {
        List<string> listFishId = new List<string>();
        if (CheckValidFishId(data.m_strFishID1))
        {
            listFishId.Add(data.m_strFishID1);
        }
        if (CheckValidFishId(data.m_strFishID2))
        {
            listFishId.Add(data.m_strFishID2);
        }
        if (CheckValidFishId(data.m_strFishID3))
        {
            listFishId.Add(data.m_strFishID3);
        }

        iGotFishGrade = 1;
        List<int> listGrade = new List<int>();
        int iGotCnt = 0;
        int iGrade = 1;
        foreach (string strFishId in listFishId)
        {
            foreach (FishingRecord record in UserInfo.Data.m_listRecord)
            {
                if (String.Compare(strFishId, record.m_strFishID, true) == 0)
                {
                    iGotCnt++;
                    iGrade = GameData.GetFishGrade(record);
                    listGrade.Add(iGrade);
                    break;
                }
            }
        }

        if (listGrade.Count > 0)
        {
            // Sorting ascending and taking the first item gives the lowest grade, e.g. grades 3, 1
            // and 2 give 1; the book's grade is limited by its weakest fish.
            listGrade.Sort();
            iGotFishGrade = listGrade[0];
        }

        return iGotCnt;
    }

    /// <summary>
    /// Gives the same count as CountingGotFishInBook, but reads the current-map cache first and
    /// falls back to the records only for fish missing from it, adding those fish to the cache.
    /// </summary>
    private int CountingCurrMapGotFish(FishBookData data, out int iGotFishGrade)
    {
        int iGotCnt = 0;
        List<string> listFishId = new List<string>();
        if (CheckValidFishId(data.m_strFishID1))
        {
            listFishId.Add(data.m_strFishID1);
        }
        if (CheckValidFishId(data.m_strFishID2))
        {
            listFishId.Add(data.m_strFishID2);
        }
        if (CheckValidFishId(data.m_strFishID3))
        {
            listFishId.Add(data.m_strFishID3);
        }

        iGotFishGrade = 1;
        int iGrade = 1;
        float fFishLength = 0f;
        foreach (string strFishId in listFishId)
        {
            if (m_dicCurrMapGotInfo.ContainsKey(strFishId))
            {
                fFishLength = m_dicCurrMapGotInfo[strFishId];
                // A cached length of 0 counts as not caught, even though the key exists.
                if (fFishLength > 0f)
                {
                    iGotCnt++;
                    iGrade = GameData.GetFishGrade(strFishId, fFishLength);
                    if (iGotFishGrade > iGrade)
                    {
                        iGotFishGrade = iGrade;
                    }
                }
            }
            else
            {
                foreach (FishingRecord record in UserInfo.Data.m_listRecord)
                {
                    if (String.Compare(strFishId, record.m_strFishID, true) == 0)
                    {
                        m_dicCurrMapGotInfo.Add(strFishId, record.m_fFishLength);
                        iGotCnt++;
                        iGrade = GameData.GetFishGrade(record);
                        if (iGotFishGrade > iGrade)
                        {
                            iGotFishGrade = iGrade;
                        }
                        break;
                    }
                }
            }
        }

        return iGotCnt;
    }

    /// <summary>
    /// Returns null for an unknown id rather than throwing.
    /// </summary>
    public FishBookDataParam GetDataParam(string strFishBookId)
    {
        if (m_dicFishBookInfo.ContainsKey(strFishBookId))
        {
            return m_dicFishBookInfo[strFishBookId];
        }
        return null;
    }

    private FishBookData GetFishBookData(int iIdx)
    {
        return BaseGameData.ListFishBook[iIdx];
    }

    public FishBookData GetFishBookData(string strID)
    {
        // Matches ignoring case and returns null when no entry has the id.
        return BaseGameData.ListFishBook.Find(obj => String.Compare(obj.m_strFishBookID, strID, true) == 0);
    }

    /// <summary>
    /// Returns the internal list itself, so callers share it, and the next SetFishBookDataInfo
    /// clears it.
    /// </summary>
    public List<int> GetMainBookIdxList()
    {
        return m_listMainBookIdx;
    }

    public FishBookData GetMainFishBookData(int idx)
    {
        // idx counts main books, not list positions: 0 is the first main book's entry, and an idx
        // past the end gives null.
        if (idx < m_listMainBookIdx.Count)
        {
            return BaseGameData.ListFishBook[m_listMainBookIdx[idx]];
        }
        return null;
    }

    public int GetRewardGrade(string strFishBookId)
    {
        if (m_dicFishBookInfo.ContainsKey(strFishBookId))
        {
            return m_dicFishBookInfo[strFishBookId].m_iRewardGrade;
        }

        if (DebugSwitch.FishBookLog)
        {
            UnityEngine.Debug.LogWarning("GetRewardGrade error! strFishBookId : " + strFishBookId);
        }
        // Unknown ids fall back to grade 1.
        return 1;
    }

    public int GetRewardNextGrade(string strFishBookId)
    {
        int iGrade = GetRewardGrade(strFishBookId);
        // Steps up by one but never to 7: grade 5 gives 6, and grade 6 stays 6.
        if (iGrade + 1 < 7)
        {
            iGrade++;
        }
        return iGrade;
    }

    public void GetRewardItemInfo(string strFishBookId, int iRewardGrade, out string strItemId, out int iItemCnt)
    {
        FishBookData data = BaseGameData.GetFishBook(strFishBookId);
        // Grades 1 to 7 each map to their own reward id and count; any other grade gives a null id
        // and a count of 0.
        switch (iRewardGrade)
        {
            case 1:
                strItemId = data.m_strRewardID_1;
                iItemCnt = data.m_iRewardCount_1;
                break;
            case 2:
                strItemId = data.m_strRewardID_2;
                iItemCnt = data.m_iRewardCount_2;
                break;
            case 3:
                strItemId = data.m_strRewardID_3;
                iItemCnt = data.m_iRewardCount_3;
                break;
            case 4:
                strItemId = data.m_strRewardID_4;
                iItemCnt = data.m_iRewardCount_4;
                break;
            case 5:
                strItemId = data.m_strRewardID_5;
                iItemCnt = data.m_iRewardCount_5;
                break;
            case 6:
                strItemId = data.m_strRewardID_6;
                iItemCnt = data.m_iRewardCount_6;
                break;
            case 7:
                strItemId = data.m_strRewardID_7;
                iItemCnt = data.m_iRewardCount_7;
                break;
            default:
                strItemId = null;
                iItemCnt = 0;
                break;
        }
    }

    public bool IsComplete(string strFishBookID)
    {
        // The indexer throws KeyNotFoundException for an unknown id, unlike GetDataParam.
        return m_dicFishBookInfo[strFishBookID].m_bBookComplete;
    }

    public bool IsRewardComplete(string strFishBookID)
    {
        return m_dicFishBookInfo[strFishBookID].m_bRewardComplete;
    }

    /// <summary>
    /// Stops at the first complete book with an unclaimed better grade or no stored entry, so the
    /// result is only ever 0 or 1.
    /// </summary>
    public int GetNewCompleteCount()
    {
        int iCnt = 0;
        foreach (FishBookDataParam data in m_dicFishBookInfo.Values)
        {
            if (data.m_bBookComplete == true)
            {
                bool bExistBook = false;
                foreach (FishingKeyValue keyValue in UserInfo.Data.m_listFishbook)
                {
                    if (String.Compare(keyValue.m_strID, data.m_data.m_strFishBookID, true) == 0)
                    {
                        bExistBook = true;

                        int iRewardGrade = 0;
                        int.TryParse(keyValue.m_strValue, out iRewardGrade);

                        // A grade above the rewarded one means a new reward tier is open.
                        if (data.m_iGotFishGrade > iRewardGrade)
                        {
                            iCnt++;
                            return iCnt;
                        }
                    }
                }

                // 서버에 없음 = 신규이프도감
                if (bExistBook == false)
                {
                    iCnt++;
                    return iCnt;
                }
            }
        }

        return iCnt;
    }

    public bool IsExistNewComplete(string strMainBookID)
    {
        foreach (KeyValuePair<string, FishBookDataParam> kv in m_dicFishBookInfo)
        {
            // Checks only the six list positions after the main entry, e.g. a main book at
            // position 10 covers 11 to 16; it throws if the main id is unknown.
            if (kv.Value.m_iCurrIdx > m_dicFishBookInfo[strMainBookID].m_iCurrIdx &&
                kv.Value.m_iCurrIdx <= m_dicFishBookInfo[strMainBookID].m_iCurrIdx + 6 && 
                kv.Value.m_bBookComplete == true)
            {
                bool bExistBook = false;
                foreach (FishingKeyValue keyValue in UserInfo.Data.m_listFishbook)
                {
                    if (String.Compare(keyValue.m_strID, kv.Value.m_data.m_strFishBookID, true) == 0)
                    {
                        bExistBook = true;

                        int iRewardGrade = 0;
                        int.TryParse(keyValue.m_strValue, out iRewardGrade);

                        if (kv.Value.m_iGotFishGrade > iRewardGrade)
                        {
                            return true;
                        }
                    }
                }
                
                // 서버에 없음 = 신규이프도감
                if (bExistBook == false)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public void UpdateRewardComplete(string strFishBookID)
    {
        // Throws for an unknown id before any state changes.
        m_dicFishBookInfo[strFishBookID].m_bRewardComplete = true;

        string strMainBookId = FishBookInfo.Instance.GetDataParam(strFishBookID).m_strMainBookID;

        // Removes one pending reward from the main book; at 0 the main book is marked as having
        // nothing to claim, and the count is kept from going negative.
        m_dicFishBookInfo[strMainBookId].m_iCompleteCnt -= 1;
        if (m_dicFishBookInfo[strMainBookId].m_iCompleteCnt == 0)
        {
            m_dicFishBookInfo[strMainBookId].m_bRewardComplete = true;
        }
        if (m_dicFishBookInfo[strMainBookId].m_iCompleteCnt < 0)
        {
            m_dicFishBookInfo[strMainBookId].m_iCompleteCnt = 0;
        }
    }

    public void UpdateFishBook(string strTargetFishId, float fTargetFishLength)
    {
        // Catches outside the default play mode leave book progress unchanged.
        if (InGameInfo.IsDefaultMode == false)
        {
            if (DebugSwitch.FishBookLog)
            {
                UnityEngine.Debug.Log("Ignore UpdateFishBook InGameMode : " + InGameInfo.ePlayMode);
            }
            return;
        }

        // Only fish already cached for this map are updated, and only to a longer length, so the
        // cache holds the best length; e.g. a cached 0 and a length of 25.5 store 25.5.
        if (m_dicCurrMapGotInfo.ContainsKey(strTargetFishId) == true &&
            m_dicCurrMapGotInfo[strTargetFishId] < fTargetFishLength)
        {
            m_dicCurrMapGotInfo[strTargetFishId] = fTargetFishLength;
        }

        FishBookDataParam data = null;
        string strMainBookId = null;
        foreach (FishBookData obj in BaseGameData.ListFishBook)
        {
            // Idx가 0인건 대분류
            int iOldGotCnt = 0;
            int iGotCnt = 0;
            int iGotDifCnt = 0;
            // Main entries only set the current main book id for the sub entries that follow.
            if (obj.m_iIdx == 0)
            {
                strMainBookId = obj.m_strFishBookID;
                data = m_dicFishBookInfo[strMainBookId];
                iOldGotCnt = data.m_iGotFishCount;
                continue;
            }
            
            data = m_dicFishBookInfo[obj.m_strFishBookID];
            if (data.m_bBookComplete == true)
            {
                // Fish ids are matched case-sensitively here, unlike the case-insensitive matches
                // elsewhere.
                if (String.Compare(data.m_data.m_strFishID1, strTargetFishId) == 0 ||
                    String.Compare(data.m_data.m_strFishID2, strTargetFishId) == 0 ||
                    String.Compare(data.m_data.m_strFishID3, strTargetFishId) == 0)
                {
                    int iOldGrade = data.m_iGotFishGrade;
                    int iNewGrade = 1;
                    // The grade is recomputed from all records, so it reflects the new fish only
                    // if the records already hold it.
                    CountingGotFishInBook(obj, out iNewGrade);
                    // A better grade on an already complete book makes its reward pending again
                    // and raises the main book's pending count unless it was already pending.
                    if (iOldGrade < iNewGrade)
                    {
                        m_bNewComplete = true;
                        if (data.m_bRewardComplete == true)
                        {
                            m_dicFishBookInfo[strMainBookId].m_iCompleteCnt += 1;
                        }
                        data.m_bRewardComplete = false;
                    }

                    data.m_iGotFishGrade = iNewGrade;
                }
            }
            else if (String.Compare(data.m_data.m_strFishID1, strTargetFishId) == 0 ||
                     String.Compare(data.m_data.m_strFishID2, strTargetFishId) == 0 ||
                     String.Compare(data.m_data.m_strFishID3, strTargetFishId) == 0)
            {
                iGotCnt = data.m_iGotFishCount;
                // Recounts from the current-map cache and the records, writing the grade straight
                // into the book's data.
                iGotDifCnt = CountingCurrMapGotFish(obj, out data.m_iGotFishGrade);
                data.m_iGotFishCount = iGotDifCnt;

                // Only a rise in the catch count counts as progress; a lower recount still
                // replaces the stored count above.
                if (iGotCnt != iGotDifCnt && iGotCnt < iGotDifCnt)
                {
                    int iFishCnt = GetFishCountInBook(obj);
                    // Completes the book when all non-empty slots are caught, e.g. 2 of 2, and
                    // adds one pending reward to the main book.
                    if (data.m_iGotFishCount == iFishCnt)
                    {
                        data.m_bBookComplete = true;
                        m_bNewComplete = true;
                        m_dicFishBookInfo[strMainBookId].m_iCompleteCnt += 1;
                    }

                    // iOldGotCnt is declared inside the loop, so it is 0 here, and the main book
                    // grows by exactly the new catches, e.g. going from 1 to 2 adds 1.
                    iOldGotCnt += iGotDifCnt - iGotCnt;
                    FishBookDataParam mainBook = m_dicFishBookInfo[strMainBookId];
                    mainBook.m_iGotFishCount += iOldGotCnt;
                }
            }
        }
    }
}
