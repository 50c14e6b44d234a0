/*
 * Tracks player achievements. AddAchievementFromLocal sorts the definitions from BaseGameData into
 * static per-category dictionaries. The Update methods, called at game events, raise counters in
 * UserInfo.PlayData, compare them with each entry's target parameter, and on a match show a popup
 * through SendAchieveMsg and push the ID onto a short recent list, newest first. AchieveLoad and
 * AchievLoadLocalDevice fill that same list from saved JSON. GetAchievementCount maps any
 * definition to its current counter value, and GetNewAchieveCount uses that to count cleared
 * achievements not yet in the completed list. The Update methods only scan the dictionaries, so
 * they find nothing until AddAchievementFromLocal has run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pairs one achievement definition with a progress value. SafeAddDictionary overwrites only the
/// progress when the same key is added again.
/// </summary>
public class AchievementDataAndParam
{
	/// <summary>
	/// Definition whose target, condition, target parameter and IDs drive every check in
	/// AchievementInfo.
	/// </summary>
	public AchievementData m_data;
	public float		   m_fProgress;

	public AchievementDataAndParam(AchievementData data, float progress)
	{
		m_data		= data;
		m_fProgress = progress;
	}

	/// <summary>
	/// Returns true when the target text is "own" or "none", compared case-insensitively, so "OWN"
	/// also passes. Any other text gives false, and so does a null target, because string.Compare
	/// orders null before any string.
	/// </summary>
	public bool CheckTargetAll()
	{
		string strTarget = m_data.m_strTarget;

		// フィッシュタンク
		if (0 != string.Compare(strTarget, "own", true) &&
			0 != string.Compare(strTarget, "none", true))
		{
			return false;
		}
		return true;
	}

	// ------------------------------------------------------------
	// 実績定義データのエラーチェック
	// ------------------------------------------------------------
	void CheckValidData()
	{
	}

	/// <summary>
	/// Prefixes the message with the definition's ID and logs it as an error, but only while
	/// DebugSwitch.bOn is set.
	/// </summary>
	void PrintDataError(string strMsg)
	{
		if (DebugSwitch.bOn)
		{
			UnityEngine.Debug.LogError("Achievement ID : " + m_data.m_strID + " - " + strMsg);
		}
	}
}

// ------------------------------------------------------------
// 実績の情報
// ------------------------------------------------------------
public class AchievementInfo : QuestAndAchievementCommon
{ 
    /// <summary>
    /// ID suffixes. The code here only uses PostFix02: it is appended to an ID to build both the
    /// localization key and the text passed to AddResentlyAchieveText, which strips exactly its
    /// length again.
    /// </summary>
    public const string PostFix01 = "_01";
    public const string PostFix02 = "_02";
    public const string PostFix03 = "_03";
    public const string PostFix04 = "_04";

    static public string m_strAchieveRewardFile = "AchieveReward.txt";
    static public string m_strRewardJsonKey = "AchieveReward";

	/// <summary>
	/// Only GetNewAchieveCount writes this flag, and it only sets it to true, when at least one new
	/// clear is found.
	/// </summary>
	static bool m_bNewAchieve = false;

	/// <summary>
	/// Per-category tables keyed by each definition's m_strID02. AddAchievementFromLocal fills
	/// them: gather goes to RarityOver, species to Gold, dribble to Combo, equipment to Item, anger
	/// to Stun, pulledoff to Jerking, acvarist to FishTank and Lv to PlayerLv.
	/// </summary>
	public static Dictionary<string, AchievementDataAndParam>	m_dicAchieveFishTank  = new Dictionary<string, AchievementDataAndParam>();
	public static Dictionary<string, AchievementDataAndParam>	m_dicAchieveGold  	 = new Dictionary<string, AchievementDataAndParam>();
	public static Dictionary<string, AchievementDataAndParam>	m_dicAchieveItem  	 = new Dictionary<string, AchievementDataAndParam>();
	public static Dictionary<string, AchievementDataAndParam>	m_dicAchieveJerking  = new Dictionary<string, AchievementDataAndParam>();
	public static Dictionary<string, AchievementDataAndParam>	m_dicAchievePlayerLv = new Dictionary<string, AchievementDataAndParam>();
	public static Dictionary<string, AchievementDataAndParam>	m_dicAchieveRarityOver	 = new Dictionary<string, AchievementDataAndParam>();
	public static Dictionary<string, AchievementDataAndParam>	m_dicAchieveCombo	 = new Dictionary<string, AchievementDataAndParam>();
	public static Dictionary<string, AchievementDataAndParam>	m_dicAchieveStun  	 = new Dictionary<string, AchievementDataAndParam>();

	/// <summary>
	/// Highest level that UpdateAchievementLvUp accepts as a milestone; levels above it never
	/// match, even if some entry targets them.
	/// </summary>
	private static int m_maximumLv = 70;

	/// <summary>
	/// Created eagerly; the Instance getter below creates a new one again if this is ever null.
	/// </summary>
	private static AchievementInfo sInstance = new AchievementInfo();
	public static List<CompleteAchieveInfo> m_arrStrAchieve = new List<CompleteAchieveInfo>();

    public AchievementInfo()
	{
	}

	// シングルトン
	public static AchievementInfo Instance
	{
		get
		{
			// Lazy fallback so Instance never returns null.
			if(sInstance == null)
			{
				sInstance = new AchievementInfo();
			}
			return  sInstance;
		}
	}

    /// <summary>
    /// Merges the "AchieveRecent" JSON array into UserInfo.Instance.m_listLastAchievement, which
    /// stores achievement indexes rather than IDs. Items are processed in array order and each new
    /// one is inserted at index 0, so the last item ends up first. With an empty list and the array
    /// [A,B,C,D]: the list becomes [A], then [B,A], then [C,B,A], and for D the oldest entry A is
    /// dropped, giving [D,C,B].
    /// </summary>
    public static void AchieveLoad( JSONObject json)
    {
        string strRecent = "AchieveRecent";
        JSONObject arrayJson = json[strRecent];
        foreach (JSONObject obj in arrayJson.list)
        {
            string strData = obj["ID"].str;
            bool equalFlag = false;

            // Duplicate check: each stored index is converted back to its ID. An ID already in the
            // list is skipped, so loading the same JSON twice adds nothing.
            foreach (FishingAchievement obj1 in UserInfo.Instance.m_listLastAchievement)
            {
                if (GetAchievementID(obj1.m_iAchievementID) == strData)
                    equalFlag = true;
            }


            if (!equalFlag)
            {
                // Trims only when the count is exactly 3, which keeps a list built here at three
                // entries.
                if (UserInfo.Instance.m_listLastAchievement.Count == 3)
                    UserInfo.Instance.m_listLastAchievement.RemoveAt(UserInfo.Instance.m_listLastAchievement.Count - 1);

                FishingAchievement last = new FishingAchievement();
                // An ID that is not in ListAchievement is stored as -1, which
                // GetAchievementID(int) turns back into an empty string.
                last.m_iAchievementID = GetAchievementID(strData);
                last.m_strDate = obj["Val"].str;
                last.m_fPrgress = 0;
                UserInfo.Instance.m_listLastAchievement.Insert(0, last);

            }
        }
    }

	/// <summary>
	/// One-time migration. It reads Achievement.txt from the save directory, decrypts it, turns the
	/// text into bytes, decodes them as UTF-8 JSON and merges the result through AchieveLoad. Then
	/// it deletes the file, so later calls find nothing to load.
	/// </summary>
	public static void AchievLoadLocalDevice()
	{
		try
		{
			string path = "Achievement.txt";
			string localfilePath = UserInfo.MakeSaveDir() + "/" + path;
			if (System.IO.File.Exists(localfilePath))
			{
				string strText = System.IO.File.ReadAllText(localfilePath);
				string strDecrypt = DataProtect.DecryptTextStr(strText);
				byte[] buf = DataProtect.StringToBytes(strDecrypt);

				JSONObject json = new JSONObject(System.Text.Encoding.UTF8.GetString(buf));
                AchieveLoad(json);
				// The delete runs only after a successful load. If reading, decryption, parsing or
				// AchieveLoad throws, the file stays in place and the next call tries again.
				System.IO.File.Delete(localfilePath);
			}
		}
		catch (System.Exception ex)
		{
			// Every exception is swallowed here; it is logged only when the debug switch is on.
			if (DebugSwitch.bOn)
			{
				UnityEngine.Debug.LogError("UserInfo.Load: MigrationFile: save exception, " + ex.Message);
			}
		}
	}

	/// <summary>
	/// Expects text ending in the PostFix02 suffix, for example "A1_02", which becomes the ID "A1".
	/// Text shorter than the suffix makes Substring throw ArgumentOutOfRangeException. A new ID
	/// goes to the front of the recent list with today's date; an ID already in the list leaves the
	/// list unchanged.
	/// </summary>
	public static void AddResentlyAchieveText(string strItem)
	{
        bool equalFlag = false;

        // Removes the last PostFix02.Length characters (3) without checking that they really are
        // "_02".
        string strData = strItem.Substring(0, strItem.Length - AchievementInfo.PostFix02.Length);

        foreach (FishingAchievement obj1 in UserInfo.Instance.m_listLastAchievement)
        {
            if (strData == AchievementInfo.GetAchievementID(obj1.m_iAchievementID))
                equalFlag = true;
        }

		if (!equalFlag)
		{
			FishingAchievement last = new FishingAchievement();
			last.m_iAchievementID = GetAchievementID(strData);
			last.m_strDate		  = LocalizationFish.GetDateNow();
			last.m_fPrgress = 0;

			// As in AchieveLoad, the newest entry goes to index 0. When the list already holds 3
			// entries, the last (oldest) ones are dropped first, so the count stays at 3.
			while (UserInfo.Instance.m_listLastAchievement.Count >= 3)
				UserInfo.Instance.m_listLastAchievement.RemoveAt(UserInfo.Instance.m_listLastAchievement.Count - 1);
			UserInfo.Instance.m_listLastAchievement.Insert(0, last);
		}
	}

	/// <summary>
	/// Creates a fresh wrapper with progress 0 for every definition and files it under m_strID02 in
	/// the dictionary for its category. The category switch is case-sensitive, so "lv" would not
	/// match "Lv". Calling this again does not duplicate keys: SafeAddDictionary resets the
	/// progress of an existing entry to 0 and restores any entry that an Update method had removed.
	/// </summary>
	public static void AddAchievementFromLocal()
	{
		foreach (AchievementData pData in BaseGameData.ListAchievement)
		{
			string strID = pData.m_strID02;
			// The wrapper holds a reference to the shared definition object from
			// BaseGameData.ListAchievement.
			AchievementDataAndParam qp = new AchievementDataAndParam(pData, 0);
			string category =pData.m_strCategory; 
			switch(category){
			case "gather":
				SafeAddDictionary(m_dicAchieveRarityOver,  strID, 0, qp);
				break;
			case "species":
				SafeAddDictionary(m_dicAchieveGold,  strID, 0, qp);
				break;
			case "dribble":
				SafeAddDictionary(m_dicAchieveCombo,  strID, 0, qp);
				break;
			case "equipment":
				SafeAddDictionary(m_dicAchieveItem,  strID, 0, qp);
				break;
			case "anger":
				SafeAddDictionary(m_dicAchieveStun, strID, 0, qp);
				break; 
			case "pulledoff":
				SafeAddDictionary(m_dicAchieveJerking,strID, 0, qp);
				break;
			case "acvarist":
				SafeAddDictionary(m_dicAchieveFishTank,strID, 0, qp);
				break;
			case "Lv":
				SafeAddDictionary(m_dicAchievePlayerLv , strID, 0, qp);
				break;
			// Definitions with an unknown category go into no dictionary, so no Update method ever
			// checks them.
			default:
				if (DebugSwitch.bOn)
				{
					UnityEngine.Debug.Log("No found. id : " + strID );
				}
				break;
			}

		}
	}
    /// <summary>
    /// Returns the current progress value for the definition with this ID, which the callers here
    /// take from m_strID02. The value depends only on the category and target, and the function
    /// returns 0 for an unknown ID, an unknown category, or an unset flag.
    /// </summary>
    public static int GetAchievementCount(string achieveId)
    {
        AchievementData achievement = BaseGameData.GetAchievement(achieveId);

        if(achievement != null )
        {
			int iTarget;
            string strTarget = achievement.m_strTarget;
            // A non-numeric target such as "own" or a boss fish ID leaves iTarget at 0, which
            // matches none of the numeric cases below.
            int.TryParse(strTarget, out iTarget);

            switch( achievement.m_strCategory )
            {
                // A target of 4 reads the counter for catches of rarity 4 or higher. Every other
                // target reads the counter for all catches, the same split that
                // UpdateAchievementRareUp uses.
                case "gather":
                    if( iTarget == 4 )
                    {
                        return UserInfo.PlayData.m_iAchieveLandingLv4FishX5000;
                    }
                    else
                    {
                        return UserInfo.PlayData.m_iAchieveLandingFishX10000;
                    }
                // Until the recorded milestone reaches this entry's parameter, the result is the
                // current gold. After that it is capped at the parameter. For example, with a
                // parameter of 1000000, a milestone of 500000 and gold of 700000 the result is
                // 700000; once the milestone is 1000000 the result is 1000000.
                case "species":
                    if( UserInfo.PlayData.m_iAchieveMillionG < achievement.m_iTargetParam )
                    {
                        return UserInfo.Data.m_iGold;
                    }
                    else
                    {
                        return achievement.m_iTargetParam;
                    }
                // Target 9 reads the counter raised by UpdateAchievementCombo(2), and target 15
                // reads the one raised by UpdateAchievementCombo(3). Any other target falls
                // through to 0.
                case "dribble":
                    switch( iTarget )
                    {
                        case 9:     return UserInfo.PlayData.m_iAchieve9CycleX100;
                        case 15:    return UserInfo.PlayData.m_iAchieve15CycleX1000;
                        default:
                            // 何もしない
                            break;
                    }
                    // not found
                    break;
                // Grades 3, 4 and 5 each map to a one-time flag, set by UpdateAchievementItem. The
                // result is 1 once that flag is set; otherwise the break falls through to 0.
                case "equipment":
                    if( iTarget == 3 )
                    {
                        if( UserInfo.PlayData.m_bAchieveSetSpecialItem )
                        {
                            return 1;
                        }
                        else
                        {
                            break;
                        }
                    }
                    if( iTarget == 4 )
                    {
                        if( UserInfo.PlayData.m_bAchieveSetNamedItem )
                        {
                            return 1;
                        }
                        else
                        {
                            break;
                        }
                    }
                    if( iTarget == 5 )
                    {
                        if( UserInfo.PlayData.m_bAchieveSetLegendItem )
                        {
                            return 1;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // not found
                    break;
                case "anger":
                    return UserInfo.PlayData.m_iAchieveActivePowerSkillX1000;
                case "pulledoff":
                    return UserInfo.PlayData.m_iAchieveActiveJerkX1000;
                // The target is compared exactly and case-sensitively with the boss ID of each
                // listed map. The result is 1 when the placement flag for that map is set.
                case "acvarist":
                    // 置いたか？
                    // BOSS6種
                    if( achievement.m_strTarget == BaseGameData.GetMapBossID( "BattleFront_11" ) )
                    {
                        if(UserInfo.PlayData.m_bPutBoss_YINGGUANG )
                        {
                            return 1;
                        }
                        else
                        {
                            break;
                        }
                    }
                    if( achievement.m_strTarget == BaseGameData.GetMapBossID( "BattleFront_12" ) )
                    {
                        if(UserInfo.PlayData.m_bPutBoss_TAIYANG )
                        {
                            return 1;
                        }
                        else
                        {
                            break;
                        }
                    }
                    if( achievement.m_strTarget == BaseGameData.GetMapBossID( "BattleFront_13" ) )
                    {
                        if(UserInfo.PlayData.m_bPutBoss_MANYUE )
                        {
                            return 1;
                        }
                        else
                        {
                            break;
                        }
                    }
                    if( achievement.m_strTarget == BaseGameData.GetMapBossID( "BattleFront_21" ) )
                    {
                        if(UserInfo.PlayData.m_bPutBoss_BEIJIAER )
                        {
                            return 1;
                        }
                        else
                        {
                            break;
                        }
                    }
                    if( achievement.m_strTarget == BaseGameData.GetMapBossID( "BattleFront_22" ) )
                    {
                        if(UserInfo.PlayData.m_bPutBoss_ANJIALA )
                        {
                            return 1;
                        }
                        else
                        {
                            break;
                        }
                    }
                    if( achievement.m_strTarget == BaseGameData.GetMapBossID( "BattleFront_23" ) )
                    {
                        if(UserInfo.PlayData.m_bPutBoss_KUSUGUER )
                        {
                            return 1;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // The "own" target reads the total number of fish placed, raised by
                    // UpdateAchievementAddAquaFish.
                    if( achievement.m_strTarget == "own" )
                    {
                        return UserInfo.PlayData.m_iAchievePutFishAquariumX1000;
                    }
                    // not found
                    break;
                case "Lv":
                    return UserInfo.Data.m_iLevel;
                default:
                    if(DebugSwitch.bOn)
                    {
                        UnityEngine.Debug.Log("No found. achievement id: " + achieveId);
                    }
                    break;
            }
        }
        // Reached through every break in the switch, and when no definition has this ID.
        return 0;
    }

	/// <summary>
	/// Returns the shared BaseGameData list itself, not a copy, so changes made by callers affect
	/// the game data. An empty list is reported as null, so callers must check for null.
	/// </summary>
	public static List<AchievementData> GetAchievementListData()
	{
		if (BaseGameData.ListAchievement.Count > 0)
		{
			return BaseGameData.ListAchievement;
		}
		else
		{
			if (DebugSwitch.bOn)
			{
				UnityEngine.Debug.LogError("ListAchievement null");
			}
			return null;
		}
	}
		
	/// <summary>
	/// Adds qp only when the key is new. For an existing key, qp is discarded and only the progress
	/// of the stored wrapper is overwritten, which keeps the same object in the table.
	/// </summary>
	private static void SafeAddDictionary(Dictionary<string, AchievementDataAndParam> dic ,string id, float progress, AchievementDataAndParam qp)
	{
		if (!dic.ContainsKey(id))
		{
			dic.Add(id, qp);
		}
		else
		{
			dic[id].m_fProgress = progress;
		}
	}

	//実績達成
	public static void SendAchieveMsg(bool b_nowProgress, string str_AchieveTitle, string str_AchieveProgressCnt, string achieveId)
	{
		// Does nothing while b_nowProgress is true. Otherwise it shows the popup with the given
		// title, if a popup instance exists, and records achieveId, which must end with PostFix02,
		// in the recent list.
		if (!b_nowProgress)
		{
			UI_PopupAchievement popupAchieve = UI_PopupAchievement.GetInstance();
			if (popupAchieve != null)
			{
                popupAchieve.Init(str_AchieveTitle);
                popupAchieve.Show();
			}

			AddResentlyAchieveText(achieveId);
		}
	}

    public static void SendAchieveMsg(bool b_nowProgress, string str_AchieveTitle, string achieveId)
    {
        // Same steps as the overload above: shows the popup only when b_nowProgress is false, then
        // records the ID in the recent list.
        if (!b_nowProgress)
        {
            UI_PopupAchievement popupAchieve = UI_PopupAchievement.GetInstance();
            if (popupAchieve != null)
            {
                popupAchieve.Init(str_AchieveTitle);
                popupAchieve.Show();
            }

            AddResentlyAchieveText(achieveId);
        }
    }

    //num 到達
    public static void SendAchieveMsg(bool b_nowProgress, string str_AchieveTitle, string achieveId, bool b_addMileStone)
    {
        // Used by UpdateAchievementGold. It shows the popup with the given title when
        // b_nowProgress is false, then records the ID in the recent list.
        if (!b_nowProgress)
        {
            UI_PopupAchievement popupAchieve = UI_PopupAchievement.GetInstance();
            if (popupAchieve != null)
            {
                popupAchieve.Init(str_AchieveTitle);
                popupAchieve.Show();
            }

            AddResentlyAchieveText(achieveId);
        }
    }
    /// <summary>
    /// Shows the popup and records the ID only when b_nowProgress is false, like the other
    /// overloads.
    /// </summary>
    public static void SendAchieveMsg(bool b_nowProgress, string str_AchieveTitle, string achieveId, bool b_addMileStone, bool b_inGameShow)
    {
        if (!b_nowProgress)
        {
            UI_PopupAchievement popupAchieve = UI_PopupAchievement.GetInstance();
            if (popupAchieve != null)
            {
                popupAchieve.Init(str_AchieveTitle);
                popupAchieve.Show();
            }

            AddResentlyAchieveText(achieveId);
        }
    }

	/// <summary>
	/// 釣り関連
	/// </summary>

	//売った魚の合計金額更新
	public static void UpdateAchievementGold(int iEarnGold)
	{
		// Records every gold target that the earned amount reaches but the stored milestone has
		// not, and shows one popup for the highest target reached. For example, with targets
		// 100000 and 1000000, a milestone of 0 and 1500000 earned, the milestone ends at 1000000
		// and the popup names that entry. If the dictionary yields 1000000 first, 100000 then
		// fails the check, so only the highest target is recorded.
		int     iTarget     = 0;
		string  strFlag     = null;
		string  strMsg      = null;
		List<string> eraseKeyList  = new List<string>();
		int iMaxNum =0 ;
		int match = 0; 

        string nextGameCeneterId = string.Empty;
        string nextId = string.Empty;

        bool complete = false;

		foreach (AchievementDataAndParam ap in  m_dicAchieveGold.Values)
		{
			strFlag 	  = ap.m_data.m_strTarget;
			strMsg  	  = ap.m_data.m_strCondition;
			iTarget       = ap.m_data.m_iTargetParam;
			// Crossing means the milestone is below the target and the earned value reaches it.
			// The milestone only ever rises, so each target fires at most once per save.
			if (UserInfo.PlayData.m_iAchieveMillionG < iTarget && iTarget <= iEarnGold)
			{
				UserInfo.PlayData.m_iAchieveMillionG = iTarget;
                // Every crossing raises the milestone to its own target, so a later crossing in
                // the same loop always has a larger target, and this branch follows the highest
                // one.
                if( iMaxNum <= iTarget)
                {
                    iMaxNum =iTarget;
                    nextId= ap.m_data.m_strID;
                    nextGameCeneterId= ap.m_data.m_strID02;
                }
                // Every crossed target enters the recent list, not only the highest.
                // SendAchieveMsg below adds the highest again, which the duplicate check ignores.
                AddResentlyAchieveText(nextId + AchievementInfo.PostFix02);
                complete = true;
			}
			match++;
		}
		// The popup is raised once, after the loop, so several crossings from one sale give a
		// single popup.
		if (complete)
		{
			switch (nextGameCeneterId)
			{
				case null:
				break;
				default:

                string str = LocalizationFish.Get(nextId + AchievementInfo.PostFix02);

                AchievementInfo.SendAchieveMsg(false, str, nextId + AchievementInfo.PostFix02, false);
				if (DebugSwitch.bOn)
				{
                UnityEngine.Debug.Log("check achievement gamecenter id :" + nextGameCeneterId);
				
				}
				eraseKeyList.Add(nextId);  //実績解除と同時に削除                                                          
                complete = false;
				break;          			
			}
		}

		foreach (string key in eraseKeyList)
		{
			m_dicAchieveRarityOver.Remove(key);
		}
	}
	//アイテムセット効果
	public static void UpdateAchievementItem(string strItemID)
	{
		// Marks the one-time grade flag (3, 4 or 5) that matches the grade of the item passed in,
		// and shows a popup for the entry that set it. Because the flag is set on the first
		// matching entry, a second entry with the same grade target in the same call, or any later
		// item of that grade, triggers nothing.
		int         iNum  = 0;
		int         iTarget = 0;
		string      strFlag = null;
		string      strMsg  = null;  
		List<string> eraseKeyList  = new List<string>();
		int match = 0; 
		
		// The grade is looked up once per call, and each entry's target text, parsed as an int, is
		// compared with it.
		int getGrade = BaseGameData.GetGrade( strItemID );

		foreach (AchievementDataAndParam ap in  m_dicAchieveItem.Values)
		{
			strFlag       = ap.m_data.m_strTarget;
			strMsg  	  = ap.m_data.m_strCondition;
			iNum          = ap.m_data.m_iTargetParam;
			int.TryParse(ap.m_data.m_strTarget, out iTarget);
            bool flag = false;
			if (getGrade == iTarget && iTarget == 3 && 
				UserInfo.PlayData.m_bAchieveSetSpecialItem == false)
			{
				UserInfo.PlayData.m_bAchieveSetSpecialItem = true;
                flag = true;
			}
			else if (getGrade == iTarget && iTarget == 4 &&
				UserInfo.PlayData.m_bAchieveSetNamedItem == false)
			{
				UserInfo.PlayData.m_bAchieveSetNamedItem = true;
                flag = true;
			}
			else if (getGrade == iTarget && iTarget == 5 &&
				UserInfo.PlayData.m_bAchieveSetLegendItem == false)
			{
				UserInfo.PlayData.m_bAchieveSetLegendItem = true;
                flag = true;
			}

            // Only an entry that changed a flag in this iteration gets a popup, so several grade
            // entries never fire from one call.
            if (flag)
            {
                switch (ap.m_data.m_strID02)
                {
                    case null:
                        break;
                    default:
                        string displayText = LocalizationFish.Get(ap.m_data.m_strID + AchievementInfo.PostFix02);

                        AchievementInfo.SendAchieveMsg(false, displayText, ap.m_data.m_strID + AchievementInfo.PostFix02);
                        if (DebugSwitch.bOn)
                        {
                            UnityEngine.Debug.Log("check achievement gamecenter id :" + ap.m_data.m_strID02);
                        }
                        eraseKeyList.Add(ap.m_data.m_strID);  //実績解除と同時に削除                                                            
                        flag = false;
                        break;
                }
            }
	        match++;
		}
		
		foreach (string key in eraseKeyList)
		{
			m_dicAchieveRarityOver.Remove(key);
		}
	}
	
	//ドラッグを数える
	public static void UpdateAchievementDragging()
	{
		// Counts one jerk action outside lesson and battle modes, then looks for a Jerking entry
		// whose parameter equals the new total. If several entries match, the last one iterated
		// wins, and at most one popup is shown per call.
		if (!InGameInfo.IsLessonMode &&!_InGameInfo.IsBattleMode)
		{
			int         iNum  = 0;
			int         iTarget = 0;
			string      strFlag = null;
			string      strMsg  = null;
			bool        b_equalFlag      = false;
			string      strID = string.Empty;
			string      strGameCenterID      = string.Empty;
			List<string> eraseKeyList  = new List<string>();
			// Raised before matching, so an entry with a parameter of 1000 fires exactly on the
			// 1000th counted call.
			UserInfo.PlayData.m_iAchieveActiveJerkX1000++;

			foreach (AchievementDataAndParam ap in  m_dicAchieveJerking.Values)
			{
				strFlag = ap.m_data.m_strTarget;
				strMsg  = ap.m_data.m_strCondition;
				iTarget = ap.m_data.m_iTargetParam;
				int.TryParse(strFlag, out iNum);
				if (iTarget == UserInfo.PlayData.m_iAchieveActiveJerkX1000)
				{
					b_equalFlag = true;
					strID = ap.m_data.m_strID;
					strGameCenterID = ap.m_data.m_strID02;
				}
				if (DebugSwitch.bOn)
				{
					UnityEngine.Debug.Log("ap.m_data.m_strGameCenterID id :" + ap.m_data.m_strID01);
				}
				
			}
			// The popup and the erase list use the ID saved during the loop, not the entry being
			// iterated.
			if (b_equalFlag)
			{
				if (DebugSwitch.bOn)
				{
					UnityEngine.Debug.Log("strGameCenterId id :" + strGameCenterID);
				}
				switch (strGameCenterID)
				{
					case null:
					break;
					default:
					string str = LocalizationFish.Get(strID + AchievementInfo.PostFix02);

                    AchievementInfo.SendAchieveMsg(false, str, strID + AchievementInfo.PostFix02);
					if (DebugSwitch.bOn)
					{
						UnityEngine.Debug.Log("check achievement gamecenter id :" + strGameCenterID);
					}
					eraseKeyList.Add(strID);  //実績解除と同時に削除                                                              
					b_equalFlag = false;
					break;          			
				}
			}
			foreach (string key in eraseKeyList)
			{
				m_dicAchieveRarityOver.Remove(key);
			}
		}
	}
	//レベル到達の課題  10刻み
	public static void UpdateAchievementLvUp() 
	{
		// Fires a popup for each PlayerLv entry whose parameter equals the current level, but only
		// when the level is a multiple of 10 between 0 and m_maximumLv. Level 30 with a target of
		// 30 fires; level 35 or level 80 fires nothing.
		int         iTarget = 0;
		string      strFlag = null;
		string      strMsg  = null;
		List<string> eraseKeyList  = new List<string>();
		int match = 0;
		foreach (AchievementDataAndParam ap in  m_dicAchievePlayerLv.Values)
		{
			strFlag = ap.m_data.m_strTarget;
			strMsg  = ap.m_data.m_strCondition;
			iTarget = ap.m_data.m_iTargetParam;
			bool addMilestone = false;
            // The level filter is the same for every entry; only the equality test below depends
            // on the entry.
            if ((UserInfo.Data.m_iLevel % 10) == 0 && (UserInfo.Data.m_iLevel >= 0) && ( UserInfo.Data.m_iLevel <= m_maximumLv))
			{
				if(iTarget == UserInfo.Data.m_iLevel)
				{
					addMilestone =true;
				}
			}
			// Unlike the count-based methods, every matching entry gets its own popup inside the
			// loop.
			switch (ap.m_data.m_strID02)
			{
				case null:
				break;
				default:
				if (addMilestone)
				{
                    string text = LocalizationFish.Get(ap.m_data.m_strID + AchievementInfo.PostFix02);

                    AchievementInfo.SendAchieveMsg(false, text, ap.m_data.m_strID + AchievementInfo.PostFix02);  
					eraseKeyList.Add(ap.m_data.m_strID);  //実績解除と同時に削除                                                            
					addMilestone = false;
				}				
				break;          			
			}
		 
			match++;
		}
		// Matched entries are removed from m_dicAchievePlayerLv, so the same level cannot fire
		// again until AddAchievementFromLocal restores them.
		foreach (string key in eraseKeyList)
		{
			m_dicAchievePlayerLv.Remove(key);
		}
	}
	
	//レア魚釣り上げ達成
	public static void UpdateAchievementRareUp()
	{
		// Counts one landed fish outside lesson and battle modes, and also counts it as a rare
		// catch when the current fish's rarity is 4 or higher. Each gather entry whose parameter
		// equals the counter it watches gets a popup inside the loop.
		if (!InGameInfo.IsLessonMode &&!_InGameInfo.IsBattleMode)
		{
			int         iNum    = 0;
			int         iTarget = 0;
			int         iTarget2 = 0;
			string      strFlag = null;
			string      strFlag2 = null;
			string      measuredClearFish  = null;
			List<string> eraseKeyList  = new List<string>();
			// Both counters are raised before the scan, so a parameter of 5000 fires on exactly
			// the 5000th qualifying catch.
			UserInfo.PlayData.m_iAchieveLandingFishX10000++;
			if (_TargetFishInfo.currentFish.m_iRareRate >= 4)
			{
				UserInfo.PlayData.m_iAchieveLandingLv4FishX5000++;
			}
			int match = 0;
			string measuredClearText = string.Empty;
			string measuredClearGameCenter = string.Empty;
			bool complete = false;
			foreach (AchievementDataAndParam ap in  m_dicAchieveRarityOver.Values)
			{
				strFlag = ap.m_data.m_strTarget;
			    strFlag2 = ap.m_data.m_strCondition;
				iTarget = ap.m_data.m_iTargetParam;
				measuredClearFish = ap.m_data.m_strTarget;
				int.TryParse(strFlag, out iNum);
				// measuredClearFish is the same target text as strFlag, so iTarget2 is the numeric
				// target, or 0 when the text is not numeric.
				int.TryParse(measuredClearFish, out iTarget2);
				// Entries with target 4 are checked only on rare catches, against the rare
				// counter. All other entries are checked on every catch, against the
				// all-catches counter.
				if (_TargetFishInfo.currentFish.m_iRareRate >= 4 && iTarget2 == 4)
				{
					if(UserInfo.PlayData.m_iAchieveLandingLv4FishX5000 == iTarget)
					{
						measuredClearGameCenter = ap.m_data.m_strID02;
						complete = true;
						measuredClearText = ap.m_data.m_strID;
				    }
					if (complete)
					{
						switch (measuredClearGameCenter)
						{
							case null:
							break;
							default:
                            string str = LocalizationFish.Get(measuredClearText + AchievementInfo.PostFix02);

                            AchievementInfo.SendAchieveMsg(false, str, measuredClearText + AchievementInfo.PostFix02);
				            eraseKeyList.Add(measuredClearText);  //実績解除と同時に削除                                                            
							break;          			
						}
						complete = false;
					}
				}
				// Entries with a target other than 4 can fire on any catch, including rare ones.
				if(iTarget2 != 4)
				{
					if(UserInfo.PlayData.m_iAchieveLandingFishX10000== iTarget)
					{
						measuredClearText = ap.m_data.m_strID;
						measuredClearGameCenter = ap.m_data.m_strID02;
						complete = true;
				    }
					if (complete)
					{
						switch (measuredClearGameCenter)
						{
							case null:
							break;
							default:
                         string str = LocalizationFish.Get(measuredClearText + AchievementInfo.PostFix02);

                         AchievementInfo.SendAchieveMsg(false, str, measuredClearText + AchievementInfo.PostFix02);
				         eraseKeyList.Add(measuredClearText);  //実績解除と同時に削除                                                            						
							break;          			
						}
						complete = false;
					}				
				}
				match++;
			}
			// Matched entries are removed after the loop, because removing them while iterating
			// Values would invalidate the enumeration.
			foreach (string key in eraseKeyList)
			{
				m_dicAchieveRarityOver.Remove(key);
			}
		}
	}
	
	//コンボ回数
	public static void UpdateAchievementCombo(int i_Target)
	{
		// Counts one combo outside lesson and battle modes. A kind of 2 raises the 9-cycle counter
		// and a kind of 3 raises the 15-cycle counter. Any other value raises no counter and can
		// match no entry.
		if (!InGameInfo.IsLessonMode &&!_InGameInfo.IsBattleMode)
		{
			if (i_Target == 2)    { UserInfo.PlayData.m_iAchieve9CycleX100++; }
			if (i_Target == 3)    { UserInfo.PlayData.m_iAchieve15CycleX1000++; }
			
			int         iNum  = i_Target;
			int         iTarget = 0;
			string      strFlag = null;
			string      strMsg  = null;  
			List<string> eraseKeyList  = new List<string>();
			string measuredClearText = string.Empty;
			string measuredClearGameCenter = string.Empty;
			bool complete = false;
			foreach (AchievementDataAndParam ap in  m_dicAchieveCombo.Values)
			{
				strFlag       = ap.m_data.m_strTarget;
				strMsg  	  = ap.m_data.m_strCondition;
				iTarget       = ap.m_data.m_iTargetParam;
				int.TryParse(strFlag, out iNum);
				// Every combo entry's parameter is compared with the counter for the kind passed
				// in, whatever that entry's own target text is. Each match gets a popup inside the
				// loop.
				if (iTarget == UserInfo.PlayData.m_iAchieve9CycleX100 && i_Target == 2)
				{
					complete = true;
					measuredClearText = ap.m_data.m_strID;
					measuredClearGameCenter = ap.m_data.m_strID02;
				}
				else if (iTarget == UserInfo.PlayData.m_iAchieve15CycleX1000 && i_Target == 3) 
				{
					complete = true;
					measuredClearText = ap.m_data.m_strID;
					measuredClearGameCenter = ap.m_data.m_strID02;
				}
				if (complete)
				{
					switch (measuredClearGameCenter)
					{
						case null:
						break;
						default:
                            string str = LocalizationFish.Get(measuredClearText + AchievementInfo.PostFix02);

                            AchievementInfo.SendAchieveMsg(false, str, measuredClearText + AchievementInfo.PostFix02);
						if (DebugSwitch.bOn)
						{
							UnityEngine.Debug.Log("check achievement gamecenter id :" + measuredClearGameCenter);
						}
						eraseKeyList.Add(measuredClearText);  //実績解除と同時に削除                                                           
						break;          			
					}
					complete = false;
				}
			}
			// Matched entries leave m_dicAchieveCombo, so the same milestone cannot fire twice in
			// a session.
			foreach (string key in eraseKeyList)
			{
				m_dicAchieveCombo.Remove(key);
			}
		}
	}
	
	//スタン初使用
	public static void UpdateAchievementStun()
	{
		// Counts one power-skill use outside lesson and battle modes. Like
		// UpdateAchievementDragging, it saves the last Stun entry whose parameter equals the total
		// and shows one popup after the loop.
		if (!InGameInfo.IsLessonMode &&!_InGameInfo.IsBattleMode)
		{
			int         iNum  = 0;
			int         iTarget = 0;
			string      strFlag = null;
			string      strMsg  = null;  
			List<string> eraseKeyList  = new List<string>();
			bool        b_equalFlag      = false;  
			// GameCenterID
			string      strID = string.Empty;
			string      strGameCenterID      = string.Empty;
			
			// 起こり判定
			// Raised before matching, so exact equality fires each milestone once, on the call
			// that reaches it.
			UserInfo.PlayData.m_iAchieveActivePowerSkillX1000++;
			
			foreach (AchievementDataAndParam ap in  m_dicAchieveStun.Values)
			{
				strFlag = ap.m_data.m_strTarget;
				strMsg  = ap.m_data.m_strCondition;
				iTarget = ap.m_data.m_iTargetParam;
				int.TryParse(strFlag, out iNum);
				// Exact equality means the counter must reach the parameter exactly; a parameter
				// of 0 can never match after the increment above.
				if (iTarget == UserInfo.PlayData.m_iAchieveActivePowerSkillX1000)
				{
					b_equalFlag = true;
					strID = ap.m_data.m_strID;
					strGameCenterID = ap.m_data.m_strID02;
				}
			}
			if (b_equalFlag)
			{
				switch (strGameCenterID)
				{
					case null:
					break;
					default:
					//achivementずつリターン送る
					string str = LocalizationFish.Get(strID + AchievementInfo.PostFix02);
					AchievementInfo.SendAchieveMsg(false, str, strID + AchievementInfo.PostFix02);	
					if (DebugSwitch.bOn)
					{
						UnityEngine.Debug.Log("check achievement gamecenter id :" + strGameCenterID);
					}
					eraseKeyList.Add(strID);  //実績解除と同時に削除                                                            
					b_equalFlag = false;
					break;          			
				}
			}
			
			foreach (string key in eraseKeyList)
			{
				m_dicAchieveRarityOver.Remove(key);
			}
		}
	}
	
	/// <summary>
	/// Only persists the user data through UserInfo.Save, so progress survives when nothing can be
	/// sent.
	/// </summary>
	static public void ReportAchievement(string strId, float fProgress)
	{ 
		//localにもデータを投下しておく※通信できない時のためのbk
		UserInfo.Save();
	}

	/// <summary>
	/// Counts new clears across all categories, with no category filter.
	/// </summary>
	static public int GetNewAchieveCount()
	{			
		int iCount = GetNewAchieveCount(false);
		return iCount;
	}

	/// <summary>
	/// Counts definitions that are cleared (the current count reaches the target parameter), are
	/// not yet in the completed list, and carry a reward. For example, a target of 10, a count of
	/// 12, no completed entry and a reward count of 1 adds 1. Returns 0 when the definition list is
	/// empty.
	/// </summary>
	static public int GetNewAchieveCount(bool bType, eSelType eType = eSelType.Max)
	{
		int NewAchieveCount= 0;
	
		List<AchievementData> listAchieveData = GetAchievementListData();
		if (listAchieveData == null)
		{
			return NewAchieveCount;
		}
		
		AchievementData data;
		int iMax = listAchieveData.Count;
		int iNowVal = 0;
		bool bFind = false;

	
		for (int i = 0; i< iMax; i++)
		{
			data = listAchieveData[i];
			
			// Progress is read through m_strID02, the same key the dictionaries use, before any
			// category filter is applied.
			iNowVal = GetAchievementCount(data.m_strID02);
			
			bFind = false;
			// With bType set, only definitions whose category is in UI_Achievement's keyword array
			// for eType are counted.
			if (bType)
			{
				// カテゴリではじく
				string[] keyword = UI_Achievement.GetKeyWordArray( eType );
				if ( !TCommonFunc.IsInArray( keyword , data.m_strCategory ) )
					continue;
			}
			//clear達成！
			if (data.m_iTargetParam <= iNowVal)
			{
				// Starts as new, then is cleared by either check below.
				bFind = true;
				BCryptList<FishingKeyValue> list = UserInfo.Data.m_listAchievementComplete;
			
				int iMax2 = list.Count;
				// The completed list is matched by m_strID, not by m_strID02.
				for (int j = 0; j < iMax2; j++)
				{
					if (data.m_strID == list[j].m_strID)
					{
						bFind = false;
						break;
					}
				}
				// A definition with no reward items never counts as new, even once it is cleared.
				if (data.m_iRewardItemCnt == 0)
				{
					bFind = false;
				}
				if (bFind)
				{
					NewAchieveCount += 1;
				}
				
			}
		}
		// Raises the shared flag but never lowers it; a later call that finds 0 leaves it set.
		if (NewAchieveCount > 0)	
		{
			m_bNewAchieve = true;
		}
		return NewAchieveCount;
	}

	//アクアリウムに魚をおくと
	public static void UpdateAchievementAddAquaFish()
	{
		// Counts one fish placed in the aquarium outside lesson and battle modes. "all" entries
		// fire when the placed total equals their parameter. Other entries, except "own", name a
		// boss fish ID: placing that fish sets the boss flag for the current map, if that flag is
		// not set yet. One popup is shown after the loop, for the last entry that was recorded.
		if (!InGameInfo.IsLessonMode &&!_InGameInfo.IsBattleMode)
		{
			string  aqua_fish = _TargetFishInfo.currentFish.m_strID;
			int         iTarget = 0;
			string      strRewardAquaFish = string.Empty;
			string      strGameCenterID = string.Empty;
			bool        b_equalFlag      = false;  
			string      bossTargetFish = null;
			string      strMsg  = null;  
			List<string> eraseKeyList  = new List<string>();
			
			// Raised first, so an "all" entry with a parameter of 10 fires exactly on the 10th
			// placement.
			UserInfo.PlayData.m_iAchievePutFishAquariumX1000++;
			
			foreach (AchievementDataAndParam ap in  m_dicAchieveFishTank.Values)
			{				
				strMsg  = ap.m_data.m_strCondition;
				iTarget = ap.m_data.m_iTargetParam;
				// The target is compared case-sensitively here, while the map IDs below are
				// compared without regard to case.
				bossTargetFish = ap.m_data.m_strTarget;
				//flag no_set
				if ( bossTargetFish == "all" )
				{	
					// 10尾
					if (UserInfo.PlayData.m_iAchievePutFishAquariumX1000 == iTarget )
					{
						b_equalFlag = true;
						strRewardAquaFish = ap.m_data.m_strID;
						strGameCenterID = ap.m_data.m_strID02;
					}
				}
				else if ( bossTargetFish != "own")
				{
					//boss flag
					if ( _TargetFishInfo.currentFish.m_strID == bossTargetFish)
					{
						// boss!!
						string strMapID = MapInfo.currentMap.m_strID;
						// The flag is chosen by the map being played, not by the entry's target.
						// Once a map's flag is set, placing the boss there again fires nothing.
						if (0 == string.Compare(strMapID, "BattleFront_11", true) && !UserInfo.PlayData.m_bPutBoss_YINGGUANG)
						{
							b_equalFlag = true;
							UserInfo.PlayData.m_bPutBoss_YINGGUANG = b_equalFlag;
						}
						else if (0 == string.Compare(strMapID, "BattleFront_12", true) && !UserInfo.PlayData.m_bPutBoss_TAIYANG)
						{
							b_equalFlag = true;
							UserInfo.PlayData.m_bPutBoss_TAIYANG = b_equalFlag;
						}
						else if (0 == string.Compare(strMapID, "BattleFront_13", true) && !UserInfo.PlayData.m_bPutBoss_MANYUE)
						{
							b_equalFlag = true;
							UserInfo.PlayData.m_bPutBoss_MANYUE = b_equalFlag;
						}
						else if (0 == string.Compare(strMapID, "BattleFront_21", true) && !UserInfo.PlayData.m_bPutBoss_BEIJIAER)
						{
							b_equalFlag = true;
							UserInfo.PlayData.m_bPutBoss_BEIJIAER = b_equalFlag;
						}
						else if (0 == string.Compare(strMapID, "BattleFront_22", true) && !UserInfo.PlayData.m_bPutBoss_ANJIALA)
						{ 
							b_equalFlag = true;
							UserInfo.PlayData.m_bPutBoss_ANJIALA = b_equalFlag;
						}
						else if (0 == string.Compare(strMapID, "BattleFront_23", true) && !UserInfo.PlayData.m_bPutBoss_KUSUGUER)
						{ 
							b_equalFlag = true;
							UserInfo.PlayData.m_bPutBoss_KUSUGUER = b_equalFlag;
						}
						// b_equalFlag is not reset between iterations, so once it is true, each
						// later boss entry matching the current fish also overwrites the saved ID.
						if (b_equalFlag)
						{
							strRewardAquaFish = ap.m_data.m_strID;
							strGameCenterID = ap.m_data.m_strID02;
						}
					}
				}
			}

            if (b_equalFlag)
            {
                switch (strGameCenterID)
                {
                    case null:
                        break;
                    default:
                        string str = LocalizationFish.Get(strRewardAquaFish + AchievementInfo.PostFix02);
                        AchievementInfo.SendAchieveMsg(false, str, strRewardAquaFish + AchievementInfo.PostFix02);

                        if (DebugSwitch.bOn)
                        {
                            UnityEngine.Debug.Log("check achievement gamecenter id :" + strGameCenterID);
                        }
                        eraseKeyList.Add(strRewardAquaFish);  //実績解除と同時に削除                                                        
                        b_equalFlag = false;
                        break;
                }
            }
			
			foreach (string key in eraseKeyList)
			{
				m_dicAchieveRarityOver.Remove(key);
			}
		}
	}
    // ------------------------------------------------------------
    // Helper
    // ------------------------------------------------------------
    public static string GetAchievementID(int nID)
    {
        // Converts a stored index from the recent list back to an ID. An index below 0 or past the
        // end, such as the -1 stored for an unknown ID, gives an empty string.
        List<AchievementData> achieveData = BaseGameData.ListAchievement;
        if (nID >= 0 && nID < achieveData.Count)
            return achieveData[nID].m_strID;
        return string.Empty;
    }

    /// <summary>
    /// Linear search returning the index of the first definition with this ID, or -1. With
    /// duplicate IDs the first one wins, so converting an index to an ID and back returns the
    /// lowest index holding that ID.
    /// </summary>
    public static int GetAchievementID(string strID)
    {
        List<AchievementData> achieveData = BaseGameData.ListAchievement;
        for (int i = 0; i < achieveData.Count; i++)
        {
            if (achieveData[i].m_strID == strID)
            {
                return i;
            }
        }
        return -1;
    }
}
